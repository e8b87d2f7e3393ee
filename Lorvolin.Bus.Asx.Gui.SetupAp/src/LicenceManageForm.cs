/*
 * Lets the user type a licence registration key into four text boxes and registers it through the
 * LicenceKeyManage singleton. On load the form attaches one shared KeyPress filter and one shared
 * TextChanged handler to all four boxes, and shows the MPRID read from LicenceKeyManage. Pressing
 * OK joins the boxes into one key, validates it, stages it with AddRegistKeyInfo, then asks
 * CheckRegistKeyCombinationMain which existing main or option licences must go. Only when that
 * check returns 1 or 2 are the old licences deleted, the key added again, the registry written,
 * the equipment service initialised and the dialog closed with OK; otherwise the staged key is
 * removed again.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 사용권등록 화면
    /// </summary>
    public partial class LicenceManageForm : Form
    {
        /// <summary>
        /// 리소스 매니저
        /// </summary>
        private ResourceManager _resourceManager
                                    = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
                                                          typeof(LicenceManageForm).Assembly);

        /// <summary>
        /// 생성자
        /// </summary>
        public LicenceManageForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// ロード処理
        /// </summary>
        private void LicenceManageForm_Load(object sender, EventArgs e)
        {
            // Enter anywhere on the form triggers btnOk and Escape triggers btnCancel, so
            // btnOk_Click can also be reached from the keyboard.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            //イベントプロシージャ追加
            txtRegistrationKey1.KeyPress += new KeyPressEventHandler(txtRegistrationKey_KeyPress);
            txtRegistrationKey2.KeyPress += new KeyPressEventHandler(txtRegistrationKey_KeyPress);
            txtRegistrationKey3.KeyPress += new KeyPressEventHandler(txtRegistrationKey_KeyPress);
            txtRegistrationKey4.KeyPress += new KeyPressEventHandler(txtRegistrationKey_KeyPress);
            // All four boxes share one handler, which decides by focus and text lengths rather
            // than by sender, so the order of these registrations does not matter.
            txtRegistrationKey1.TextChanged += new EventHandler(txtRegistrationKey_TextChanged);
            txtRegistrationKey2.TextChanged += new EventHandler(txtRegistrationKey_TextChanged);
            txtRegistrationKey3.TextChanged += new EventHandler(txtRegistrationKey_TextChanged);
            txtRegistrationKey4.TextChanged += new EventHandler(txtRegistrationKey_TextChanged);
            //MPRIDを表示する
            dispMPRID();
        }
        /// <summary>
        /// OKボタン押下処理
        /// 入力された登録キーをチェック、問題は登録キーを登録する
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // blnErrFlg ends up true only when the key parses, passes the integrity check and is
            // flagged as a backup/restore key; true means the key was accepted, and it gates both
            // later blocks. blackoutFlg becomes true only when the combination check returns 1 or
            // 2.
            bool blnErrFlg = false;
            bool blackoutFlg = false;

            string strType = string.Empty;
            string strMPRID = string.Empty;
            string strRegistKey = string.Empty;
            string strRegistrationID = string.Empty;

            //他のライセンスと組み合わせた時に削除しなければならないライセンスのリスト
            List<RegistKeyInfoMain> delMainLicenceList = new List<RegistKeyInfoMain>();
            List<RegistKeyInfoMain> delMainLicence = new List<RegistKeyInfoMain>();
            // dtRegistrationDate starts at tick 0 and is passed by ref into
            // CheckRegistKeyCombinationMain, so the first AddRegistKeyInfo call uses tick 0 while
            // the later one uses whatever date that check wrote back.
            DateTime dtRegistrationDate = new DateTime(0);

            // The boxes are joined without separators, so four 4-character parts give a
            // 16-character key, e.g. "AB12"+"CD34"+"EF56"+"GH78" becomes "AB12CD34EF56GH78". Empty
            // boxes contribute nothing, so a shorter key still reaches the checks below.
            string strRegistKeyInput = txtRegistrationKey1.Text + txtRegistrationKey2.Text + txtRegistrationKey3.Text + txtRegistrationKey4.Text;
            bool isBackupRestoreFlag = false;
            int categoryFlag = 0;
            int delLicenceFlg = 0;
            RegistKeyInfoOption delOptionLicence = new RegistKeyInfoOption();

            //入力された登録キーをチェック、問題は登録キーを登録する
            if (LicenceKeyManage.Instance.GetCheckRegistKeyInfo(strRegistKeyInput, ref strType, ref strMPRID, ref strRegistKey,ref strRegistrationID))
            {
                //Registry破損チェック追加対応
                if (LicenceKeyManage.Instance.CheckRegistKeyIntegrity(strMPRID, strRegistrationID, ref isBackupRestoreFlag, ref categoryFlag))
                {
                    //バックアップ・リストア用のキーの場合はライセンス情報のメイン・オプション削除を行うための確認表示
                    if (isBackupRestoreFlag == true)
                    {
                        // Only the backup/restore case sets the flag; a key that passes both
                        // checks without it is handled like an invalid one and gets the
                        // input-error message at the end.
                        blnErrFlg = true;
                    }
                }
            }
            bool isSuccess;
            //入力された登録キー有効の場合
            if (blnErrFlg)
            {
                //メイン登録
                if (categoryFlag == 1)
                {
                    // The first AddRegistKeyInfo stages the key with 0 in the fourth argument;
                    // categories 1 and 3 pass 0 as the fifth argument and every other category
                    // passes 1. The same key is added again with 1 in the fourth argument once the
                    // combination check allows it.
                    LicenceKeyManage.Instance.AddRegistKeyInfo(strType, strMPRID, strRegistKeyInput, 0, 0, dtRegistrationDate);
                }
                else if (categoryFlag == 3)
                {
                    LicenceKeyManage.Instance.AddRegistKeyInfo(strType, strMPRID, strRegistKeyInput, 0, 0, dtRegistrationDate);
                }
                else
                {
                    LicenceKeyManage.Instance.AddRegistKeyInfo(strType, strMPRID, strRegistKeyInput, 0, 1, dtRegistrationDate);
                }

                //他メイン登録との組み合わせチェック
                //200系バックアップができる機材にこのライセンスを適用可能か判定
                Collection<EquipmentModel> equipmentListb = new Collection<EquipmentModel>();
                EquipmentSetting equipmentSettingb = new EquipmentSetting();
                string licenceServerMaxMessage = "";
                // If the equipment list loads and an entry has a catalog name other than ASR500 or
                // ASF900, the message text is set and the loop stops at that first match. If
                // loading fails, or every entry is one of the two, the empty string is passed to
                // the combination check instead.
                if ((RetValue)0 == equipmentSettingb.GetEquipmentInfoAllList(out equipmentListb))
                {
                    foreach (EquipmentModel equipment in equipmentListb)
                    {
                        if (equipment.CatalogName != "ASR500" && 
                            equipment.CatalogName != "ASF900")
                        {
                            licenceServerMaxMessage = _resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_NOT_ASR500_EQUIPMENT");
                            break;
                        }
                    }
                }

                // The list is passed by position, so reordering these Add calls changes which text
                // the combination check receives at each index.
                List<string> messageList = new List<string>();
                messageList.Add(_resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG1"));
                messageList.Add(_resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG2"));
                messageList.Add(_resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG3"));
                messageList.Add(_resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"));

                // The check fills delMainLicence and delOptionLicence with what must be removed
                // and may update dtRegistrationDate. Return 1 or 2 means the key can be applied, 2
                // also meaning an option licence must be deleted; -1 makes this method remove the
                // staged key at once; any other value leaves the staged key for the cleanup at the
                // end.
                delLicenceFlg = LicenceKeyManage.Instance.CheckRegistKeyCombinationMain(ref delMainLicenceList, ref delMainLicence, ref dtRegistrationDate, ref delOptionLicence, licenceServerMaxMessage, messageList);
                if ((1 == delLicenceFlg) || (2 == delLicenceFlg))
                {
                    blackoutFlg = true;
                }
                else if (-1 == delLicenceFlg)
                {
                    //チェックNGの場合、入力した登録キーを削除
                    LicenceKeyManage.Instance.DeleteRegistKeyInfo(strRegistKeyInput, "", 0);
                }
            }

            //入力された登録キー有効の場合
            if (blnErrFlg)
            {
                // Only this branch completes registration and closes the form; every other outcome
                // falls through to the error handling at the end.
                if ((blackoutFlg))
                {
                    MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY1") + "\r\n" + _resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_ENTRY2"), 
                        _resourceManager.GetString("COM_MSG_CAPTION_REGISTKEY_ENTRY"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                    //メイン削除
                    foreach (RegistKeyInfoMain main in delMainLicence)
                    {
                        // Each main licence reported by the combination check is deleted, with 1
                        // as the second argument, before the new key is written.
                        LicenceKeyManage.Instance.DeleteRegistKeyInfoMain(main, 1);
                    }
                    //他メインライセンスが削除される場合
                    if (delLicenceFlg == 2)
                    {
                        // For return value 2 the option licence and its registry entry are removed
                        // too; the registration date is turned into text with ToString, so its
                        // format follows the current culture.
                        LicenceKeyManage.Instance.DeleteRegistKeyInfoOption(delOptionLicence, 1);
                        LicenceKeyManage.Instance.DeleteRegistry(delOptionLicence.RegistKey, delOptionLicence.RegistrationDate.ToString(), 3);
                        // Each registry step is followed by a RegistryAccessReady check; on
                        // failure the reinstall error is shown and the method returns with the
                        // form still open, no DialogResult set and the earlier deletions left in
                        // place.
                        if (!LicenceKeyManage.Instance.RegistryAccessReady)
                        {
                            MessageBox.Show(_resourceManager.GetString("ERR_MSG_REINSTALL"),
                                _resourceManager.GetString("ERR_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    //レジストリ登録
                    if (categoryFlag == 1)
                    {
                        // The key is added again with 1 in the fourth argument and the date from
                        // the combination check; category 1 creates the registry with 0 and any
                        // other category with 1.
                        LicenceKeyManage.Instance.AddRegistKeyInfo(strType, strMPRID, strRegistKeyInput, 1, 0, dtRegistrationDate);
                        LicenceKeyManage.Instance.CreateRegistry(strType, 0, dtRegistrationDate); //ノーマルレジストリのみの場合
                        if (!LicenceKeyManage.Instance.RegistryAccessReady)
                        {
                            MessageBox.Show(_resourceManager.GetString("ERR_MSG_REINSTALL"),
                                _resourceManager.GetString("ERR_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        LicenceKeyManage.Instance.AddRegistKeyInfo(strType, strMPRID, strRegistKeyInput, 1, 1, dtRegistrationDate);
                        LicenceKeyManage.Instance.CreateRegistry(strType, 1, dtRegistrationDate);
                        if (!LicenceKeyManage.Instance.RegistryAccessReady)
                        {
                            MessageBox.Show(_resourceManager.GetString("ERR_MSG_REINSTALL"),
                                _resourceManager.GetString("ERR_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    //Service再起動
                    APLog.Print("TRACE", APLog.LogLevel.Status, "License Backup Start");
                    // EquipmentInitializer runs with the current setup user, then the service
                    // remote object is fetched to register alarm and error reception. An exception
                    // from that inner part triggers RestartService.restart; exceptions from
                    // Initialize itself are only logged, and registration continues either way.
                    try
                    {
                        EquipmentInitializer.Initialize(SetupData.Instance.UserID);

                        try
                        {
                            ServiceRemoteObject service = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(
                            typeof(ServiceRemoteObject).Name);
                            //エラーとアラームの受信登録          
                            service.InitializeLorvolinAlarmReceiver();
                        } 
                        catch (Exception) 
                        {
                            //サービス再起動
                            isSuccess = RestartService.restart();

                            //サービス再起動失敗の場合
                            if (isSuccess)
                            {
                                // The service-error warning is shown only when restart() returns
                                // true; a false result shows nothing.
                                DialogResult resultMessageBox = System.Windows.Forms.MessageBox.Show(
                                   _resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"), _resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"),
                                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            }
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        //ここでの例外は再起動中の例外（ファイルのdelete,コピー中）なので無視
                        APLog.Print("TRACE", APLog.LogLevel.Status, "License Backup ex=" + ex.ToString());
                    }
                    APLog.Print("TRACE", APLog.LogLevel.Status, "License Backup End");

                    ////ESS,ESF ボードに入れ替えるため、接続設定画面のサーバ機種選択を無効にする。
                    ////削除機種 存在チェック
                    Collection<EquipmentModel> equipmentList2 = new Collection<EquipmentModel>();
                    //ライセンス新規登録メイン情報取得
                    RegistKeyInfoMain registeredLicence2 = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;
                    // RegistKeyInfoMainRegisted is read after the registration above; for category
                    // 3 every equipment entry whose catalog name is neither ASR500 nor ASF900 is
                    // deleted, and if the list cannot be loaded nothing is removed.
                    if (registeredLicence2.Category == 3)
                    {
                        //削除機種のチェック
                        EquipmentSetting equipmentSetting2 = new EquipmentSetting();
                        if ((RetValue)0 == equipmentSetting2.GetEquipmentInfoAllList(out equipmentList2))
                        {
                            foreach (EquipmentModel equipment in equipmentList2)
                            {
                                if (equipment.CatalogName != "ASR500" && 
                                    equipment.CatalogName != "ASF900")
                                {
                                    //サーバー通信局表示削除
                                    equipmentSetting2.DeleteEquipmentInfo(equipment);
                                }
                            }
                        }
                    }

                    // Setting DialogResult before Close lets the caller of ShowDialog see OK only
                    // on this path.
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
            }
            // Reached when blnErrFlg is false, leaving delLicenceFlg at 0, or when the combination
            // check returned a value other than 1, 2 or -1. For -1 no message is shown here,
            // because the staged key was already deleted above.
            if (delLicenceFlg != -1)
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_INPUT_ERROR1") + "\r\n" +
                    _resourceManager.GetString("COM_MSG_TEXT_REGISTKEY_INPUT_ERROR2"), 
                    _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtRegistrationKey1.Focus();
                if (blnErrFlg)
                {
                    // The staged key is removed only if it was added above, that is when blnErrFlg
                    // is true; this call passes null where the earlier deletion passed an empty
                    // string.
                    LicenceKeyManage.Instance.DeleteRegistKeyInfo(strRegistKeyInput, null, 0);
                }
            }
        }
        /// <summary>
        /// キャンセルボタン押下処理
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel registers nothing; the caller of ShowDialog sees DialogResult.Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// 登録キーのTextChangedイベント処理
        /// </summary>
        private void txtRegistrationKey_TextChanged(object sender, EventArgs e)
        {
            //登録キーが入力されている場合入力エリアに次のTextboxへ移動
            if (this.txtRegistrationKey1.Focused && this.txtRegistrationKey1.Text.Length == 4)
            {
                // Focus moves forward only from the box that has focus and only when it holds
                // exactly 4 characters; box 4 has no successor, and deleting characters never
                // moves focus back.
                this.txtRegistrationKey2.Focus();
            }
            else if (this.txtRegistrationKey2.Focused && this.txtRegistrationKey2.Text.Length == 4)
            {
                this.txtRegistrationKey3.Focus();
            }
            else if (this.txtRegistrationKey3.Focused && this.txtRegistrationKey3.Text.Length == 4)
            {
                this.txtRegistrationKey4.Focus();
            }
            
            //登録キーすべて入力された場合
            if (!string.IsNullOrEmpty(this.txtRegistrationKey1.Text) && this.txtRegistrationKey1.Text.Length == 4 
                && !string.IsNullOrEmpty(this.txtRegistrationKey2.Text) && this.txtRegistrationKey2.Text.Length == 4 
                && !string.IsNullOrEmpty(this.txtRegistrationKey3.Text) && this.txtRegistrationKey3.Text.Length == 4 
                && !string.IsNullOrEmpty(this.txtRegistrationKey4.Text) && this.txtRegistrationKey4.Text.Length == 4)
            {
                // btnOk is enabled only when all four boxes hold exactly 4 characters, and this is
                // re-evaluated on every text change in any of them.
                this.btnOk.Enabled = true;
            }
            else
            {
                this.btnOk.Enabled = false;
            }
        }
        /// <summary>
        /// 登録キーのKeyPress処理
        /// 0-9, a-z, A-Z 及びBackspaceのみを許す
        /// </summary>
        private void txtRegistrationKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A character is rejected only if it lies outside 0-9, a-z and A-Z and is not
            // Backspace; setting Handled suppresses it. The designer turns ShortcutsEnabled off on
            // these boxes, so the key cannot be pasted in past this filter by shortcut or context
            // menu.
            if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                if (e.KeyChar < 'a' || 'z' < e.KeyChar)
                {
                    if (e.KeyChar < 'A' || 'Z' < e.KeyChar)
                    {
                        if (e.KeyChar != (char)Keys.Back)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// MPRIDが表示
        /// </summary>
        private void dispMPRID()
        {
            // The MPRID is shown in 4-character groups only when it is exactly 16 characters long,
            // e.g. "0123456789ABCDEF" becomes "0123-4567-89AB-CDEF"; any other length leaves
            // txtMPRID empty.
            string strMPRID = LicenceKeyManage.Instance.MPRIDInfo;
            //文字列長さが16桁ではないの場合は、何も表示しない
            if (strMPRID.Length == 16)
            {
                txtMPRID.Text = strMPRID.Substring(0, 4) + "-" + strMPRID.Substring(4, 4)
                    + "-" + strMPRID.Substring(8, 4) + "-" + strMPRID.Substring(12, 4);
            }
            else
            {
                txtMPRID.Text = string.Empty;
            }
        }
    }
}
