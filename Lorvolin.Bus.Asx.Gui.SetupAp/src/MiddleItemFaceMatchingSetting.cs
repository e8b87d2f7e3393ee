/*
 * Lets a user view and change the face matching settings: the starting monitor tab, kept in the
 * registry key ASM200_Setting, and four on/off flags read and written through
 * SettingSystemSetting. On load, radioBtnInitialize puts the stored flags into the radio buttons,
 * and then cboInitialize builds the starter list from the age/gender choice and from whether any
 * server reports a particular person search. Toggling the age/gender buttons rebuilds that list
 * and keeps the chosen text, and btnSet_Click writes the registry value and the four flags back.
 * The combo index and the stored number both follow FaceSearchStarterType, except that with
 * age/gender off the particular person entry sits at index 3 but is stored as 4.
 */
namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
  using System;
  using System.Collections.ObjectModel;
  using System.Windows.Forms;
  using System.Resources;
  using Lorvolin.Bus.Asx.FW.APLogLib;
  using Lorvolin.Bus.Asx.FW.RegistryLib;
  using Lorvolin.Bus.Asx.Logic.Setting;
  using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
  using Lorvolin.Bus.Asx.Logic.AsDB;
  using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
  using Lorvolin.Bus.Asx.Logic.Equipments;

  /// <summary>
  /// 顔照合設定画面クラス
  /// </summary>
  public partial class MiddleItemFaceMatchingSetting : MiddleItemBase
  {
    /// <summary>
    /// 自動モニタ起動
    /// </summary>
    private enum FaceSearchStarterType
    {
      /// <summary>
      /// Each value is both the position of its entry in the list built by CreateSelectItems and
      /// the number stored under FaceSearchMonitorStarter, so reordering them would shift what
      /// existing registry numbers mean.
      /// </summary>
      AlarmView = 0,
      AlarmSearch = 1,
      FaceSearch = 2,
      AgeGender = 3,
      /// <summary>
      /// This entry is listed only when CheckParticularPersonServer returns true; with age/gender
      /// off it is shown at index 3 instead of 4.
      /// </summary>
      ParticularPersonSearch = 4
    };

    #region 変数定義
    /// <summary>リソースマネージャ</summary>
    private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserAdmin).Assembly);

    /// <summary>システム設定（設定DLL）</summary>
    private SettingSystemSetting _sysSetting = new SettingSystemSetting();

    /// <summary>自動モニタ起動（テーブル名）</summary>
    private const string TABLE_NAME = "ComboBox";

    /// <summary>コンボボックスの表示名（対応列名）</summary>
    private const string DISPLAY_MEMBER_NAME = "DisplayMember";

    /// <summary>コンボボックスの表示値（対応列名）</summary>
    private const string VALUE_MEMBER_NAME = "ValueMember";

    /// <summary>アラーム表示（リソース文字列名）</summary>
    private const string MONITOR_ALARM_VIEW = "MONITOR_ALARM_VIEW";

    /// <summary>顔検索（リソース文字列名）</summary>
    private const string MONITOR_FACE_SEARCH = "MONITOR_FACE_SEARCH";

    /// <summary>アラーム検索（リソース文字列名）</summary>
    private const string MONITOR_ALARM_SEARCH = "MONITOR_ALARM_SEARCH";

    /// <summary>年代・性別（リソース文字列名）</summary>
    private const string MONITOR_AGE_GENDER = "MONITOR_AGE_GENDER";

    /// <summary>特定グループ顔検索（リソース文字列名）</summary>
    private const string MONITOR_PARTICULAR_PERSON_SEARCH = "MONITOR_PARTICULAR_PERSON_SEARCH";

    /// <summary>初期値選択項目</summary>
    private string[] _starterItems = null;

    #endregion

    #region コンストラクタ
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MiddleItemFaceMatchingSetting()
    {
      this.InitializeComponent();
      // The tab caption comes from the shared Strings resources read by _resourceManager.
      this.TabName = this._resourceManager.GetString("CMM_CTL_MIDDLE_TITLE_FACEMATCHING_SETTING");
    }
    #endregion


    private void MiddleItemFaceMatchingSetting_Load(object sender, EventArgs e)
    {
      // The radio buttons are set first because cboInitialize builds the list from
      // rdoAgeGenderTabEnableOn.Checked; in the other order the list would follow the designer
      // default (off) instead of the stored flag.
      this.radioBtnInitialize();
      this.cboInitialize();
    }

    /// <summary>
    /// 設定ボタンクリック処理
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    private void btnSet_Click(object sender, EventArgs e)
    {
      // ボタンクリック権限チェック
      if (SetupData.Instance.AdminFlag == 0)
      {
        // 利用不可表示
        MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), this._resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
        // When AdminFlag is 0 only the message box appears; neither the registry nor the database
        // is written.
        return;
      }

      // 管理シーケンスを取得する
      BasicSettingModel sysSetting;
      // Only ManagementSeq is used from this model, as the key passed to UpdateAutoFSMonitor
      // below.
      this._sysSetting.GetSystemInfo(out sysSetting);

      // 自動モニタ起動をレジストリに保存する
      int faceSearchMonStarter = this.GetRegistryNumber();
      // The starter number is written and saved to the registry before the database call below
      // runs.
      RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("FaceSearchMonitorStarter", faceSearchMonStarter);
      RegistryFolder.Instance.GetKey("ASM200_Setting").Save();

      // 自動モニタ起動有無を取得する
      int autoChangeEnable = 1;
      // Each radio pair becomes 1 for on and 0 for off; one branch always overwrites the initial
      // value.
      if (this.rdoAutoChangeOn.Checked == true)
      {
        autoChangeEnable = 1;
      }
      else
      {
        autoChangeEnable = 0;
      }

      // 年代・性別タブ表示有無を取得する
      int ageGenderEnable = 0;
      if (this.rdoAgeGenderTabEnableOn.Checked)
      {
        ageGenderEnable = 1;
      }
      else
      {
        ageGenderEnable = 0;
      }

      // 要注意人物顔表示有無を取得する
      int cautionFaceListEnable = 0;
      if (this.rbtnCautionFaceListEnableOn.Checked)
      {
        cautionFaceListEnable = 1;
      }
      else
      {
        cautionFaceListEnable = 0;
      }

      // アラーム削除時のメッセージ表示有無を取得する
      int alarmDeleteDialogEnable = 0;
      if (this.rdoAlarmDeleteDialogEnableOn.Checked)
      {
        alarmDeleteDialogEnable = 1;
      }
      else
      {
        alarmDeleteDialogEnable = 0;
      }

      // DBに自動モニタ起動有無と顔照合年代タブ表示有無を保存する
      this._sysSetting.UpdateAutoFSMonitor(sysSetting.ManagementSeq, autoChangeEnable, ageGenderEnable, cautionFaceListEnable, alarmDeleteDialogEnable);
    }

    /// <summary>
    /// 自動モニタ起動の表示文字列を作成する
    /// </summary>
    /// <param name="isAgeGenderEnable">年代・性別タブ表示の有無</param>
    private void CreateSelectItems(bool isAgeGenderEnable)
    {
      // コンボボックスの項目をクリアする
      this.cboFSMonitorStarter.Items.Clear();
      // The array length comes from two checks: 3 base entries, one more for age/gender and one
      // more when a particular person server exists, giving 3, 4, 4 or 5.
      string[] items;
      if (isAgeGenderEnable == true)
      {
        // CheckParticularPersonServer queries the equipment list on every call, so each rebuild of
        // the list reads the server info again.
        if (this.CheckParticularPersonServer() == false)
        {
          // 年代・性別タブ有り
          items = new string[4];
        }
        else
        {
          // 年代・性別タブ有り、特定グループ顔検索タブ有り
          items = new string[5];
        }

        items[(int)FaceSearchStarterType.AlarmView] = this._resourceManager.GetString(MiddleItemFaceMatchingSetting.MONITOR_ALARM_VIEW);
        items[(int)FaceSearchStarterType.AlarmSearch] = this._resourceManager.GetString(MiddleItemFaceMatchingSetting.MONITOR_ALARM_SEARCH);
        items[(int)FaceSearchStarterType.FaceSearch] = this._resourceManager.GetString(MiddleItemFaceMatchingSetting.MONITOR_FACE_SEARCH);
        items[(int)FaceSearchStarterType.AgeGender] = this._resourceManager.GetString(MiddleItemFaceMatchingSetting.MONITOR_AGE_GENDER);

        // A length of 5 can only come from the server branch above, so this slot is filled exactly
        // when the server check returned true.
        if (items.Length == 5)
        {
          // 特定グループ顔検索タブ有り
          items[(int)FaceSearchStarterType.ParticularPersonSearch] = this._resourceManager.GetString(MiddleItemFaceMatchingSetting.MONITOR_PARTICULAR_PERSON_SEARCH);
        }

        // _starterItems keeps this array so cboInitialize can turn SelectedIndex back into text.
        this._starterItems = items;
      }
      else
      {
        if (this.CheckParticularPersonServer() == false)
        {
          // 年代・性別タブ無し
          items = new string[3];
        }
        else 
        {
          // 年代・性別タブ無し、特定グループ顔検索タブ有り
          items = new string[4];
        }


        items[(int)FaceSearchStarterType.AlarmView] = this._resourceManager.GetString(MiddleItemFaceMatchingSetting.MONITOR_ALARM_VIEW);
        items[(int)FaceSearchStarterType.AlarmSearch] = this._resourceManager.GetString(MiddleItemFaceMatchingSetting.MONITOR_ALARM_SEARCH);
        items[(int)FaceSearchStarterType.FaceSearch] = this._resourceManager.GetString(MiddleItemFaceMatchingSetting.MONITOR_FACE_SEARCH);

        // With age/gender off, slot 3 (the AgeGender position) holds the particular person text;
        // GetRegistryNumber turns index 3 back into 4 in this case.
        if (items.Length == 4)
        {
          // 特定グループ顔検索タブ有り
          items[(int)FaceSearchStarterType.AgeGender] = this._resourceManager.GetString(MiddleItemFaceMatchingSetting.MONITOR_PARTICULAR_PERSON_SEARCH);
        }

        this._starterItems = items;
      }

      // 表示文字列からコンボボックスの対象部分を作成する
      foreach (string item in items)
      {
        // Items are added in array order, so a combo index equals the array index.
        this.cboFSMonitorStarter.Items.Add(item);
      }
    }

    /// <summary>
    /// コンボボックスの選択状態を初期化
    /// </summary>
    private void cboInitialize()
    {
      // アイテムリストを初期化する
      this.CreateSelectItems(this.rdoAgeGenderTabEnableOn.Checked);

      // 保存されているレジストリの情報をコンボボックスチェンジで表示する
      int registryNumber = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("FaceSearchMonitorStarter");
      // By precedence this reads as (stored 3 and age/gender off) or (stored 4 and no particular
      // person server), the two cases where the stored tab is not in the list. For example a
      // stored 3 with age/gender off selects alarm search and rewrites the registry to 1 at once,
      // before any press of the Set button.
      if ((registryNumber == (int)MiddleItemFaceMatchingSetting.FaceSearchStarterType.AgeGender) &&
        (this.rdoAgeGenderTabEnableOn.Checked == false) || (registryNumber == (int)MiddleItemFaceMatchingSetting.FaceSearchStarterType.ParticularPersonSearch) && this.CheckParticularPersonServer() == false)
      {
        // 年代性別を起動して、年代タブ無しの状態でログインすると年代タブが起動するためアラーム起動に変更する
        this.cboFSMonitorStarter.SelectedItem = _starterItems[(int)MiddleItemFaceMatchingSetting.FaceSearchStarterType.AlarmSearch];
        RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("FaceSearchMonitorStarter", (int)MiddleItemFaceMatchingSetting.FaceSearchStarterType.AlarmSearch);
        RegistryFolder.Instance.GetKey("ASM200_Setting").Save();
      }
      else
      {
        // Selection is by text: a stored 4 with age/gender off and a server present gives the
        // particular person text, which matches index 3. An unknown number such as 9 gives an
        // empty string, which matches no entry, so the check below falls back to alarm search.
        this.cboFSMonitorStarter.SelectedItem = GetItemResource(registryNumber);
        if (this.cboFSMonitorStarter.SelectedIndex < 0)
        {
          // 該当項目が無い場合はアラーム検索を選択する
          this.cboFSMonitorStarter.SelectedIndex = (int)MiddleItemFaceMatchingSetting.FaceSearchStarterType.AlarmSearch;
        }
      }

      // The selection above always holds an entry here; an unmatched text fell back to the
      // alarm search entry.
      this.cboFSMonitorStarter.DisplayMember = _starterItems[cboFSMonitorStarter.SelectedIndex];
      this.cboFSMonitorStarter.Text = _starterItems[cboFSMonitorStarter.SelectedIndex];
    }

    /// <summary>
    /// ラジオボタンの選択状態を初期化
    /// </summary>
    private void radioBtnInitialize()
    {
      // 自動モニタ設定を取得する
      int autoChange, visibleAgeGenderTabEnable, inputFaceListEnable, alarmDeleteDialogEnable;
      // Any flag value other than 1 is shown as off by the switches below.
      this._sysSetting.GetAutoFSMonitor(out autoChange, out visibleAgeGenderTabEnable, out inputFaceListEnable, out alarmDeleteDialogEnable);

      // 自動モニタ起動のモードを初期化
      switch (autoChange)
      {
        case 1:  
          // 有効
          this.rdoAutoChangeOn.Checked = true;
          this.rdoAutoChangeOff.Checked = false;
          break;
        default: 
          // 無効（0以外の条件をdefaltに設定）
          this.rdoAutoChangeOn.Checked = false;
          this.rdoAutoChangeOff.Checked = true;
          break;
      }

      // 年代・性別タブ表示のモードを初期化
      this.rdoAgeGenderTabEnableOn.CheckedChanged -= this.rdoAgeGenderTabEnable_CheckedChanged;
      this.rdoAgeGenderTabEnableOff.CheckedChanged -= this.rdoAgeGenderTabEnable_CheckedChanged;
      switch (visibleAgeGenderTabEnable)
      {
        case 1:
          // 有効
          this.rdoAgeGenderTabEnableOn.Checked = true;
          this.rdoAgeGenderTabEnableOff.Checked = false;
          break;
        default:
          // 無効（0以外の条件をdefaltに設定）
          this.rdoAgeGenderTabEnableOn.Checked = false;
          this.rdoAgeGenderTabEnableOff.Checked = true;
          break;
      }
      this.rdoAgeGenderTabEnableOn.CheckedChanged += this.rdoAgeGenderTabEnable_CheckedChanged;
      this.rdoAgeGenderTabEnableOff.CheckedChanged += this.rdoAgeGenderTabEnable_CheckedChanged;

      // 要注意人物顔
      switch (inputFaceListEnable)
      {
        case 1:  // 有効
          this.rbtnCautionFaceListEnableOn.Checked = true;
          this.rbtnCautionFaceListEnableOff.Checked = false;
          break;
        default: // 無効（0以外の条件をdefaltに設定）
          this.rbtnCautionFaceListEnableOn.Checked = false;
          this.rbtnCautionFaceListEnableOff.Checked = true;
          break;
      }

      // アラーム削除時のメッセージ表示有無
      switch (alarmDeleteDialogEnable)
      {
        case 1:  // 有効
          this.rdoAlarmDeleteDialogEnableOn.Checked = true;
          this.rdoAlarmDeleteDialogEnableOff.Checked = false;
          break;
        default: // 無効（0以外の条件をdefaltに設定）
          this.rdoAlarmDeleteDialogEnableOn.Checked = false;
          this.rdoAlarmDeleteDialogEnableOff.Checked = true;
          break;
      }
    }

    /// <summary>
    /// 年代・性別表示の選択状態が変更されたときの処理
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    private void rdoAgeGenderTabEnable_CheckedChanged(object sender, EventArgs e)
    {
      // The chosen text is read first because CreateSelectItems clears the items and with them the
      // selection. This handler is attached to both radio buttons, so one toggle can run it once
      // for each button whose Checked changes.
      string selectedFaceSearchMonitor = (string)this.cboFSMonitorStarter.SelectedItem;

      // 年代・性別が利用OFFにされた場合
      if (this.rdoAgeGenderTabEnableOff.Checked)
      {
        // Inside this branch the On button is unchecked, so the list is built without the
        // age/gender entry.
        this.CreateSelectItems(this.rdoAgeGenderTabEnableOn.Checked);

        // 年代・性別は表示されないので起動順の年代・性別アイテム番号を1番のアラーム検索に置き換える
        if (selectedFaceSearchMonitor == this._resourceManager.GetString(MiddleItemFaceMatchingSetting.MONITOR_AGE_GENDER))
        {
          this.cboFSMonitorStarter.SelectedItem = this._resourceManager.GetString(MiddleItemFaceMatchingSetting.MONITOR_ALARM_SEARCH);
        }
        else
        {
          this.cboFSMonitorStarter.SelectedItem = selectedFaceSearchMonitor;
        }
      }
      else
      {
        // With age/gender on, the particular person entry moves from index 3 back to 4; restoring
        // by text keeps it selected.
        this.CreateSelectItems(this.rdoAgeGenderTabEnableOn.Checked);

        // 表示させていた選択状態を書き戻す
        this.cboFSMonitorStarter.SelectedItem = selectedFaceSearchMonitor;
      }
    }

    /// <summary>
    /// レジストリ番号を認識可能な文字列に変換する
    /// </summary>
    /// <param name="registryNumber">復帰時使用タブ番号</param>
    private string GetItemResource(int registryNumber)
    {
      // An unknown number is logged and returns this empty string, which matches no combo entry.
      string returnItem = "";
      switch (registryNumber)
      {
        case (int)MiddleItemFaceMatchingSetting.FaceSearchStarterType.AlarmView:
          returnItem = this._resourceManager.GetString(MiddleItemFaceMatchingSetting.MONITOR_ALARM_VIEW);
          break;
        case (int)MiddleItemFaceMatchingSetting.FaceSearchStarterType.AlarmSearch:
          returnItem = this._resourceManager.GetString(MiddleItemFaceMatchingSetting.MONITOR_ALARM_SEARCH);
          break;
        case (int)MiddleItemFaceMatchingSetting.FaceSearchStarterType.FaceSearch:
          returnItem = this._resourceManager.GetString(MiddleItemFaceMatchingSetting.MONITOR_FACE_SEARCH);
          break;
        case (int)MiddleItemFaceMatchingSetting.FaceSearchStarterType.AgeGender:
          returnItem = this._resourceManager.GetString(MiddleItemFaceMatchingSetting.MONITOR_AGE_GENDER);
          break;
        case (int)MiddleItemFaceMatchingSetting.FaceSearchStarterType.ParticularPersonSearch:
          returnItem = this._resourceManager.GetString(MiddleItemFaceMatchingSetting.MONITOR_PARTICULAR_PERSON_SEARCH);
          break;
        default:
          APLog.Print("SetupAp", APLog.LogLevel.Error, "MiddleItemFaceMatchingSetting.GetItemResource()　レジストリ値：" + registryNumber);
          break;
      }
      return returnItem;
    }

    /// <summary>
    /// 選択状態をレジストリに記載可能な文字列に変換する
    /// </summary>
    private int GetRegistryNumber()
    {
      int returnNumber = 0;
      // For indexes 0, 1, 2 and 4 the index equals the stored number, because those list positions
      // line up with FaceSearchStarterType.
      switch (this.cboFSMonitorStarter.SelectedIndex)
      {
        case (int)MiddleItemFaceMatchingSetting.FaceSearchStarterType.AlarmView:
        case (int)MiddleItemFaceMatchingSetting.FaceSearchStarterType.AlarmSearch:
        case (int)MiddleItemFaceMatchingSetting.FaceSearchStarterType.FaceSearch:
        case (int)MiddleItemFaceMatchingSetting.FaceSearchStarterType.ParticularPersonSearch:
          returnNumber = this.cboFSMonitorStarter.SelectedIndex;
          break;
        case (int)MiddleItemFaceMatchingSetting.FaceSearchStarterType.AgeGender:
          // Index 3 has two meanings: with age/gender on it is the age/gender entry (3); otherwise
          // only the particular person entry can sit there, so it is stored as 4 to match
          // ParticularPersonSearch.
          if (this.rdoAgeGenderTabEnableOn.Checked)
          {
            returnNumber = (int)MiddleItemFaceMatchingSetting.FaceSearchStarterType.AgeGender;
          }
          else
          {
            returnNumber = 4;
          }
          break;
        // Index -1 (nothing selected) lands here and is logged; the method then returns 0, the
        // alarm view number.
        default:
          APLog.Print("SetupAp", APLog.LogLevel.Error, "MiddleItemFaceMatchingSetting.GetRegistryNumber()");
          break;
      }
      return returnNumber;
    }

    /// <summary>
    /// 特定グループ顔検索サーバの有無を判定する
    /// </summary>
    private bool CheckParticularPersonServer()
    {
      // The result is true at the first server whose ParticularPersonServerInfo is nonzero; it
      // stays false when the list query does not return NORMAL or no server matches.
      bool isParticularPersonServer = false;
      var equipmentSetting = new EquipmentSetting();
      Collection<EquipmentModel> comsEquipmentModelList;
      if (equipmentSetting.GetEquipmentInfoList(4, out comsEquipmentModelList) == RetValue.NORMAL)
      {
        ServerNodeInfoData fmServerNodeInfoData;
        foreach (EquipmentModel equipmentModel in comsEquipmentModelList)
        {
          // A foreach variable cannot be passed by ref, so each model is copied into a local
          // before the call.
          EquipmentModel fmServer = equipmentModel;
          equipmentSetting.GetFMServerCameraInfo(ref fmServer, out fmServerNodeInfoData);
          if (fmServerNodeInfoData.ParticularPersonServerInfo != 0)
          {
            isParticularPersonServer = true;
            break;
          }
        }
      }

      return isParticularPersonServer;
    }

    /// <summary>
    /// 表示情報設定
    /// </summary>
    public override void UpdateInformation()
    {
      // Only cboInitialize is re-run; the radio buttons keep their on-screen state, so the list
      // follows the current age/gender choice and the registry may be rewritten as described in
      // cboInitialize.
      APLog.Print("SetupAp", APLog.LogLevel.Error, "MiddleItemFaceMatchingSetting.UpdateInformation()");

      // 初期化
      this.cboInitialize();
    }

    #region Disposeメソッド
    /// <summary>
    /// Disposeメソッド
    /// </summary>
    /// <param name="disposing">破棄フラグ</param>
    protected override void Dispose(bool disposing)
    {
      // _sysSetting is disposed only inside this branch, together with components.
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
        this._sysSetting.Dispose();
      }

      base.Dispose(disposing);
    }
    #endregion
  }
}
