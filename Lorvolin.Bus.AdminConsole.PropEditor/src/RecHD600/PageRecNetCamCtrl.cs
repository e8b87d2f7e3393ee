/*
 * Builds a settings page with one row per camera channel, each holding two drop-down lists: cable
 * compensation and communication type. On Load it reads the channel count from the recorder
 * property store. It then clones the hidden designer header once per column of eight channels and
 * the hidden row panel once per channel. Each cloned combo gets its stored value and is kept in
 * m_Controls by channel and item. SaveProperties reads the combos back from m_Controls, so it
 * depends on Load having run: m_Controls is assigned nowhere else. On save, every channel is
 * checked before any is written.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    public class PageRecNetCamCtrl : CommonPageSetup
    {
        private IContainer components;
        private Panel panelCameraList;
        private LabelExt labelCamera;
        private Panel panelRowLabel;
        private Panel panelCamera;
        private Label labelTypeCameraControl;
        private LabelExt labelCh;
        private ComboBoxExt comboComp;
        private ComboBoxExt comboType;
        private LabelExt labelType;
        private LabelExt labelComp;
        private Panel panelType;
        private Panel panelComp;
        /// <summary>
        /// Jagged array indexed as [channel][ItemInfo], with one outer slot per channel in the
        /// property array. Each inner array holds that channel's two cloned combos. It stays null
        /// until the Load handler runs.
        /// </summary>
        private Control[][] m_Controls;

        protected enum WordIds
        {
            Dummy = 0,

            LabelCamera = 2233004,
            LabelTypeCameraControl = 2255000,
            LabelComp = 2255001,
            LabelType = 2255002,
        }


        protected enum NumDefines
        {
            Dummy = 0,

            /// <summary>
            /// Rows per column; the Load handler uses this for both the column count and the
            /// channel index (k * RowNum + j).
            /// </summary>
            RowNum = 8,
            ColumnNum = 2,
            NumOfPage = 16
        }

        /// <summary>
        /// Positions of the combos inside each m_Controls row. NoOfItems sizes every row, so a new
        /// item must be added before it.
        /// </summary>
        private enum ItemInfo
        {
            ComboComp = 0,
            ComboType = 1,

            NoOfItems
        }


        public PageRecNetCamCtrl()
        {
            InitializeComponent();

            // Texts come from the word table and replace the designer's placeholder texts.
            labelCamera.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCamera);
            labelTypeCameraControl.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelTypeCameraControl);
            labelComp.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelComp);
            labelType.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelType);

            // The designer controls serve only as templates for cloning; the visible rows and
            // headers are all clones.
            panelRowLabel.Visible = false;
            panelCamera.Visible = false;
        }

        /// <summary>
        /// Runs from the Load event wired in InitializeComponent. It builds all visible rows and
        /// reads every stored value, and it must finish before SaveProperties can use m_Controls.
        /// </summary>
        private void PageRecNetCamCtrl_Load(object sender, EventArgs e)
        {
            int x = 0;
            int ResIndex = 0;
            int CamIndex = 0;
            int val = 0;

            // The channel count is the array length of property 316; m_Controls gets one slot per
            // channel, indexed the same way as the property store.
            MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.NetCamCtrlType, ref ResIndex);
            this.m_Controls = new Control[ResIndex][];

            {
                int i;
                // One column of eight rows per group of eight channels, so 16 channels give pageNo
                // = 2 and channel k*8+j sits in column k, row j.
                int pageNo = ResIndex / (int)NumDefines.RowNum;

                // With a channel count of zero no column is built, m_Controls stays empty, and
                // SaveProperties writes nothing and returns true.
                for (int k = 0; k < pageNo; k++)
                {
                    i = k * (int)NumDefines.RowNum;

                    // Columns sit side by side at the header panel's width, e.g. column 1 starts
                    // at x = 300.
                    x = panelRowLabel.Width * k;
                    Panel tmpPanelRowLabel = ClonePanel(panelRowLabel);
                    // Only X changes; Y keeps the template's 1, so every header sits on the same
                    // line.
                    tmpPanelRowLabel.Location = new Point(x, tmpPanelRowLabel.Location.Y);
                    panelCameraList.Controls.Add(tmpPanelRowLabel);

                    LabelExt tmpLabelCamera = labelCamera.Clone();
                    tmpPanelRowLabel.Controls.Add(tmpLabelCamera);

                    LabelExt tmpLabelComp = labelComp.Clone();
                    tmpPanelRowLabel.Controls.Add(tmpLabelComp);

                    LabelExt tmpLabelType = labelType.Clone();
                    tmpPanelRowLabel.Controls.Add(tmpLabelType);

                    // The hidden template combos are refilled for the first channel of each column
                    // before cloning, so every clone in that column takes its item list and
                    // default index from channel i.
                    CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.NetCamCtrlComp, i, comboComp);
                    CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.NetCamCtrlComp, i, comboComp);
                    CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.NetCamCtrlType, i, comboType);
                    CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.NetCamCtrlType, i, comboType);

                    // The template's Enabled state is copied into this column's clones;
                    // SaveProperties skips the range check for disabled cable-compensation combos.
                    if (0 >= comboComp.Items.Count)
                    {
                        comboComp.Enabled = false;
                    }
                    else
                    {
                        comboComp.Enabled = true;
                    }

                    for (int j = 0; j < (int)NumDefines.RowNum; j++)
                    {
                        CamIndex = k * (int)NumDefines.RowNum + j;

                        // The inner array is created before the combos are stored into it, one per
                        // channel, at the same index the property store uses.
                        this.m_Controls[CamIndex] = new Control[(int)ItemInfo.NoOfItems];

                        Panel tmpPanelCamera = ClonePanel(panelCamera);
                        // Rows stack by multiples of the template's own Y, so with Y = 27 row j =
                        // 2 lands at 81, just under the 26-pixel header.
                        tmpPanelCamera.Location = new Point(x, tmpPanelCamera.Location.Y * (j + 1));

                        LabelExt tmpLabelCh = labelCh.Clone();
                        // Channel labels are 1-based while CamIndex and the property index are
                        // 0-based.
                        tmpLabelCh.Text = (CamIndex + 1).ToString();

                        {
                            Panel tmpL5Pan = ClonePanel(panelComp);
                            ComboBoxExt tmpL5Cmb = this.comboComp.Clone();
                            tmpL5Pan.Controls.Add(tmpL5Cmb);
                            this.m_Controls[CamIndex][(int)ItemInfo.ComboComp] = tmpL5Cmb;
                            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetCamCtrlComp, CamIndex, ref val);
                            // The stored value is applied after the combo has been filled from the
                            // template, so it can pick one of the cloned items.
                            tmpL5Cmb.SetInternalVal(val);
                            // The channel label and the compensation combo's panel go into the row
                            // panel. The type panel is added below, so both combos end up in the
                            // same row.
                            tmpPanelCamera.Controls.Add(tmpLabelCh);
                            tmpPanelCamera.Controls.Add(tmpL5Pan);
                        }


                        Panel tmpL9Pan = ClonePanel(panelType);
                        ComboBoxExt tmpL9Cmb = this.comboType.Clone();
                        tmpL9Pan.Controls.Add(tmpL9Cmb);
                        this.m_Controls[CamIndex][(int)ItemInfo.ComboType] = tmpL9Cmb;
                        // k * RowNum + j is the same value as CamIndex, so both reads use one
                        // channel index. The shared val variable is overwritten before each
                        // SetInternalVal.
                        MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetCamCtrlType, k * (int)NumDefines.RowNum + j, ref val);
                        tmpL9Cmb.SetInternalVal(val);

                        tmpPanelCamera.Controls.Add(tmpL9Pan);

                        // The row is added to the list only after all of its children are in
                        // place.
                        panelCameraList.Controls.Add(tmpPanelCamera);
                    }
                }
            }
        }


        /// <summary>保存処理</summary>
        /// <returns>エラーない場合に True 戻る、エラーある場合に False 戻る</returns>
        public override bool SaveProperties()
        {
            int ret;

            // SaveProperties validates every channel first and only then writes, so a rejected
            // value leaves the store untouched; the error is shown on that combo and false is
            // returned.
            int allCameraNum = this.m_Controls.Length;

            ComboBoxExt combo = null;

            try
            {
                for (int i = 0; i < allCameraNum; i++)
                {
                    // The cast holds because Load stores only ComboBoxExt clones in these slots.
                    combo = (ComboBoxExt)this.m_Controls[i][(int)ItemInfo.ComboComp];

                    // A disabled cable-compensation combo is not validated, but its value is still
                    // written in the second loop.
                    if (combo.Enabled)
                    {
                        ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.NetCamCtrlComp, i, combo.GetInternalVal());
                        if (ret != 0)
                        {
                            // The exception carries both the check's return code and the offending
                            // combo, so the catch below can point the user at that control.
                            throw new AdminConsoleException(ret, combo);
                        }
					}

					combo = (ComboBoxExt)this.m_Controls[i][(int)ItemInfo.ComboType];
					ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.NetCamCtrlType, i, combo.GetInternalVal());
					if (ret != 0)
					{
						throw new AdminConsoleException(ret, combo);
					}
				}
			}

			catch (AdminConsoleException e)
			{
				// Only the first failing combo is reported, because the throw ends the check loop
				// at that channel.
				CommonControl.Error(this, e.ErrorControl, e.ErrorCode);
				return false;
			}

			// Errors from SetValue are not caught here; they leave this method as
			// AdminConsoleException after earlier channels have already been written.
			for (int i = 0; i < allCameraNum; i++)
			{
				combo = (ComboBoxExt)m_Controls[i][(int)ItemInfo.ComboComp];
				// Each channel writes compensation first and then type. A failure on type
				// therefore leaves that channel's compensation already stored.
				ret = MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetCamCtrlComp, i, combo.GetInternalVal());
				if (ret != 0)
				{
					throw new AdminConsoleException(ret, combo);
				}

				combo = (ComboBoxExt)m_Controls[i][(int)ItemInfo.ComboType];
				ret = MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetCamCtrlType, i, combo.GetInternalVal());
				if (ret != 0)
				{
					throw new AdminConsoleException(ret, combo);
				}
			}

			// Reached only when every check and every write returned 0.
			return true;
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so here it stays null and only
			// base.Dispose runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout for the templates. The sizes set here drive the arithmetic in the Load
		/// handler: panelRowLabel's width of 300 sets the column spacing, and panelCamera's Y of 27
		/// sets the row pitch. Changing either one moves every cloned row.
		/// </summary>
		private void InitializeComponent()
		{
            this.labelTypeCameraControl = new System.Windows.Forms.Label();
            this.panelCameraList = new System.Windows.Forms.Panel();
            this.panelCamera = new System.Windows.Forms.Panel();
            this.panelType = new System.Windows.Forms.Panel();
            this.comboType = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelCh = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelComp = new System.Windows.Forms.Panel();
            this.comboComp = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelRowLabel = new System.Windows.Forms.Panel();
            this.labelType = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelComp = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelCamera = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelCameraList.SuspendLayout();
            this.panelCamera.SuspendLayout();
            this.panelType.SuspendLayout();
            this.panelComp.SuspendLayout();
            this.panelRowLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTypeCameraControl
            // 
            this.labelTypeCameraControl.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelTypeCameraControl.ForeColor = System.Drawing.Color.White;
            this.labelTypeCameraControl.Location = new System.Drawing.Point(18, 20);
            this.labelTypeCameraControl.Name = "labelTypeCameraControl";
            this.labelTypeCameraControl.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTypeCameraControl.Size = new System.Drawing.Size(675, 32);
            this.labelTypeCameraControl.TabIndex = 0;
            this.labelTypeCameraControl.Text = "カメラ制御通信方式";
            this.labelTypeCameraControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelCameraList
            // 
            this.panelCameraList.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelCameraList.Controls.Add(this.panelCamera);
            this.panelCameraList.Controls.Add(this.panelRowLabel);
            this.panelCameraList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCameraList.Location = new System.Drawing.Point(18, 54);
            this.panelCameraList.Name = "panelCameraList";
            this.panelCameraList.Size = new System.Drawing.Size(675, 524);
            this.panelCameraList.TabIndex = 1;
            // 
            // panelCamera
            // 
            this.panelCamera.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelCamera.Controls.Add(this.panelType);
            this.panelCamera.Controls.Add(this.labelCh);
            this.panelCamera.Controls.Add(this.panelComp);
            this.panelCamera.Location = new System.Drawing.Point(1, 27);
            this.panelCamera.Name = "panelCamera";
            this.panelCamera.Size = new System.Drawing.Size(300, 28);
            this.panelCamera.TabIndex = 1;
            // 
            // panelType
            // 
            this.panelType.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelType.Controls.Add(this.comboType);
            this.panelType.Location = new System.Drawing.Point(182, 0);
            this.panelType.Name = "panelType";
            this.panelType.Size = new System.Drawing.Size(118, 27);
            this.panelType.TabIndex = 2;
            // 
            // comboType
            // 
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.FormattingEnabled = true;
            this.comboType.Location = new System.Drawing.Point(17, 3);
            this.comboType.Name = "comboType";
            this.comboType.Size = new System.Drawing.Size(76, 21);
            this.comboType.TabIndex = 0;
            // 
            // labelCh
            // 
            this.labelCh.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelCh.ForeColor = System.Drawing.Color.White;
            this.labelCh.Location = new System.Drawing.Point(0, 1);
            this.labelCh.Name = "labelCh";
            this.labelCh.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCh.Size = new System.Drawing.Size(62, 26);
            this.labelCh.TabIndex = 0;
            this.labelCh.Text = "1";
            this.labelCh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelComp
            // 
            this.panelComp.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelComp.Controls.Add(this.comboComp);
            this.panelComp.Location = new System.Drawing.Point(64, 0);
            this.panelComp.Name = "panelComp";
            this.panelComp.Size = new System.Drawing.Size(117, 27);
            this.panelComp.TabIndex = 1;
            // 
            // comboComp
            // 
            this.comboComp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboComp.FormattingEnabled = true;
            this.comboComp.Location = new System.Drawing.Point(20, 3);
            this.comboComp.Name = "comboComp";
            this.comboComp.Size = new System.Drawing.Size(76, 21);
            this.comboComp.TabIndex = 0;
            // 
            // panelRowLabel
            // 
            this.panelRowLabel.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelRowLabel.Controls.Add(this.labelType);
            this.panelRowLabel.Controls.Add(this.labelComp);
            this.panelRowLabel.Controls.Add(this.labelCamera);
            this.panelRowLabel.Location = new System.Drawing.Point(1, 1);
            this.panelRowLabel.Name = "panelRowLabel";
            this.panelRowLabel.Size = new System.Drawing.Size(300, 26);
            this.panelRowLabel.TabIndex = 0;
            // 
            // labelType
            // 
            this.labelType.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelType.ForeColor = System.Drawing.Color.White;
            this.labelType.Location = new System.Drawing.Point(182, 0);
            this.labelType.Name = "labelType";
            this.labelType.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelType.Size = new System.Drawing.Size(117, 26);
            this.labelType.TabIndex = 2;
            this.labelType.Text = "通信方式";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelComp
            // 
            this.labelComp.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelComp.ForeColor = System.Drawing.Color.White;
            this.labelComp.Location = new System.Drawing.Point(64, 0);
            this.labelComp.Name = "labelComp";
            this.labelComp.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelComp.Size = new System.Drawing.Size(117, 26);
            this.labelComp.TabIndex = 1;
            this.labelComp.Text = "ケーブル補償";
            this.labelComp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCamera
            // 
            this.labelCamera.AutoEllipsis = true;
            this.labelCamera.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelCamera.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCamera.ForeColor = System.Drawing.Color.White;
            this.labelCamera.Location = new System.Drawing.Point(0, 0);
            this.labelCamera.Name = "labelCamera";
            this.labelCamera.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCamera.Size = new System.Drawing.Size(63, 26);
            this.labelCamera.TabIndex = 0;
            this.labelCamera.Text = "カメラ";
            this.labelCamera.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PageRecNetCamCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.BaseColor;
            this.Controls.Add(this.labelTypeCameraControl);
            this.Controls.Add(this.panelCameraList);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecNetCamCtrl";
            this.Load += new System.EventHandler(this.PageRecNetCamCtrl_Load);
            this.panelCameraList.ResumeLayout(false);
            this.panelCamera.ResumeLayout(false);
            this.panelType.ResumeLayout(false);
            this.panelComp.ResumeLayout(false);
            this.panelRowLabel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
