/*
 * Adds nothing to the HD600 v1.0x property data, so it behaves exactly like its base class.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>  
    /// Hybrid DVRのプロパティデータ(HD600v2.2x用)
    /// </summary>
    public class RecPropertiesHd600v22x : RecPropertiesHd600v10x
    {
        #region 関数

        public RecPropertiesHd600v22x()
        {
        }
       
		#endregion //関数
    }
}
