using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
using Lorvolin.Bus.Asx.Gui.MainAP;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using MessageBox = System.Windows.Forms.MessageBox;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Flyouts
{
    // The menu's alarm report (moved here from MenuFlyoutWindow.xaml.cs as it stood): it opens
    // AlarmReportForm, the main operation application's (009) source built into this program.
    public partial class MenuFlyoutWindow
    {
        private AlarmReportForm _alarmReportForm = null;

        /// <summary>
        /// 障害報告書・警察提出用動画画面ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlarmReportButton_Click(object sender, RoutedEventArgs e)
        {
            // The menu starts its slide-out before the modal report opens. ShowDialog then blocks
            // until the report closes.
            this.Close();

            var alarmReportForm = new AlarmReportForm();
            if (alarmReportForm != null)
            {
                // Any report form still held is disposed before the field is replaced.
                if (_alarmReportForm != null)
                {
                    _alarmReportForm.Dispose();
                    _alarmReportForm = null;
                }
                _alarmReportForm = alarmReportForm;
                _alarmReportForm.ShowDialog();
                _alarmReportForm.Dispose();
                alarmReportForm = null;
            }
        }
    }
}
