/*
 * Runs the main screen for one logon and reports through logOnAgain whether the caller should show
 * the logon again. It runs the after-logon step, loads maintenance data, and shows the main form
 * sized by the display setting. It then either logs off and saves maintenance data, or hands
 * asLogicMain to the end splash form.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 運用アプリケーションのメイン画面の起動と終了
    /// </summary>
    static partial class Program
    {
        /// <summary>
        /// ログオンしたユーザでメイン画面を開く。UseDisplaySize が 2倍 (Double) なら MainForm_4K。
        /// メイン画面はログオフで Retry、終了で Cancel を返す。
        /// </summary>
        static partial void RunMainForm(AsLogicMain asLogicMain, LogOnForm logOnForm, ref bool logOnAgain)
        {
            asLogicMain.AfterLogOn();

            // メンテナンス情報をロード
            MaintenanceData.Instance.ReadMaintenanceData();

            bool is4K = SettingData.Instance.UseDisplaySize == SettingData.UseDisplaySizeType.Double;
            // is4K picks both this form and the end splash form below, so the two always match in
            // size.
            Form mainForm = is4K ? (Form)new MainForm_4K() : new MainForm();
            mainForm.ShowDialog();
            // Only Retry leads to a new logon. Cancel or any other result, including closing the
            // window, takes the exit path.
            logOnAgain = mainForm.DialogResult == DialogResult.Retry;
            // The dialog result is read before Dispose, so it is not lost.
            mainForm.Dispose();

            if (logOnAgain)
            {
                // ログオフ: ライブモニタを閉じてから再ログオンへ
                asLogicMain.AfterLogOff();
                MaintenanceData.Instance.WriteMaintenanceData();
                Form endForm = is4K ? (Form)new EndSplashForm_4K() : new EndSplashForm();
                endForm.ShowDialog();
                endForm.Dispose();
                // User info is unloaded after the splash closes, so the next logon loads its own.
                PermissionController.Instance.UnloadUserInfo();
            }
            else
            {
                // 終了: ライブモニタ終了、ログオフ、メンテナンス情報出力、DB切断
                Form endForm = is4K ? (Form)new EndSplashForm_4K(asLogicMain) : new EndSplashForm(asLogicMain);
                endForm.ShowDialog();
                endForm.Dispose();
            }
        }
    }
}
