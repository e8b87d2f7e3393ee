using System;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// ダウンロード設定を保持するクラスです。
    /// </summary>
    [Serializable()]
    public class DownLoadSettingModel
    {
        #region メンバ変数
        /// <summary>
        /// クイックDLの事前DL時間
        /// </summary>
        private Int32 _quickDlPreDlTime;

        /// <summary>
        /// クイックDLのDL時間
        /// </summary>
        private Int32 _quickDlDlTime;

        /// <summary>
        /// クイックDLのファイル形式
        /// </summary>
        private Int32 _quickDlFileFormat;
        #endregion

        #region プロパティ
        /// <summary>
        /// クイックDLの事前DL時間(Seconds)
        /// </summary>
        /// <remarks> クイックDLの事前DL時間 </remarks>
        public Int32 QuickDlPreDlTime
        {
            // Measured in seconds per the summary; the value is stored as given, and a negative
            // number is not rejected here.
            set {
                this._quickDlPreDlTime = value;
            }
            get {
                return this._quickDlPreDlTime;
            }
        }

        /// <summary>
        /// クイックDLのDL時間(Seconds)
        /// </summary>
        /// <remarks> クイックDL時間 </remarks>
        public Int32 QuickDlDlTime
        {
            // Also in seconds; together with the pre-download time it sets the span a quick
            // download covers, e.g. 10 before plus 30 gives 40 seconds.
            set {
                this._quickDlDlTime = value;
            }
            get {
                return this._quickDlDlTime;
            }
        }

        /// <summary>
        /// ファイル形式
        /// </summary>
        /// <remarks> ファイル形式 </remarks>
        public Int32 QuickDlFileFormat
        {
            // The format is an integer code; this class attaches no meaning to the number and
            // accepts any value.
            set {
                this._quickDlFileFormat = value;
            }
            get {
                return this._quickDlFileFormat;
            }
        }
        #endregion

        /// <summary>n3rダウンロード方式（NX）</summary>
        public int N3rDlMethodNx { get; set; }
    }
}
