using System;
using System.Runtime.Serialization;


namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// ワイパー制御NTY通知
    /// </summary>
    [DataContract]
    public class SvWiperNtyData : BaseData
    {
        /// <summary>
        /// ワイパー制御の制御種類
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// ワイパーON
            /// </summary>
            ON,

            /// <summary>
            /// ワイパーOFF
            /// </summary>
            OFF,
            // Names the viewer (016) reads the same kinds under.
            On = ON,
            // Names the console (017) uses for the same kinds.
            on = ON, off = OFF,
        } ;

        /// <summary>ワイパー種別</summary>
        [DataMember]
        public Int32 wiperType = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="type">ワイパー制御の制御種類</param>
        /// <param name="data">ワイパー制御NTY通知データ</param>
        public delegate void DelegateSvWiperNtyEvent(Type type, SvWiperNtyData data);
    }
}
