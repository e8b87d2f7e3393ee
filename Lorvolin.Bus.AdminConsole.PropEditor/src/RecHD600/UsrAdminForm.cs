/*
 * Edits an administrator account: its name, a password with confirmation, three option combos, and
 * a grid of camera partition values shown sixteen at a time. The constructor sets captions and
 * tags four page links with their indexes. The Load override fills the option combos, builds a 4×4
 * grid of cloned label and combo pairs, shows one page link per whole block of sixteen entries,
 * and loads the current values. Clicking a page link stores its index in m_AdmineNo, and
 * ChangeItemPage and DisplayPage then relabel the grid and reload its combos from that page's
 * block. Saving checks the fields in a fixed order and copies them into the form's m_ fields only
 * when every check passes, then ends the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
/// <summary>
/// ユーザー情報編集フォーム
/// </summary>
public class UsrAdminForm : UsrBasicForm
{
    /// <summary>
    /// Word ids passed to MainApp.WordCtrl.GetWord for captions; CamNo is also the base id that
    /// ChangeItemPage adds a camera index to.
    /// </summary>
    protected enum WordIds
    {
        Dummy           = 0,
        AdminName       = 2282008,
        UserName        = 2282002,
        Password        = 2282003,
        AdminPassword   = 2283007,
        Confirmation    = 2282009,
        Level           = 2282004,
        Priority        = 2282005,
        StartMonitor    = 2282006,
        CamPartition    = 2282007,
        Save            = 3000003,
        Cancel          = 110200041,
        CamNo           = 2000220
    }

    /// <summary>
    /// Zero-based index of the page shown, from 0 to 3, taken from the clicked link's Tag; it
    /// selects the block of sixteen entries at m_AdmineNo * 16.
    /// </summary>
    private int m_AdmineNo = 0;

    /// <summary>
    ///  初期化処理
    /// </summary>
    public UsrAdminForm()
    {
        InitializeComponent();

        labelAdminName.Text = MainApp.WordCtrl.GetWord( (int)WordIds.AdminName );
        // The password field gets the AdminPassword caption, not Password.
        labelPassword.Text = MainApp.WordCtrl.GetWord( (int)WordIds.AdminPassword );
        labelChangePass.Text = MainApp.WordCtrl.GetWord( (int)WordIds.Confirmation );
        labelLevel.Text = MainApp.WordCtrl.GetWord( (int)WordIds.Level );
        labelPriority.Text = MainApp.WordCtrl.GetWord( (int)WordIds.Priority );
        labelStartMonitor.Text = MainApp.WordCtrl.GetWord( (int)WordIds.StartMonitor );
        btnSave.Text = MainApp.WordCtrl.GetWord( (int)WordIds.Save );
        btnCancel.Text = MainApp.WordCtrl.GetWord( (int)WordIds.Cancel );

        labelCamNo.Text = MainApp.WordCtrl.GetWord( (int)WordIds.CamNo );
        labelCamPartition.Text = MainApp.WordCtrl.GetWord( (int)WordIds.CamPartition );

        // This panel is only a template: Load copies its size, border and position for each grid
        // cell, and it stays hidden.
        panelCamPartition.Visible = false;
        int count = 0;
        MainApp.PropRec.GetArrayLength( (int)RecProperties.PropRecKind.UsrUserCamTbl, ref count );
        m_camPart = new int[count];

        m_pageLinks = new LinkLabel[]   {   linkLabelPage1,
                                            linkLabelPage2,
                                            linkLabelPage3,
                                            linkLabelPage4 };


        for( int i = 0; i < m_pageLinks.Length; ++i )
        {
            m_pageLinks[i].LinkClicked += m_AdmineNo_LinkClick;
            // The Tag holds the link's position, so the shared click handler gets the page index
            // straight from the sender.
            m_pageLinks[i].Tag = i;
        }

        btnSave.Enabled = false;
    }

    /// <summary>
    /// Together these give sixteen cells per page, and that product is the page size in all the
    /// paging arithmetic.
    /// </summary>
    const int ROW_LEN = 4;
    const int COLUMN_LEN = 4;
   
    #region MainFormイベントハンドラ
     
     /// <summary>
     /// ユーザー情報編集フォームの初期化
     /// </summary>
     /// <param name="sender"></param>
     /// <param name="e"></param>
    protected override void UsrUserForm_Load(object sender, EventArgs e)
    {
        // Slots are page-relative: slot i always shows entry m_AdmineNo * 16 + i of the current
        // page.
        m_userSetting = new UserAdminSetInfo[COLUMN_LEN * ROW_LEN];

        //管理者名、パスワード、確認パスワードを入力ポート
        //コンボに表示する管理者レベル、編集優先度、モニタ起動優先度を取得
        CommonControl.SetTextProperty( (int)RecProperties.PropRecKind.UsrAdminName, txtAdminName );
        CommonControl.SetTextProperty( (int)RecProperties.PropRecKind.UsrAdminPassword, txtPassword );
        // The confirmation box is set up with the same property kind as the password box, since it
        // must hold the same value.
        CommonControl.SetTextProperty( (int)RecProperties.PropRecKind.UsrAdminPassword, txtChangePass );

        int[] keys = null;
        int wordId = 0;

        wordId = 341;
        // GetOption fills keys through ref, replacing the previous list, and each key is added
        // together with its display string, so a combo's internal value is the option key.
        MainApp.PropRec.GetOption( wordId, ref keys );
        for( int i=0; i<keys.Length; ++i )
        {
            comboLevel.Add( keys[i], MainApp.PropRec.GetString( wordId, keys[i] ) );
        }

        wordId = 342;
        MainApp.PropRec.GetOption( wordId, ref keys );
        for( int i=0; i<keys.Length; ++i )
        {
            comboPriority.Add( keys[i], MainApp.PropRec.GetString( wordId, keys[i] ) );
        }

        wordId = 343;
        MainApp.PropRec.GetOption( wordId, ref keys );
        for( int i=0; i<keys.Length; ++i )
        {
            comboStartMonitor.Add( keys[i], MainApp.PropRec.GetString( wordId, keys[i] ) );
        }

        wordId = 344;
        MainApp.PropRec.GetOption( wordId, ref keys );
        for( int i=0; i<keys.Length; ++i )
        {
            comboCamPartition.Add( keys[i], MainApp.PropRec.GetString( wordId, keys[i] ) );
        }

        // Level and priority are shown but can't be changed here; saving still copies their
        // current values back.
        comboLevel.Enabled      = false;
        comboPriority.Enabled   = false;

        // ユーザー情報の表示コントロール
        for( int row = 0; row < COLUMN_LEN; row++ )
        {
            for( int column = 0; column < ROW_LEN; column++ )
            {
                Panel     panel = new Panel();
                LabelExt  label;
                ComboBoxExt combo;

                // The outer variable steps X and the inner one steps Y, so cells fill each column
                // top to bottom; e.g. row 1, column 2 sits one panel width right and 2 × (height +
                // 2) down from the template.
                panel.Location     = new Point( row * panelCamPartition.Width + panelCamPartition.Location.X,
                                                column * (panelCamPartition.Height + 2) + panelCamPartition.Location.Y);
                panel.Size         = panelCamPartition.Size;
                panel.BorderStyle  = panelCamPartition.BorderStyle;
                label              = labelCamNo.Clone();
                combo              = comboCamPartition.Clone();
                combo.Enabled      = false;
                panel.Controls.Add( label );
                panel.Controls.Add( combo );
                panelCamPartitionTbl.Controls.Add( panel );

                // With both sizes 4, row 1 and column 2 give slot 6, so slot numbers run down each
                // column first.
                m_userSetting[ row * COLUMN_LEN + column ] = new UserAdminSetInfo( panel, label, combo );
            }
        }

        //管理者登録NO.
        //Page
        int adminCount = 0;
        MainApp.PropRec.GetArrayLength( (int)RecProperties.PropRecKind.UsrAdminCamTbl, ref adminCount );
        // Integer division counts only whole pages: 40 entries give 40 / 16 = 2, so links 1 and 2
        // stay and links 3 and 4 are hidden.
        int page = adminCount / ( COLUMN_LEN * ROW_LEN );

        for( int i = 0; i < m_pageLinks.Length; ++i )
        {
            if( i < page )
            {
                // The link panel is widened to the right edge of the last visible link, so
                // centering below uses only the visible links.
                panelPageLink.Size = new Size( m_pageLinks[i].Location.X + m_pageLinks[i].Size.Width, panelPageLink.Size.Height );
            }
            else
            {
                m_pageLinks[i].Visible = false;
            }
        }

        // Centers the link panel horizontally under the grid table.
        panelPageLink.Location = new Point( panelCamPartitionTbl.Size.Width / 2 - panelPageLink.Size.Width / 2, panelPageLink.Location.Y );

        // 基本情報の 管理者名、パスワード、確認パスワードを入力ポートに表示
        // コンボにレベル、編集優先度、モニタ起動優先度を表示
        txtAdminName.Text = m_AdminName;
        // Values come from the form's m_ fields, so they must be set before the form loads.
        comboLevel.SetInternalVal( m_Level );
        comboPriority.SetInternalVal( m_Priority );
        comboStartMonitor.SetInternalVal( m_StartMonitor );

        // m_AdmineNo is still 0 here, so the first page is labelled and filled.
        ChangeItemPage();
        DisplayPage();
    }

    /// <summary>
    /// 管理者情報編集ページ
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void m_AdmineNo_LinkClick( object sender, LinkLabelLinkClickedEventArgs e )
    {
        LinkLabel label = (LinkLabel)sender;

        // The Tag is an int set in the constructor, from 0 to 3.
        m_AdmineNo = (int)label.Tag;

        // ユーザー情報変更 
        ChangeItemPage();

        // ユーザー情報表示
        DisplayPage();
    }

    /// <summary>
    /// 管理者情報編集ページ
    /// </summary>
    private void ChangeItemPage()
    {
        //// ユーザー情報名称変更 
        {
            int index;
            for( int i = 0; i < m_userSetting.Length; ++i )
            {
                // Example: page 1, slot 3 gives index 19, so the label shows word CamNo + 19 =
                // 2000239.
                index = m_AdmineNo * COLUMN_LEN * ROW_LEN + i;

                m_userSetting[i].LabelCamIndex.Text = MainApp.WordCtrl.GetWord( (int)WordIds.CamNo + index );
            }
        }
        // 管理者情報リンクラベル変更
        for( int i = 0; i < m_pageLinks.Length; ++i )
        {
            // Every link is enabled and underlined first, so that the previous page's link is
            // restored before the current one is disabled.
            for( int j = 0; j < m_pageLinks[i].Links.Count; ++j )
            {
                m_pageLinks[i].Links[j].Enabled = true;
            }
            m_pageLinks[i].LinkBehavior = LinkBehavior.SystemDefault;
        }
        for( int i = 0; i < m_pageLinks[m_AdmineNo].Links.Count; ++i )
        {
            m_pageLinks[m_AdmineNo].Links[i].Enabled = false;
        }
        // The current page's link stays disabled and not underlined, which marks it as the page
        // shown.
        m_pageLinks[m_AdmineNo].LinkBehavior = LinkBehavior.NeverUnderline;
    }
    /// <summary>
    /// 管理者情報の表示
    /// </summary>
    private void DisplayPage()
    {
        for( int i = 0; i < m_userSetting.Length; ++i )
        {
            int var = 0;
            // The element offset matches the label index in ChangeItemPage because m_userSetting
            // always holds sixteen slots.
            MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.UsrAdminCamPart, m_AdmineNo * m_userSetting.Length + i, ref var );
            m_userSetting[i].ComboCamCtrl.SetInternalVal( var );
        }
    }
    /// <summary>
    /// ユーザー情報の保存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected override void btnSave_Click(object sender, EventArgs e)
    {
        int result = 0;

        // Checks run in order and stop at the first failure: name, name duplication, password,
        // confirmation match, start monitor. A nonzero result is an error code shown against its
        // control.
        result = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.UsrAdminName, txtAdminName.Text );

        if( result != 0 )
        {
            CommonControl.Error( this, txtAdminName, result );
            return;
        }
        // A name already used by an occupied user slot is refused, and focus goes back to the name
        // box.
        if( !CheckDuplication() )
        {
            CommonControl.ShowErrMsgBox( this, 3011015, 3011016 );
            txtAdminName.Focus();
            return;
        }

        result = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.UsrAdminPassword, txtPassword.Text );
        if( result != 0 )
        {
            CommonControl.Error( this, txtPassword, result );
            return;
        }
        // string.Equals compares ordinally, so a confirmation that differs only in letter case is
        // rejected.
        if( !txtPassword.Text.Equals(txtChangePass.Text) )
        {
            CommonControl.ShowErrMsgBox( this, 110212002, 112700039 );
            return;
        }

        result = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.UsrAdminStartMoni, comboStartMonitor.GetInternalVal() );
        if( result != 0 )
        {
            CommonControl.Error( this, comboStartMonitor, result );
            return;
        }
        // SaveDataのプロパティに値を格納
        m_StartMonitor          = comboStartMonitor.GetInternalVal();
        m_Priority              = comboPriority.GetInternalVal();
        m_Level                 = comboLevel.GetInternalVal(); 
        m_AdminName             = txtAdminName.Text;
        m_Password              = txtPassword.Text;
        m_ChangePass            = txtChangePass.Text;

        // Setting DialogResult on a form shown modally closes it and returns OK to the caller.
        this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// 管理者登録画面で管理者名重複チェック
    /// </summary>
    /// <returns>true->Not Duplication</returns>
    private bool CheckDuplication()
    {
        // 管理者数 取得
        string strAdmname = null;
        int count = 0;
        bool Empty = false;
        // With a count of 0 the loop does not run and the name is accepted.
        MainApp.PropRec.GetArrayLength( (int)RecProperties.PropRecKind.UsrUserTbl, ref count );
        for(int i = 0; i < count; ++i )
        {
            // Empty is set again through ref for each slot, so empty slots are skipped.
            MainApp.PropRec.IsEmpty( (int)RecProperties.PropRecKind.UsrUserTbl, i, ref Empty );
            if(!Empty )
            {
                MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.UsrUserName, i, ref strAdmname );
                // Every occupied user slot is compared. The administrator is not in the user
                // table, so only a user of the same name counts as a duplicate.
                if( txtAdminName.Text == strAdmname )
                {
                    return false;
                }
            }
        }
        return true;
    }
    #endregion
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // Components are disposed only on an explicit Dispose call, not from the finalizer path,
        // and only when the container exists.
        if( disposing && ( components != null ) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }
    #region Codes by Forms Designer
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    /// メッセージサイズに対応可能とする為のフォント変更
    private void InitializeComponent()
    {
        this.panelPassword.SuspendLayout();
        this.panelUserName.SuspendLayout();
        this.panelLevel.SuspendLayout();
        this.panelPriority.SuspendLayout();
        this.panelStartMonitor.SuspendLayout();
        this.panelCamPartitionTbl.SuspendLayout();
        this.panelCamPartition.SuspendLayout();
        this.panelPageLink.SuspendLayout();
        this.panelChangePass.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelPassword
        // 
        this.panelPassword.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // txtPassword
        // 
        this.txtPassword.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // labelPassword
        // 
        this.labelPassword.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // panelUserName
        // 
        this.panelUserName.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // txtAdminName
        // 
        this.txtAdminName.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // labelAdminName
        // 
        this.labelAdminName.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // panelLevel
        // 
        this.panelLevel.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // comboLevel
        // 
        this.comboLevel.Font = new System.Drawing.Font("Arial", 8F);
        this.comboLevel.Size = new System.Drawing.Size(284, 22);
        // 
        // labelLevel
        // 
        this.labelLevel.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // panelPriority
        // 
        this.panelPriority.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // comboPriority
        // 
        this.comboPriority.Font = new System.Drawing.Font("Arial", 8F);
        this.comboPriority.Size = new System.Drawing.Size(284, 22);
        // 
        // labelPriority
        // 
        this.labelPriority.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // panelStartMonitor
        // 
        this.panelStartMonitor.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // comboStartMonitor
        // 
        this.comboStartMonitor.Font = new System.Drawing.Font("Arial", 8F);
        this.comboStartMonitor.Size = new System.Drawing.Size(284, 22);
        // 
        // labelStartMonitor
        // 
        this.labelStartMonitor.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // btnCancel
        // 
        this.btnCancel.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // btnSave
        // 
        this.btnSave.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // panelCamPartitionTbl
        // 
        this.panelCamPartitionTbl.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // labelCamPartition
        // 
        this.labelCamPartition.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // panelCamPartition
        // 
        this.panelCamPartition.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // comboCamPartition
        // 
        this.comboCamPartition.Font = new System.Drawing.Font("Arial", 8F);
        this.comboCamPartition.Size = new System.Drawing.Size(101, 22);
        // 
        // labelCamNo
        // 
        this.labelCamNo.Font = new System.Drawing.Font("Arial", 8F);
        this.labelCamNo.Size = new System.Drawing.Size(53, 32);
        // 
        // panelPageLink
        // 
        this.panelPageLink.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // linkLabelPage4
        // 
        this.linkLabelPage4.Font = new System.Drawing.Font("Arial", 8F);
        this.linkLabelPage4.Size = new System.Drawing.Size(41, 14);
        // 
        // linkLabelPage3
        // 
        this.linkLabelPage3.Font = new System.Drawing.Font("Arial", 8F);
        this.linkLabelPage3.Size = new System.Drawing.Size(41, 14);
        // 
        // linkLabelPage2
        // 
        this.linkLabelPage2.Font = new System.Drawing.Font("Arial", 8F);
        this.linkLabelPage2.Size = new System.Drawing.Size(41, 14);
        // 
        // linkLabelPage1
        // 
        this.linkLabelPage1.Font = new System.Drawing.Font("Arial", 8F);
        this.linkLabelPage1.Size = new System.Drawing.Size(35, 14);        
        // 
        // panelChangePass
        //  
        this.panelChangePass.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // txtChangePass
        //  
        this.txtChangePass.Font = new System.Drawing.Font("Arial", 8F);
        // 
        // labelChangePass
        // 
        this.labelChangePass.Font = new System.Drawing.Font("Arial", 8F);
        //
        // UsrAdminForm
        //
        this.ClientSize    = new System.Drawing.Size(708, 501);
        this.Font          = new System.Drawing.Font("Arial", 8F);
        this.Name          = "UsrAdminForm";
   
        this.panelPassword.ResumeLayout(false);
        this.panelPassword.PerformLayout();
        this.panelUserName.ResumeLayout(false);
        this.panelUserName.PerformLayout();
        this.panelLevel.ResumeLayout(false);
        this.panelPriority.ResumeLayout(false);
        this.panelStartMonitor.ResumeLayout(false);
        
        this.panelCamPartitionTbl.ResumeLayout(false);
        this.panelCamPartition.ResumeLayout(false);

        this.panelPageLink.ResumeLayout(false);
        this.panelPageLink.PerformLayout();

        this.panelChangePass.ResumeLayout(false);
        this.panelChangePass.PerformLayout();
        this.ResumeLayout(false);
        this.BackColor = MainApp.BaseColor;

    }
    #region フォーム内UserControl変数宣言
    /// <summary>
    /// Container for designer components; Dispose releases it when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    #endregion
    #endregion    
}
}
