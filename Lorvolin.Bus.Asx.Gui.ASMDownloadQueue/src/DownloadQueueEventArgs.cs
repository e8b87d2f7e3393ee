namespace Lorvolin.Bus.Asx.Gui.ASMDownloadQueue
{
    using System;


    /// <summary>
    /// ダウンロードキューイング処理イベント引数
    /// </summary>
    public class DownloadQueueEventArgs : EventArgs
    {
        /// <summary>
        /// イベント状態
        /// </summary>
        public DownloadQueueEventStatus Status { get; private set; }
       
        /// <summary>
        /// ダウンロード情報
        /// </summary>
        public DownloadInformationModel Data { get; private set; }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="status">イベント状態</param>
        /// <param name="data">ダウンロード情報</param>
         public DownloadQueueEventArgs(DownloadQueueEventStatus status, DownloadInformationModel data)
        {
            Status = status;
            // The args hold their own copy, so handlers that change Data do not touch the sender's
            // model. The copy constructor reads from data, so passing null throws.
            Data = new DownloadInformationModel(data);
        }
    }
}
