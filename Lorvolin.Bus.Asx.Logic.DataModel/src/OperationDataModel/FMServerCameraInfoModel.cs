namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;

    /// <summary>
    /// FMServerカメラ情報のモデルクラス
    /// </summary>
    [Serializable]
    public class FMServerCameraInfoModel
    {
        /// <summary>
        /// FMServerカメラ情報
        /// </summary>
        [Serializable]
        public struct FMSERVER_CAMERA_INFO
        {
            /// <summary>
            /// 機器ID
            /// </summary>
            public int CameraID;

            /// <summary>
            /// チャンネルID
            /// </summary>
            public int ChannelID;

            /// <summary>
            /// GUID
            /// </summary>
            public string GUID;
        }
    }
}
