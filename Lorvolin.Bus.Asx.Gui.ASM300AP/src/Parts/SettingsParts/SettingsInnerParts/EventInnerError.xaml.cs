/*
 * Error-notification settings panel. It fills the audio combo from a locally built table, loads
 * the stored ErrorSettingModel from ASDB and shows its two values. The Set button is disabled
 * unless the logged-on user's AdminFlag is 1. On Set, the user is read again and AdminFlag 0 is
 * rejected; otherwise a new model is built from the controls and written with UpdateErrorInfo, and
 * listeners of the Event settings are notified. In that model a null IsChecked counts as false,
 * and an empty combo selection keeps the stored sound status. Dispose releases the combo's
 * DataTable.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// EventInnerError.xaml の相互作用ロジック
    /// </summary>
    public partial class EventInnerError : IDisposable
    {
        /// <summary>
        /// Column names shared by the table built in GetAudioTime and the combo's DisplayMemberPath
        /// and SelectedValuePath; changing one without the other breaks the binding.
        /// </summary>
        private const string DISPLAY_NAME = "Text";
        private const string VALUE_NAME = "Value";
        private const string TABLE_NAME_AUDIO_TYPE = "AudioTypeTable";

        /// <summary>
        /// Values placed in the Value column and therefore the values saved as
        /// TroubleSoundOutStatus.
        /// </summary>
        private const int ITEM_AUDIO_TYPE_0 = 0;
        private const int ITEM_AUDIO_TYPE_1 = 1;
        private const int ITEM_AUDIO_TYPE_2 = 2;

        /// <summary>
        /// Form内の項目へ表示するエラー情報
        /// </summary>
        private ErrorSettingModel _errorInfo = new ErrorSettingModel();

        /// <summary>
        /// 可聴区分設定の項目リスト
        /// </summary>
        private DataTable _audioTimeItems = new DataTable();

        /// <summary>
        /// class constructor
        /// </summary>
        public EventInnerError()
        {
            // Must run first, because InitializeSetting and the button check use controls created
            // from the XAML.
            InitializeComponent();

            // 初期設定
            InitializeSetting();

            // ユーザ情報の取得
            UserDataModel user = null;
            // Reads the logged-on user's record from ASDB, so the button state reflects the flag
            // at the time the panel is built.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
            // Only AdminFlag 1 leaves the button enabled.
            if (user.AdminFlag != 1)
            {
                this.btnSet.IsEnabled = false;
            }
        }

        #region 設定ボタン押下時
        /// <summary>
        /// 設定ボタン押下時
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Event情報</param>
        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            //ユーザ情報の取得
            UserDataModel user = null;
            // The user is read again on every click, so saving depends on the flag at click time
            // rather than on the state at construction.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
            // This check rejects only AdminFlag 0, shows a resource message and leaves the stored
            // settings untouched.
            if (user.AdminFlag == 0)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008,
                                Properties.Resources.COMMON_0006,
                                MessageBoxButton.OK,
                                MessageBoxImage.Asterisk,
                                MessageBoxResult.OK);
                return;
            }

            //ファイル選択画面から、設定エラー詳細の値を取得
            ErrorSettingModel eSetting = SetEventErrorInfo();

            //設定エラー情報の更新
            ASDBRemoteObjectManager.Instance.ASDB.UpdateErrorInfo(eSetting);

            //変更されたことを通知する。
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.Event);
        }
        #endregion 設定ボタン押下時

        /// <summary>
        /// 初期設定
        /// </summary>
        private void InitializeSetting()
        {
            // 可聴区分設定の初期化
            this._audioTimeItems = this.GetAudioTime();
            // The combo must be filled before DispEventErrorInfo sets SelectedValue; otherwise the
            // stored value matches no item and nothing is selected.
            this.cmbAudio.ItemsSource = this._audioTimeItems.DefaultView;
            this.cmbAudio.DisplayMemberPath = DISPLAY_NAME;
            this.cmbAudio.SelectedValuePath = VALUE_NAME;


            //設定エラー情報の取得
            ASDBRemoteObjectManager.Instance.ASDB.GetErrorInfoSetting(out _errorInfo);

            // 設定をFormへ表示
            this.DispEventErrorInfo();
        }

        /// <summary>
        /// 可聴区分設定の設定値リストを返します。
        /// </summary>
        /// <returns>可聴区分 設定値リスト</returns>
        private DataTable GetAudioTime()
        {
            // A fresh table is built on every call; InitializeSetting keeps it in _audioTimeItems
            // so that Dispose can release it.
            var audioTypeTable = new DataTable(TABLE_NAME_AUDIO_TYPE);
            audioTypeTable.Columns.Add(DISPLAY_NAME, typeof(string));
            audioTypeTable.Columns.Add(VALUE_NAME, typeof(int));

            // 可聴区分 0:オーディオ無し
            audioTypeTable.Rows.Add(new object[] { SettingMessageResource.EVT_CTL_AUDIO_TYPE_0, ITEM_AUDIO_TYPE_0 });
            // 可聴区分 1:オーディオ単音1
            audioTypeTable.Rows.Add(new object[] { SettingMessageResource.EVT_CTL_AUDIO_TYPE_1, ITEM_AUDIO_TYPE_1 });
            // 可聴区分 2:オーディオ単音2
            if ((int)ConstantManager.Lineup == 300)
            {
                // With Lineup 300 the list holds values 0, 1 and 2; any other lineup gives only 0
                // and 1. In that case a stored status of 2 matches no item, nothing is selected,
                // and on save SetEventErrorInfo keeps the stored 2.
                audioTypeTable.Rows.Add(new object[] { SettingMessageResource.EVT_CTL_AUDIO_TYPE_2, ITEM_AUDIO_TYPE_2 });
            }
            // The caller owns the returned table and binds it through its DefaultView.
            return audioTypeTable;
        }

        #region Form内の項目へ情報を表示
        /// <summary>
        /// Form内の項目へ情報を表示
        /// </summary>
        private void DispEventErrorInfo()
        {
            // エラー音鳴動 に設定値を設定
            this.rdoError.IsChecked = this._errorInfo.TroubleDispFlag;
            // 音声出力 に設定値を設定
            this.cmbAudio.SelectedValue = this._errorInfo.TroubleSoundOutStatus;

        }
        #endregion Form内の項目へ情報を表示

        #region Form情報から登録情報を作る
        /// <summary>
        /// Form情報から登録情報を作る
        /// </summary>
        private ErrorSettingModel SetEventErrorInfo()
        {
            // 設定エラー情報クラスのインスタンス生成
            var errorModel = new ErrorSettingModel
            {
                ManagementSeq = this._errorInfo.ManagementSeq,
                TroubleDispFlag = this.rdoError.IsChecked == true,
                TroubleSoundOutStatus = this.cmbAudio.SelectedValue != null
                    ? (int)this.cmbAudio.SelectedValue
                    : this._errorInfo.TroubleSoundOutStatus
            };

            // SelectedValue is null when nothing is selected; the stored sound status is then
            // kept as it is.
            return errorModel;
        }
        #endregion Form情報から登録情報を作る

        #region IDisposable メンバ
        /// <summary>
        /// オブジェクト破棄
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the public Dispose passes true; the false path releases nothing.
            if (disposing)
            {
                // The null check and the reset to null make a second Dispose call do nothing.
                if (this._audioTimeItems != null)
                {
                    this._audioTimeItems.Dispose();
                    this._audioTimeItems = null;
                }
            }
        }
        #endregion IDisposable メンバ

        #region IDisposable メンバ
        /// <summary>
        /// オブジェクト破棄
        /// </summary>
        public void Dispose()
        {
            // Releases the table, then tells the runtime no finalization is needed for this
            // instance.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion IDisposable メンバ
    }
}
