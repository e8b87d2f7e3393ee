/*
 * Presents a column of nine menu buttons that callers relabel, highlight and listen to.
 * InitializeComponent builds the buttons first. InitializeView then gathers them into one array in
 * display order, tags each with its position, applies settings colors and fonts, and highlights
 * the first. SetMenuWord shows one button per supplied word, ChangeMenuBtnColor marks one position
 * as selected, and every button click is passed on unchanged through ClickMenuEvent.
 */
using System;
using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public class MenuSetupGroupView : PageBaseView
    {
        private Button[] _btn_Menus;
        public event EventHandler ClickMenuEvent;

        private System.ComponentModel.IContainer components = null;
        private Button btn_Menu1;
        private Button btn_Menu2;
        private Button btn_Menu3;
        private Button btn_Menu4;
        private Button btn_Menu5;
        private Button btn_Menu6;
        private Button btn_Menu7;
        private Button btn_Menu8;
        private Button btn_Menu9;

        public MenuSetupGroupView()
        {
            InitializeComponent();
            InitializeView();
        }

        private void InitializeView()
        {
            BackColor = Settings.Default.ConfigArea_Menu_BackColor;
            ForeColor = Settings.Default.ConfigArea_FontColor;
            // Array order defines each button's index. InitializeView runs after
            // InitializeComponent, so every element here has already been created.
            _btn_Menus = new Button[] {
                btn_Menu1,
                btn_Menu2,
                btn_Menu3,
                btn_Menu4,
                btn_Menu5,
                btn_Menu6,
                btn_Menu7,
                btn_Menu8,
                btn_Menu9
            };

            for (int i = 0; i < _btn_Menus.Length; i++)
            {
                _btn_Menus[i].Click += btn_Menus_Click;
                // The Tag holds the 0-based position. ChangeMenuBtnColor compares against it, and
                // a ClickMenuEvent subscriber can read it from the sender.
                _btn_Menus[i].Tag = i;
                _btn_Menus[i].Font = new System.Drawing.Font(
                    AcCommon.SharedInstance.StdFontFaceName,
                    AcCommon.SharedInstance.StdFontSize + 2f);
            }

            ChangeMenuBtnColor(0);
        }

        public void SetMenuWord(List<string> wordList)
        {
            // Words beyond the ninth are ignored. With three words, buttons 0-2 show them and 3-8
            // are hidden; an empty list hides all nine.
            for (int i = 0; i < _btn_Menus.Length; i++)
            {
                if (i < wordList.Count())
                {
                    _btn_Menus[i].Visible = true;
                    _btn_Menus[i].Text = wordList[i];
                }
                else
                {
                    _btn_Menus[i].Visible = false;
                }
            }
        }

        public void ChangeMenuBtnColor(int index)
        {
            // An index outside 0-8 matches no Tag, so every button gets the not-selected color.
            foreach (var btn in _btn_Menus)
            {
                if ((int)btn.Tag != index)
                {
                    btn.BackColor = Settings.Default.ConfigArea_Menu_NotSel_BackColor;
                    btn.ForeColor = Settings.Default.ConfigArea_Menu_FontColor;
                }
                else
                {
                    btn.BackColor = Settings.Default.ConfigArea_Menu_Sel_BackColor;
                    btn.ForeColor = Settings.Default.ConfigArea_Menu_FontColor;
                }
            }
        }

        private void btn_Menus_Click(object sender, EventArgs e)
        {
            // The sender is the clicked Button. The event is raised without a null check, so a
            // subscriber must be attached before any click.
            ClickMenuEvent(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn_Menu1 = new Button();
            this.btn_Menu2 = new Button();
            this.btn_Menu3 = new Button();
            this.btn_Menu4 = new Button();
            this.btn_Menu5 = new Button();
            this.btn_Menu6 = new Button();
            this.btn_Menu7 = new Button();
            this.btn_Menu8 = new Button();
            this.btn_Menu9 = new Button();
            this.SuspendLayout();
            // 
            // btn_Menu1
            // 
            this.btn_Menu1.Location = new Point(46, 33);
            this.btn_Menu1.Name = "btn_Menu1";
            this.btn_Menu1.Size = new Size(165, 44);
            this.btn_Menu1.TabIndex = 0;
            this.btn_Menu1.Text = "メニュー1";
            this.btn_Menu1.UseVisualStyleBackColor = false;
            // 
            // btn_Menu2
            // 
            this.btn_Menu2.Location = new Point(46, 99);
            this.btn_Menu2.Name = "btn_Menu2";
            this.btn_Menu2.Size = new Size(165, 44);
            this.btn_Menu2.TabIndex = 1;
            this.btn_Menu2.Text = "メニュー2";
            this.btn_Menu2.UseVisualStyleBackColor = false;
            // 
            // btn_Menu3
            // 
            this.btn_Menu3.Location = new Point(46, 162);
            this.btn_Menu3.Name = "btn_Menu3";
            this.btn_Menu3.Size = new Size(165, 44);
            this.btn_Menu3.TabIndex = 2;
            this.btn_Menu3.Text = "メニュー3";
            this.btn_Menu3.UseVisualStyleBackColor = false;
            // 
            // btn_Menu4
            // 
            this.btn_Menu4.Location = new Point(46, 225);
            this.btn_Menu4.Name = "btn_Menu4";
            this.btn_Menu4.Size = new Size(165, 44);
            this.btn_Menu4.TabIndex = 3;
            this.btn_Menu4.Text = "メニュー4";
            this.btn_Menu4.UseVisualStyleBackColor = false;
            // 
            // btn_Menu5
            // 
            this.btn_Menu5.Location = new Point(46, 288);
            this.btn_Menu5.Name = "btn_Menu5";
            this.btn_Menu5.Size = new Size(165, 44);
            this.btn_Menu5.TabIndex = 4;
            this.btn_Menu5.Text = "メニュー5";
            this.btn_Menu5.UseVisualStyleBackColor = false;
            // 
            // btn_Menu6
            // 
            this.btn_Menu6.Location = new Point(46, 351);
            this.btn_Menu6.Name = "btn_Menu6";
            this.btn_Menu6.Size = new Size(165, 44);
            this.btn_Menu6.TabIndex = 5;
            this.btn_Menu6.Text = "メニュー6";
            this.btn_Menu6.UseVisualStyleBackColor = false;
            // 
            // btn_Menu7
            // 
            this.btn_Menu7.Location = new Point(46, 414);
            this.btn_Menu7.Name = "btn_Menu7";
            this.btn_Menu7.Size = new Size(165, 44);
            this.btn_Menu7.TabIndex = 6;
            this.btn_Menu7.Text = "メニュー7";
            this.btn_Menu7.UseVisualStyleBackColor = false;
            // 
            // btn_Menu8
            // 
            this.btn_Menu8.Location = new Point(46, 477);
            this.btn_Menu8.Name = "btn_Menu8";
            this.btn_Menu8.Size = new Size(165, 44);
            this.btn_Menu8.TabIndex = 7;
            this.btn_Menu8.Text = "メニュー8";
            this.btn_Menu8.UseVisualStyleBackColor = false;
            // 
            // btn_Menu9
            // 
            this.btn_Menu9.Location = new Point(46, 540);
            this.btn_Menu9.Name = "btn_Menu9";
            this.btn_Menu9.Size = new Size(165, 44);
            this.btn_Menu9.TabIndex = 8;
            this.btn_Menu9.Text = "メニュー9";
            this.btn_Menu9.UseVisualStyleBackColor = false;
            // 
            // MenuSetupGroupView
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.btn_Menu9);
            this.Controls.Add(this.btn_Menu8);
            this.Controls.Add(this.btn_Menu7);
            this.Controls.Add(this.btn_Menu6);
            this.Controls.Add(this.btn_Menu5);
            this.Controls.Add(this.btn_Menu4);
            this.Controls.Add(this.btn_Menu3);
            this.Controls.Add(this.btn_Menu2);
            this.Controls.Add(this.btn_Menu1);
            this.Font = new Font("Arial", 8F);
            this.Name = "MenuSetupGroupView";
            this.Size = new Size(256, 761);
            this.ResumeLayout(false);
        }
    }
}
