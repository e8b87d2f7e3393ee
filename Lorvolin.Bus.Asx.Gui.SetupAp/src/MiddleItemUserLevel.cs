using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 中項目：ユーザ管理 レベル クラス
    /// </summary>
    /// <remarks>
    /// Operator levels 1 to 5 (LevelSetting): each has a name and the operation categories it
    /// allows (CategoryCollection holds the category names, the keys of their texts in
    /// Resources.Strings). Level 0 allows everything and is not edited here.
    /// </remarks>
    public class MiddleItemUserLevel : MiddleItemBase
    {
        /// <summary>編集できるレベル</summary>
        private static readonly int[] LEVELS = { 1, 2, 3, 4, 5 };

        /// <summary>操作カテゴリ名（表示名は同名のリソース文字列）</summary>
        private static readonly string[] CATEGORIES = {
            "play", "download", "fileconversion", "manualRecording", "control", "preset", "sdMemoryCardOperation",
            "audio", "extractionAudio", "print", "alarmLog", "alarmLogDelete", "alarmReset", "hardwareErrorLog",
            "networkErrorLog", "visibilityEnhancement", "pcMor", "posSearch", "faceOperation", "faceRegistration",
            "faceAlarmDelete", "faceAlarmFileOutput", "faceAlarmSendMail", "particularPersonSearch",
            "particularPersonOutputHTML", "referSetting" };

        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserLevel).Assembly);
        private LevelSetting _levelSetting = new LevelSetting();
        private Dictionary<int, LevelSettingModel> _levels = new Dictionary<int, LevelSettingModel>();
        /// <summary>表示中のレベル（0: なし）</summary>
        private int _currentLevel;

        private ComboBox cboLevel;
        private TextBox txtLevelName;
        private CheckedListBox clbCategory;
        private Button btnSet;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public MiddleItemUserLevel()
        {
            InitializeComponent();
            TabName = _resourceManager.GetString("USR_CTL_MIDDLE_TITLE_LEVEL");
        }

        private void MiddleItemUserLevel_Load(object sender, EventArgs e)
        {
            UpdateInformation();
        }

        /// <summary>
        /// 表示内容の更新処理
        /// </summary>
        public override void UpdateInformation()
        {
            Dictionary<int, LevelSettingModel> levels;
            _levelSetting.GetLevelSetting(out levels);
            _levels = new Dictionary<int, LevelSettingModel>();
            foreach (int level in LEVELS)
            {
                LevelSettingModel model;
                if (levels == null || !levels.TryGetValue(level, out model))
                {
                    model = new LevelSettingModel();
                    model.OperatorLevel = level;
                    model.OperatorLevelName = string.Empty;
                }
                _levels[level] = model;
            }
            _currentLevel = 0;
            cboLevel.SelectedIndex = -1;
            cboLevel.SelectedIndex = 0;
        }

        private void cboLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The edits of the level shown so far are kept before the next one is shown.
            StoreCurrentLevel();
            if (cboLevel.SelectedIndex < 0)
            {
                return;
            }
            _currentLevel = LEVELS[cboLevel.SelectedIndex];
            LevelSettingModel model = _levels[_currentLevel];
            txtLevelName.Text = model.OperatorLevelName ?? string.Empty;
            for (int i = 0; i < CATEGORIES.Length; i++)
            {
                clbCategory.SetItemChecked(i, model.CategoryCollection != null && model.CategoryCollection.Contains(CATEGORIES[i]));
            }
        }

        /// <summary>
        /// 表示中のレベルの入力内容を保持します。
        /// </summary>
        private void StoreCurrentLevel()
        {
            if (_currentLevel == 0)
            {
                return;
            }
            LevelSettingModel model = _levels[_currentLevel];
            model.OperatorLevelName = txtLevelName.Text;
            Collection<string> categories = new Collection<string>();
            for (int i = 0; i < CATEGORIES.Length; i++)
            {
                if (clbCategory.GetItemChecked(i))
                {
                    categories.Add(CATEGORIES[i]);
                }
            }
            model.CategoryCollection = categories;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // 管理者権限チェック
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            StoreCurrentLevel();

            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            _levelSetting.UpdateLevelSetting(_levels);
            Cursor.Current = cursor;
        }

        private void InitializeComponent()
        {
            cboLevel = new ComboBox();
            cboLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            cboLevel.Width = 120;
            foreach (int level in LEVELS)
            {
                cboLevel.Items.Add(_resourceManager.GetString("COM_CTL_LV") + level.ToString(CultureInfo.InvariantCulture));
            }
            cboLevel.SelectedIndexChanged += cboLevel_SelectedIndexChanged;

            txtLevelName = new TextBox();
            txtLevelName.Width = 240;
            txtLevelName.MaxLength = 20;

            clbCategory = new CheckedListBox();
            clbCategory.CheckOnClick = true;
            clbCategory.Size = new Size(300, 300);
            foreach (string category in CATEGORIES)
            {
                clbCategory.Items.Add(_resourceManager.GetString(category) ?? category);
            }

            TableLayoutPanel tblMain = SetupPageLayout.CreateTable(new Point(22, 20), 200, 320);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("USR_CTL_LEVEL"), cboLevel, 36);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("USR_CTL_LEVEL_NAME"), txtLevelName, 36);
            SetupPageLayout.AddRow(tblMain, _resourceManager.GetString("USR_CTL_LEVEL_CATEGORY"), clbCategory, 312);

            btnSet = SetupPageLayout.CreateButton(_resourceManager.GetString("COM_CTL_SET"), new Point(tblMain.Right - 100, tblMain.Bottom + 16), btnSet_Click);

            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SetupPageLayout.PageBackColor;
            Controls.Add(tblMain);
            Controls.Add(btnSet);
            Name = "MiddleItemUserLevel";
            Size = new Size(tblMain.Right + 22, btnSet.Bottom + 20);
            Load += MiddleItemUserLevel_Load;
            ResumeLayout(false);
        }
    }
}
