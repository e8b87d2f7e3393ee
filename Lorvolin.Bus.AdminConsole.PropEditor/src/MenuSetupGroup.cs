/*
 * Shows a column of nine menu buttons and keeps one of them highlighted as the current menu. The
 * constructor gathers the buttons into an indexed array, wires one shared click handler, sets
 * fonts and colours, and stores the word ids. The Load event then turns those ids into captions,
 * hides unused buttons and highlights the first. A click asks the main form to switch menus and
 * moves the highlight only when the form agrees, with m_curMenuIndex tracking the choice between
 * events.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    using Lorvolin.Bus.AdminConsole.AcCommon;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class MenuSetupGroup : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Index of the highlighted button. It is -1 until Load sets it to 0, so before Load even a
        /// click on the first button reaches the main form.
        /// </summary>
        protected int m_curMenuIndex = -1;
        protected Button[] m_btnMenus;
        private Button btnMenu1;
        private Button btnMenu2;
        private Button btnMenu3;
        private Button btnMenu4;
        private Button btnMenu5;
        private Button btnMenu6;
        private Button btnMenu7;
        private Button btnMenu8;
        private Button btnMenu9;
        protected int[] m_wordArray;

        /// <summary>
        /// Takes one word id per button, in button order. Ids beyond the ninth are ignored, and the
        /// array must not be null because Load reads its Length.
        /// </summary>
        public MenuSetupGroup(int[] menuWordArray)
        {
            this.InitializeComponent();
            // The array is built after InitializeComponent because the button fields are null
            // until then. Its order fixes the index each button reports and the word id it shows.
            this.m_btnMenus = new Button[] { this.btnMenu1, this.btnMenu2, this.btnMenu3, this.btnMenu4, this.btnMenu5, this.btnMenu6, this.btnMenu7, this.btnMenu8, this.btnMenu9 };
            for (int i = 0; i < this.m_btnMenus.Length; i++)
            {
                this.m_btnMenus[i].Click += new EventHandler(this.btnMenus_Click);
                // Tag holds the zero-based index that the click handler passes on as the menu
                // number.
                this.m_btnMenus[i].Tag = i;
                // These four languages use the standard size; all others add 2 points, so a
                // standard size of 9 becomes 11.
                if (((AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.FRA) || (AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.CHN)) || ((AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.KOR) || (AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.RUS)))
                {
                    this.m_btnMenus[i].Font = new Font(AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize);
                }
                else
                {
                    this.m_btnMenus[i].Font = new Font(AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize + 2f);
                }
                this.m_btnMenus[i].BackColor = MainApp.NoSelectMenuColor;
            }
            this.m_wordArray = menuWordArray;
        }

        private void btnMenus_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            // The unboxing cast relies on the int that the constructor stored in Tag; any other
            // Tag value would throw here.
            int menuIndex = (int)bt.Tag;
            // Clicking the button that is already selected does nothing.
            if (this.m_curMenuIndex != menuIndex)
            {
                // The highlight moves only if the main form accepts the switch; on refusal the
                // previous button stays highlighted.
                if (MainApp.MainForm.ChangeSelectMenu(menuIndex))
                {
                    // Every button, hidden ones included, is reset before the clicked one is
                    // coloured, so only one stays highlighted.
                    for (int i = 0; i < this.m_btnMenus.Length; i++)
                    {
                        this.m_btnMenus[i].BackColor = MainApp.NoSelectMenuColor;
                    }
                    bt.BackColor = MainApp.SelectMenuColor;
                    this.m_curMenuIndex = menuIndex;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the buttons at x 39, each 179 by 35, spaced about 54 pixels apart from y 28 down
        /// to y 459. The captions set here are replaced in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnMenu1 = new Button();
            this.btnMenu2 = new Button();
            this.btnMenu3 = new Button();
            this.btnMenu4 = new Button();
            this.btnMenu5 = new Button();
            this.btnMenu6 = new Button();
            this.btnMenu7 = new Button();
            this.btnMenu8 = new Button();
            this.btnMenu9 = new Button();
            base.SuspendLayout();
            this.btnMenu1.BackColor = MainApp.NoSelectMenuColor;
            this.btnMenu1.ForeColor = Color.White;
            this.btnMenu1.Location = new Point(0x27, 0x1c);
            this.btnMenu1.Name = "btnMenu1";
            this.btnMenu1.Size = new Size(0xb3, 0x23);
            this.btnMenu1.TabIndex = 0;
            this.btnMenu1.Text = "メニュー1";
            this.btnMenu1.UseVisualStyleBackColor = false;
            this.btnMenu2.BackColor = MainApp.NoSelectMenuColor;
            this.btnMenu2.ForeColor = Color.White;
            this.btnMenu2.Location = new Point(0x27, 0x51);
            this.btnMenu2.Name = "btnMenu2";
            this.btnMenu2.Size = new Size(0xb3, 0x23);
            this.btnMenu2.TabIndex = 1;
            this.btnMenu2.Text = "メニュー2";
            this.btnMenu2.UseVisualStyleBackColor = false;
            this.btnMenu3.BackColor = MainApp.NoSelectMenuColor;
            this.btnMenu3.ForeColor = Color.White;
            this.btnMenu3.Location = new Point(0x27, 0x87);
            this.btnMenu3.Name = "btnMenu3";
            this.btnMenu3.Size = new Size(0xb3, 0x23);
            this.btnMenu3.TabIndex = 2;
            this.btnMenu3.Text = "メニュー3";
            this.btnMenu3.UseVisualStyleBackColor = false;
            this.btnMenu4.BackColor = MainApp.NoSelectMenuColor;
            this.btnMenu4.ForeColor = Color.White;
            this.btnMenu4.Location = new Point(0x27, 0xbd);
            this.btnMenu4.Name = "btnMenu4";
            this.btnMenu4.Size = new Size(0xb3, 0x23);
            this.btnMenu4.TabIndex = 3;
            this.btnMenu4.Text = "メニュー4";
            this.btnMenu4.UseVisualStyleBackColor = false;
            this.btnMenu5.BackColor = MainApp.NoSelectMenuColor;
            this.btnMenu5.ForeColor = Color.White;
            this.btnMenu5.Location = new Point(0x27, 0xf3);
            this.btnMenu5.Name = "btnMenu5";
            this.btnMenu5.Size = new Size(0xb3, 0x23);
            this.btnMenu5.TabIndex = 4;
            this.btnMenu5.Text = "メニュー5";
            this.btnMenu5.UseVisualStyleBackColor = false;
            this.btnMenu6.BackColor = MainApp.NoSelectMenuColor;
            this.btnMenu6.ForeColor = Color.White;
            this.btnMenu6.Location = new Point(0x27, 0x129);
            this.btnMenu6.Name = "btnMenu6";
            this.btnMenu6.Size = new Size(0xb3, 0x23);
            this.btnMenu6.TabIndex = 5;
            this.btnMenu6.Text = "メニュー6";
            this.btnMenu6.UseVisualStyleBackColor = false;
            this.btnMenu7.BackColor = MainApp.NoSelectMenuColor;
            this.btnMenu7.ForeColor = Color.White;
            this.btnMenu7.Location = new Point(0x27, 0x15f);
            this.btnMenu7.Name = "btnMenu7";
            this.btnMenu7.Size = new Size(0xb3, 0x23);
            this.btnMenu7.TabIndex = 6;
            this.btnMenu7.Text = "メニュー7";
            this.btnMenu7.UseVisualStyleBackColor = false;
            this.btnMenu8.BackColor = MainApp.NoSelectMenuColor;
            this.btnMenu8.ForeColor = Color.White;
            this.btnMenu8.Location = new Point(0x27, 0x195);
            this.btnMenu8.Name = "btnMenu8";
            this.btnMenu8.Size = new Size(0xb3, 0x23);
            this.btnMenu8.TabIndex = 7;
            this.btnMenu8.Text = "メニュー8";
            this.btnMenu8.UseVisualStyleBackColor = false;
            this.btnMenu9.BackColor = MainApp.NoSelectMenuColor;
            this.btnMenu9.ForeColor = Color.White;
            this.btnMenu9.Location = new Point(0x27, 0x1cb);
            this.btnMenu9.Name = "btnMenu9";
            this.btnMenu9.Size = new Size(0xb3, 0x23);
            this.btnMenu9.TabIndex = 8;
            this.btnMenu9.Text = "メニュー9";
            this.btnMenu9.UseVisualStyleBackColor = false;
            base.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = MainApp.MenuBaseColor;
            base.Controls.Add(this.btnMenu9);
            base.Controls.Add(this.btnMenu8);
            base.Controls.Add(this.btnMenu7);
            base.Controls.Add(this.btnMenu6);
            base.Controls.Add(this.btnMenu5);
            base.Controls.Add(this.btnMenu4);
            base.Controls.Add(this.btnMenu3);
            base.Controls.Add(this.btnMenu2);
            base.Controls.Add(this.btnMenu1);
            base.Name = "MenuSetupGroup";
            base.Size = new Size(0x100, 0x28c);
            base.Load += new EventHandler(this.MenuSetupGroup_Load);
            base.ResumeLayout(false);
        }

        private void MenuSetupGroup_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < this.m_btnMenus.Length; i++)
            {
                if (i < this.m_wordArray.Length)
                {
                    this.m_btnMenus[i].Text = MainApp.WordCtrl.GetWord(this.m_wordArray[i]);
                }
                else
                {
                    // Buttons past the end of the word array stay hidden.
                    this.m_btnMenus[i].Visible = false;
                }
            }
            // Selects the first button directly, without calling ChangeSelectMenu.
            this.m_btnMenus[0].BackColor = MainApp.SelectMenuColor;
            // With an empty word array the first button is hidden yet still counts as selected.
            this.m_curMenuIndex = 0;
        }
    }
}
