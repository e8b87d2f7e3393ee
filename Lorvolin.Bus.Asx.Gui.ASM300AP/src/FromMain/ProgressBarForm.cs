/*
 * Progress dialog behind IWorkProgressIndicationDialog. The constructor stores title and label
 * text, which the Load handler shows, and the worker then moves the bar through ReportProgress.
 * The Cancel button is also the form's CancelButton with DialogResult Cancel, and clicking it
 * raises WorkCanceled. NoDispCancel and NoControlBox remove the ways to cancel or close the
 * dialog.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;


namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// プログレスバー付きフォームクラス
    /// </summary>
    public partial class ProgressBarForm : Form, IWorkProgressIndicationDialog
    {
        /// <summary>タイトル用リソース文字列</summary>
        private string _titleResource;

        /// <summary>ラベル用リソース文字列</summary>
        private string _textResource;

        public ProgressBarForm()
        {
            InitializeComponent();
        }

        public ProgressBarForm(string dialogTitleResource, string dialogTextResource)
        {
            InitializeComponent();

            // パラメータチェック
            _titleResource = (0 < dialogTitleResource.Length) ? dialogTitleResource : "";
            // Both texts are held until Load applies them, so they must be passed before the form
            // is shown.
            _textResource = (0 < dialogTextResource.Length) ? dialogTextResource : "";
        }

        #region IWorkProgressIndicationDialog メンバ

        /// <summary>
        /// 作業が取消された場合に発生するイベント
        /// </summary>
        public event System.EventHandler WorkCanceled;

        /// <summary>
        /// プログレスバー付きフォームから途中経過情報を受信
        /// </summary>
        /// <param name="percentProgress">進捗割合</param>
        /// <param name="progressParameters">進捗状況に応じた情報</param>
        public void ReportProgress(int percentProgress, params object[] progressParameters)
        {
            // Only percentProgress is used. It must lie within the bar's Minimum and Maximum, or
            // ProgressBar throws ArgumentOutOfRangeException.
            pbrProgress.Value = percentProgress;
        }

        #endregion

        /// <summary>
        /// プログレスバー付きフォームをロードする。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント</param>
        private void ProgressBarForm_Load(object sender, EventArgs e)
        {
            // リソース文字列を表示する。
            this.SetResources();

            // Each load starts the bar at 0.
            pbrProgress.Value = 0;
        }

        #region イベントハンドラ

        /// <summary>
        /// キャンセルボタンがクリックされた場合
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The event is raised on the UI thread. The button's DialogResult then closes the form
            // when it was shown with ShowDialog.
            WorkCanceled(this, e);
        }

        #endregion

        #region パブリックメソッド
        /// <summary>
        /// リソース文字を表示
        /// </summary>
        private void SetResources()
        {
            this.Text = _titleResource;
            lblComent.Text = _textResource;
        }

        /// <summary>
        /// Cancelボタンを非表示にする
        /// </summary>
        public void NoDispCancel()
        {
            btnCancel.Visible = false;
        }
        /// <summary>
        /// ControlBoxを非表示にする
        /// </summary>
        public void NoControlBox()
        {
            // Without the control box the title bar has no close button.
            this.ControlBox = false;
        }
        #endregion
    }
}
