using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// モニタリング状態通知データ
    /// </summary>
    [DataContract]
    public class SvMoniCheckNtyData
    {
        /// <summary>
        /// モニタリング状態通知の種類(SvMoniCheckNtyDataで使用)
        /// </summary>
        public enum MoniCheckType
        {
            /// <summary>
            /// GROUP
            /// </summary>
            GROUP, 

            /// <summary>
            /// CAMERA
            /// </summary>
            CAMERA,

            /// <summary>
            /// AVMDFLAME
            /// </summary>
            AVMDFLAME,

            /// <summary>
            /// AVMDTRACE
            /// </summary>
            AVMDTRACE,

            /// <summary>
            /// FACEFLAME
            /// </summary>
            FACEFLAME,

        } ;

        /// <summary>チェック状態</summary>
        [DataMember]
        public Int32 val = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="type">モニタリング状態通知の種類</param>
        /// <param name="data">モニタリング状態通知データ</param>
        public delegate void DelegateSvMoniCheckNtyEvent(MoniCheckType type, SvMoniCheckNtyData data);
    }
}
