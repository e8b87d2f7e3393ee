/*
 * Shows a model name and a version string as two white italic labels on a fixed-size panel. After
 * construction, callers replace the designer's placeholder text through SetModelName and
 * SetVersion.
 */
using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public class MenuDispVerView : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelModel;
        private Label labelVersion;
        public MenuDispVerView()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the configured color replaces the designer's
            // fixed BackColor. Swapping the two calls would leave the designer color in place.
            this.BackColor = Settings.Default.ConfigArea_Menu_DispModelColor;
        }

        public void SetModelName(String modelName)
        {
            this.labelModel.Text = modelName;
        }
        public void SetVersion(String version)
        {
            this.labelVersion.Text = version;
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
            this.labelModel = new Label();
            this.labelVersion = new Label();
            this.SuspendLayout();
            // 
            // labelModel
            // 
            this.labelModel.Font = new Font("Arial", 15.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.labelModel.ForeColor = Color.White;
            this.labelModel.Location = new Point(61, 13);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new Size(134, 28);
            this.labelModel.TabIndex = 1;
            this.labelModel.Text = "WJ-NV300";
            this.labelModel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelVersion
            // 
            this.labelVersion.Font = new Font("Arial", 11.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion.ForeColor = Color.White;
            this.labelVersion.Location = new Point(82, 44);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(93, 23);
            this.labelVersion.TabIndex = 2;
            this.labelVersion.Text = "Ver.1.40";
            this.labelVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // MenuDispVerView
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.FromArgb(32, 68, 98);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelModel);
            this.Name = "MenuDispVerView";
            this.Size = new Size(256, 77);
            this.ResumeLayout(false);
        }
    }
}
