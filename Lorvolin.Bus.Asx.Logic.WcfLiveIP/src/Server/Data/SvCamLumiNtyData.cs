/*
 * Brightness control notice: the step kind goes as a delegate argument, while the inherited area
 * fields travel inside the object.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// WcfLiveIP撮影関連クラス
    /// </summary>
    [DataContract]
    public class SvCamLumiNtyData: BaseData
    {
        /// <summary>
        /// The lower-case aliases map to the same numbers, so DOWN and down compare equal in a
        /// handler.
        /// </summary>
        public enum LumiType
        {
            DOWN = 0,
            NORMAL = 1,
            UP = 2,
            END = 3,
            // Names the viewer (016) reads the same kinds under.
            down = DOWN, normal = NORMAL, up = UP, end = END,
        }

        public delegate void DelegateSvCamLumiNtyEvent(LumiType type, SvCamLumiNtyData data);
    }
}
