using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 静止画・印刷データ通知データ
    /// </summary>
    [DataContract]
    public class SvStillPictureNtyData
    {
        /// <summary>
        /// 静止画・印刷データ通知の種類(SvStillPictureNtyDataで使用)
        /// </summary>
        public enum PicutureType
        {
            /// <summary>
            /// Still
            /// </summary>
            Still,

            /// <summary>
            /// PRINT
            /// </summary>
            PRINT,
            // Names the viewer (016) reads the same kinds under.
            ImageSave = Still, PrintPreview = PRINT,
            // Names the console (017) uses: the picture save (JPEG) and the print (BMP).
            JPEG = Still, BMP = PRINT,

        }

        /// <summary>保存データの取得方法</summary>
        [DataMember]
        public Int32 saveType = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="type">静止画・印刷データ通知の種類</param>
        /// <param name="data">静止画・印刷データ通知データ</param>
        public delegate void DelegateSvStillPictureNtyEvent(PicutureType type, SvStillPictureNtyData data);
    }
}
