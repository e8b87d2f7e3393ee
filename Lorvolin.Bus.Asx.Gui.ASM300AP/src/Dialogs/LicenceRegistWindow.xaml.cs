/*
 * Collects a registration key typed into four four-character boxes, validates it through
 * LicenceKeyManage and, on success, records it, writes the registry data, reinitialises equipment
 * and services, and closes with DialogResult true. The constructor shows the MPRID split into four
 * groups and applies the saved master window scale. Window_Loaded switches to software rendering
 * and wires one key filter to all four boxes. Each box's TextChanged handler moves focus onward
 * once the box is full and re-evaluates whether the register button may be enabled, and Enter in
 * any box invokes the same handler as the button. Display-size notifications rescale the window
 * from its fixed base size.
 */
using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Input;
using System.Windows.Media;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// ライセンス登録画面
    /// </summary>
    public partial class LicenceRegistWindow : MetroWindow
    {
        #region 定数

        //window固定値
        private const int WINDOW_HEIGHT = 320;
        /// <summary>
        /// Base size at 100 percent; AdjustWindowScale multiplies both values by the current scale
        /// and uses the results as the minimums too, so at 1.5 the window becomes 652.5 wide and
        /// 480 high.
        /// </summary>
        private const int WINDOW_WIDTH  = 435;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LicenceRegistWindow()
        {
            InitializeComponent();
            // The MPRID text box exists only after InitializeComponent, so it is filled here
            // before any scaling is applied.
            dispMPRID();
            // A saved window state supplies the master window's scale, so the dialog opens at the
            // main window's display size; with no saved state the XAML size is kept.
            ASMWindowState asmWindowState = WindowStateAssistant.ReadWindowStateInfo();
            if (asmWindowState != null)
            {
                AdjustWindowScale(asmWindowState.MasterWindowInfo.Scale);
            }
        }

        #endregion

        #region 画面操作

        #region 表示サイズ変更通知

        /// <summary>
        /// 表示サイズ変更通知イベント受信処理
        /// </summary>
        /// <param name="size">表示サイズ(%)</param>
        public void SvDisplaySizeNtyEvent(int size)
        {
            // Dispatcher.Invoke runs the resize on the window's own thread and blocks the caller
            // until it finishes, so the call works from any thread; a size of 125 gives a scale of
            // 1.25.
            this.Dispatcher.Invoke(
                new System.Action<int>((arg1) =>
                {
                    double scale = (double)size / 100.0;
                    AdjustWindowScale(scale);
                }), size);
        }

        /// <summary>
        /// ウィンドウ倍率反映
        /// </summary>
        /// <param name="scale">倍率</param>
        public void AdjustWindowScale(double scale)
        {
            this.MinWidth            = WINDOW_WIDTH * scale;
            this.MinHeight           = WINDOW_HEIGHT * scale;
            this.Width               = WINDOW_WIDTH * scale;
            this.Height              = WINDOW_HEIGHT * scale;
            // Only the LicenceRegist element receives the transform, so its contents are laid out
            // at the scaled size inside the resized window.
            this.LicenceRegist.LayoutTransform = new ScaleTransform(scale, scale);
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 登録キー入力初期表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Window win = sender as Window;

            if (win != null)
            {
                // DirectX を無効にする（ソフトウェアで描画）
                var source = PresentationSource.FromVisual(win) as HwndSource;
                // Forcing SoftwareOnly on the window's composition target makes WPF draw this
                // window without hardware acceleration; the check skips the assignment when it is
                // already set.
                HwndTarget hwndTarget = source.CompositionTarget;
                if (hwndTarget.RenderMode != RenderMode.SoftwareOnly)
                {
                    hwndTarget.RenderMode = RenderMode.SoftwareOnly;
                }
            }

            // All four boxes share one PreviewKeyDown filter, which runs before the text box
            // processes the key, so setting Handled there keeps the character out of the box.
            RegKey01.PreviewKeyDown += txtRegistrationKey_PreviewKeyDown;
            RegKey02.PreviewKeyDown += txtRegistrationKey_PreviewKeyDown;
            RegKey03.PreviewKeyDown += txtRegistrationKey_PreviewKeyDown;
            RegKey04.PreviewKeyDown += txtRegistrationKey_PreviewKeyDown;

            // 登録キー1に初期フォーカスを持たせる
            RegKey01.Focus();
        }

        /// <summary>
        /// 登録コード入力処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRegistrationKey_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enterキーが押された時、ボタンが押下（登録）可能な場合は登録する
            if (e.Key == System.Windows.Input.Key.Return)
            {
                // Enter reuses the register button's handler with null arguments, which is
                // possible because that handler reads neither parameter; Return is not in the
                // allowed ranges below, so the key itself is then marked handled.
                if (RegistButton.IsEnabled)
                {
                    RegistButton_PreviewMouseLeftButtonDown(null, null);
                }
            }

            // 日本語入力変換は許可しない
            if (e.Key == System.Windows.Input.Key.ImeProcessed)
            {
                // Keys consumed by the IME arrive as ImeProcessed, and handling them keeps
                // composed text out of the box.
                e.Handled = true;
                return;
            }
            // SystemKey is set for keys pressed together with Alt, and every such key is swallowed
            // here.
            if (e.SystemKey != System.Windows.Input.Key.None)
            {
                e.Handled = true;
                return;
            }

            // Tabキー押下は許可する
            if (e.Key == System.Windows.Input.Key.Tab)
            {
                // Tab is left unhandled so focus can still move between the boxes and buttons.
                return;
            }

            System.Windows.Input.Key key = e.Key;

            // Shift held alone allows only A–F, giving uppercase hex letters, so Shift+3 (key D3)
            // falls through and is blocked. Any other modifier state, including none or Ctrl,
            // takes the second branch, so Ctrl+C passes because C lies in A–F while Ctrl+V is
            // blocked.
            if (e.KeyboardDevice.Modifiers == System.Windows.Input.ModifierKeys.Shift)
            {
                if (System.Windows.Input.Key.A <= key && key <= System.Windows.Input.Key.F)
                {
                    return;
                }
            }
            else
            {
                // Without Shift alone, the accepted keys are A–F, the top-row and keypad digits,
                // and Backspace; arrows, Delete and Space lie outside these ranges and are
                // blocked.
                if (System.Windows.Input.Key.A <= key && key <= System.Windows.Input.Key.F)
                {
                    return;
                }
                if (System.Windows.Input.Key.D0 <= key && key <= System.Windows.Input.Key.D9)
                {
                    return;
                }
                if (System.Windows.Input.Key.NumPad0 <= key && key <= System.Windows.Input.Key.NumPad9)
                {
                    return;
                }
                if (key == System.Windows.Input.Key.Back)
                {
                    return;
                }
            }

            // Any key not returned above is consumed, so the keystroke never reaches the text box.
            e.Handled = true;
        }

        private void RegKey01_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // When the box holds MaxLength characters, focus jumps to the next box so the key can
            // be typed without stopping; the button state is re-evaluated on every change,
            // including deletions.
            if ((RegKey01.Text.Length >= RegKey01.MaxLength))
            {
                RegKey02.Focus();
            }
            RegistButtonIsEnabled();
        }

        private void RegKey02_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if ((RegKey02.Text.Length >= RegKey02.MaxLength))
            {
                RegKey03.Focus();
            }
            RegistButtonIsEnabled();
        }

        private void RegKey03_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if ((RegKey03.Text.Length >= RegKey03.MaxLength))
            {
                RegKey04.Focus();
            }
            RegistButtonIsEnabled();
        }

        private void RegKey04_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if ((RegKey04.Text.Length >= RegKey04.MaxLength))
            {
                // The last box passes focus to the register button instead of another box.
                RegistButton.Focus();
            }
            RegistButtonIsEnabled();
        }

        /// <summary>
        /// 登録ボタンのIsEnabled制御を行う
        /// </summary>
        private void RegistButtonIsEnabled()
        {
            //登録キーのTextBoxにすべて値が入っているかをチェックする
            if (string.IsNullOrEmpty(RegKey01.Text) || RegKey01.Text.Length != 4
                || string.IsNullOrEmpty(RegKey02.Text) || RegKey02.Text.Length != 4
                || string.IsNullOrEmpty(RegKey03.Text) || RegKey03.Text.Length != 4
                || string.IsNullOrEmpty(RegKey04.Text) || RegKey04.Text.Length != 4
                )
            {
                // Every box must hold exactly four characters, so 4+4+4+3 keeps the button
                // disabled and a key reaching the handler through the button or Enter is 16
                // characters long.
                RegistButton.IsEnabled = false;
                return;
            }
            
            RegistButton.IsEnabled = true;
        }

        /// <summary>
        /// 「登録」ボタン押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegistButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool checkBool = false;
            bool enableAdd = false;
            string asmType = string.Empty;
            string serial = string.Empty;
            string regist = string.Empty;
            string integrity = string.Empty;
            System.Collections.Generic.List<RegistKeyInfoMain> registed = new System.Collections.Generic.List<RegistKeyInfoMain>();
            System.Collections.Generic.List<RegistKeyInfoMain> delList = new System.Collections.Generic.List<RegistKeyInfoMain>();
            DateTime registDate = new DateTime();
            // The parts are joined without separators, so "ABCD", "1234", "EF56" and "7890" become
            // "ABCD1234EF567890".
            string registKey = RegKey01.Text + RegKey02.Text + RegKey03.Text + RegKey04.Text;

            bool registkeyCheck = false;
            int category = 0;
            int combination = 0;
            RegistKeyInfoOption optionTarget = new RegistKeyInfoOption();

            //登録キーソフト情報取得処理を呼ぶ
            if (LicenceKeyManage.Instance.GetCheckRegistKeyInfo(registKey, ref asmType, ref serial, ref regist, ref integrity))
            {
                // Registration proceeds only if the key splits into type, serial, registration and
                // integrity parts and the integrity check both succeeds and reports the key valid;
                // that check also supplies the category that selects the branches below.
                if (LicenceKeyManage.Instance.CheckRegistKeyIntegrity(serial, integrity, ref registkeyCheck, ref category))
                {
                    if (registkeyCheck)
                    {
                        checkBool = true;
                    }
                }
            }
            if (checkBool)
            {
                // The key is first recorded with fourth argument 0. Categories 1 and 3 pass 0 as
                // the fifth argument and every other category passes 1. registDate is still the
                // default DateTime here, because only the combination check below can change it by
                // reference.
                if (category == 1)
                {
                    LicenceKeyManage.Instance.AddRegistKeyInfo(asmType,serial,registKey,0,0, registDate);
                }
                else if (category == 3)
                {
                    LicenceKeyManage.Instance.AddRegistKeyInfo(asmType, serial, registKey, 0, 0, registDate);
                }
                else
                {
                    LicenceKeyManage.Instance.AddRegistKeyInfo(asmType, serial, registKey, 0, 1, registDate);
                }
                Collection<EquipmentModel> equipmentList = new Collection<EquipmentModel>();
                string operationErrorMessage = "";
                // The scan stops at the first device whose catalog name is neither ASR500 nor
                // ASF900 and hands a warning text to the combination check; the text stays empty
                // when every device matches or the list query returns non-zero.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoAllList(ref equipmentList) == 0)
                {
                    foreach (EquipmentModel equipment in equipmentList)
                    {
                       if (equipment.CatalogName != "ASR500" && equipment.CatalogName != "ASF900")
                        {
                        operationErrorMessage = MainAPResource.COM_MSG_TEXT_REGISTKEY_NOT_ASR500_EQUIPMENT;
                        break;
                        }
                    }
                }

                List<string> exceptionMessage = new List<string>();
                exceptionMessage.Add(MainAPResource.COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG1);
                exceptionMessage.Add(MainAPResource.COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG2);
                exceptionMessage.Add(MainAPResource.CID_MSG_REG_TITLE);
                // The combination check receives the three message texts and returns by reference
                // the registered keys, the entries to delete, the registration date and an option
                // entry to remove; its return value decides everything that follows.
                combination = LicenceKeyManage.Instance.CheckRegistKeyCombinationMain(ref registed,ref delList, ref registDate,ref optionTarget, operationErrorMessage,exceptionMessage);

                // Results 1 and 2 allow registration. Result -1 removes the record added above at
                // once, and any other value leaves enableAdd false so the input-error message
                // below is shown.
                if (combination == 1 || combination == 2)
                {
                    enableAdd = true;
                }
                else if (combination == -1)
                {
                    LicenceKeyManage.Instance.DeleteRegistKeyInfo(registKey, "", 0);
                }
            }

            if (checkBool && enableAdd)
            {
                // The success message appears before old entries are deleted and the registry is
                // written, so a later registry failure returns with the dialog still open.
                MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_REGISTKEY_ENTRY1 + "\r\n" + SettingMessageResource.COM_MSG_TEXT_REGISTKEY_ENTRY2,
                    SettingMessageResource.COM_MSG_CAPTION_REGISTKEY_ENTRY, MessageBoxButton.OK, MessageBoxImage.Asterisk);

                // Entries the combination check marked for removal are deleted before the key is
                // recorded again with fourth argument 1.
                foreach (RegistKeyInfoMain listKeyInfoMain in delList)
                {
                    LicenceKeyManage.Instance.DeleteRegistKeyInfoMain(listKeyInfoMain, 1);
                }
                // Result 2 also removes the option entry and its registry data; if registry access
                // is not ready afterwards, the user is told to reinstall and the dialog stays
                // open.
                if (combination == 2)
                {
                    LicenceKeyManage.Instance.DeleteRegistKeyInfoOption(optionTarget, 1);
                    LicenceKeyManage.Instance.DeleteRegistry(optionTarget.RegistKey, optionTarget.RegistrationDate.ToString(), 3);
                    if (!LicenceKeyManage.Instance.RegistryAccessReady)
                    {
                        MessageBox.Show(SettingMessageResource.ERR_MSG_REINSTALL, MainAPResource.ERR_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }

                // SwCategory starts at 0, is set from asmType by reference, and is passed to
                // CreateRegistry as an int.
                LicenceKeyManage.SoftCategory SwCategory = 0;
                LicenceKeyManage.Instance.CheckRegistKeyAsmType(asmType, ref SwCategory);
                // Category 1 records the key with (1, 0) and creates registry data with 0; every
                // other category, including 3, uses (1, 1) and 1. Either path stops with the
                // reinstall message if registry access is not ready.
                if (category == 1)
                {
                    LicenceKeyManage.Instance.AddRegistKeyInfo(asmType, serial, registKey, 1, 0, registDate);
                    LicenceKeyManage.Instance.CreateRegistry(asmType, 0, (int)SwCategory, registDate);
                    if (!LicenceKeyManage.Instance.RegistryAccessReady)
                    {
                        MessageBox.Show(SettingMessageResource.ERR_MSG_REINSTALL, MainAPResource.ERR_MSG_TITLE
                        , MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
                else
                {
                    LicenceKeyManage.Instance.AddRegistKeyInfo(asmType, serial, registKey, 1, 1, registDate);
                    LicenceKeyManage.Instance.CreateRegistry(asmType, 1, (int)SwCategory, registDate);
                    if (!LicenceKeyManage.Instance.RegistryAccessReady)
                    {
                        MessageBox.Show(SettingMessageResource.ERR_MSG_REINSTALL, MainAPResource.ERR_MSG_TITLE
                        , MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }

                try
                {
                    // If GetUserInfo leaves user null, reading UserId throws, and the outer catch
                    // skips equipment and alarm initialization while registration carries on.
                    UserDataModel user = null;
                    ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
                    EquipmentInitializer.Initialize(user.UserId);

                    try
                    {
                        //サービスプロセスのLorvolinアラームに登録（アラームON、PingOK）が終わったのを確認してから、以降の処理を行う
                        ((ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject"))
                        .InitializeLorvolinAlarmReceiver();
                    }
                    catch (Exception)
                    {
                        // When the alarm receiver cannot be initialized the service is restarted,
                        // and the warning appears only if RestartService.restart returns true.
                        if (RestartService.restart())
                        {
                            MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_SERVICE_ERR, SettingMessageResource.COM_MSG_CAPTION_SERVICE_ERR, MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
                    }
                }
                catch (Exception)
                {
                }

                Collection<EquipmentModel> allEquipmentList = new Collection<EquipmentModel>();
                // The registered category is read after GetRegistry; when it is 3, every device
                // whose catalog name is neither ASR500 nor ASF900 is deleted from the equipment
                // list.
                LicenceKeyManage.Instance.GetRegistry();
                if (LicenceKeyManage.Instance.RegistKeyInfoMainRegisted.Category == 3)
                {
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoAllList(ref allEquipmentList) == 0)
                    {
                        foreach (EquipmentModel equipment in allEquipmentList)
                        {
                            if (equipment.CatalogName != "ASR500" && equipment.CatalogName != "ASF900")
                            {
                                ASDBRemoteObjectManager.Instance.ASDB.DeleteEquipmentInfo(equipment);
                            }
                        }
                    }
                }
                // The service manager is rebooted and the dialog closes with true only when every
                // step above finished without an early return.
                ASDBRemoteObjectManager.Instance.ASDB.ASMServiceManagerReboot();
                this.DialogResult = true;
                this.Close();
            }
            else
            {
                // Reached when the key failed validation (combination is still 0) or the check
                // returned anything other than 1, 2 or -1; for -1 the record was already deleted
                // above and no message is shown here.
                if (combination != -1) //-1以外 接続情報保持数オーバー
                {
                    MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_REGISTKEY_INPUT_ERROR1 + "\r\n" + SettingMessageResource.COM_MSG_TEXT_REGISTKEY_INPUT_ERROR2,
                        SettingMessageResource.COM_MSG_CAPTION_INPUTERR, MessageBoxButton.OK, MessageBoxImage.Warning);
                    // 登録キーに初期フォーカスを持たせる
                    RegKey01.Focus();
                    // Only a key that passed validation was recorded above, so only then is its
                    // record removed.
                    if (checkBool)
                    {
                        LicenceKeyManage.Instance.DeleteRegistKeyInfo(registKey);
                    }
                }
            }
        }

        /// <summary>
        /// 「キャンセル」ボタン押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The caller of ShowDialog receives false.
            this.DialogResult = false;
            this.Close();
        }
        private void dispMPRID()
        {
            string mprid =  LicenceKeyManage.Instance.MPRIDInfo;
            // Only a 16-character MPRID is shown, grouped in fours like the key boxes, so
            // "0123456789ABCDEF" becomes "0123-4567-89AB-CDEF"; any other length leaves the field
            // empty.
            if (mprid.Length == 16)
            {
                this.txtMPRID.Text = mprid.Substring(0, 4) + "-" +
                                    mprid.Substring(4, 4) + "-" +
                                    mprid.Substring(8, 4) + "-" +
                                    mprid.Substring(12, 4)
                                    ;
            }
            else
            {
                this.txtMPRID.Text = string.Empty;
            }
        }
        #endregion

        #endregion
    }
}
