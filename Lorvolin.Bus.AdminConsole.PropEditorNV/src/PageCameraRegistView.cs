/*
 * Shows camera registration fields as a grid: one row per recorder channel, and an All row above
 * them whose edits are copied to every enabled channel row. The constructor clones the
 * designer-built first row for the other channels and indexes each row's controls in
 * m_dicViewItem. SetPageData fills titles, lists and values from PageDataDS rows, and
 * GetInputCameraData reads the channel rows back as RegistCameraData. Checks and user actions go
 * out through OnPageBaseViewEvent, with text passed in CheckString and answers returned in
 * ResultBool. Code that sets the All controls must hold _isInitialize true, or their handlers copy
 * values into the channels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
  /// <summary>
  /// Settings page with one "All" row at dictionary key 0 and one row per channel at keys 1 to
  /// Define.RecCamNum. Public methods take a 0-based channel and add ViewItemIndex.Channel to get
  /// the key, so channel 0 is key 1.
  /// </summary>
  public class PageCameraRegistView : PageBaseView
  {
    // ========================================================================
    #region プロパティ
    public string CheckString { get; set; }
    #endregion // プロパティ
    // ========================================================================
    #region メンバ変数

    Dictionary<int, ViewItemData> m_dicViewItem;
    /// <summary>
    /// While true, the All-row change handlers return at once, so filling controls from code does
    /// not copy values to every channel.
    /// </summary>
    bool _isInitialize;

    /// <summary>
    /// Dictionary keys for the rows. Key 0 is the All row and key 1 is the designer-built first
    /// channel row.
    /// </summary>
    enum ViewItemIndex
    {
      All = 0,
      Channel = 1
    }

    #endregion // メンバ変数
    // ========================================================================
    #region コンストラクタ
    public PageCameraRegistView()
      : base()
    {
      // InitializeComponent must run first. InitializeView reads the designer controls as
      // templates and would hit null fields otherwise.
      InitializeComponent();

      // GUI初期化
      InitializeView();
    }
    #endregion // コンストラクタ
    // ========================================================================
    #region メソッド

      // --------------------------------------------------------------------
      #region コントロール
    /// <summary>
    /// GUI初期化.
    /// </summary>
    private void InitializeView()
    {
      // Held true while rows are built, so a change event raised by the All controls during
      // construction returns early in its handler.
      _isInitialize = true;

      // 背景色
      this.BackColor = Properties.Settings.Default.ConfigArea_BackColor;

      // 文字色
      this.ForeColor = Properties.Settings.Default.ConfigArea_FontColor;

      // ページ内に配置されているコントロールの色を再設定
      base.SetCtrlColors(Controls);

        //オートコンプリートの設定
      cmb_ModelAll.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      // The model combos get list autocomplete, and each cloned model combo gets the same settings
      // in the loop below. The compression combos are DropDownList style in the designer, so they
      // take no typed text.
      cmb_ModelAll.AutoCompleteSource = AutoCompleteSource.ListItems;
      cmb_Model.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      cmb_Model.AutoCompleteSource = AutoCompleteSource.ListItems;

      // After construction the dictionary holds keys 0 to Define.RecCamNum. Every method below
      // looks rows up by these keys, and the indexer throws KeyNotFoundException for any other
      // key.
      m_dicViewItem = new Dictionary<int, ViewItemData>();

      // カメラ設定一括サイドボタンの作成
      ViewItemData viewItemData = new ViewItemData();
      viewItemData.Model = cmb_ModelAll;
      viewItemData.Comp = cmb_CompAll;
      viewItemData.UserName = txt_UserNameAll;
      viewItemData.Password = txt_PasswordAll;
      viewItemData.PortNo = txt_PortNoAll;
      m_dicViewItem.Add((int)ViewItemIndex.All, viewItemData);

      // Ch1(解像度設定)サイドボタンの作成
      viewItemData = new ViewItemData();
      // Key 1 uses the designer controls directly, so the first channel row and the templates for
      // the cloned rows are the same objects.
      viewItemData.Channel = lbl_Ch_Title;
      viewItemData.Model = cmb_Model;
      viewItemData.Address = txt_Address;
      viewItemData.Comp = cmb_Comp;
      viewItemData.UserName = txt_UserName;
      viewItemData.Password = txt_Password;
      viewItemData.PortNo = txt_PortNo;
      m_dicViewItem.Add((int)ViewItemIndex.Channel, viewItemData);

      // Ch2〜Ch20(ヘッダ部)サイドバー部の作成
      for (int i = (int)ViewItemIndex.Channel; i < Define.RecCamNum; i++)
      {
        // 元パネルと同じ外観のパネルを行位置に合わせて生成
        Func<Panel, Control, Panel> GetPanelClone = (src, control) =>
        {
          // Called in the same pass it is built, so i here is the row being created.
          // base.SetCtrlColors ran before this loop, so cloned panels and labels get their colors
          // only from these copies of the templates.
          Panel pnl_Sub = new Panel();
          pnl_Sub.BackColor = src.BackColor;
          pnl_Sub.ForeColor = src.ForeColor;
          pnl_Sub.Size = src.Size;
          // Each row sits 32 pixels below the one above. With pnl_Model at Y 1, the row for i = 3
          // lands at Y 97.
          pnl_Sub.Location = new Point(src.Location.X, src.Location.Y + (32 * i));
          pnl_Sub.Controls.Add(control);
          return pnl_Sub;
        };

        #region ・ラベルの生成
        Label lbl_Ch_Sub;
        lbl_Ch_Sub = new Label();
        // Shows the 1-based channel number. Pass i = 1 builds key 2, labelled "2", which follows
        // lbl_Ch_Title's "1" for key 1.
        lbl_Ch_Sub.Text = string.Format("{0}", i + 1);
        lbl_Ch_Sub.BackColor = lbl_Ch_Title.BackColor;
        lbl_Ch_Sub.ForeColor = lbl_Ch_Title.ForeColor;
        lbl_Ch_Sub.TextAlign = lbl_Ch_Title.TextAlign;
        lbl_Ch_Sub.Size = lbl_Ch_Title.Size;
        // The label goes straight into pnl_Camera rather than into a panel, at the same 32-pixel
        // step as the panels. With lbl_Ch_Title at Y 1, the label for i = 1 lands at Y 33.
        lbl_Ch_Sub.Location = new Point(lbl_Ch_Title.Location.X,
            lbl_Ch_Title.Location.Y + (32 * i));
        pnl_Camera.Controls.Add(lbl_Ch_Sub);
        #endregion
        #region ・コンボボックスの生成
        ComboBoxExt cmb_Model_Sub;
        cmb_Model_Sub = cmb_Model.Clone();
        //オートコンプリートの設定
        cmb_Model_Sub.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        cmb_Model_Sub.AutoCompleteSource = AutoCompleteSource.ListItems;
        // Attached here so that model changes on the added rows raise the same page event as the
        // first row.
        cmb_Model_Sub.SelectedIndexChanged += new System.EventHandler(this.cmb_Model_SelectedIndexChanged);
        pnl_Camera.Controls.Add(GetPanelClone(pnl_Model, cmb_Model_Sub));
        #endregion
        #region ・アドレステキストボックスの生成
        TextBoxExt txt_Address_Sub;
        txt_Address_Sub = txt_Address.Clone();
        pnl_Camera.Controls.Add(GetPanelClone(pnl_Address, txt_Address_Sub));
        #endregion
        #region ・圧縮方式コンボボックスの生成
        ComboBoxExt cmb_Comp_Sub;
        cmb_Comp_Sub = cmb_Comp.Clone();
        pnl_Camera.Controls.Add(GetPanelClone(pnl_Comp, cmb_Comp_Sub));
        #endregion
        #region ・ユーザー名テキストボックスの生成
        TextBoxExt txt_UserName_Sub;
        txt_UserName_Sub = txt_UserName.Clone();
        pnl_Camera.Controls.Add(GetPanelClone(pnl_UserName, txt_UserName_Sub));
        #endregion
        #region ・パスワードテキストボックスの生成
        TextBoxExt txt_Password_Sub;
        txt_Password_Sub = txt_Password.Clone();
        pnl_Camera.Controls.Add(GetPanelClone(pnl_Password, txt_Password_Sub));
        #endregion
        #region ・ポート番号テキストボックスの生成
        TextBoxExt txt_PortNo_Sub;
        txt_PortNo_Sub = txt_PortNo.Clone();
        pnl_Camera.Controls.Add(GetPanelClone(pnl_PortNo, txt_PortNo_Sub));
        #endregion
        #region・サイドバーのデータをリストに格納
        // The new row's controls are reachable later only through m_dicViewItem, since they are
        // held in locals and no field points at them.
        viewItemData = new ViewItemData();
        viewItemData.Channel = lbl_Ch_Sub;
        viewItemData.Model = cmb_Model_Sub;
        viewItemData.Address = txt_Address_Sub;
        viewItemData.Comp = cmb_Comp_Sub;
        viewItemData.UserName = txt_UserName_Sub;
        viewItemData.Password = txt_Password_Sub;
        viewItemData.PortNo = txt_PortNo_Sub;
        // Key is i + 1 because key 1 already holds the designer row.
        m_dicViewItem.Add(i + 1, viewItemData);
        #endregion
      }

      // Cleared so that user edits in the All row reach their handlers.
      _isInitialize = false;
    }

    /// <summary>
    /// 規定のフォントスタイルを適用.
    /// </summary>
    protected override void ApplyStandardFormProperty()
    {
      // The header font is set after the base call, so it wins over anything the base sets on
      // lbl_Cam_Title. With a standard size of 9, the header uses 8.
      base.ApplyStandardFormProperty();

      // ヘッダ部
      lbl_Cam_Title.Font = new Font(AcCommon.SharedInstance.StdFontFaceName,
          AcCommon.SharedInstance.StdFontSize - 1.0f);
    }

    /// <summary>
    /// ページデータ設定.
    /// </summary>
    protected override void SetPageData()
    {
      // Suppresses the All-row handlers while rows are filled. Without it, setting the All combos
      // and text boxes would overwrite every channel.
      _isInitialize = true;

      // These locals are shared by all cases. Each case that reads intValues, strValues or
      // supportCameraData assigns it first, so nothing carries over from one row to the next.
      List<int> intValues = null;
      List<string> strValues = null;

      List<SupportCameraData> supportCameraData = null;
      ViewItemData viewData;
      ComboBoxExt cmb;
      TextBoxExt txt;

      // Rows are handled in table order, and rows with an unknown ItemID are ignored.
      // PID_CamModelAllSetting, PID_CamModelCombo_ch and PID_CamModelRestrictCombo_ch all change
      // the channel Model combos, so the final lists and selections depend on the order of those
      // rows.
      foreach (PageDataDS.PageDataDTRow row in PageDataDS.PageDataDT.Rows)
      {
        switch (row.ItemID)
        {
          // Each column case sets the column title and then that column's controls. The header,
          // save and cancel rows set titles only.
          case (int)PageCameraRegistModel.PID_CamModelHeader:
            lbl_Cam_Title.Text = row.Title;
            break;
          case (int)PageCameraRegistModel.PID_CamModelAllSetting:
            lbl_Model_Title.Text = row.Title;
            // The All combo starts at value 0, so picking any real entry is a change.
            viewData = m_dicViewItem[0];
            cmb = viewData.Model;
            SetComboData(ref cmb, row, 0);

            // row.Value must be a List<int>. If the cast yields null, the indexing below throws
            // NullReferenceException.
            intValues = (row.Value as List<int>);
            // The value list is indexed by key - 1, so it must hold at least Define.RecCamNum
            // entries.
            for (int i = (int)ViewItemIndex.Channel; i <= Define.RecCamNum; i++)
            {
              viewData = m_dicViewItem[i];
              cmb = viewData.Model;
              // Key i reads entry i - 1. If Define.RecCamNum is 4, keys 1 to 4 take entries 0 to
              // 3.
              SetComboData(ref cmb, row, intValues[i - 1]);
            }
            break;
          case (int)PageCameraRegistModel.PID_CamModelCombo_ch:
            // The direct cast throws InvalidCastException if row.Value is not a
            // List<SupportCameraData>.
            supportCameraData = (List<SupportCameraData>)row.Value;

            // This loop runs Define.RecFaceNum times. That count must not exceed Define.RecCamNum,
            // because each pass reads a row key, and the list must hold that many entries.
            for (int i = 0; i < Define.RecFaceNum; i++)
            {
              // The key is the loop index + 1, so entry 0 of supportCameraData belongs to the row
              // labelled "1".
              viewData = m_dicViewItem[i + (int)ViewItemIndex.Channel];
              var camData = supportCameraData[i];
              // A null entry means no model is fixed for this channel, so a row locked earlier is
              // unlocked again.
              if (camData == null)
              {
                //指定されていないので有効にする
                if (viewData.Model.Enabled == false)
                {
                  // Comp is re-enabled only when Model was disabled. A Comp locked by
                  // SetMicrophoneMode on a row whose Model is enabled stays locked.
                  viewData.Model.Enabled = true;
                  viewData.Comp.Enabled = true;
                }
              }
              else
              {
                // A fixed model is added, selected, and both model and compression are locked, so
                // the All row and the host leave them alone.
                viewData.Model.Add((int)camData.Index, camData.ModelName);
                // cmb_Model_SelectedIndexChanged has no _isInitialize check. If this selection
                // raises SelectedIndexChanged, a PageCameraModel event still goes out for this
                // channel during loading.
                viewData.Model.SetInternalVal((int)camData.Index);
                viewData.Model.Enabled = false;
                viewData.Comp.Enabled = false;
              }
            }
            break;
          case (int)PageCameraRegistModel.PID_CamModelRestrictCombo_ch:
            supportCameraData = (List<SupportCameraData>)row.Value;

            // Unlike the previous case, this loop covers all Define.RecCamNum rows, so the list
            // needs that many entries, with null for channels that have no restricted model.
            for (int i = 0; i < Define.RecCamNum; i++)
            {
              viewData = m_dicViewItem[i + (int)ViewItemIndex.Channel];
              var camData = supportCameraData[i];
              if (camData == null)
              {
                // Null means this channel has no restricted model to add.
                continue;
              }
              //カメラのリストの最後に追加されたためチェンジイベントが発生してしまうので、リストの最初に追加する。
              ComboItemInfo combData = new ComboItemInfo((int)camData.Index, camData.ModelName);
              // After Add, Remove takes out the entry equal to combData, and Insert puts it back
              // at position 1. Insert needs at least one entry left in Items, or it throws
              // ArgumentOutOfRangeException.
              viewData.Model.Add((object)combData);
              
              viewData.Model.Items.Remove((object)combData);
              // Position 1 keeps the existing first entry at the top of the list.
              viewData.Model.Items.Insert(1, (object)combData);
              // Unlike PID_CamModelCombo_ch, the row stays enabled, so the All row and the user
              // can still change this channel's model.
              viewData.Model.SetInternalVal((int)camData.Index);
            }
            break;
          case (int)PageCameraRegistModel.PID_AddressSetting:
            lbl_Address_Title.Text = row.Title;
            strValues = (row.Value as List<string>);
            for (int i = (int)ViewItemIndex.Channel; i <= Define.RecCamNum; i++)
            {
              viewData = m_dicViewItem[i];
              txt = viewData.Address;
              // Each box gets SetTextProcData for the row before SetTextData writes its value. The
              // address column has no All box, so only keys 1 and up are set.
              SetTextProcData(ref txt, row);
              SetTextData(ref txt, row, strValues[i - 1]);
            }
            break;
          case (int)PageCameraRegistModel.PID_CompressSetting:
            lbl_Comp_Title.Text = row.Title;
            viewData = m_dicViewItem[0];
            cmb = viewData.Comp;
            SetComboData(ref cmb, row, 0);

            intValues = (row.Value as List<int>);
            for (int i = (int)ViewItemIndex.Channel; i <= Define.RecCamNum; i++)
            {
              viewData = m_dicViewItem[i];
              cmb = viewData.Comp;
              SetComboData(ref cmb, row, intValues[i - 1]);
            }
            break;
          case (int)PageCameraRegistModel.PID_UsernameSetting:
            lbl_UserName_Title.Text = row.Title;
            viewData = m_dicViewItem[0];
            txt = viewData.UserName;
            SetTextProcData(ref txt, row);
            // The All text boxes always start empty. Only the channel rows get stored values.
            SetTextData(ref txt, row, string.Empty);

            strValues = (row.Value as List<string>);
            for (int i = (int)ViewItemIndex.Channel; i <= Define.RecCamNum; i++)
            {
              viewData = m_dicViewItem[i];
              txt = viewData.UserName;
              SetTextProcData(ref txt, row);
              SetTextData(ref txt, row, strValues[i - 1]);
            }
            break;
          case (int)PageCameraRegistModel.PID_PasswordSetting:
            lbl_Password_Title.Text = row.Title;
            viewData = m_dicViewItem[0];
            txt = viewData.Password;
            SetTextProcData(ref txt, row);
            SetTextData(ref txt, row, string.Empty);

            strValues = (row.Value as List<string>);
            for (int i = (int)ViewItemIndex.Channel; i <= Define.RecCamNum; i++)
            {
              viewData = m_dicViewItem[i];
              txt = viewData.Password;
              SetTextProcData(ref txt, row);
              SetTextData(ref txt, row, strValues[i - 1]);
            }
            break;
          case (int)PageCameraRegistModel.PID_PortSetting:
            lbl_PortNo_Title.Text = row.Title;
            viewData = m_dicViewItem[0];
            txt = viewData.PortNo;
            SetTextProcData(ref txt, row);
            SetTextData(ref txt, row, string.Empty);

            // Ports arrive as a List<int> and are shown as text, so 80 becomes "80".
            // GetInputCameraData parses the text back with int.Parse.
            intValues = (row.Value as List<int>);
            for (int i = (int)ViewItemIndex.Channel; i <= Define.RecCamNum; i++)
            {
              viewData = m_dicViewItem[i];
              txt = viewData.PortNo;
              SetTextProcData(ref txt, row);
              SetTextData(ref txt, row, intValues[i - 1].ToString());
            }
            break;
          case (int)PageCameraRegistModel.PID_SaveButton:
            btn_Save.Text = row.Title;

            break;
          case (int)PageCameraRegistModel.PID_CancelButton:
            btn_Cancel.Text = row.Title;
            break;
        }
      }
      // Cleared before focusing, so any events raised by later changes reach the All handlers
      // normally.
      _isInitialize = false;


      //1ch Active Change
      for (int i = (int)ViewItemIndex.Channel; i < Define.RecCamNum; i++)
      {
          // Scans keys 1 to Define.RecCamNum - 1 and focuses the first row whose Model combo is
          // enabled. If key 1 is locked by a fixed model, key 2 gets focus. If every scanned row
          // is disabled, focus is not moved.
          if (m_dicViewItem[i].Model.Enabled == true)
          {
              m_dicViewItem[i].Model.Focus();
              return;
          }
      }
    }

    /// <summary>
    /// 入力されたカメラ設定を取得する
    /// </summary>
    /// <returns></returns>
    public List<RegistCameraData> GetInputCameraData()
    {
      // Holds one entry per channel in key order, so entry n is 0-based channel n.
      List<RegistCameraData> camData = new List<RegistCameraData>();
      ViewItemData viewData;
      for (int i = (int)ViewItemIndex.Channel; i <= Define.RecCamNum; i++)
      {
        RegistCameraData data = new RegistCameraData();

        viewData = m_dicViewItem[i];
        data.Index = viewData.Model.GetInternalVal();

        // Rows with an Index of 0 or less carry only Index. Their other fields keep the
        // RegistCameraData defaults, and their port text is never parsed.
        if (data.Index > 0)
        {
            data.Compression =  viewData.Comp.GetInternalVal();
            data.Address =  ((Control)viewData.Address).Text;
            data.UserName = ((Control)viewData.UserName).Text;
            data.Password = ((Control)viewData.Password).Text;
            // int.Parse throws on empty, non-numeric or out-of-range text. The save handler has
            // the host check the port field before the save event.
            data.PortNo = int.Parse(((Control)viewData.PortNo).Text);

        }
        camData.Add(data);
      }
      return camData;
    }

    /// <summary>
    /// 指定したチャンネルで設定された品番を取得する
    /// </summary>
    /// <param name="ch"></param>
    /// <returns></returns>
    public int  GetSelectCamIndex(int ch)
    {
        int viewChannel = ch + (int)ViewItemIndex.Channel;
        // Default result for out-of-range channels. Only the upper bound is checked below, so
        // callers must pass a ch of 0 or more.
        int result = (int)Def_Camera.Index.NoUse;
        
        // If Define.RecCamNum is 4, ch 3 maps to key 4 and is read, while ch 4 maps to key 5 and
        // gets NoUse.
        if (Define.RecCamNum < viewChannel) 
        {
            return result;
        }
        ViewItemData viewData = m_dicViewItem[viewChannel];
        result = viewData.Model.GetInternalVal();
        return result;
    }

    /// <summary>
    /// 指定チャンネルの圧縮設定を変更する
    /// </summary>
    /// <param name="ch"></param>
    /// <returns></returns>
    public void  ChangeCompressItem(int ch, PageDataDS.PageDataDTRow row)
    {
        int viewChannel = ch + (int)ViewItemIndex.Channel;
        if (Define.RecCamNum < viewChannel) 
        {
            // An out-of-range channel leaves every control unchanged.
            return;
        }
        ViewItemData viewData = m_dicViewItem[viewChannel];
        ComboBoxExt cmb = viewData.Comp;
        // The current selection is read before the reload, because SetComboData replaces the list
        // and its selection.
        int saveVal = cmb.GetInternalVal();
        // Reloads the list from row with a start value of 0 and then tries the saved value. A
        // saved 2 stays if row still offers 2. Otherwise the first entry of row.SelectedRange is
        // chosen.
        SetComboData(ref cmb, row, 0);
        if (cmb.SetInternalVal(saveVal) == false)
        { 
            List<ComboItemInfo> selectValues;
            selectValues = row.SelectedRange as List<ComboItemInfo>;
            // Requires row.SelectedRange to be a non-empty List<ComboItemInfo> whenever the old
            // value is missing.
            cmb.SetInternalVal( selectValues[0].Value);
        }
    }

    /// <summary>
    /// カメラのマイクモードを設定する
    /// </summary>
    /// <param name="ch"></param>
    /// <param name="microMode"></param>
    public void SetMicrophoneMode(int ch, bool microMode)
    {
        int viewChannel = ch + (int)ViewItemIndex.Channel;
        if (Define.RecCamNum < viewChannel) 
        {
            return;
        }
        ViewItemData viewData = m_dicViewItem[viewChannel];
        if (microMode)
        {
            // Forcing VBR and locking the combo also makes cmbAll_SelectedIndexChanged skip this
            // row for compression.
            viewData.Comp.SetInternalVal((int)Def_Camera.Compress.VBR);
            viewData.Comp.Enabled = false;
        }
        else
        {
            // Turning the mode off only unlocks the combo and keeps the VBR value. It also unlocks
            // a Comp that SetPageData locked for a fixed model.
            viewData.Comp.Enabled = true;
        }
    }

      #endregion
      // --------------------------------------------------------------------
      #region イベント
    #region カメラ設定サイドバー プルダウンリスト変更イベント
    private void cmb_Model_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Attached to cmb_Model in the designer and to each cloned model combo in InitializeView,
        // so the sender is a channel row's Model combo. The All model combo uses
        // cmbAll_SelectedIndexChanged instead.
        ComboBoxExt senderCombo =  (ComboBoxExt)sender;
        if (senderCombo == null)
        {
          return;
        }
        // Finds the sender's key by scanning rows 1 to Define.RecCamNum. A sender that matches no
        // row raises nothing.
        for (int i = (int)ViewItemIndex.Channel; i <= Define.RecCamNum; i++)
        {
            ViewItemData viewData = m_dicViewItem[i];
            if (viewData.Model.Equals(senderCombo))
            {
                //自分の変更の場合、規定のポート番号にあわせて初期値を変更する
                PropEditorNVEventArgs args = new PropEditorNVEventArgs();
                args.EventID = (int)PageCameraRegistEvent.PageCameraModel;
                // ResultInt is the 0-based channel, the numbering that GetSelectCamIndex and
                // ChangeCompressItem take, so key 3 is sent as 2.
                args.ResultInt = i - 1;
                OnPageBaseViewEvent(args);
                return;
            }
        }
    }
    #endregion
    #region カメラ設定（保存ボタン）クリックイベント
    /// <summary>
    /// Checks only channels with a model above NoUse, in the order address, user name, password,
    /// port. It stops at the first rejected field, which keeps focus, and then no save event is
    /// raised.
    /// </summary>
    private void btn_Save_Click(object sender, EventArgs e)
    {
      ViewItemData viewData;
      PropEditorNVEventArgs e_Event = new PropEditorNVEventArgs();

      // Rows are checked in key order, so a failure stops at the lowest-numbered channel with a
      // rejected field.
      for (int i = (int)ViewItemIndex.Channel; i <= Define.RecCamNum; i++)
      {
        viewData = m_dicViewItem[i];

        //入力チェック

        //品番が選択されている場合処理を行う
        int modelNo = viewData.Model.GetInternalVal();
        // Rows at NoUse or below are skipped entirely, so empty fields on unused channels never
        // block saving.
        if (modelNo > (int)Def_Camera.Index.NoUse)
        {
            //アドレスチェック
            if (!CheckInputDataTexe(viewData.Address, (int)PageCameraRegistEvent.PageCameraAddress))
            {
              return;
            }
            //Ｕｓｅｒ名チェック
            if (!CheckInputDataTexe(viewData.UserName, (int)PageCameraRegistEvent.Pagecameraauthority))
            {
              return;
            }
            //Ｐａｓｓ去ａｒｄチェック
            if (!CheckInputDataTexe(viewData.Password, (int)PageCameraRegistEvent.PageCameraPass))
            {
              return;
            }
            //ポート番号チェック
            if (!CheckInputDataTexe(viewData.PortNo, (int)PageCameraRegistEvent.PageCameraPort))
            {
              return;
            }
        }
      }
      e_Event = new PropEditorNVEventArgs();
      //登録ボタンが押されたことをイベントで通知
      e_Event.EventID = (int)PageCameraRegistEvent.CameraRegistSave;
      // Reached only when every row in use has passed all four checks.
      OnPageBaseViewEvent(e_Event);
    }
    #endregion
    #region カメラ設定（キャンセルボタン）クリックイベント
    private void btn_Cancel_Click(object sender, EventArgs e)
    {
      PropEditorNVEventArgs args = new PropEditorNVEventArgs();
      // Cancel sends its event without any input check and without touching the controls.
      args.EventID = (int)PageCameraRegistEvent.CameraRegistCancel;
      OnPageBaseViewEvent(args);
    }
    #endregion

    #region カメラ設定(一括)サイドバー プルダウンリスト変更イベント
    /// <summary>
    /// The All combos act as one-shot commands: the picked value is copied to every enabled
    /// channel, and the All combo is set back to 0.
    /// </summary>
    private void cmbAll_SelectedIndexChanged(object sender, EventArgs e)
    {
      int itemid = 0;
      int valueAll = 0;
      if (_isInitialize == true)
      {
        return;
      }

      ViewItemData viewDataAll = m_dicViewItem[(int)ViewItemIndex.All];

      ComboBoxExt cmb = (sender as ComboBoxExt);

      if (cmb == null)
      {
        return;
      }

      // The sender is matched against the key-0 controls. txtAll_TextChanged tells its boxes apart
      // the same way.
      if (cmb.Equals(viewDataAll.Model))
      {
        itemid = (int)PageCameraRegistModel.PID_CamModelAllSetting;
      }
      else if (cmb.Equals(viewDataAll.Comp))
      {
        itemid = (int)PageCameraRegistModel.PID_CompressSetting;
      }

      // itemid stays 0 when the sender is neither All combo.
      if (itemid == 0)
      {
        return;
      }

      // The picked value is read before the reset, because the reset overwrites it.
      int saveIndex = cmb.GetInternalVal();
      _isInitialize = true;
      // The flag is raised around the reset, so any SelectedIndexChanged it raises returns at once
      // instead of copying 0 to every channel.
      cmb.SetInternalVal(valueAll);
      _isInitialize = false;

      ViewItemData viewData;
      for (int i = (int)ViewItemIndex.Channel; i <= Define.RecCamNum; i++)
      {
        viewData = m_dicViewItem[i];
        switch (itemid)
        {
          case (int)PageCameraRegistModel.PID_CamModelAllSetting:
            // When a channel Model combo takes the new value, any SelectedIndexChanged it raises
            // goes to cmb_Model_SelectedIndexChanged, which sends a PageCameraModel event for that
            // channel.
            cmb = viewData.Model;
            break;
          case (int)PageCameraRegistModel.PID_CompressSetting:
            cmb = viewData.Comp;
            break;
        }
        // Disabled rows, whether fixed by model data or locked by microphone mode, keep their
        // values.
        if (cmb.Enabled == false)
        {
          continue;
        }

        // Picking compression value 3 in the All row sets 3 on each enabled channel whose list has
        // 3. A channel without 3 goes back to the value read here.
        int tempIndex = cmb.GetInternalVal();
        // A channel whose list lacks the value gets its previous value back rather than being left
        // changed.
        if (cmb.SetInternalVal(saveIndex) == false)   //対象コンボボックスに該当データがない
        {
          cmb.SetInternalVal(tempIndex);
        }
      }
    }
    #endregion

    #region カメラ設定(一括)サイドバー テキストボックス変更イベント
    /// <summary>
    /// Runs on every keystroke in an All text box. The host validates the text first, and only
    /// accepted text is copied to the enabled channel boxes.
    /// </summary>
    private void txtAll_TextChanged(object sender, EventArgs e)
    {
      int itemid = 0;
      if (_isInitialize == true)
      {
        return;
      }

      ViewItemData viewDataAll = m_dicViewItem[(int)ViewItemIndex.All]; ;

      TextBoxExt txt = (sender as TextBoxExt);
      // EventID is set only for the three All boxes, and it tells the receiver which check to
      // apply to CheckString.
      PropEditorNVEventArgs args = new PropEditorNVEventArgs();
      if (txt == null)
      {
        return;
      }

      if (txt.Equals(viewDataAll.UserName))
      {
        itemid = (int)PageCameraRegistModel.PID_UsernameSetting;
        args.EventID = (int)PageCameraRegistEvent.Pagecameraauthority;
      }
      else if (txt.Equals(viewDataAll.Password))
      {
        itemid = (int)PageCameraRegistModel.PID_PasswordSetting;
        args.EventID = (int)PageCameraRegistEvent.PageCameraPass;
      }
      else if (txt.Equals(viewDataAll.PortNo))
      {
        itemid = (int)PageCameraRegistModel.PID_PortSetting;
        // The port box uses PageCameraPortAll, not the PageCameraPort ID that btn_Save_Click uses
        // for channel port checks.
        args.EventID = (int)PageCameraRegistEvent.PageCameraPortAll;
      }

      if (itemid == 0)
      {
        return;
      }

      string saveText = (txt as Control).Text;
      // The host reads the text to validate from CheckString and answers through args.ResultBool.
      CheckString = saveText;
      
      OnPageBaseViewEvent(args);
      // Rejected text stays in the All box but is not copied, and the channel boxes keep their
      // previous text.
      if (args.ResultBool == false)
      {
          return;
      }
      ViewItemData viewData;
      for (int i = (int)ViewItemIndex.Channel; i <= Define.RecCamNum; i++)
      {
        viewData = m_dicViewItem[i];
        switch (itemid)
        {
          case (int)PageCameraRegistModel.PID_UsernameSetting:
            // Setting Text on the channel boxes does not re-enter this handler, because the
            // designer attaches it only to the three All boxes.
            txt = viewData.UserName;
            break;
          case (int)PageCameraRegistModel.PID_PasswordSetting:
            txt = viewData.Password;
            break;
          case (int)PageCameraRegistModel.PID_PortSetting:
            txt = viewData.PortNo;
            break;
        }
        // Disabled channel boxes keep their own text.
        if (((Control)txt).Enabled == false)
        {
          continue;
        }

        ((Control)txt).Text = saveText;
      }
    }
    #endregion

    #region 登録時の入力チェック処理
    /// <summary>
    /// Passes the field text to the host through CheckString. When the host rejects it, focus moves
    /// to that field and false is returned.
    /// </summary>
    private bool CheckInputDataTexe(TextBoxExt textBox, int eventID)
    {
      bool result = true;
      // CheckString is overwritten on each call, so the receiver must read it while
      // OnPageBaseViewEvent runs.
      CheckString = ((Control)textBox).Text;

      PropEditorNVEventArgs args = new PropEditorNVEventArgs();
      args.EventID = eventID;
      OnPageBaseViewEvent(args);
      if (!args.ResultBool)
      {
        ((Control)textBox).Focus();
        // Focus moves to the rejected box, so the user lands on the field to correct before trying
        // to save again.
        result = false;
      }
      return result;
    }
    #endregion
      #endregion
    #endregion // メソッド

    #region デザイナで生成されたコード

    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用済みのリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
        // The designer container is disposed only when disposing is true. The base call runs in
        // both cases.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region コンポーネント デザイナで生成されたコード

    /// <summary>
    /// Builds the header labels and the All row at the top of the page, the first channel row
    /// inside the scrolling pnl_Camera, and the two buttons anchored bottom right. It wires
    /// cmb_Model to the model handler, both All combos to cmbAll_SelectedIndexChanged, the three
    /// All text boxes to txtAll_TextChanged, and each button to its click handler.
    /// </summary>
    private void InitializeComponent()
    {
        this.pnl_Model = new System.Windows.Forms.Panel();
        this.cmb_Model = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
        this.pnl_Comp = new System.Windows.Forms.Panel();
        this.cmb_Comp = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
        this.pnl_Address = new System.Windows.Forms.Panel();
        this.txt_Address = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
        this.lbl_Ch_Title = new System.Windows.Forms.Label();
        this.lbl_Address_Title = new System.Windows.Forms.Label();
        this.lbl_Comp_Title = new System.Windows.Forms.Label();
        this.lbl_Model_Title = new System.Windows.Forms.Label();
        this.lbl_Cam_Title = new System.Windows.Forms.Label();
        this.pnl_UserName = new System.Windows.Forms.Panel();
        this.txt_UserName = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
        this.lbl_UserName_Title = new System.Windows.Forms.Label();
        this.pnl_Password = new System.Windows.Forms.Panel();
        this.txt_Password = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
        this.lbl_Password_Title = new System.Windows.Forms.Label();
        this.pnl_PortNo = new System.Windows.Forms.Panel();
        this.txt_PortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
        this.lbl_PortNo_Title = new System.Windows.Forms.Label();
        this.pnl_ModelAll = new System.Windows.Forms.Panel();
        this.cmb_ModelAll = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
        this.pnl_CompAll = new System.Windows.Forms.Panel();
        this.cmb_CompAll = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
        this.pnl_UserNameAll = new System.Windows.Forms.Panel();
        this.txt_UserNameAll = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
        this.pnl_PasswordAll = new System.Windows.Forms.Panel();
        this.txt_PasswordAll = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
        this.btn_Save = new System.Windows.Forms.Button();
        this.btn_Cancel = new System.Windows.Forms.Button();
        this.pnl_Camera = new System.Windows.Forms.Panel();
        this.pnl_PortNoAll = new System.Windows.Forms.Panel();
        this.txt_PortNoAll = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
        this.pnl_Model.SuspendLayout();
        this.pnl_Comp.SuspendLayout();
        this.pnl_Address.SuspendLayout();
        this.pnl_UserName.SuspendLayout();
        this.pnl_Password.SuspendLayout();
        this.pnl_PortNo.SuspendLayout();
        this.pnl_ModelAll.SuspendLayout();
        this.pnl_CompAll.SuspendLayout();
        this.pnl_UserNameAll.SuspendLayout();
        this.pnl_PasswordAll.SuspendLayout();
        this.pnl_Camera.SuspendLayout();
        this.pnl_PortNoAll.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnl_Model
        // 
        this.pnl_Model.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
        this.pnl_Model.Controls.Add(this.cmb_Model);
        this.pnl_Model.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pnl_Model.Location = new System.Drawing.Point(72, 1);
        this.pnl_Model.Margin = new System.Windows.Forms.Padding(1);
        this.pnl_Model.Name = "pnl_Model";
        this.pnl_Model.Size = new System.Drawing.Size(200, 31);
        this.pnl_Model.TabIndex = 12;
        this.pnl_Model.Tag = "PANEL";
        // 
        // cmb_Model
        // 
        this.cmb_Model.FormattingEnabled = true;
        this.cmb_Model.Location = new System.Drawing.Point(4, 4);
        this.cmb_Model.Name = "cmb_Model";
        this.cmb_Model.Size = new System.Drawing.Size(193, 23);
        this.cmb_Model.TabIndex = 1;
        this.cmb_Model.SelectedIndexChanged += new System.EventHandler(this.cmb_Model_SelectedIndexChanged);
        // 
        // pnl_Comp
        // 
        this.pnl_Comp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
        this.pnl_Comp.Controls.Add(this.cmb_Comp);
        this.pnl_Comp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pnl_Comp.Location = new System.Drawing.Point(406, 1);
        this.pnl_Comp.Margin = new System.Windows.Forms.Padding(1);
        this.pnl_Comp.Name = "pnl_Comp";
        this.pnl_Comp.Size = new System.Drawing.Size(100, 31);
        this.pnl_Comp.TabIndex = 14;
        this.pnl_Comp.Tag = "PANEL";
        // 
        // cmb_Comp
        // 
        this.cmb_Comp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmb_Comp.FormattingEnabled = true;
        this.cmb_Comp.Location = new System.Drawing.Point(4, 4);
        this.cmb_Comp.Name = "cmb_Comp";
        this.cmb_Comp.Size = new System.Drawing.Size(93, 23);
        this.cmb_Comp.TabIndex = 1;
        // 
        // pnl_Address
        // 
        this.pnl_Address.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
        this.pnl_Address.Controls.Add(this.txt_Address);
        this.pnl_Address.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pnl_Address.Location = new System.Drawing.Point(274, 1);
        this.pnl_Address.Margin = new System.Windows.Forms.Padding(1);
        this.pnl_Address.Name = "pnl_Address";
        this.pnl_Address.Size = new System.Drawing.Size(130, 31);
        this.pnl_Address.TabIndex = 13;
        this.pnl_Address.Tag = "PANEL";
        // 
        // txt_Address
        // 
        this.txt_Address.EnableCopyPaste = true;
        this.txt_Address.LimitedMode = true;
        this.txt_Address.Location = new System.Drawing.Point(4, 5);
        this.txt_Address.Name = "txt_Address";
        this.txt_Address.Size = new System.Drawing.Size(123, 21);
        this.txt_Address.TabIndex = 80;
        this.txt_Address.ValidCharcters = "";
        // 
        // lbl_Ch_Title
        // 
        this.lbl_Ch_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
        this.lbl_Ch_Title.ForeColor = System.Drawing.Color.White;
        this.lbl_Ch_Title.Location = new System.Drawing.Point(10, 1);
        this.lbl_Ch_Title.Margin = new System.Windows.Forms.Padding(1);
        this.lbl_Ch_Title.Name = "lbl_Ch_Title";
        this.lbl_Ch_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
        this.lbl_Ch_Title.Size = new System.Drawing.Size(60, 31);
        this.lbl_Ch_Title.TabIndex = 11;
        this.lbl_Ch_Title.Tag = "LABEL";
        this.lbl_Ch_Title.Text = "1";
        this.lbl_Ch_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbl_Address_Title
        // 
        this.lbl_Address_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
        this.lbl_Address_Title.ForeColor = System.Drawing.Color.White;
        this.lbl_Address_Title.Location = new System.Drawing.Point(274, 10);
        this.lbl_Address_Title.Margin = new System.Windows.Forms.Padding(1);
        this.lbl_Address_Title.Name = "lbl_Address_Title";
        this.lbl_Address_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
        this.lbl_Address_Title.Size = new System.Drawing.Size(130, 31);
        this.lbl_Address_Title.TabIndex = 2;
        this.lbl_Address_Title.Tag = "LABEL";
        this.lbl_Address_Title.Text = "アドレス";
        this.lbl_Address_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbl_Comp_Title
        // 
        this.lbl_Comp_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
        this.lbl_Comp_Title.ForeColor = System.Drawing.Color.White;
        this.lbl_Comp_Title.Location = new System.Drawing.Point(406, 10);
        this.lbl_Comp_Title.Margin = new System.Windows.Forms.Padding(1);
        this.lbl_Comp_Title.Name = "lbl_Comp_Title";
        this.lbl_Comp_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
        this.lbl_Comp_Title.Size = new System.Drawing.Size(100, 31);
        this.lbl_Comp_Title.TabIndex = 3;
        this.lbl_Comp_Title.Tag = "LABEL";
        this.lbl_Comp_Title.Text = "圧縮方式";
        this.lbl_Comp_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbl_Model_Title
        // 
        this.lbl_Model_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
        this.lbl_Model_Title.ForeColor = System.Drawing.Color.White;
        this.lbl_Model_Title.Location = new System.Drawing.Point(72, 10);
        this.lbl_Model_Title.Margin = new System.Windows.Forms.Padding(1);
        this.lbl_Model_Title.Name = "lbl_Model_Title";
        this.lbl_Model_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
        this.lbl_Model_Title.Size = new System.Drawing.Size(200, 31);
        this.lbl_Model_Title.TabIndex = 1;
        this.lbl_Model_Title.Tag = "LABEL";
        this.lbl_Model_Title.Text = "品番";
        this.lbl_Model_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lbl_Cam_Title
        // 
        this.lbl_Cam_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
        this.lbl_Cam_Title.ForeColor = System.Drawing.Color.White;
        this.lbl_Cam_Title.Location = new System.Drawing.Point(10, 10);
        this.lbl_Cam_Title.Margin = new System.Windows.Forms.Padding(1);
        this.lbl_Cam_Title.Name = "lbl_Cam_Title";
        this.lbl_Cam_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
        this.lbl_Cam_Title.Size = new System.Drawing.Size(60, 31);
        this.lbl_Cam_Title.TabIndex = 0;
        this.lbl_Cam_Title.Tag = "LABEL";
        this.lbl_Cam_Title.Text = "カメラ";
        this.lbl_Cam_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // pnl_UserName
        // 
        this.pnl_UserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
        this.pnl_UserName.Controls.Add(this.txt_UserName);
        this.pnl_UserName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pnl_UserName.Location = new System.Drawing.Point(508, 1);
        this.pnl_UserName.Margin = new System.Windows.Forms.Padding(1);
        this.pnl_UserName.Name = "pnl_UserName";
        this.pnl_UserName.Size = new System.Drawing.Size(101, 31);
        this.pnl_UserName.TabIndex = 15;
        this.pnl_UserName.Tag = "PANEL";
        // 
        // txt_UserName
        // 
        this.txt_UserName.EnableCopyPaste = true;
        this.txt_UserName.LimitedMode = true;
        this.txt_UserName.Location = new System.Drawing.Point(4, 5);
        this.txt_UserName.Name = "txt_UserName";
        this.txt_UserName.Size = new System.Drawing.Size(94, 21);
        this.txt_UserName.TabIndex = 80;
        this.txt_UserName.ValidCharcters = "";
        // 
        // lbl_UserName_Title
        // 
        this.lbl_UserName_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
        this.lbl_UserName_Title.ForeColor = System.Drawing.Color.White;
        this.lbl_UserName_Title.Location = new System.Drawing.Point(508, 10);
        this.lbl_UserName_Title.Margin = new System.Windows.Forms.Padding(1);
        this.lbl_UserName_Title.Name = "lbl_UserName_Title";
        this.lbl_UserName_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
        this.lbl_UserName_Title.Size = new System.Drawing.Size(101, 31);
        this.lbl_UserName_Title.TabIndex = 4;
        this.lbl_UserName_Title.Tag = "LABEL";
        this.lbl_UserName_Title.Text = "ユーザー名";
        this.lbl_UserName_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // pnl_Password
        // 
        this.pnl_Password.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
        this.pnl_Password.Controls.Add(this.txt_Password);
        this.pnl_Password.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pnl_Password.Location = new System.Drawing.Point(611, 1);
        this.pnl_Password.Margin = new System.Windows.Forms.Padding(1);
        this.pnl_Password.Name = "pnl_Password";
        this.pnl_Password.Size = new System.Drawing.Size(101, 31);
        this.pnl_Password.TabIndex = 16;
        this.pnl_Password.Tag = "PANEL";
        // 
        // txt_Password
        // 
        this.txt_Password.EnableCopyPaste = true;
        this.txt_Password.LimitedMode = true;
        this.txt_Password.Location = new System.Drawing.Point(4, 5);
        this.txt_Password.Name = "txt_Password";
        this.txt_Password.Size = new System.Drawing.Size(94, 21);
        this.txt_Password.TabIndex = 80;
        this.txt_Password.ValidCharcters = "";
        // 
        // lbl_Password_Title
        // 
        this.lbl_Password_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
        this.lbl_Password_Title.ForeColor = System.Drawing.Color.White;
        this.lbl_Password_Title.Location = new System.Drawing.Point(611, 10);
        this.lbl_Password_Title.Margin = new System.Windows.Forms.Padding(1);
        this.lbl_Password_Title.Name = "lbl_Password_Title";
        this.lbl_Password_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
        this.lbl_Password_Title.Size = new System.Drawing.Size(101, 31);
        this.lbl_Password_Title.TabIndex = 5;
        this.lbl_Password_Title.Tag = "LABEL";
        this.lbl_Password_Title.Text = "パスワード";
        this.lbl_Password_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // pnl_PortNo
        // 
        this.pnl_PortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
        this.pnl_PortNo.Controls.Add(this.txt_PortNo);
        this.pnl_PortNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pnl_PortNo.Location = new System.Drawing.Point(714, 1);
        this.pnl_PortNo.Margin = new System.Windows.Forms.Padding(1);
        this.pnl_PortNo.Name = "pnl_PortNo";
        this.pnl_PortNo.Size = new System.Drawing.Size(98, 31);
        this.pnl_PortNo.TabIndex = 17;
        this.pnl_PortNo.Tag = "PANEL";
        // 
        // txt_PortNo
        // 
        this.txt_PortNo.EnableCopyPaste = true;
        this.txt_PortNo.LimitedMode = true;
        this.txt_PortNo.Location = new System.Drawing.Point(4, 5);
        this.txt_PortNo.Name = "txt_PortNo";
        this.txt_PortNo.Size = new System.Drawing.Size(91, 21);
        this.txt_PortNo.TabIndex = 80;
        this.txt_PortNo.ValidCharcters = "";
        // 
        // lbl_PortNo_Title
        // 
        this.lbl_PortNo_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
        this.lbl_PortNo_Title.ForeColor = System.Drawing.Color.White;
        this.lbl_PortNo_Title.Location = new System.Drawing.Point(714, 10);
        this.lbl_PortNo_Title.Margin = new System.Windows.Forms.Padding(1);
        this.lbl_PortNo_Title.Name = "lbl_PortNo_Title";
        this.lbl_PortNo_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
        this.lbl_PortNo_Title.Size = new System.Drawing.Size(98, 31);
        this.lbl_PortNo_Title.TabIndex = 6;
        this.lbl_PortNo_Title.Tag = "LABEL";
        this.lbl_PortNo_Title.Text = "ポート番号";
        this.lbl_PortNo_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // pnl_ModelAll
        // 
        this.pnl_ModelAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
        this.pnl_ModelAll.Controls.Add(this.cmb_ModelAll);
        this.pnl_ModelAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pnl_ModelAll.Location = new System.Drawing.Point(72, 43);
        this.pnl_ModelAll.Margin = new System.Windows.Forms.Padding(1);
        this.pnl_ModelAll.Name = "pnl_ModelAll";
        this.pnl_ModelAll.Size = new System.Drawing.Size(200, 31);
        this.pnl_ModelAll.TabIndex = 7;
        this.pnl_ModelAll.Tag = "PANEL";
        // 
        // cmb_ModelAll
        // 
        this.cmb_ModelAll.FormattingEnabled = true;
        this.cmb_ModelAll.Location = new System.Drawing.Point(4, 4);
        this.cmb_ModelAll.Name = "cmb_ModelAll";
        this.cmb_ModelAll.Size = new System.Drawing.Size(193, 23);
        this.cmb_ModelAll.TabIndex = 1;
        this.cmb_ModelAll.SelectedIndexChanged += new System.EventHandler(this.cmbAll_SelectedIndexChanged);
        // 
        // pnl_CompAll
        // 
        this.pnl_CompAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
        this.pnl_CompAll.Controls.Add(this.cmb_CompAll);
        this.pnl_CompAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pnl_CompAll.Location = new System.Drawing.Point(406, 43);
        this.pnl_CompAll.Margin = new System.Windows.Forms.Padding(1);
        this.pnl_CompAll.Name = "pnl_CompAll";
        this.pnl_CompAll.Size = new System.Drawing.Size(100, 31);
        this.pnl_CompAll.TabIndex = 8;
        this.pnl_CompAll.Tag = "PANEL";
        // 
        // cmb_CompAll
        // 
        this.cmb_CompAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmb_CompAll.FormattingEnabled = true;
        this.cmb_CompAll.Location = new System.Drawing.Point(4, 4);
        this.cmb_CompAll.Name = "cmb_CompAll";
        this.cmb_CompAll.Size = new System.Drawing.Size(93, 23);
        this.cmb_CompAll.TabIndex = 1;
        this.cmb_CompAll.SelectedIndexChanged += new System.EventHandler(this.cmbAll_SelectedIndexChanged);
        // 
        // pnl_UserNameAll
        // 
        this.pnl_UserNameAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
        this.pnl_UserNameAll.Controls.Add(this.txt_UserNameAll);
        this.pnl_UserNameAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pnl_UserNameAll.Location = new System.Drawing.Point(508, 43);
        this.pnl_UserNameAll.Margin = new System.Windows.Forms.Padding(1);
        this.pnl_UserNameAll.Name = "pnl_UserNameAll";
        this.pnl_UserNameAll.Size = new System.Drawing.Size(101, 31);
        this.pnl_UserNameAll.TabIndex = 9;
        this.pnl_UserNameAll.Tag = "PANEL";
        // 
        // txt_UserNameAll
        // 
        this.txt_UserNameAll.EnableCopyPaste = true;
        this.txt_UserNameAll.LimitedMode = true;
        this.txt_UserNameAll.Location = new System.Drawing.Point(4, 5);
        this.txt_UserNameAll.Name = "txt_UserNameAll";
        this.txt_UserNameAll.Size = new System.Drawing.Size(94, 21);
        this.txt_UserNameAll.TabIndex = 80;
        this.txt_UserNameAll.ValidCharcters = "";
        this.txt_UserNameAll.TextChanged += new System.EventHandler(this.txtAll_TextChanged);
        // 
        // pnl_PasswordAll
        // 
        this.pnl_PasswordAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
        this.pnl_PasswordAll.Controls.Add(this.txt_PasswordAll);
        this.pnl_PasswordAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pnl_PasswordAll.Location = new System.Drawing.Point(611, 43);
        this.pnl_PasswordAll.Margin = new System.Windows.Forms.Padding(1);
        this.pnl_PasswordAll.Name = "pnl_PasswordAll";
        this.pnl_PasswordAll.Size = new System.Drawing.Size(101, 31);
        this.pnl_PasswordAll.TabIndex = 10;
        this.pnl_PasswordAll.Tag = "PANEL";
        // 
        // txt_PasswordAll
        // 
        this.txt_PasswordAll.EnableCopyPaste = true;
        this.txt_PasswordAll.LimitedMode = true;
        this.txt_PasswordAll.Location = new System.Drawing.Point(4, 5);
        this.txt_PasswordAll.Name = "txt_PasswordAll";
        this.txt_PasswordAll.Size = new System.Drawing.Size(94, 21);
        this.txt_PasswordAll.TabIndex = 80;
        this.txt_PasswordAll.ValidCharcters = "";
        this.txt_PasswordAll.TextChanged += new System.EventHandler(this.txtAll_TextChanged);
        // 
        // btn_Save
        // 
        this.btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btn_Save.Location = new System.Drawing.Point(628, 669);
        this.btn_Save.Name = "btn_Save";
        this.btn_Save.Size = new System.Drawing.Size(100, 23);
        this.btn_Save.TabIndex = 25;
        this.btn_Save.Tag = "BTN";
        this.btn_Save.Text = "設定保存";
        this.btn_Save.UseVisualStyleBackColor = true;
        this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
        // 
        // btn_Cancel
        // 
        this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btn_Cancel.Location = new System.Drawing.Point(734, 669);
        this.btn_Cancel.Name = "btn_Cancel";
        this.btn_Cancel.Size = new System.Drawing.Size(100, 23);
        this.btn_Cancel.TabIndex = 24;
        this.btn_Cancel.Tag = "BTN";
        this.btn_Cancel.Text = "ｷｬﾝｾﾙ";
        this.btn_Cancel.UseVisualStyleBackColor = true;
        this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
        // 
        // pnl_Camera
        // 
        this.pnl_Camera.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.pnl_Camera.AutoScroll = true;
        this.pnl_Camera.Controls.Add(this.lbl_Ch_Title);
        this.pnl_Camera.Controls.Add(this.pnl_Address);
        this.pnl_Camera.Controls.Add(this.pnl_Comp);
        this.pnl_Camera.Controls.Add(this.pnl_PortNo);
        this.pnl_Camera.Controls.Add(this.pnl_Model);
        this.pnl_Camera.Controls.Add(this.pnl_UserName);
        this.pnl_Camera.Controls.Add(this.pnl_Password);
        this.pnl_Camera.Location = new System.Drawing.Point(0, 75);
        this.pnl_Camera.Name = "pnl_Camera";
        this.pnl_Camera.Size = new System.Drawing.Size(840, 588);
        this.pnl_Camera.TabIndex = 26;
        // 
        // pnl_PortNoAll
        // 
        this.pnl_PortNoAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
        this.pnl_PortNoAll.Controls.Add(this.txt_PortNoAll);
        this.pnl_PortNoAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pnl_PortNoAll.Location = new System.Drawing.Point(714, 43);
        this.pnl_PortNoAll.Margin = new System.Windows.Forms.Padding(1);
        this.pnl_PortNoAll.Name = "pnl_PortNoAll";
        this.pnl_PortNoAll.Size = new System.Drawing.Size(98, 31);
        this.pnl_PortNoAll.TabIndex = 81;
        this.pnl_PortNoAll.Tag = "PANEL";
        // 
        // txt_PortNoAll
        // 
        this.txt_PortNoAll.EnableCopyPaste = true;
        this.txt_PortNoAll.LimitedMode = true;
        this.txt_PortNoAll.Location = new System.Drawing.Point(4, 5);
        this.txt_PortNoAll.Name = "txt_PortNoAll";
        this.txt_PortNoAll.Size = new System.Drawing.Size(91, 21);
        this.txt_PortNoAll.TabIndex = 80;
        this.txt_PortNoAll.ValidCharcters = "";
        this.txt_PortNoAll.TextChanged += new System.EventHandler(this.txtAll_TextChanged);
        // 
        // PageCameraRegistView
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.Controls.Add(this.pnl_PortNoAll);
        this.Controls.Add(this.pnl_Camera);
        this.Controls.Add(this.btn_Save);
        this.Controls.Add(this.btn_Cancel);
        this.Controls.Add(this.lbl_PortNo_Title);
        this.Controls.Add(this.pnl_PasswordAll);
        this.Controls.Add(this.pnl_UserNameAll);
        this.Controls.Add(this.lbl_Password_Title);
        this.Controls.Add(this.lbl_UserName_Title);
        this.Controls.Add(this.pnl_ModelAll);
        this.Controls.Add(this.pnl_CompAll);
        this.Controls.Add(this.lbl_Address_Title);
        this.Controls.Add(this.lbl_Comp_Title);
        this.Controls.Add(this.lbl_Model_Title);
        this.Controls.Add(this.lbl_Cam_Title);
        this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Name = "PageCameraRegistView";
        this.Size = new System.Drawing.Size(840, 700);
        this.pnl_Model.ResumeLayout(false);
        this.pnl_Comp.ResumeLayout(false);
        this.pnl_Address.ResumeLayout(false);
        this.pnl_Address.PerformLayout();
        this.pnl_UserName.ResumeLayout(false);
        this.pnl_UserName.PerformLayout();
        this.pnl_Password.ResumeLayout(false);
        this.pnl_Password.PerformLayout();
        this.pnl_PortNo.ResumeLayout(false);
        this.pnl_PortNo.PerformLayout();
        this.pnl_ModelAll.ResumeLayout(false);
        this.pnl_CompAll.ResumeLayout(false);
        this.pnl_UserNameAll.ResumeLayout(false);
        this.pnl_UserNameAll.PerformLayout();
        this.pnl_PasswordAll.ResumeLayout(false);
        this.pnl_PasswordAll.PerformLayout();
        this.pnl_Camera.ResumeLayout(false);
        this.pnl_PortNoAll.ResumeLayout(false);
        this.pnl_PortNoAll.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion // コンポーネント デザイナで生成されたコード

    /// <summary>
    /// Template panels for the key-1 row. InitializeView copies their colors, size and location for
    /// each cloned row.
    /// </summary>
    private Panel pnl_Model;
    private Panel pnl_Comp;
    private Panel pnl_Address;
    private Label lbl_Ch_Title;
    private Label lbl_Address_Title;
    private Label lbl_Comp_Title;
    private Label lbl_Model_Title;
    private Label lbl_Cam_Title;
    private ComboBoxExt cmb_Model;
    private ComboBoxExt cmb_Comp;
    private TextBoxExt txt_Address;
    private Panel pnl_UserName;
    private TextBoxExt txt_UserName;
    private Label lbl_UserName_Title;
    private Panel pnl_Password;
    private TextBoxExt txt_Password;
    private Label lbl_Password_Title;
    private Panel pnl_PortNo;
    private TextBoxExt txt_PortNo;
    private Label lbl_PortNo_Title;
    private Panel pnl_ModelAll;
    private ComboBoxExt cmb_ModelAll;
    private Panel pnl_CompAll;
    private ComboBoxExt cmb_CompAll;
    private Panel pnl_UserNameAll;
    private TextBoxExt txt_UserNameAll;
    private Panel pnl_PasswordAll;
    private TextBoxExt txt_PasswordAll;
    private Button btn_Save;
    private Button btn_Cancel;
    /// <summary>
    /// Scrolls and holds every channel row, designer-built and cloned, while the All row and the
    /// column titles sit on the page above it.
    /// </summary>
    private Panel pnl_Camera;
    private Panel pnl_PortNoAll;
    private TextBoxExt txt_PortNoAll;

    #endregion // デザイナで生成されたコード
    #region インナークラス

    /// <summary>
    /// Controls of one row. For the All row, Channel and Address stay null, so code reading them
    /// must use keys 1 and up.
    /// </summary>
    private class ViewItemData
    {
      public Label Channel { get; set; }
      /// <summary>
      /// Its internal value is the selected model index that GetInputCameraData and
      /// GetSelectCamIndex pass to callers.
      /// </summary>
      public ComboBoxExt Model { get; set; }
      public TextBoxExt Address { get; set; }
      public ComboBoxExt Comp { get; set; }
      public TextBoxExt UserName { get; set; }
      public TextBoxExt Password { get; set; }
      public TextBoxExt PortNo { get; set; }
    }
    #endregion
  }
}
