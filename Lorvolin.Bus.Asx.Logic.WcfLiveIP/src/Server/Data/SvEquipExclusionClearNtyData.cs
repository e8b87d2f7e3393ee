/*
 * Declares a parameterless callback for clearing the shown equipment information; the class holds
 * no data members.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvEquipExclusionClearNtyData
    {
        /// <summary>
        /// 表示中機器情報除外通知コールバック関数のデリゲートを定義します。
        /// </summary>
        public delegate void DelegateSvEquipExclusionClearNtyEvent();
    }
}
