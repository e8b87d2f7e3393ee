namespace Lorvolin.Bus.Asx.Gui.ASMDownloadQueue
{
    using System;
    using Lorvolin.Bus.Asx.Logic.Equipments;

    /// <summary>
    /// 映像ダウンロードキューイング登録情報モデルクラス
    /// </summary>
    public class DownloadInformationModel
    {
        #region Enum

        /// <summary>
        /// SDメタデータダウンロード結果
        /// </summary>
        public enum DownloadResults
        {
            /// <summary>
            /// Order is part of the contract only if values are persisted or compared numerically;
            /// the list and the view treat these by name.
            /// </summary>
            OK,     // 完了
            NG,     // 不正データ(異常データ)
            NoData, // データなし
            Loading,// ダウンロード中
            NotYet, // 未ダウンロード
            Canceled,// キャンセル
            FailedToBurn,// 書き出し失敗
        }

        /// <summary>
        /// ファイル種別
        /// </summary>
        public enum FileTypes
        {
            N3R,    // N3R（映像ファイル）
            MP4     // MP4
        }

        #endregion // Enum

        #region Public Property 

        /// <summary>
        /// id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// ダウンロード結果
        /// </summary>
        public DownloadResults DownloadResult { get; set; }

        /// <summary>
        /// 装置ID
        /// </summary>
        public int EquipmentId { get; set; }

        /// <summary>
        /// ダウンロード先フォルダ
        /// </summary>
        public string DirPath { get; set; }

        /// <summary>
        /// 出力ファイル名
        /// </summary>
        public string SaveFileName { get; set; }

        /// <summary>
        /// ダウンロードしようとしたファイル名
        /// </summary>
        public string DownloadFileName { get; set; }

        /// <summary>
        /// ファイル形式
        /// </summary>
        public FileTypes FileFormatType { get; set; }

        /// <summary>
        /// ビューア有無
        /// </summary>
        public bool ViewerOn { get; set; }

        /// <summary>
        /// 音声付加有無
        /// </summary>
        public bool AudioOn { get; set; }

        /// <summary>
        /// 予約取出し有無
        /// </summary>
        public bool ReservedSD { get; set; }

        /// <summary>
        /// 録画機名称
        /// </summary>
        public string RecorderName { get; set; }

        /// <summary>
        /// カメラ名称
        /// </summary>
        public string CameraName { get; set; }

        /// <summary>
        /// ダウンロード予定リスト
        /// </summary>
        public System.Collections.ObjectModel.Collection<SDDownloadInfo> DownloadList { get; set; }

        /// <summary>
        /// UID
        /// </summary>
        public string Uid { get; set; }

        #endregion Public Property

        #region Consructor

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DownloadInformationModel()
        {
            // Id is a millisecond timestamp and is also the sort key of the view model's
            // SortedList, so ascending Id means oldest entry first.
            Id = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
            // The 1 ms pause keeps two models built back to back from getting the same millisecond
            // Id, which would collide as a SortedList key.
            System.Threading.Thread.Sleep(1);
            DownloadResult = DownloadResults.NotYet;
            EquipmentId = 0;
            DirPath = "";
            SaveFileName = "";
            DownloadFileName = "";
            FileFormatType = FileTypes.N3R;
            ViewerOn = false;
            AudioOn = false;
            ReservedSD = false;
            RecorderName = "";
            CameraName = "";
            // DownloadList starts as null here, so readers of this property must allow for null on
            // a default-built model.
            DownloadList = null;
            Uid = "";
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipmentId">装置ID</param>
        /// <param name="dirPath">出力先フォルダ</param>
        /// <param name="saveFileName">出力ファイル名</param>
        /// <param name="downloadFileName">ダウンロードしようとしたファイル名</param>
        /// <param name="fileFormatType">ファイル形式</param>
        /// <param name="viewerOn">付加ビューアON/OFF</param>
        /// <param name="audioOn">音声付加on/off</param>
        /// <param name="reservedSD">予約取出しon/off</param>
        /// <param name="recorderName">録画機名称</param>
        /// <param name="cameraName">カメラ名称</param>
        /// <param name="downloadList">ダウンロード予定リスト</param>
        /// <param name="uid">mXUID</param>
        public DownloadInformationModel(
            int equipmentId,
            string dirPath,
            string saveFileName,
            string downloadFileName,
            FileTypes fileFormatType,
            bool viewerOn,
            bool audioOn,
            bool reservedSD,
            string recorderName,
            string cameraName,
            System.Collections.ObjectModel.Collection<SDDownloadInfo> downloadList,
            string uid)
        {
            // 24-hour clock as in the default constructor: the Id is the record list's sort key.
            Id = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
            System.Threading.Thread.Sleep(1);
            DownloadResult = DownloadResults.NotYet;
            EquipmentId = equipmentId;
            DirPath = dirPath;
            SaveFileName = saveFileName;
            DownloadFileName = downloadFileName;
            FileFormatType = fileFormatType;
            ViewerOn = viewerOn;
            AudioOn = audioOn;
            ReservedSD = reservedSD;
            RecorderName = recorderName;
            CameraName = cameraName;
            DownloadList = downloadList;
            Uid = uid;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元</param>
        public DownloadInformationModel(DownloadInformationModel src)
        {
            // The copy keeps the same Id, so a copy and its source share one SortedList key.
            Id = src.Id;
            DownloadResult = src.DownloadResult;
            EquipmentId = src.EquipmentId;
            DirPath = src.DirPath;
            SaveFileName = src.SaveFileName;
            DownloadFileName = src.DownloadFileName;
            FileFormatType = src.FileFormatType;
            ViewerOn = src.ViewerOn;
            AudioOn = src.AudioOn;
            ReservedSD = src.ReservedSD;
            RecorderName = src.RecorderName;
            CameraName = src.CameraName;
            // The list reference is shared, not duplicated, so changes to its items show through
            // every copy.
            DownloadList = src.DownloadList;
            Uid = src.Uid;
        }

        #endregion Constracter
    }
}
