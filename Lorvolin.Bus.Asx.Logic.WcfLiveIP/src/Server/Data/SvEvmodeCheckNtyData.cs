using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// MAIN is 0 and MONITOR is 1; val is -1 when unset.
    /// </summary>
    [DataContract]
    public class SvEvmodeCheckNtyData
    {
        /// <summary>
        /// The type is passed beside the data.
        /// </summary>
        public enum EvmodeCheckType
        {
            /// <summary>
            /// メイン
            /// </summary>
            MAIN = 0x00,
            /// <summary>
            /// モニター
            /// </summary>
            MONITOR = 0x01,
            // Names the viewer (016) reads the same kinds under.
            MNU = MONITOR,
            // The console's (017) name for the notice that is not the menu's (it sends EV mode off).
            MODE = MAIN,
            // The console's (017) EV mode menu state (also when another window opens or closes it), and EV mode off where it can't be used.
            EVMODE = MNU, EvmodeType = MNU, EVACTIONFLAG = MAIN,
        }

        /// <summary>
        /// 値
        /// </summary>
        [DataMember]
        public int val = -1;

        /// <summary>
        /// val の値: EV モード (the viewer reads val under this name; 0 is off)
        /// </summary>
        public enum EvMode
        {
            EVMODE = 1,
        }

        /// <summary>
        /// 解像度変更通知コールバック関数のデリゲートを定義します。
        /// ASR500Pantiltにて実装してください。
        /// </summary>
        public delegate void DelegateSvEvmodeCheckNtyEvent(EvmodeCheckType type, SvEvmodeCheckNtyData data);
    }
}
