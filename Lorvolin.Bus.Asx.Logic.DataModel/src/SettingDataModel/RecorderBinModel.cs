/*
 * Keeps together what belongs to one image binary file: its path, its RecProperties, the
 * DataFileCtrl used to read it, and whether the source recorder was in secure mode. Unlike the
 * other models here it has no Serializable attribute. Its properties only hold references, so the
 * reader is shared with whoever assigned it and is neither opened nor closed by this class.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 画像バイナリファイルの情報を保持するクラスです。
    /// </summary>
    public class RecorderBinModel
    {
        #region メンバ変数
        private string _binFilePath;
        private RecProperties _binProperties;
        private DataFileCtrl _binFileReader;
        #endregion

        #region プロパティ
        /// <summary>
        /// 画像バイナリファイルパスを取得/設定する
        /// </summary>
        public string BinFilePath
        {
            get { return _binFilePath; }
            set { _binFilePath = value; }
        }

        /// <summary>
        /// 画像バイナリファイルのプロパティを取得/設定する
        /// </summary>
        public RecProperties BinProperties
        {
            get { return _binProperties; }
            set { _binProperties = value; }
        }

        /// <summary>
        /// 画像バイナリファイルのリーダーを取得/設定する
        /// </summary>
        public DataFileCtrl BinFileReader
        {
            get { return _binFileReader; }
            set { _binFileReader = value; }
        }

        /// <summary>
        /// BINファイルを取得したレコーダーがセキュアモードか
        /// </summary>
        public bool IsRecorderSecMode { get; set; }
        #endregion
    }
}
