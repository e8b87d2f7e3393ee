/*
 * Builds a grid of per-camera recording settings, fills it from page data rows and reads the edits
 * back as one RegistCameraData per channel. InitializeView registers every row's controls in
 * m_dicViewItem: key 0 holds the "all" row and keys 1 to Define.RecCamNum hold one channel each.
 * Every later method finds controls through that key, so InitializeView must run before
 * SetPageData. SetPageData reads 18 common rows, then per-camera rows in which item 107 opens each
 * channel. The all-row combos copy their chosen value into every enabled channel combo. Microphone
 * channels record which channel each is linked to, and their audio lists are rebuilt so that no
 * channel is offered to two microphones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
  public partial class PageRecordingSettingView
    : PageBaseView
  {
    // 表示項目監理
    private Dictionary<int, ViewItemData> m_dicViewItem;

    // 初期化中フラグ
    private bool _isInitialize;

    /// <summary>
    /// Audio choices copied from the first microphone channel's 114 row in SetPageData; every
    /// microphone's audio list is rebuilt from this copy.
    /// </summary>
    private List<ComboItemInfo> _microphoneItemList;
    /// <summary>
    /// Maps a microphone channel's key to the key of the channel it is linked to, where 0 means no
    /// link; both keys count channels from 1.
    /// </summary>
    private Dictionary<int, int> _connectMicrophoneCH;

    /// <summary>
    /// Keys into m_dicViewItem. The first channel is stored at 1 and channel n at n, so the loop in
    /// InitializeView adds rows at i + 1.
    /// </summary>
    private enum ViewItemIndex
    {
      All = 0,
      Channel = 1, // 0origin
    }

    /// <summary>カメラシリーズにより変更する解像度のインデックス</summary>
    public int ChangeResolution { get; set; }

    /// <summary>
    /// Groups the controls of one grid row; in the all row Channel, Model and Comp stay null.
    /// </summary>
    class ViewItemData
    {
      #region プロパティ

      /// <summary>チャンネルラベル</summary>
      public Label Channel { get; set; }

      /// <summary>型番ラベル</summary>
      public Label Model { get; set; }

      /// <summary>コンプレッスラベル</summary>
      public Label Comp { get; set; }

      /// <summary>解像度コンボ</summary>
      public ComboBoxExt Resolution { get; set; }

      /// <summary>レートコンボ</summary>
      public ComboBoxExt Rate { get; set; }

      /// <summary>画質コンボ</summary>
      public ComboBoxExt Quality { get; set; }

      /// <summary>音声コンボ</summary>
      public ComboBoxExt Audio { get; set; }

      /// <summary>スケジュールコンボ</summary>
      public ComboBoxExt Schedule { get; set; }
      #endregion プロパティ
    } // end of class ViewItemData

    /// <summary>
    /// InitializeComponent has to run first because InitializeView copies sizes, positions and
    /// colors from the designer row.
    /// </summary>
    public PageRecordingSettingView()
    {
      InitializeComponent();

      InitializeView();
    }
   /// <summary>
   /// Registers the all row and the designer row, then creates rows 2 to Define.RecCamNum by
   /// copying the designer row's look and moving each copy down.
   /// </summary>
   private void InitializeView()
    {
      _isInitialize = true;

      //ここにフォーム個別の初期化処理を書く
      this.BackColor = Properties.Settings.Default.ConfigArea_BackColor;
      this.ForeColor = Properties.Settings.Default.ConfigArea_FontColor;
      // Covers only the controls that exist at this point; the rows created below take their
      // colors from the designer row's controls instead.
      base.SetCtrlColors(base.Controls);

      // 表示項目
      m_dicViewItem = new Dictionary<int, ViewItemData>();
      ViewItemData viewItem = null;

      // 全体
      viewItem = new ViewItemData();
      viewItem.Resolution = cmb_ResolutionAll;
      viewItem.Rate = cmb_RateAll;
      viewItem.Quality = cmb_QualityAll;
      viewItem.Audio = cmb_AudioAll;
      viewItem.Schedule = cmb_ScheduleAll;
      m_dicViewItem.Add((int)ViewItemIndex.All, viewItem);

      // 1ch目
      viewItem = new ViewItemData();
      viewItem.Channel = lbl_Ch_Title;
      viewItem.Model = lbl_Model;
      viewItem.Comp = lbl_Comp;
      viewItem.Resolution = cmb_Resolution;
      viewItem.Rate = cmb_Rate;
      viewItem.Quality = cmb_Quality;
      viewItem.Audio = cmb_Audio;
      viewItem.Schedule = cmb_Schedule;
      m_dicViewItem.Add((int)ViewItemIndex.Channel, viewItem);

      // 2ch～16ch目
      int i = 1;
      // The lambda captures i itself rather than its value, so each call uses the loop's current
      // i: with i = 2 a panel at Y 0 lands at Y 64, one 31-pixel row plus a 1-pixel gap per step.
      Func<Panel, Control, Panel> PanelClone =
              (src, control) => new Panel
              {
                BackColor = src.BackColor,
                ForeColor = src.ForeColor,
                Size = src.Size,
                Location = new Point(src.Location.X, src.Location.Y + (32 * i)),
                Controls = { control }
              };

      // Starts at 1 because the designer row is already the first channel; when Define.RecCamNum
      // is 1 no row is added.
      for (i = 1; i < Define.RecCamNum; i++)
      {
        // カメラ
        var label = new Label()
        {
          Text = string.Format("{0}", (i + 1)),
          BackColor = lbl_Ch_Title.BackColor,
          ForeColor = lbl_Ch_Title.ForeColor,
          TextAlign = lbl_Ch_Title.TextAlign,
          Size = lbl_Ch_Title.Size,
          Location = new Point(lbl_Ch_Title.Location.X, lbl_Ch_Title.Location.Y + (32 * i))
        };
        // For i = 1 the label reads "2", matching the dictionary key i + 1 used below.
        pnl_Camera.Controls.Add(label);
        // 型番
        var labelModel = new Label()
        {
          BackColor = lbl_Model.BackColor,
          ForeColor = lbl_Model.ForeColor,
          TextAlign = lbl_Model.TextAlign,
          Size = lbl_Model.Size,
          Location = new Point(lbl_Model.Location.X, lbl_Model.Location.Y)
        };
        // The label keeps its position inside its panel; only the new panel is moved down by
        // PanelClone.
        pnl_Camera.Controls.Add(PanelClone(pnl_Model, labelModel));
        // コンプレッス
        var labelComp = new Label()
        {
          BackColor = lbl_Comp.BackColor,
          ForeColor = lbl_Comp.ForeColor,
          TextAlign = lbl_Comp.TextAlign,
          Size = lbl_Comp.Size,
          Location = new Point(lbl_Comp.Location.X, lbl_Comp.Location.Y)
        };
        pnl_Camera.Controls.Add(PanelClone(pnl_Comp, labelComp));
        // 解像度
        var comboResolution = cmb_Resolution.Clone();
        // Attached here so that a change in any row raises the same resolution event as the
        // designer row's combo.
        comboResolution.SelectedIndexChanged += new EventHandler(cmb_Resolution_SelectedIndexChanged);
        pnl_Camera.Controls.Add(PanelClone(pnl_Resolution, comboResolution));
        // レート
        var comboRate = cmb_Rate.Clone();
        pnl_Camera.Controls.Add(PanelClone(pnl_Rate, comboRate));
        // 画質
        var comboQuality = cmb_Quality.Clone();
        pnl_Camera.Controls.Add(PanelClone(pnl_Quality, comboQuality));
        // 音声
        var comboAudio = cmb_Audio.Clone();
        // Attached here so that linking a microphone works from every row, not only the first.
        comboAudio.SelectedIndexChanged += new EventHandler(cmb_Audio_SelectedIndexChanged);
        pnl_Camera.Controls.Add(PanelClone(pnl_Audio, comboAudio));
        // スケジュール
        var comboSchedule = cmb_Schedule.Clone();
        pnl_Camera.Controls.Add(PanelClone(pnl_Schedule, comboSchedule));

        // 登録
        viewItem = new ViewItemData();
        viewItem.Channel = label;
        viewItem.Model = labelModel;
        viewItem.Comp = labelComp;
        viewItem.Resolution = comboResolution;
        viewItem.Rate = comboRate;
        viewItem.Quality = comboQuality;
        viewItem.Audio = comboAudio;
        viewItem.Schedule = comboSchedule;
        m_dicViewItem.Add((i + 1), viewItem);
      } // end of for
      // Cleared only after all rows exist, so the all-row handler ignores any events raised while
      // rows are built.
      _isInitialize = false;
    } // end of InitializeView

    /// <summary>
    /// Applies the standard font and combo settings to the whole page; for the ENG and Travel
    /// languages the camera title is one point smaller than the standard size.
    /// </summary>
    protected override void ApplyStandardFormProperty()
    {
      base.UpdateFontAll( this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize);
      base.SetComboboxProperties( this, 500);

      if (AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.ENG ||
        AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.Travel) //ST26 フォント変更共通化
      {
        lbl_Cam_Title.Font = new Font(AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1);
      }
    }

    /// <summary>
    /// Fills the page from PageDataDT and resets the microphone state, so each call starts with no
    /// stored choices and no links.
    /// </summary>
    protected override void SetPageData()
    {
      _isInitialize = true;
      _microphoneItemList = new List<ComboItemInfo>();
      _connectMicrophoneCH = new Dictionary<int, int>();

      // 共通項目の行数
      int commonRowCount = 18;

      // 共通項目
      for (int rowIndex = 0; rowIndex < commonRowCount; rowIndex++)
      {
        // Assumes the table has at least 18 rows and that the first 18 are the common items.
        PageDataDS.PageDataDTRow row = (PageDataDS.PageDataDTRow)this.PageDataDS.PageDataDT.Rows[rowIndex];
        switch (row.ItemID)
        {
          case 90:
            lbl_Cam_Title.Text = row.Title;
            break;
          case 91:
            lbl_Model_Title.Text = row.Title;
            break;
          case 92:
            lbl_Comp_Title.Text = row.Title;
            break;
          case 93:
            lbl_BaseSetup_Title.Text = row.Title;
            break;
          case 94:
            lbl_Resolution_Title.Text = row.Title;
            break;
          case 95:
            lbl_Rate_Title.Text = row.Title;
            break;
          case 96:
            lbl_Quality_Title.Text = row.Title;
            break;
          case 97:
            lbl_Audio_Title.Text = row.Title;
            break;
          case 98:
            lbl_ScheduleSetup_Title.Text = row.Title;
            break;
          case 99:
            lbl_Schedule_Title.Text = row.Title;
            break;
          case 100:
            SetComboData(ref cmb_ResolutionAll, row, (int)row.Value);
            break;
          case 101:
            SetComboData(ref cmb_RateAll, row, (int)row.Value);
            break;
          case 102:
            SetComboData(ref cmb_QualityAll, row, (int)row.Value);
            break;
          case 103:
            SetComboData(ref cmb_AudioAll, row, (int)row.Value);
            break;
          case 104:
            SetComboData(ref cmb_ScheduleAll, row, (int)row.Value);
            break;
          case 105:
            btn_Save.Text = row.Title;
            break;
          case 106:
            btn_Cancel.Text = row.Title;
            break;
          default:
            break;
        }
      }

      // カメラ毎の項目
      int ch = -1;
      // These flags carry over from row to row inside one channel, so a channel's 107, 108 and 109
      // rows must come before its 111 to 115 rows.
      bool isExistCam = false;
      bool isMicrophone = false;
      bool faceAlmFlg = false;
      ViewItemData viewItem = null;
      ComboBoxExt combo = null;
      for (int rowIndex = commonRowCount; rowIndex < this.PageDataDS.PageDataDT.Rows.Count; rowIndex++)
      {
        PageDataDS.PageDataDTRow row = (PageDataDS.PageDataDTRow)this.PageDataDS.PageDataDT.Rows[rowIndex];
        switch (row.ItemID)
        {
          case 107:
            // ch starts at -1, so the first 107 row gives ch 0 and every later lookup uses key ch
            // + 1, which is 1 for the first channel.
            ch++;
            isMicrophone = (bool)row.Value;
            break;
          case 108:
            faceAlmFlg = ((int)row.Value == 1);
            break;
          case 109:
            viewItem = m_dicViewItem[ch + 1];
            viewItem.Model.Text = (string)row.Value;
            // An empty model text marks the channel as having no camera; its combos are still
            // filled but then disabled.
            isExistCam = (viewItem.Model.Text.Length > 0);
            break;
          case 110:
            viewItem = m_dicViewItem[ch + 1];
            viewItem.Comp.Text = (string)row.Value;
            break;
          case 111:
            viewItem = m_dicViewItem[ch + 1];
            combo = viewItem.Resolution;
            SetComboEnable_PageRecordingSettingView(combo, row, isExistCam, isMicrophone, faceAlmFlg);
            break;
          case 112:
            viewItem = m_dicViewItem[ch + 1];
            combo = viewItem.Rate;
            SetComboEnable_PageRecordingSettingView(combo, row, isExistCam, isMicrophone, faceAlmFlg);
            break;
          case 113:
            viewItem = m_dicViewItem[ch + 1];
            combo = viewItem.Quality;
            SetComboEnable_PageRecordingSettingView(combo, row, isExistCam, isMicrophone, faceAlmFlg);
            break;
          case 114:
            viewItem = m_dicViewItem[ch + 1];
            combo = viewItem.Audio;
            // Unlike resolution, rate and quality, the audio combo of a microphone channel stays
            // enabled, because it selects the channel the microphone is linked to.
            combo.Enabled = true;
            if (isExistCam)
            {
              SetComboData(ref combo, row);
              if (isMicrophone)
              {
                // マイク選択肢の保持
                if (_microphoneItemList.Count <= 0)
                {
                  var rangeList = row.SelectedRange as List<ComboItemInfo>;
                  foreach (ComboItemInfo srcItem in rangeList)
                  {
                    var item = new ComboItemInfo();
                    item.Value = srcItem.Value;
                    item.ValueString = srcItem.ValueString;
                    _microphoneItemList.Add(item);
                  }
                }
                // Dictionary.Add throws on a duplicate key, so each channel can carry at most one
                // 114 row.
                _connectMicrophoneCH.Add(ch + 1, (int)row.Value);
              }
            }
            else
            {
              SetComboData(ref combo, row);
              combo.Enabled = false;
            }
            break;
          case 115:
            viewItem = m_dicViewItem[ch + 1];
            combo = viewItem.Schedule;
            combo.Enabled = true;
            // A microphone channel's schedule combo is disabled and left unfilled.
            if (isMicrophone)
            {
              combo.Enabled = false;
            }
            else if (isExistCam)
            {
              SetComboData(ref combo, row);
            }
            else
            {
              SetComboData(ref combo, row);
              combo.Enabled = false;
            }
            break;
          default:
            break;
        }
      }

      // Runs once every link is known, because each rebuilt list depends on the links of all
      // microphones.
      ChangeComboItem_MicrophoneAudio();
      _isInitialize = false;
    }

    /// <summary>
    /// Returns Define.RecCamNum entries in channel order; a channel with an empty model gets an
    /// entry with only ModelName set and every other field left at its default.
    /// </summary>
    public List<RegistCameraData> GetInputCameraData()
    {
      var cameraDataList = new List<RegistCameraData>();
      for (int ch = 1; ch <= Define.RecCamNum; ch++)
      {
        var cameraData = new RegistCameraData();
        ViewItemData viewItem = m_dicViewItem[ch];
        cameraData.ModelName = viewItem.Model.Text;
        if (cameraData.ModelName.Length > 0)
        {
          cameraData.Resolution = viewItem.Resolution.GetInternalVal();
          cameraData.Rate = viewItem.Rate.GetInternalVal();
          cameraData.Quality = viewItem.Quality.GetInternalVal();
          cameraData.Audio = viewItem.Audio.GetInternalVal();
          cameraData.Schedule = viewItem.Schedule.GetInternalVal();
        }
        cameraDataList.Add(cameraData);
      }
      return cameraDataList;
    }

    /// <summary>
    /// ch counts from 0; anything past the last channel is ignored. The list is refilled and the
    /// current value kept if it is still offered, otherwise 1000, otherwise 500; for example, a
    /// current 2000 missing from the new list becomes 1000 if that is offered.
    /// </summary>
    public void ChangeRateItem(int ch, PageDataDS.PageDataDTRow row)
    {
      int index = ch + 1;
      if (Define.RecCamNum < index)
      {
        return;
      }

      ViewItemData viewItem = m_dicViewItem[index];
      ComboBoxExt combo = viewItem.Rate;
      int currentVal = combo.GetInternalVal();
      SetComboData(ref combo, row, currentVal);
      if (!combo.SetInternalVal(currentVal) && !combo.SetInternalVal(1000))
      {
        combo.SetInternalVal(500);
      }
    }

    private void btn_Save_Click(object sender, EventArgs e)
    {
      var args = new PropEditorNVEventArgs();
      // The base class receives 16 for save and 17 for cancel.
      args.EventID = 16;
      base.OnPageBaseViewEvent(args);
    }

    private void btn_Cancel_Click(object sender, EventArgs e)
    {
      var args = new PropEditorNVEventArgs();
      args.EventID = 17;
      base.OnPageBaseViewEvent(args);
    }

    /// <summary>
    /// Copies the value picked in an all-row combo into every enabled channel combo of the same
    /// column, then resets the all-row combo to -1.
    /// </summary>
    private void cmbAll_SelectedIndexChanged(object sender, EventArgs e)
    {
      int itemId = 0;
      int noSelect = -1;
      if (_isInitialize)
      {
        return;
      }

      ViewItemData viewItem = m_dicViewItem[(int)ViewItemIndex.All];
      ComboBoxExt combo = sender as ComboBoxExt;
      if (combo == null)
      {
        return;
      }
      if (noSelect == combo.GetInternalVal())
      {
        return;
      }

      if (combo.Equals(viewItem.Resolution))
      {
        itemId = 111;
      }
      else if (combo.Equals(viewItem.Rate))
      {
        itemId = 112;
      }
      else if (combo.Equals(viewItem.Quality))
      {
        itemId = 113;
      }
      else if (combo.Equals(viewItem.Audio))
      {
        itemId = 114;
      }
      else if (combo.Equals(viewItem.Schedule))
      {
        itemId = 115;
      }
      if (itemId == 0)
      {
        return;
      }

      int selectVal = combo.GetInternalVal();
      // The reset makes the all-row combo act as a one-time command; if the reset raises this
      // event again, the -1 check above ends it.
      combo.SetInternalVal(noSelect);

      // 全チャンネルに反映
      for (int ch = 1; ch <= Define.RecCamNum; ch++)
      {
        viewItem = m_dicViewItem[ch];
        switch (itemId)
        {
          case 111:
            combo = viewItem.Resolution;
            break;
          case 112:
            combo = viewItem.Rate;
            break;
          case 113:
            combo = viewItem.Quality;
            break;
          case 114:
            combo = viewItem.Audio;
            break;
          case 115:
            combo = viewItem.Schedule;
            break;
        }

        // Skips channels with no camera, microphone channels and, for resolution, rate and
        // quality, channels with the face alarm flag.
        if (!combo.Enabled)
        {
          continue;
        }
        // Only audio value 0 reaches microphone channels; any other audio value would overwrite
        // their link.
        if (itemId == 114 && selectVal != 0 && _connectMicrophoneCH.ContainsKey(ch))
        {
          continue;
        }

        // When a channel does not offer the value, SetInternalVal returns false or throws, and the
        // channel's earlier value is put back.
        int beforeVal = combo.GetInternalVal();
        try
        {
          if (!combo.SetInternalVal(selectVal))
          {
            combo.SetInternalVal(beforeVal);
          }
        }
        catch (Exception)
        {
          combo.SetInternalVal(beforeVal);
        }
      }
    }

    /// <summary>
    /// Finds the channel whose resolution combo raised the event, stores the new value in
    /// ChangeResolution and raises event 15 with the 0-based channel, for example 2 for the third
    /// channel.
    /// </summary>
    private void cmb_Resolution_SelectedIndexChanged(object sender, EventArgs e)
    {
      ComboBoxExt combo = (ComboBoxExt)sender;
      if (combo == null)
      {
        return;
      }

      for (int ch = 1; ch <= Define.RecCamNum; ch++)
      {
        ViewItemData viewItem = m_dicViewItem[ch];
        if (viewItem.Resolution.Equals(combo))
        {
          ChangeResolution = combo.GetInternalVal();
          var args = new PropEditorNVEventArgs();
          args.EventID = 15;
          args.ResultInt = ch - 1;
          base.OnPageBaseViewEvent(args);
          return;
        }
      }
    }

    /// <summary>
    /// Acts only for microphone channels with a value of 0 or more: it frees the previously linked
    /// channel, records the new link and rebuilds the lists.
    /// </summary>
    private void cmb_Audio_SelectedIndexChanged(object sender, EventArgs e)
    {
      ComboBoxExt combo = (ComboBoxExt)sender;
      if (combo == null)
      {
        return;
      }

      for (int ch = 1; ch <= Define.RecCamNum; ch++)
      {
        ViewItemData viewItem = m_dicViewItem[ch];
        if (viewItem.Audio.Equals(combo))
        {
          if (combo.GetInternalVal() < 0)
          {
            return;
          }
          if (!_connectMicrophoneCH.ContainsKey(ch))
          {
            // A non-microphone channel's audio change needs no further work, and no other row can
            // own the same combo.
            break;
          }

          // 接続先を解除
          int connectCh = _connectMicrophoneCH[ch];
          if (connectCh != 0)
          {
            // The freed channel's audio is enabled again and set to 0, undoing the 1 and disabled
            // state that ChangeComboItem_MicrophoneAudio gave it.
            viewItem = m_dicViewItem[connectCh];
            viewItem.Audio.Enabled = true;
            viewItem.Audio.SetInternalVal(0);
          }
          _connectMicrophoneCH[ch] = combo.GetInternalVal();
          ChangeComboItem_MicrophoneAudio();
          return;
        }
      }
    }

    /// <summary>
    /// Rebuilds each microphone's audio list, then marks each linked channel's audio as 1 and
    /// disables it. For example, if channel 3 is linked to 5 and channel 4 has no link, channel 4's
    /// list leaves out 5, and channel 5 is set to 1 and disabled.
    /// </summary>
    private void ChangeComboItem_MicrophoneAudio()
    {
      // With at most one choice there is nothing to filter.
      if (_microphoneItemList.Count <= 1)
      {
        return;
      }

      foreach (KeyValuePair<int, int> connect in _connectMicrophoneCH)
      {
        ViewItemData viewItem = m_dicViewItem[connect.Key];
        ComboBoxExt combo = viewItem.Audio;
        // Detached so that Clear, Add and SetInternalVal during the rebuild do not call the
        // handler back and change the links.
        combo.SelectedIndexChanged -= new EventHandler(cmb_Audio_SelectedIndexChanged);
        combo.Clear();
        foreach (ComboItemInfo comboItem in _microphoneItemList)
        {
          // Value 0, no link, is always kept in the list.
          if (comboItem.Value != 0)
          {
            // 他のマイクに接続済みのチャンネルは除外
            var connected = _connectMicrophoneCH.Where(data => data.Value == comboItem.Value).ToArray();
            // A value stays in this channel's list only if no other microphone holds it; only the
            // first matching link is checked.
            if (connected.Length > 0 && connected[0].Key != connect.Key)
            {
              continue;
            }
          }
          combo.Add(comboItem.Value, comboItem.ValueString);
        }
        combo.SetInternalVal(connect.Value);
        combo.SelectedIndexChanged += new EventHandler(cmb_Audio_SelectedIndexChanged);

        if (connect.Value != 0)
        {
          viewItem = m_dicViewItem[connect.Value];
          combo = viewItem.Audio;
          combo.SetInternalVal(1);
          combo.Enabled = false;
        }
      }
    }

    /// <summary>
    /// A microphone channel's combo is disabled without being filled. Any other channel's combo is
    /// filled and is disabled when it has no camera or when the face alarm flag is set.
    /// </summary>
    private void SetComboEnable_PageRecordingSettingView(ComboBoxExt objCombo, PageDataDS.PageDataDTRow row, bool isExistCam, bool isMicrophone, bool faceAlmFlg)
    {
      objCombo.Enabled = true;
      if (isMicrophone)
      {
        objCombo.Enabled = false;
        return;
      }

      if (isExistCam)
      {
        SetComboData(ref objCombo, row);
        if (faceAlmFlg)
        {
          objCombo.Enabled = false;
        }
      }
      else
      {
        SetComboData(ref objCombo, row);
        objCombo.Enabled = false;
      }
    }
  }
}
