using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// WorkProgressDialog が処理中に表示する進捗画面（プログレスバー付きフォーム、ウィンドウ）
    /// </summary>
    public interface IWorkProgressIndicationDialog : IDisposable
    {
        /// <summary>作業が取消された場合に発生するイベント</summary>
        event EventHandler WorkCanceled;

        /// <summary>画面が表示された場合に発生するイベント</summary>
        event EventHandler Shown;

        /// <summary>画面が閉じられる場合に発生するイベント</summary>
        event CancelEventHandler Closing;

        /// <summary>画面の結果（設定すると画面が閉じる）</summary>
        DialogResult DialogResult { get; set; }

        /// <summary>画面をモーダルで表示する</summary>
        DialogResult ShowDialog();

        /// <summary>途中経過を表示する</summary>
        void ReportProgress(int percentProgress, params object[] progressParameters);

        /// <summary>画面を閉じる（009 の検索画面がログオフ時に閉じる）</summary>
        void Close();
    }
}
