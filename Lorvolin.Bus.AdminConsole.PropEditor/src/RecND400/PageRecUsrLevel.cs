/*
 * Shows an 18-row by four-level grid of checkboxes, loads each cell from MainApp.PropRec when the
 * page loads, and writes changed cells back in SaveProperties. The constructor sets the label
 * texts and groups the checkboxes into one array per level, in the same row order as m_IDIndex. It
 * also disables the level 1 column. In levels 2 to 4, the first six rows are linked. Checking any
 * of Easy, CamSetting, SvrSetting, NetWkSetting, UsrSetting or MntSetting also checks that level's
 * Setting box, and unchecking Setting clears those five. The arrays must exist before Load fires,
 * because both the Load handler and SaveProperties index them.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.PropEditor;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    public partial class PageRecUsrLevel : CommonPageSetup 
    {
        #region WordIds enum

        /// <summary>
        /// Each value is a key that the constructor passes, cast to uint, to
        /// MainApp.WordCtrl.GetWord to fetch the text of one header or row label.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,

            // Line 0
            Lv1 = 2284001,         
            Lv2 = 2284002,           
            Lv3 = 2284003,           
            Lv4 = 2284004,
            
            // Line 1
            Setting = 2284005,
          
            // Line 2
            Easy = 2284006,
            
            // Line 3
            CamSetting = 2284007,
 
            // Line 4
            SvrSetting = 2284008,
    
            // Line 5
            NetWkSetting = 2284009,
     
            // Line 6
            UsrSetting = 2284010,
   
            // Line 7
            MntSetting = 2284011,
  
            // Line 8
            CamCtrl = 2284012,
     
            // Line 9
            AlarmLog = 2284013,
  
            // Line 10
            AccessLog = 2284014,
     
            // Line 11
            EveLog = 2284015,

            // Line 12
            NetWkLog = 2284016,
           
            // Line 13
            AlarmReset = 2284017,
  
            // Line 14
            ErrReset = 2284018,
        
            // Line 15
            AlarmSuspend = 2284019,
     
            // Line 16
            CamCtrlCpy = 2284020,
    
            // Line 17
            ManualRec = 2284021,

            // Line 18
            PlaybkOpe =2284022,
  
        }
        #endregion WordIds enum
        // ユーザー操作権限変更可能情報
        private const int USER_LV2 = 2;
        /// <summary>
        /// These are the switch keys for ChangeChkboxChecked. There is no level 1 key because the
        /// level 1 boxes are disabled and no handlers are attached to them.
        /// </summary>
        private const int USER_LV3 = 3;
        private const int USER_LV4 = 4;
        // 各メニューのレベル１
        protected CheckBox[] m_LevelCnt1;
        // 各メニューのレベル２
        protected CheckBox[] m_LevelCnt2;
        // 各メニューのレベル３
        protected CheckBox[] m_LevelCnt3;
        // 各メニューのレベル４
        protected CheckBox[] m_LevelCnt4;   
        // 各メニューのレベル１～４
        protected CheckBox[][] m_LevelAll;
        // コンストラクタ
        public PageRecUsrLevel()
        {
            // Must run first, because every checkbox and label field is null until it does. It
            // also attaches PageRecUsrLevel_Load.
            InitializeComponent();

            // ワード集から２バイト文字を設定
            labelLv1.Text = MainApp.WordCtrl.GetWord((uint)WordIds.Lv1);
            // These replace the "LV1" to "LV4" texts set in the designer, and labelTitle keeps no
            // text.
            labelLv2.Text = MainApp.WordCtrl.GetWord((uint)WordIds.Lv2);
            labelLv3.Text = MainApp.WordCtrl.GetWord((uint)WordIds.Lv3);
            labelLv4.Text = MainApp.WordCtrl.GetWord((uint)WordIds.Lv4);

            // Row labels follow the same top-to-bottom order as the checkbox arrays built below.
            labelSetting.Text = MainApp.WordCtrl.GetWord((uint)WordIds.Setting);
            labelEasy.Text = MainApp.WordCtrl.GetWord((uint)WordIds.Easy);
            labelCamSetting.Text = MainApp.WordCtrl.GetWord((uint)WordIds.CamSetting);
            labelSvrSetting.Text = MainApp.WordCtrl.GetWord((uint)WordIds.SvrSetting);
            labelNetWkSetting.Text = MainApp.WordCtrl.GetWord((uint)WordIds.NetWkSetting);
            labelUsrSetting.Text = MainApp.WordCtrl.GetWord((uint)WordIds.UsrSetting);
            labelMntSetting.Text = MainApp.WordCtrl.GetWord((uint)WordIds.MntSetting);
            labelCamCtrl.Text = MainApp.WordCtrl.GetWord((uint)WordIds.CamCtrl);
            labelAlarmLog.Text = MainApp.WordCtrl.GetWord((uint)WordIds.AlarmLog);
            labelAccessLog.Text = MainApp.WordCtrl.GetWord((uint)WordIds.AccessLog);
            labelEveLog.Text = MainApp.WordCtrl.GetWord((uint)WordIds.EveLog);
            labelNetWkLog.Text = MainApp.WordCtrl.GetWord((uint)WordIds.NetWkLog);
            labelAlarmReset.Text = MainApp.WordCtrl.GetWord((uint)WordIds.AlarmReset);
            labelErrReset.Text = MainApp.WordCtrl.GetWord((uint)WordIds.ErrReset);
            labelAlarmSuspend.Text = MainApp.WordCtrl.GetWord((uint)WordIds.AlarmSuspend);
            labelCamCtrlCpy.Text = MainApp.WordCtrl.GetWord((uint)WordIds.CamCtrlCpy);
            labelManualRec.Text = MainApp.WordCtrl.GetWord((uint)WordIds.ManualRec);
            labelPlaybkOpe.Text = MainApp.WordCtrl.GetWord((uint)WordIds.PlaybkOpe);

            // レベル1のチェックボックスをまとめた配列を生成 （使用禁止）
            m_LevelCnt1 = new CheckBox[] {chkboxSettingLv1,chkboxEasyLv1,chkboxCamSettingLv1,chkboxSvrSettingLv1,
                                            chkboxNetWkSettingLv1,chkboxUsrSettingLv1,chkboxMntSettingLv1,chkboxCamCtrlLv1,
                                            chkboxAlarmLogLv1,chkboxAccessLogLv1,chkboxEveLogLv1,chkboxNetWkLogLv1,chkboxAlarmResetLv1,
                                            chkboxErrResetLv1,chkboxAlarmSuspendLv1,chkboxCamCtrlCpyLv1,chkboxManualRecLv1,chkboxPlaybkOpeLv1 };

            // 画面表示時レベル１は無効
            for (int i = 0; i < m_LevelCnt1.Length; ++i)
            {
                // The level 1 column cannot be edited, but the Load handler still fills it and
                // SaveProperties still checks and writes it like the other levels.
                m_LevelCnt1[i].Enabled = false;
            }

            // 依存チェックボックスのチェックに変更があったとき
            this.chkboxSettingLv2.CheckedChanged += new System.EventHandler(this.chkboxSettingLv2_CheckedChanged);
            // The handlers are attached after InitializeComponent, so the designer setup does not
            // trigger them. They do run in the Load handler, which loads row 0 (Setting) first. If
            // stored data has a sub-row checked while Setting is unchecked, loading that sub-row
            // re-checks Setting on screen, and the next save stores true for it.
            this.chkboxEasyLv2.CheckedChanged += new EventHandler(ChkboxLv2_CheckedChanged);
            this.chkboxCamSettingLv2.CheckedChanged += new EventHandler(ChkboxLv2_CheckedChanged);
            this.chkboxSvrSettingLv2.CheckedChanged += new EventHandler(ChkboxLv2_CheckedChanged);
            this.chkboxNetWkSettingLv2.CheckedChanged += new EventHandler(ChkboxLv2_CheckedChanged);
            this.chkboxUsrSettingLv2.CheckedChanged += new EventHandler(ChkboxLv2_CheckedChanged);
            this.chkboxMntSettingLv2.CheckedChanged += new EventHandler(ChkboxLv2_CheckedChanged);

            // レベル2のチェックボックスをまとめた配列を生成
            m_LevelCnt2 = new CheckBox[] {chkboxSettingLv2,chkboxEasyLv2,chkboxCamSettingLv2,chkboxSvrSettingLv2,
                                            chkboxNetWkSettingLv2,chkboxUsrSettingLv2,chkboxMntSettingLv2,chkboxCamCtrlLv2,
                                            chkboxAlarmLogLv2,chkboxAccessLogLv2,chkboxEveLogLv2,chkboxNetWkLogLv2,chkboxAlarmResetLv2,
                                            chkboxErrResetLv2,chkboxAlarmSuspendLv2,chkboxCamCtrlCpyLv2,chkboxManualRecLv2,chkboxPlaybkOpeLv2 };

            // 依存チェックボックスのチェックに変更があったとき
            this.chkboxSettingLv3.CheckedChanged += new System.EventHandler(this.chkboxSettingLv3_CheckedChanged);
            // Level 3 uses the same two-way link as level 2, through its own handlers and
            // chkboxSettingLv3.
            this.chkboxEasyLv3.CheckedChanged += new EventHandler(ChkboxLv3_CheckedChanged);
            this.chkboxCamSettingLv3.CheckedChanged += new EventHandler(ChkboxLv3_CheckedChanged);
            this.chkboxSvrSettingLv3.CheckedChanged += new EventHandler(ChkboxLv3_CheckedChanged);
            this.chkboxNetWkSettingLv3.CheckedChanged += new EventHandler(ChkboxLv3_CheckedChanged);
            this.chkboxUsrSettingLv3.CheckedChanged += new EventHandler(ChkboxLv3_CheckedChanged);
            this.chkboxMntSettingLv3.CheckedChanged += new EventHandler(ChkboxLv3_CheckedChanged);

            // レベル3のチェックボックスをまとめた配列を生成
            m_LevelCnt3 = new CheckBox[] {chkboxSettingLv3,chkboxEasyLv3,chkboxCamSettingLv3,chkboxSvrSettingLv3,
                                            chkboxNetWkSettingLv3,chkboxUsrSettingLv3,chkboxMntSettingLv3,chkboxCamCtrlLv3,
                                            chkboxAlarmLogLv3,chkboxAccessLogLv3,chkboxEveLogLv3,chkboxNetWkLogLv3,chkboxAlarmResetLv3,
                                            chkboxErrResetLv3,chkboxAlarmSuspendLv3,chkboxCamCtrlCpyLv3,chkboxManualRecLv3,chkboxPlaybkOpeLv3 };

            // 依存チェックボックスのチェックに変更があったとき
            this.chkboxSettingLv4.CheckedChanged += new System.EventHandler(this.chkboxSettingLv4_CheckedChanged);
            // Level 4 follows the same pattern. Rows from CamCtrl down have no handlers, so those
            // rows do not depend on each other.
            this.chkboxEasyLv4.CheckedChanged += new EventHandler(ChkboxLv4_CheckedChanged);
            this.chkboxCamSettingLv4.CheckedChanged += new EventHandler(ChkboxLv4_CheckedChanged);
            this.chkboxSvrSettingLv4.CheckedChanged += new EventHandler(ChkboxLv4_CheckedChanged);
            this.chkboxNetWkSettingLv4.CheckedChanged += new EventHandler(ChkboxLv4_CheckedChanged);
            this.chkboxUsrSettingLv4.CheckedChanged += new EventHandler(ChkboxLv4_CheckedChanged);
            this.chkboxMntSettingLv4.CheckedChanged += new EventHandler(ChkboxLv4_CheckedChanged);

            // レベル4のチェックボックスをまとめた配列を生成
            m_LevelCnt4 = new CheckBox[] {chkboxSettingLv4,chkboxEasyLv4,chkboxCamSettingLv4,chkboxSvrSettingLv4,
                                            chkboxNetWkSettingLv4,chkboxUsrSettingLv4,chkboxMntSettingLv4,chkboxCamCtrlLv4,
                                            chkboxAlarmLogLv4,chkboxAccessLogLv4,chkboxEveLogLv4,chkboxNetWkLogLv4,chkboxAlarmResetLv4,
                                            chkboxErrResetLv4,chkboxAlarmSuspendLv4,chkboxCamCtrlCpyLv4,chkboxManualRecLv4,chkboxPlaybkOpeLv4 };
            // 各レベルのチェックボックスまとめて配列を生成
            m_LevelAll = new CheckBox[][] {m_LevelCnt1,m_LevelCnt2,m_LevelCnt3,m_LevelCnt4 };
            // PropEditor.exeから取得するID値配列を生成
            m_IDIndex = new int[] { 374, 375, 376, 378, 379, 380, 381, 382, 383, 384, 385, 386, 387, 388, 389, 393, 390, 391 };
        }        
        // ファイルプロパティ保存
        public override bool SaveProperties()
        {
            // The method works in two passes. The first validates every cell and stops at the
            // first failure, before anything is written. The second writes only cells that differ
            // from the stored value. It returns false only when validation fails.
            int ret = 0;
            bool before = false; 
            // 設定可能かチェック 
            for (int j = 0; j < m_LevelAll.Length; j++)
            {
                // Row i of every level array pairs with m_IDIndex[i]. Each level array must
                // therefore be exactly as long as m_IDIndex (18 entries), or indexing throws. The
                // IDs are not in ascending order: position 15 (CamCtrlCpy) maps to 393. Reordering
                // rows therefore requires reordering m_IDIndex the same way.
                for (int i = 0; i < m_IDIndex.Length; ++i)
                {
                    // 区画確認用メソッド
                    ret = MainApp.PropRec.CheckValue(m_IDIndex[i], m_LevelAll[j][i].Checked);
                    if (0 != ret)
                    {
                        // エラー発生チェックボックスにする
                        CommonControl.Error(this, m_LevelAll[j][i], ret);
                        return false;
                    }
                }
            }
            for (int j = 0; j < m_LevelAll.Length; j++)
            {
                // 設定値が変更されたかチェックし、変更ありならIsChanged=true
                for (int i = 0; i < m_IDIndex.Length; ++i)
                {
                    // The level index j (0 to 3) is the second argument. For example,
                    // chkboxCamCtrlCpyLv3 is m_LevelAll[2][15], so it is read and written as ID
                    // 393 at level 2.
                    MainApp.PropRec.GetValue(m_IDIndex[i], j, ref before);
                    if (m_LevelAll[j][i].Checked != before)
                    {
                        MainApp.PropRec.SetValue(m_IDIndex[i], j, m_LevelAll[j][i].Checked);
                        // IsChanged is set only when at least one cell differs. Saving an
                        // unchanged page leaves it as it was.
                        MainApp.PropRec.IsChanged = true;
                    }
                }
            }
            
            return true;
        }
        // フォームロード時
        private void PageRecUsrLevel_Load(object sender, EventArgs e)
        {
            // check is reused for every cell and receives each stored value through the ref
            // argument.
            bool check = false;
            for (int j = 0; j < m_LevelAll.Length; j++)
            {
                // The bound is m_LevelCnt1.Length, which equals the 18 entries of m_IDIndex and of
                // each level array.
                for (int i = 0; i < m_LevelCnt1.Length; ++i)
                {
                    MainApp.PropRec.GetValue(m_IDIndex[i], j, ref check);
                    // Assigning Checked raises CheckedChanged for linked boxes whenever the value
                    // changes. The dependency rules described at the handler wiring therefore
                    // apply while loading, as well as on user clicks.
                    m_LevelAll[j][i].Checked = check;
                }
            } 
        }
        // レベル２依存チェックボックス
        private void ChkboxLv2_CheckedChanged(object sender, EventArgs e)
        {
            // 依存チェックボックスチェック時
            if (true == ((CheckBox)sender).Checked)
            {
                // The Setting handler acts only on unchecking, so this assignment causes no
                // further cascade. If Setting is already checked, the assignment changes nothing
                // and raises no event.
                chkboxSettingLv2.Checked = true;
            }
        }
        // レベル２設定チェックボックス
        private void chkboxSettingLv2_CheckedChanged(object sender, EventArgs e)
        {
            // parentチェックボックスチェック解除時、依存先をチェック解除する
            if (false == ((CheckBox)sender).Checked)
            {
                // Clearing the five sub-rows raises ChkboxLv2_CheckedChanged with Checked false,
                // which does nothing. The two handlers therefore cannot call each other in a loop.
                ChangeChkboxChecked(USER_LV2);
            }
        }
        // レベル３依存チェックボックス
        private void ChkboxLv3_CheckedChanged(object sender, EventArgs e)
        {
            // 依存チェックボックスチェック時
            if (true == ((CheckBox)sender).Checked)
            {
                chkboxSettingLv3.Checked = true;
            }
        }
        // レベル３設定チェックボックス
        private void chkboxSettingLv3_CheckedChanged(object sender, EventArgs e)
        {
            // parentチェックボックスチェック解除時、依存先をチェック解除する
            if (false == ((CheckBox)sender).Checked)
            {
                // Same cascade as level 2, limited to the level 3 column.
                ChangeChkboxChecked(USER_LV3);
            }
        }
        // レベル４依存チェックボックス
        private void ChkboxLv4_CheckedChanged(object sender, EventArgs e)
        {
            // 依存チェックボックスチェック時
            if (true == ((CheckBox)sender).Checked)
            {
                chkboxSettingLv4.Checked = true;
            }
        }
        // レベル４ 設定チェックボックス
        private void chkboxSettingLv4_CheckedChanged(object sender, EventArgs e)
        {
            // parentチェックボックスチェック解除時、依存先をチェック解除する
            if (false == ((CheckBox)sender).Checked)
            {
                // Same cascade as level 2, limited to the level 4 column.
                ChangeChkboxChecked(USER_LV4);
            }
        }
        // 依存チェックボックスの値変更時に発生
        private void ChangeChkboxChecked(int Lv)
        {
            // Only the three USER_LV constants match a case. Any other value, including 1, changes
            // nothing.
            switch (Lv)
            {
                // レベル２時
                case USER_LV2:
                    // Only these five rows are cleared. Rows from CamCtrl down keep their state
                    // when Setting is unchecked.
                    chkboxEasyLv2.Checked = false;
                    chkboxCamSettingLv2.Checked = false;
                    chkboxSvrSettingLv2.Checked = false;
                    chkboxNetWkSettingLv2.Checked = false;
                    chkboxUsrSettingLv2.Checked = false;
                    chkboxMntSettingLv2.Checked = false;
                    break;
                // レベル３時
                case USER_LV3:
                    chkboxEasyLv3.Checked = false;
                    chkboxCamSettingLv3.Checked = false;
                    chkboxSvrSettingLv3.Checked = false;
                    chkboxNetWkSettingLv3.Checked = false;
                    chkboxUsrSettingLv3.Checked = false;
                    chkboxMntSettingLv3.Checked = false;
                    break;
                // レベル４時
                case USER_LV4:
                    chkboxEasyLv4.Checked = false;
                    chkboxCamSettingLv4.Checked = false;
                    chkboxSvrSettingLv4.Checked = false;
                    chkboxNetWkSettingLv4.Checked = false;
                    chkboxUsrSettingLv4.Checked = false;
                    chkboxMntSettingLv4.Checked = false;
                    break;
            }
        }
    }
}
