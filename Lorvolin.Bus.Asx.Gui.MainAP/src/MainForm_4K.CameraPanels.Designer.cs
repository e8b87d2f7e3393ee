using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	public partial class MainForm_4K : Form
	{
		private void InitializeComponentPart5()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MainForm_4K));
			this.picOpenAux.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picOpenAux_MouseClick);
			this.pnlLuminosity.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
			this.uiPermissionController1.SetCommandCategoryName(this.pnlLuminosity, "");
			this.pnlLuminosity.Controls.Add(this.lblUpLuminosity);
			this.pnlLuminosity.Controls.Add(this.lblDownLuminosity);
			this.pnlLuminosity.Controls.Add(this.lblNormalLuminosity);
			this.pnlLuminosity.Controls.Add(this.lblLuminosity);
			this.pnlLuminosity.Controls.Add(this.picUpLuminosity);
			this.pnlLuminosity.Controls.Add(this.picNormalLuminosity);
			this.pnlLuminosity.Controls.Add(this.picDownLuminosity);
			this.uiPermissionController1.SetIsManageTarget(this.pnlLuminosity, false);
			componentResourceManager.ApplyResources(this.pnlLuminosity, "pnlLuminosity");
			this.pnlLuminosity.Name = "pnlLuminosity";
			this.lblUpLuminosity.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblUpLuminosity, "");
			componentResourceManager.ApplyResources(this.lblUpLuminosity, "lblUpLuminosity");
			this.lblUpLuminosity.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblUpLuminosity, false);
			this.lblUpLuminosity.Name = "lblUpLuminosity";
			this.lblUpLuminosity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picUpLuminosity_MouseDown);
			this.lblUpLuminosity.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picLuminosity_MouseUp);
			this.lblDownLuminosity.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblDownLuminosity, "");
			componentResourceManager.ApplyResources(this.lblDownLuminosity, "lblDownLuminosity");
			this.lblDownLuminosity.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblDownLuminosity, false);
			this.lblDownLuminosity.Name = "lblDownLuminosity";
			this.lblDownLuminosity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDownLuminosity_MouseDown);
			this.lblDownLuminosity.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picLuminosity_MouseUp);
			this.lblNormalLuminosity.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblNormalLuminosity, "");
			componentResourceManager.ApplyResources(this.lblNormalLuminosity, "lblNormalLuminosity");
			this.lblNormalLuminosity.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblNormalLuminosity, false);
			this.lblNormalLuminosity.Name = "lblNormalLuminosity";
			this.lblNormalLuminosity.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picNormalLuminosity_MouseClick);
			this.uiPermissionController1.SetCommandCategoryName(this.lblLuminosity, "");
			componentResourceManager.ApplyResources(this.lblLuminosity, "lblLuminosity");
			this.lblLuminosity.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblLuminosity, false);
			this.lblLuminosity.Name = "lblLuminosity";
			this.uiPermissionController1.SetCommandCategoryName(this.picUpLuminosity, "");
			componentResourceManager.ApplyResources(this.picUpLuminosity, "picUpLuminosity");
			this.picUpLuminosity.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picUpLuminosity, false);
			this.picUpLuminosity.Name = "picUpLuminosity";
			this.picUpLuminosity.TabStop = false;
			this.picUpLuminosity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picUpLuminosity_MouseDown);
			this.picUpLuminosity.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picLuminosity_MouseUp);
			this.uiPermissionController1.SetCommandCategoryName(this.picNormalLuminosity, "");
			componentResourceManager.ApplyResources(this.picNormalLuminosity, "picNormalLuminosity");
			this.picNormalLuminosity.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picNormalLuminosity, false);
			this.picNormalLuminosity.Name = "picNormalLuminosity";
			this.picNormalLuminosity.TabStop = false;
			this.picNormalLuminosity.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picNormalLuminosity_MouseClick);
			this.uiPermissionController1.SetCommandCategoryName(this.picDownLuminosity, "");
			componentResourceManager.ApplyResources(this.picDownLuminosity, "picDownLuminosity");
			this.picDownLuminosity.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picDownLuminosity, false);
			this.picDownLuminosity.Name = "picDownLuminosity";
			this.picDownLuminosity.TabStop = false;
			this.picDownLuminosity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDownLuminosity_MouseDown);
			this.picDownLuminosity.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picLuminosity_MouseUp);
			this.pnlPreset.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
			this.uiPermissionController1.SetCommandCategoryName(this.pnlPreset, "");
			this.pnlPreset.Controls.Add(this.lblDeletePreset);
			this.pnlPreset.Controls.Add(this.picDeletePreset);
			this.pnlPreset.Controls.Add(this.lblRegistrationPreset);
			this.pnlPreset.Controls.Add(this.cboPreset);
			this.pnlPreset.Controls.Add(this.picRegistrationPreset);
			this.pnlPreset.Controls.Add(this.lblSetPreset);
			this.pnlPreset.Controls.Add(this.picSetPreset);
			this.pnlPreset.Controls.Add(this.lblPreset);
			this.uiPermissionController1.SetIsManageTarget(this.pnlPreset, false);
			componentResourceManager.ApplyResources(this.pnlPreset, "pnlPreset");
			this.pnlPreset.Name = "pnlPreset";
			this.lblDeletePreset.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblDeletePreset, MainForm_4K.CATEGORY_TYPE_PRESET);
			componentResourceManager.ApplyResources(this.lblDeletePreset, "lblDeletePreset");
			this.lblDeletePreset.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblDeletePreset, true);
			this.lblDeletePreset.Name = "lblDeletePreset";
			this.lblDeletePreset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblDeletePreset_MouseClick);
			this.picDeletePreset.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
			this.uiPermissionController1.SetCommandCategoryName(this.picDeletePreset, MainForm_4K.CATEGORY_TYPE_PRESET);
			componentResourceManager.ApplyResources(this.picDeletePreset, "picDeletePreset");
			this.picDeletePreset.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set;
			this.uiPermissionController1.SetIsManageTarget(this.picDeletePreset, true);
			this.picDeletePreset.Name = "picDeletePreset";
			this.picDeletePreset.TabStop = false;
			this.picDeletePreset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblDeletePreset_MouseClick);
			this.lblRegistrationPreset.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblRegistrationPreset, MainForm_4K.CATEGORY_TYPE_PRESET);
			componentResourceManager.ApplyResources(this.lblRegistrationPreset, "lblRegistrationPreset");
			this.lblRegistrationPreset.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblRegistrationPreset, true);
			this.lblRegistrationPreset.Name = "lblRegistrationPreset";
			this.lblRegistrationPreset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picRegistrationPreset_MouseClick);
			this.uiPermissionController1.SetCommandCategoryName(this.cboPreset, "");
			this.cboPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			componentResourceManager.ApplyResources(this.cboPreset, "cboPreset");
			this.cboPreset.ForeColor = System.Drawing.Color.Black;
			this.cboPreset.FormattingEnabled = true;
			this.uiPermissionController1.SetIsManageTarget(this.cboPreset, false);
			this.cboPreset.Items.AddRange(new object[]
			{
				componentResourceManager.GetString("cboPreset.Items"),
				componentResourceManager.GetString("cboPreset.Items1"),
				componentResourceManager.GetString("cboPreset.Items2"),
				componentResourceManager.GetString("cboPreset.Items3"),
				componentResourceManager.GetString("cboPreset.Items4"),
				componentResourceManager.GetString("cboPreset.Items5"),
				componentResourceManager.GetString("cboPreset.Items6"),
				componentResourceManager.GetString("cboPreset.Items7"),
				componentResourceManager.GetString("cboPreset.Items8"),
				componentResourceManager.GetString("cboPreset.Items9"),
				componentResourceManager.GetString("cboPreset.Items10"),
				componentResourceManager.GetString("cboPreset.Items11"),
				componentResourceManager.GetString("cboPreset.Items12"),
				componentResourceManager.GetString("cboPreset.Items13"),
				componentResourceManager.GetString("cboPreset.Items14"),
				componentResourceManager.GetString("cboPreset.Items15"),
				componentResourceManager.GetString("cboPreset.Items16"),
				componentResourceManager.GetString("cboPreset.Items17"),
				componentResourceManager.GetString("cboPreset.Items18"),
				componentResourceManager.GetString("cboPreset.Items19"),
				componentResourceManager.GetString("cboPreset.Items20"),
				componentResourceManager.GetString("cboPreset.Items21"),
				componentResourceManager.GetString("cboPreset.Items22"),
				componentResourceManager.GetString("cboPreset.Items23"),
				componentResourceManager.GetString("cboPreset.Items24"),
				componentResourceManager.GetString("cboPreset.Items25"),
				componentResourceManager.GetString("cboPreset.Items26"),
				componentResourceManager.GetString("cboPreset.Items27"),
				componentResourceManager.GetString("cboPreset.Items28"),
				componentResourceManager.GetString("cboPreset.Items29"),
				componentResourceManager.GetString("cboPreset.Items30"),
				componentResourceManager.GetString("cboPreset.Items31"),
				componentResourceManager.GetString("cboPreset.Items32"),
				componentResourceManager.GetString("cboPreset.Items33"),
				componentResourceManager.GetString("cboPreset.Items34"),
				componentResourceManager.GetString("cboPreset.Items35"),
				componentResourceManager.GetString("cboPreset.Items36"),
				componentResourceManager.GetString("cboPreset.Items37"),
				componentResourceManager.GetString("cboPreset.Items38"),
				componentResourceManager.GetString("cboPreset.Items39"),
				componentResourceManager.GetString("cboPreset.Items40"),
				componentResourceManager.GetString("cboPreset.Items41"),
				componentResourceManager.GetString("cboPreset.Items42"),
				componentResourceManager.GetString("cboPreset.Items43"),
				componentResourceManager.GetString("cboPreset.Items44"),
				componentResourceManager.GetString("cboPreset.Items45"),
				componentResourceManager.GetString("cboPreset.Items46"),
				componentResourceManager.GetString("cboPreset.Items47"),
				componentResourceManager.GetString("cboPreset.Items48"),
				componentResourceManager.GetString("cboPreset.Items49"),
				componentResourceManager.GetString("cboPreset.Items50"),
				componentResourceManager.GetString("cboPreset.Items51"),
				componentResourceManager.GetString("cboPreset.Items52"),
				componentResourceManager.GetString("cboPreset.Items53"),
				componentResourceManager.GetString("cboPreset.Items54"),
				componentResourceManager.GetString("cboPreset.Items55"),
				componentResourceManager.GetString("cboPreset.Items56"),
				componentResourceManager.GetString("cboPreset.Items57"),
				componentResourceManager.GetString("cboPreset.Items58"),
				componentResourceManager.GetString("cboPreset.Items59"),
				componentResourceManager.GetString("cboPreset.Items60"),
				componentResourceManager.GetString("cboPreset.Items61"),
				componentResourceManager.GetString("cboPreset.Items62"),
				componentResourceManager.GetString("cboPreset.Items63"),
				componentResourceManager.GetString("cboPreset.Items64"),
				componentResourceManager.GetString("cboPreset.Items65"),
				componentResourceManager.GetString("cboPreset.Items66"),
				componentResourceManager.GetString("cboPreset.Items67"),
				componentResourceManager.GetString("cboPreset.Items68"),
				componentResourceManager.GetString("cboPreset.Items69"),
				componentResourceManager.GetString("cboPreset.Items70"),
				componentResourceManager.GetString("cboPreset.Items71"),
				componentResourceManager.GetString("cboPreset.Items72"),
				componentResourceManager.GetString("cboPreset.Items73"),
				componentResourceManager.GetString("cboPreset.Items74"),
				componentResourceManager.GetString("cboPreset.Items75"),
				componentResourceManager.GetString("cboPreset.Items76"),
				componentResourceManager.GetString("cboPreset.Items77"),
				componentResourceManager.GetString("cboPreset.Items78"),
				componentResourceManager.GetString("cboPreset.Items79"),
				componentResourceManager.GetString("cboPreset.Items80"),
				componentResourceManager.GetString("cboPreset.Items81"),
				componentResourceManager.GetString("cboPreset.Items82"),
				componentResourceManager.GetString("cboPreset.Items83"),
				componentResourceManager.GetString("cboPreset.Items84"),
				componentResourceManager.GetString("cboPreset.Items85"),
				componentResourceManager.GetString("cboPreset.Items86"),
				componentResourceManager.GetString("cboPreset.Items87"),
				componentResourceManager.GetString("cboPreset.Items88"),
				componentResourceManager.GetString("cboPreset.Items89"),
				componentResourceManager.GetString("cboPreset.Items90"),
				componentResourceManager.GetString("cboPreset.Items91"),
				componentResourceManager.GetString("cboPreset.Items92"),
				componentResourceManager.GetString("cboPreset.Items93"),
				componentResourceManager.GetString("cboPreset.Items94"),
				componentResourceManager.GetString("cboPreset.Items95"),
				componentResourceManager.GetString("cboPreset.Items96"),
				componentResourceManager.GetString("cboPreset.Items97"),
				componentResourceManager.GetString("cboPreset.Items98"),
				componentResourceManager.GetString("cboPreset.Items99"),
				componentResourceManager.GetString("cboPreset.Items100"),
				componentResourceManager.GetString("cboPreset.Items101"),
				componentResourceManager.GetString("cboPreset.Items102"),
				componentResourceManager.GetString("cboPreset.Items103"),
				componentResourceManager.GetString("cboPreset.Items104"),
				componentResourceManager.GetString("cboPreset.Items105"),
				componentResourceManager.GetString("cboPreset.Items106"),
				componentResourceManager.GetString("cboPreset.Items107"),
				componentResourceManager.GetString("cboPreset.Items108"),
				componentResourceManager.GetString("cboPreset.Items109"),
				componentResourceManager.GetString("cboPreset.Items110"),
				componentResourceManager.GetString("cboPreset.Items111"),
				componentResourceManager.GetString("cboPreset.Items112"),
				componentResourceManager.GetString("cboPreset.Items113"),
				componentResourceManager.GetString("cboPreset.Items114"),
				componentResourceManager.GetString("cboPreset.Items115"),
				componentResourceManager.GetString("cboPreset.Items116"),
				componentResourceManager.GetString("cboPreset.Items117"),
				componentResourceManager.GetString("cboPreset.Items118"),
				componentResourceManager.GetString("cboPreset.Items119"),
				componentResourceManager.GetString("cboPreset.Items120"),
				componentResourceManager.GetString("cboPreset.Items121"),
				componentResourceManager.GetString("cboPreset.Items122"),
				componentResourceManager.GetString("cboPreset.Items123"),
				componentResourceManager.GetString("cboPreset.Items124"),
				componentResourceManager.GetString("cboPreset.Items125"),
				componentResourceManager.GetString("cboPreset.Items126"),
				componentResourceManager.GetString("cboPreset.Items127"),
				componentResourceManager.GetString("cboPreset.Items128"),
				componentResourceManager.GetString("cboPreset.Items129"),
				componentResourceManager.GetString("cboPreset.Items130"),
				componentResourceManager.GetString("cboPreset.Items131"),
				componentResourceManager.GetString("cboPreset.Items132"),
				componentResourceManager.GetString("cboPreset.Items133"),
				componentResourceManager.GetString("cboPreset.Items134"),
				componentResourceManager.GetString("cboPreset.Items135"),
				componentResourceManager.GetString("cboPreset.Items136"),
				componentResourceManager.GetString("cboPreset.Items137"),
				componentResourceManager.GetString("cboPreset.Items138"),
				componentResourceManager.GetString("cboPreset.Items139"),
				componentResourceManager.GetString("cboPreset.Items140"),
				componentResourceManager.GetString("cboPreset.Items141"),
				componentResourceManager.GetString("cboPreset.Items142"),
				componentResourceManager.GetString("cboPreset.Items143"),
				componentResourceManager.GetString("cboPreset.Items144"),
				componentResourceManager.GetString("cboPreset.Items145"),
				componentResourceManager.GetString("cboPreset.Items146"),
				componentResourceManager.GetString("cboPreset.Items147"),
				componentResourceManager.GetString("cboPreset.Items148"),
				componentResourceManager.GetString("cboPreset.Items149"),
				componentResourceManager.GetString("cboPreset.Items150"),
				componentResourceManager.GetString("cboPreset.Items151"),
				componentResourceManager.GetString("cboPreset.Items152"),
				componentResourceManager.GetString("cboPreset.Items153"),
				componentResourceManager.GetString("cboPreset.Items154"),
				componentResourceManager.GetString("cboPreset.Items155"),
				componentResourceManager.GetString("cboPreset.Items156"),
				componentResourceManager.GetString("cboPreset.Items157"),
				componentResourceManager.GetString("cboPreset.Items158"),
				componentResourceManager.GetString("cboPreset.Items159"),
				componentResourceManager.GetString("cboPreset.Items160"),
				componentResourceManager.GetString("cboPreset.Items161"),
				componentResourceManager.GetString("cboPreset.Items162"),
				componentResourceManager.GetString("cboPreset.Items163"),
				componentResourceManager.GetString("cboPreset.Items164"),
				componentResourceManager.GetString("cboPreset.Items165"),
				componentResourceManager.GetString("cboPreset.Items166"),
				componentResourceManager.GetString("cboPreset.Items167"),
				componentResourceManager.GetString("cboPreset.Items168"),
				componentResourceManager.GetString("cboPreset.Items169"),
				componentResourceManager.GetString("cboPreset.Items170"),
				componentResourceManager.GetString("cboPreset.Items171"),
				componentResourceManager.GetString("cboPreset.Items172"),
				componentResourceManager.GetString("cboPreset.Items173"),
				componentResourceManager.GetString("cboPreset.Items174"),
				componentResourceManager.GetString("cboPreset.Items175"),
				componentResourceManager.GetString("cboPreset.Items176"),
				componentResourceManager.GetString("cboPreset.Items177"),
				componentResourceManager.GetString("cboPreset.Items178"),
				componentResourceManager.GetString("cboPreset.Items179"),
				componentResourceManager.GetString("cboPreset.Items180"),
				componentResourceManager.GetString("cboPreset.Items181"),
				componentResourceManager.GetString("cboPreset.Items182"),
				componentResourceManager.GetString("cboPreset.Items183"),
				componentResourceManager.GetString("cboPreset.Items184"),
				componentResourceManager.GetString("cboPreset.Items185"),
				componentResourceManager.GetString("cboPreset.Items186"),
				componentResourceManager.GetString("cboPreset.Items187"),
				componentResourceManager.GetString("cboPreset.Items188"),
				componentResourceManager.GetString("cboPreset.Items189"),
				componentResourceManager.GetString("cboPreset.Items190"),
				componentResourceManager.GetString("cboPreset.Items191"),
				componentResourceManager.GetString("cboPreset.Items192"),
				componentResourceManager.GetString("cboPreset.Items193"),
				componentResourceManager.GetString("cboPreset.Items194"),
				componentResourceManager.GetString("cboPreset.Items195"),
				componentResourceManager.GetString("cboPreset.Items196"),
				componentResourceManager.GetString("cboPreset.Items197"),
				componentResourceManager.GetString("cboPreset.Items198"),
				componentResourceManager.GetString("cboPreset.Items199"),
				componentResourceManager.GetString("cboPreset.Items200"),
				componentResourceManager.GetString("cboPreset.Items201"),
				componentResourceManager.GetString("cboPreset.Items202"),
				componentResourceManager.GetString("cboPreset.Items203"),
				componentResourceManager.GetString("cboPreset.Items204"),
				componentResourceManager.GetString("cboPreset.Items205"),
				componentResourceManager.GetString("cboPreset.Items206"),
				componentResourceManager.GetString("cboPreset.Items207"),
				componentResourceManager.GetString("cboPreset.Items208"),
				componentResourceManager.GetString("cboPreset.Items209"),
				componentResourceManager.GetString("cboPreset.Items210"),
				componentResourceManager.GetString("cboPreset.Items211"),
				componentResourceManager.GetString("cboPreset.Items212"),
				componentResourceManager.GetString("cboPreset.Items213"),
				componentResourceManager.GetString("cboPreset.Items214"),
				componentResourceManager.GetString("cboPreset.Items215"),
				componentResourceManager.GetString("cboPreset.Items216"),
				componentResourceManager.GetString("cboPreset.Items217"),
				componentResourceManager.GetString("cboPreset.Items218"),
				componentResourceManager.GetString("cboPreset.Items219"),
				componentResourceManager.GetString("cboPreset.Items220"),
				componentResourceManager.GetString("cboPreset.Items221"),
				componentResourceManager.GetString("cboPreset.Items222"),
				componentResourceManager.GetString("cboPreset.Items223"),
				componentResourceManager.GetString("cboPreset.Items224"),
				componentResourceManager.GetString("cboPreset.Items225"),
				componentResourceManager.GetString("cboPreset.Items226"),
				componentResourceManager.GetString("cboPreset.Items227"),
				componentResourceManager.GetString("cboPreset.Items228"),
				componentResourceManager.GetString("cboPreset.Items229"),
				componentResourceManager.GetString("cboPreset.Items230"),
				componentResourceManager.GetString("cboPreset.Items231"),
				componentResourceManager.GetString("cboPreset.Items232"),
				componentResourceManager.GetString("cboPreset.Items233"),
				componentResourceManager.GetString("cboPreset.Items234"),
				componentResourceManager.GetString("cboPreset.Items235"),
				componentResourceManager.GetString("cboPreset.Items236"),
				componentResourceManager.GetString("cboPreset.Items237"),
				componentResourceManager.GetString("cboPreset.Items238"),
				componentResourceManager.GetString("cboPreset.Items239"),
				componentResourceManager.GetString("cboPreset.Items240"),
				componentResourceManager.GetString("cboPreset.Items241"),
				componentResourceManager.GetString("cboPreset.Items242"),
				componentResourceManager.GetString("cboPreset.Items243"),
				componentResourceManager.GetString("cboPreset.Items244"),
				componentResourceManager.GetString("cboPreset.Items245"),
				componentResourceManager.GetString("cboPreset.Items246"),
				componentResourceManager.GetString("cboPreset.Items247"),
				componentResourceManager.GetString("cboPreset.Items248"),
				componentResourceManager.GetString("cboPreset.Items249"),
				componentResourceManager.GetString("cboPreset.Items250"),
				componentResourceManager.GetString("cboPreset.Items251"),
				componentResourceManager.GetString("cboPreset.Items252"),
				componentResourceManager.GetString("cboPreset.Items253"),
				componentResourceManager.GetString("cboPreset.Items254"),
				componentResourceManager.GetString("cboPreset.Items255"),
				componentResourceManager.GetString("cboPreset.Items256")
			});
			this.cboPreset.Name = "cboPreset";
			this.cboPreset.TabStop = false;
			this.picRegistrationPreset.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
			this.uiPermissionController1.SetCommandCategoryName(this.picRegistrationPreset, MainForm_4K.CATEGORY_TYPE_PRESET);
			componentResourceManager.ApplyResources(this.picRegistrationPreset, "picRegistrationPreset");
			this.picRegistrationPreset.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picRegistrationPreset, true);
			this.picRegistrationPreset.Name = "picRegistrationPreset";
			this.picRegistrationPreset.TabStop = false;
			this.picRegistrationPreset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picRegistrationPreset_MouseClick);
			this.lblSetPreset.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblSetPreset, "");
			componentResourceManager.ApplyResources(this.lblSetPreset, "lblSetPreset");
			this.lblSetPreset.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblSetPreset, false);
			this.lblSetPreset.Name = "lblSetPreset";
			this.lblSetPreset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSetPreset_MouseClick);
			this.uiPermissionController1.SetCommandCategoryName(this.picSetPreset, "");
			componentResourceManager.ApplyResources(this.picSetPreset, "picSetPreset");
			this.picSetPreset.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picSetPreset, false);
			this.picSetPreset.Name = "picSetPreset";
			this.picSetPreset.TabStop = false;
			this.picSetPreset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSetPreset_MouseClick);
			this.lblPreset.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblPreset, "");
			componentResourceManager.ApplyResources(this.lblPreset, "lblPreset");
			this.lblPreset.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblPreset, false);
			this.lblPreset.Name = "lblPreset";
			this.pnlFocus.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
			this.uiPermissionController1.SetCommandCategoryName(this.pnlFocus, "");
			this.pnlFocus.Controls.Add(this.lblFarFocus);
			this.pnlFocus.Controls.Add(this.lblNearFocus);
			this.pnlFocus.Controls.Add(this.lblAutoFocus);
			this.pnlFocus.Controls.Add(this.lblFocus);
			this.pnlFocus.Controls.Add(this.picFarFocus);
			this.pnlFocus.Controls.Add(this.picNearFocus);
			this.pnlFocus.Controls.Add(this.picAutoFocus);
			this.uiPermissionController1.SetIsManageTarget(this.pnlFocus, false);
			componentResourceManager.ApplyResources(this.pnlFocus, "pnlFocus");
			this.pnlFocus.Name = "pnlFocus";
			this.lblFarFocus.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblFarFocus, "");
			componentResourceManager.ApplyResources(this.lblFarFocus, "lblFarFocus");
			this.lblFarFocus.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblFarFocus, false);
			this.lblFarFocus.Name = "lblFarFocus";
			this.lblFarFocus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFarFocus_MouseDown);
			this.lblFarFocus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picFocus_MouseUp);
			this.lblNearFocus.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblNearFocus, "");
			componentResourceManager.ApplyResources(this.lblNearFocus, "lblNearFocus");
			this.lblNearFocus.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblNearFocus, false);
			this.lblNearFocus.Name = "lblNearFocus";
			this.lblNearFocus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picNearFocus_MouseDown);
			this.lblNearFocus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picFocus_MouseUp);
			this.lblAutoFocus.AutoEllipsis = true;
			this.lblAutoFocus.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblAutoFocus, "");
			componentResourceManager.ApplyResources(this.lblAutoFocus, "lblAutoFocus");
			this.lblAutoFocus.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblAutoFocus, false);
			this.lblAutoFocus.Name = "lblAutoFocus";
			this.lblAutoFocus.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAutoFocus_MouseClick);
			this.uiPermissionController1.SetCommandCategoryName(this.lblFocus, "");
			componentResourceManager.ApplyResources(this.lblFocus, "lblFocus");
			this.lblFocus.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblFocus, false);
			this.lblFocus.Name = "lblFocus";
			this.uiPermissionController1.SetCommandCategoryName(this.picFarFocus, "");
			componentResourceManager.ApplyResources(this.picFarFocus, "picFarFocus");
			this.picFarFocus.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picFarFocus, false);
			this.picFarFocus.Name = "picFarFocus";
			this.picFarFocus.TabStop = false;
			this.picFarFocus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFarFocus_MouseDown);
			this.picFarFocus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picFocus_MouseUp);
			this.uiPermissionController1.SetCommandCategoryName(this.picNearFocus, "");
			componentResourceManager.ApplyResources(this.picNearFocus, "picNearFocus");
			this.picNearFocus.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picNearFocus, false);
			this.picNearFocus.Name = "picNearFocus";
			this.picNearFocus.TabStop = false;
			this.picNearFocus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picNearFocus_MouseDown);
			this.picNearFocus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picFocus_MouseUp);
			this.uiPermissionController1.SetCommandCategoryName(this.picAutoFocus, "");
			componentResourceManager.ApplyResources(this.picAutoFocus, "picAutoFocus");
			this.picAutoFocus.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picAutoFocus, false);
			this.picAutoFocus.Name = "picAutoFocus";
			this.picAutoFocus.TabStop = false;
			this.picAutoFocus.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAutoFocus_MouseClick);
			this.pnlAuto.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
			this.uiPermissionController1.SetCommandCategoryName(this.pnlAuto, "");
			this.pnlAuto.Controls.Add(this.cboAuto);
			this.pnlAuto.Controls.Add(this.lblStartAuto);
			this.pnlAuto.Controls.Add(this.lblStopAuto);
			this.pnlAuto.Controls.Add(this.lblAuto);
			this.pnlAuto.Controls.Add(this.picStopAuto);
			this.pnlAuto.Controls.Add(this.picStartAuto);
			this.uiPermissionController1.SetIsManageTarget(this.pnlAuto, false);
			componentResourceManager.ApplyResources(this.pnlAuto, "pnlAuto");
			this.pnlAuto.Name = "pnlAuto";
			this.cboAuto.BackColor = System.Drawing.SystemColors.Window;
			this.uiPermissionController1.SetCommandCategoryName(this.cboAuto, "");
			this.cboAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAuto.DropDownWidth = 300;
			componentResourceManager.ApplyResources(this.cboAuto, "cboAuto");
			this.cboAuto.ForeColor = System.Drawing.Color.Black;
			this.cboAuto.FormattingEnabled = true;
			this.uiPermissionController1.SetIsManageTarget(this.cboAuto, false);
			this.cboAuto.Items.AddRange(new object[]
			{
				componentResourceManager.GetString("cboAuto.Items"),
				componentResourceManager.GetString("cboAuto.Items1"),
				componentResourceManager.GetString("cboAuto.Items2"),
				componentResourceManager.GetString("cboAuto.Items3"),
				componentResourceManager.GetString("cboAuto.Items4"),
				componentResourceManager.GetString("cboAuto.Items5"),
				componentResourceManager.GetString("cboAuto.Items6"),
				componentResourceManager.GetString("cboAuto.Items7")
			});
			this.cboAuto.Name = "cboAuto";
			this.cboAuto.TabStop = false;
			this.lblStartAuto.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblStartAuto, "");
			componentResourceManager.ApplyResources(this.lblStartAuto, "lblStartAuto");
			this.lblStartAuto.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblStartAuto, false);
			this.lblStartAuto.Name = "lblStartAuto";
			this.lblStartAuto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picStartAuto_MouseClick);
			this.lblStopAuto.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblStopAuto, "");
			componentResourceManager.ApplyResources(this.lblStopAuto, "lblStopAuto");
			this.lblStopAuto.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblStopAuto, false);
			this.lblStopAuto.Name = "lblStopAuto";
			this.lblStopAuto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picEndAuto_MouseClick);
			this.uiPermissionController1.SetCommandCategoryName(this.lblAuto, "");
			componentResourceManager.ApplyResources(this.lblAuto, "lblAuto");
			this.lblAuto.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblAuto, false);
			this.lblAuto.Name = "lblAuto";
			this.uiPermissionController1.SetCommandCategoryName(this.picStopAuto, "");
			componentResourceManager.ApplyResources(this.picStopAuto, "picStopAuto");
			this.picStopAuto.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picStopAuto, false);
			this.picStopAuto.Name = "picStopAuto";
			this.picStopAuto.TabStop = false;
			this.picStopAuto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picEndAuto_MouseClick);
			this.uiPermissionController1.SetCommandCategoryName(this.picStartAuto, "");
			componentResourceManager.ApplyResources(this.picStartAuto, "picStartAuto");
			this.picStartAuto.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picStartAuto, false);
			this.picStartAuto.Name = "picStartAuto";
			this.picStartAuto.TabStop = false;
			this.picStartAuto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picStartAuto_MouseClick);
			this.pnlHddControl.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
			this.uiPermissionController1.SetCommandCategoryName(this.pnlHddControl, "");
			this.pnlHddControl.Controls.Add(this.picPanTilt);
			this.uiPermissionController1.SetIsManageTarget(this.pnlHddControl, false);
			componentResourceManager.ApplyResources(this.pnlHddControl, "pnlHddControl");
			this.pnlHddControl.Name = "pnlHddControl";
			this.picPanTilt.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
			this.uiPermissionController1.SetCommandCategoryName(this.picPanTilt, "");
			componentResourceManager.ApplyResources(this.picPanTilt, "picPanTilt");
			this.picPanTilt.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_cntl_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picPanTilt, false);
			this.picPanTilt.Name = "picPanTilt";
			this.picPanTilt.TabStop = false;
			this.picPanTilt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPanTilt_MouseDown);
			this.picPanTilt.MouseLeave += new System.EventHandler(this.picPanTilt_MouseLeave);
			this.picPanTilt.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picPanTilt_MouseMove);
			this.picPanTilt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picPanTilt_MouseUp);
			this.pnlZoom.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
			this.uiPermissionController1.SetCommandCategoryName(this.pnlZoom, "");
			this.pnlZoom.Controls.Add(this.picResetZoom);
			this.pnlZoom.Controls.Add(this.lblZoom);
			this.pnlZoom.Controls.Add(this.picPlusZoom);
			this.pnlZoom.Controls.Add(this.picMinusZoom);
			this.uiPermissionController1.SetIsManageTarget(this.pnlZoom, false);
			componentResourceManager.ApplyResources(this.pnlZoom, "pnlZoom");
			this.pnlZoom.Name = "pnlZoom";
			this.uiPermissionController1.SetCommandCategoryName(this.picResetZoom, "");
			componentResourceManager.ApplyResources(this.picResetZoom, "picResetZoom");
			this.picResetZoom.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_btn_zoom_reset_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picResetZoom, false);
			this.picResetZoom.Name = "picResetZoom";
			this.picResetZoom.TabStop = false;
			this.picResetZoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picResetZoom_MouseDown);
			this.uiPermissionController1.SetCommandCategoryName(this.lblZoom, "");
			componentResourceManager.ApplyResources(this.lblZoom, "lblZoom");
			this.lblZoom.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblZoom, false);
			this.lblZoom.Name = "lblZoom";
			this.uiPermissionController1.SetCommandCategoryName(this.picPlusZoom, "");
			componentResourceManager.ApplyResources(this.picPlusZoom, "picPlusZoom");
			this.picPlusZoom.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_btn_zoom_up_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picPlusZoom, false);
			this.picPlusZoom.Name = "picPlusZoom";
			this.picPlusZoom.TabStop = false;
			this.picPlusZoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPlusZoom_MouseDown);
			this.picPlusZoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picZoom_MouseUp);
			this.uiPermissionController1.SetCommandCategoryName(this.picMinusZoom, "");
			componentResourceManager.ApplyResources(this.picMinusZoom, "picMinusZoom");
			this.picMinusZoom.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_btn_zoom_down_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picMinusZoom, false);
			this.picMinusZoom.Name = "picMinusZoom";
			this.picMinusZoom.TabStop = false;
			this.picMinusZoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMinusZoom_MouseDown);
			this.picMinusZoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picZoom_MouseUp);
			this.pnlMicSetup.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
			componentResourceManager.ApplyResources(this.pnlMicSetup, "pnlMicSetup");
			this.uiPermissionController1.SetCommandCategoryName(this.pnlMicSetup, MainForm_4K.CATEGORY_TYPE_CONTROL);
			this.pnlMicSetup.Controls.Add(this.panel1);
			this.pnlMicSetup.Controls.Add(this.pnlNoiseReduction);
			this.pnlMicSetup.Controls.Add(this.pnlMicReturn);
			this.pnlMicSetup.Controls.Add(this.pnlExtractionAudio1);
			this.pnlMicSetup.Controls.Add(this.pnlVoiceClear);
			this.pnlMicSetup.Controls.Add(this.pnlExtractionAudio2);
			this.uiPermissionController1.SetIsManageTarget(this.pnlMicSetup, true);
			this.pnlMicSetup.Name = "pnlMicSetup";
			this.panel1.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
			this.uiPermissionController1.SetCommandCategoryName(this.panel1, "");
			this.panel1.Controls.Add(this.picMicIcon);
			this.panel1.Controls.Add(this.lblAddMicVolume);
			this.panel1.Controls.Add(this.lblDecMicVolume);
			this.panel1.Controls.Add(this.picAddMicVolume);
			this.panel1.Controls.Add(this.picDecMicVolume);
			this.panel1.Controls.Add(this.lblMicVolumeTitle);
			this.uiPermissionController1.SetIsManageTarget(this.panel1, false);
			componentResourceManager.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			this.uiPermissionController1.SetCommandCategoryName(this.picMicIcon, "");
			componentResourceManager.ApplyResources(this.picMicIcon, "picMicIcon");
			this.uiPermissionController1.SetIsManageTarget(this.picMicIcon, false);
			this.picMicIcon.Name = "picMicIcon";
			this.picMicIcon.TabStop = false;
			this.lblAddMicVolume.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblAddMicVolume, "");
			componentResourceManager.ApplyResources(this.lblAddMicVolume, "lblAddMicVolume");
			this.lblAddMicVolume.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblAddMicVolume, false);
			this.lblAddMicVolume.Name = "lblAddMicVolume";
			this.lblAddMicVolume.Click += new System.EventHandler(this.lblAddMicVolume_Click);
			this.lblDecMicVolume.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblDecMicVolume, "");
			componentResourceManager.ApplyResources(this.lblDecMicVolume, "lblDecMicVolume");
			this.lblDecMicVolume.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblDecMicVolume, false);
			this.lblDecMicVolume.Name = "lblDecMicVolume";
			this.lblDecMicVolume.Click += new System.EventHandler(this.lblDecMicVolume_Click);
			this.uiPermissionController1.SetCommandCategoryName(this.picAddMicVolume, "");
			componentResourceManager.ApplyResources(this.picAddMicVolume, "picAddMicVolume");
			this.picAddMicVolume.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picAddMicVolume, false);
			this.picAddMicVolume.Name = "picAddMicVolume";
			this.picAddMicVolume.TabStop = false;
			this.uiPermissionController1.SetCommandCategoryName(this.picDecMicVolume, "");
			componentResourceManager.ApplyResources(this.picDecMicVolume, "picDecMicVolume");
			this.picDecMicVolume.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picDecMicVolume, false);
			this.picDecMicVolume.Name = "picDecMicVolume";
			this.picDecMicVolume.TabStop = false;
			this.uiPermissionController1.SetCommandCategoryName(this.lblMicVolumeTitle, "");
			componentResourceManager.ApplyResources(this.lblMicVolumeTitle, "lblMicVolumeTitle");
			this.lblMicVolumeTitle.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblMicVolumeTitle, false);
			this.lblMicVolumeTitle.Name = "lblMicVolumeTitle";
			this.pnlNoiseReduction.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
			this.uiPermissionController1.SetCommandCategoryName(this.pnlNoiseReduction, "");
			this.pnlNoiseReduction.Controls.Add(this.lblNoiseReductionOFF);
			this.pnlNoiseReduction.Controls.Add(this.picNoiseReductionOff);
			this.pnlNoiseReduction.Controls.Add(this.lblNoiseReductionLow);
			this.pnlNoiseReduction.Controls.Add(this.picNoiseReductionLow);
			this.pnlNoiseReduction.Controls.Add(this.lblNoiseReductionHigh);
			this.pnlNoiseReduction.Controls.Add(this.picNoiseReductionHigh);
			this.pnlNoiseReduction.Controls.Add(this.lblNoiseReduction);
			this.uiPermissionController1.SetIsManageTarget(this.pnlNoiseReduction, false);
			componentResourceManager.ApplyResources(this.pnlNoiseReduction, "pnlNoiseReduction");
			this.pnlNoiseReduction.Name = "pnlNoiseReduction";
			this.lblNoiseReductionOFF.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblNoiseReductionOFF, "");
			componentResourceManager.ApplyResources(this.lblNoiseReductionOFF, "lblNoiseReductionOFF");
			this.lblNoiseReductionOFF.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblNoiseReductionOFF, false);
			this.lblNoiseReductionOFF.Name = "lblNoiseReductionOFF";
			this.lblNoiseReductionOFF.Click += new System.EventHandler(this.lblNoiseReductionOFF_Click);
			this.uiPermissionController1.SetCommandCategoryName(this.picNoiseReductionOff, "");
			componentResourceManager.ApplyResources(this.picNoiseReductionOff, "picNoiseReductionOff");
			this.picNoiseReductionOff.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picNoiseReductionOff, false);
			this.picNoiseReductionOff.Name = "picNoiseReductionOff";
			this.picNoiseReductionOff.TabStop = false;
			this.lblNoiseReductionLow.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblNoiseReductionLow, "");
			componentResourceManager.ApplyResources(this.lblNoiseReductionLow, "lblNoiseReductionLow");
			this.lblNoiseReductionLow.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblNoiseReductionLow, false);
			this.lblNoiseReductionLow.Name = "lblNoiseReductionLow";
			this.lblNoiseReductionLow.Click += new System.EventHandler(this.lblNoiseReductionLow_Click);
			this.uiPermissionController1.SetCommandCategoryName(this.picNoiseReductionLow, "");
			componentResourceManager.ApplyResources(this.picNoiseReductionLow, "picNoiseReductionLow");
			this.picNoiseReductionLow.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picNoiseReductionLow, false);
			this.picNoiseReductionLow.Name = "picNoiseReductionLow";
			this.picNoiseReductionLow.TabStop = false;
			this.lblNoiseReductionHigh.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblNoiseReductionHigh, "");
			componentResourceManager.ApplyResources(this.lblNoiseReductionHigh, "lblNoiseReductionHigh");
			this.lblNoiseReductionHigh.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblNoiseReductionHigh, false);
			this.lblNoiseReductionHigh.Name = "lblNoiseReductionHigh";
			this.lblNoiseReductionHigh.Click += new System.EventHandler(this.lblNoiseReductionHigh_Click);
			this.uiPermissionController1.SetCommandCategoryName(this.picNoiseReductionHigh, "");
			componentResourceManager.ApplyResources(this.picNoiseReductionHigh, "picNoiseReductionHigh");
			this.picNoiseReductionHigh.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picNoiseReductionHigh, false);
			this.picNoiseReductionHigh.Name = "picNoiseReductionHigh";
			this.picNoiseReductionHigh.TabStop = false;
			this.uiPermissionController1.SetCommandCategoryName(this.lblNoiseReduction, "");
			componentResourceManager.ApplyResources(this.lblNoiseReduction, "lblNoiseReduction");
			this.lblNoiseReduction.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblNoiseReduction, false);
			this.lblNoiseReduction.Name = "lblNoiseReduction";
			this.pnlMicReturn.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
			this.uiPermissionController1.SetCommandCategoryName(this.pnlMicReturn, "");
			this.pnlMicReturn.Controls.Add(this.picMicReturn);
			this.pnlMicReturn.Controls.Add(this.lblMicReturn);
			this.uiPermissionController1.SetIsManageTarget(this.pnlMicReturn, false);
			componentResourceManager.ApplyResources(this.pnlMicReturn, "pnlMicReturn");
			this.pnlMicReturn.Name = "pnlMicReturn";
			this.picMicReturn.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.cam_back_4K;
			this.uiPermissionController1.SetCommandCategoryName(this.picMicReturn, "");
			componentResourceManager.ApplyResources(this.picMicReturn, "picMicReturn");
			this.uiPermissionController1.SetIsManageTarget(this.picMicReturn, false);
			this.picMicReturn.Name = "picMicReturn";
			this.picMicReturn.TabStop = false;
			this.picMicReturn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMicReturn_MouseClick);
			this.uiPermissionController1.SetCommandCategoryName(this.lblMicReturn, "");
			componentResourceManager.ApplyResources(this.lblMicReturn, "lblMicReturn");
			this.lblMicReturn.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblMicReturn, false);
			this.lblMicReturn.Name = "lblMicReturn";
			this.pnlExtractionAudio1.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
			this.uiPermissionController1.SetCommandCategoryName(this.pnlExtractionAudio1, "");
			this.pnlExtractionAudio1.Controls.Add(this.lblExtractionAudio1OFF);
			this.pnlExtractionAudio1.Controls.Add(this.lblExtractionAudio1ON);
			this.pnlExtractionAudio1.Controls.Add(this.picExtractionAudio1OFF);
			this.pnlExtractionAudio1.Controls.Add(this.picExtractionAudio1ON);
			this.pnlExtractionAudio1.Controls.Add(this.lblExtractionAudio1);
			this.uiPermissionController1.SetIsManageTarget(this.pnlExtractionAudio1, false);
			componentResourceManager.ApplyResources(this.pnlExtractionAudio1, "pnlExtractionAudio1");
			this.pnlExtractionAudio1.Name = "pnlExtractionAudio1";
			this.lblExtractionAudio1OFF.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblExtractionAudio1OFF, "");
			componentResourceManager.ApplyResources(this.lblExtractionAudio1OFF, "lblExtractionAudio1OFF");
			this.lblExtractionAudio1OFF.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblExtractionAudio1OFF, false);
			this.lblExtractionAudio1OFF.Name = "lblExtractionAudio1OFF";
			this.lblExtractionAudio1OFF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblExtractionAudio1OFF_MouseDown);
			this.lblExtractionAudio1ON.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblExtractionAudio1ON, "");
			componentResourceManager.ApplyResources(this.lblExtractionAudio1ON, "lblExtractionAudio1ON");
			this.lblExtractionAudio1ON.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblExtractionAudio1ON, false);
			this.lblExtractionAudio1ON.Name = "lblExtractionAudio1ON";
			this.lblExtractionAudio1ON.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblExtractionAudio1ON_MouseDown);
			this.uiPermissionController1.SetCommandCategoryName(this.picExtractionAudio1OFF, "");
			componentResourceManager.ApplyResources(this.picExtractionAudio1OFF, "picExtractionAudio1OFF");
			this.picExtractionAudio1OFF.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picExtractionAudio1OFF, false);
			this.picExtractionAudio1OFF.Name = "picExtractionAudio1OFF";
			this.picExtractionAudio1OFF.TabStop = false;
			this.uiPermissionController1.SetCommandCategoryName(this.picExtractionAudio1ON, "");
			componentResourceManager.ApplyResources(this.picExtractionAudio1ON, "picExtractionAudio1ON");
			this.picExtractionAudio1ON.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picExtractionAudio1ON, false);
			this.picExtractionAudio1ON.Name = "picExtractionAudio1ON";
			this.picExtractionAudio1ON.TabStop = false;
			this.uiPermissionController1.SetCommandCategoryName(this.lblExtractionAudio1, "");
			componentResourceManager.ApplyResources(this.lblExtractionAudio1, "lblExtractionAudio1");
			this.lblExtractionAudio1.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblExtractionAudio1, false);
			this.lblExtractionAudio1.Name = "lblExtractionAudio1";
			this.pnlVoiceClear.BackColor = System.Drawing.Color.FromArgb(91, 91, 91);
			this.uiPermissionController1.SetCommandCategoryName(this.pnlVoiceClear, "");
			this.pnlVoiceClear.Controls.Add(this.lblVoiceClearOFF);
			this.pnlVoiceClear.Controls.Add(this.picVoiceClearOff);
			this.pnlVoiceClear.Controls.Add(this.lblVoiceClearLow);
			this.pnlVoiceClear.Controls.Add(this.picVoiceClearLow);
			this.pnlVoiceClear.Controls.Add(this.lblVoiceClearHigh);
			this.pnlVoiceClear.Controls.Add(this.picVoiceClearHigh);
			this.pnlVoiceClear.Controls.Add(this.lblVoiceClear);
			this.uiPermissionController1.SetIsManageTarget(this.pnlVoiceClear, false);
			componentResourceManager.ApplyResources(this.pnlVoiceClear, "pnlVoiceClear");
			this.pnlVoiceClear.Name = "pnlVoiceClear";
			this.lblVoiceClearOFF.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblVoiceClearOFF, "");
			componentResourceManager.ApplyResources(this.lblVoiceClearOFF, "lblVoiceClearOFF");
			this.lblVoiceClearOFF.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblVoiceClearOFF, false);
			this.lblVoiceClearOFF.Name = "lblVoiceClearOFF";
			this.lblVoiceClearOFF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblVoiceClearOFF_MouseDown);
			this.uiPermissionController1.SetCommandCategoryName(this.picVoiceClearOff, "");
			componentResourceManager.ApplyResources(this.picVoiceClearOff, "picVoiceClearOff");
			this.picVoiceClearOff.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picVoiceClearOff, false);
			this.picVoiceClearOff.Name = "picVoiceClearOff";
			this.picVoiceClearOff.TabStop = false;
			this.lblVoiceClearLow.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblVoiceClearLow, "");
			componentResourceManager.ApplyResources(this.lblVoiceClearLow, "lblVoiceClearLow");
			this.lblVoiceClearLow.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblVoiceClearLow, false);
			this.lblVoiceClearLow.Name = "lblVoiceClearLow";
			this.lblVoiceClearLow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblVoiceClearLow_MouseDown);
			this.uiPermissionController1.SetCommandCategoryName(this.picVoiceClearLow, "");
			componentResourceManager.ApplyResources(this.picVoiceClearLow, "picVoiceClearLow");
			this.picVoiceClearLow.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picVoiceClearLow, false);
			this.picVoiceClearLow.Name = "picVoiceClearLow";
			this.picVoiceClearLow.TabStop = false;
			this.lblVoiceClearHigh.BackColor = System.Drawing.Color.Transparent;
			this.uiPermissionController1.SetCommandCategoryName(this.lblVoiceClearHigh, "");
			componentResourceManager.ApplyResources(this.lblVoiceClearHigh, "lblVoiceClearHigh");
			this.lblVoiceClearHigh.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblVoiceClearHigh, false);
			this.lblVoiceClearHigh.Name = "lblVoiceClearHigh";
			this.lblVoiceClearHigh.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblVoiceClearHigh_MouseDown);
			this.uiPermissionController1.SetCommandCategoryName(this.picVoiceClearHigh, "");
			componentResourceManager.ApplyResources(this.picVoiceClearHigh, "picVoiceClearHigh");
			this.picVoiceClearHigh.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set_4K;
			this.uiPermissionController1.SetIsManageTarget(this.picVoiceClearHigh, false);
			this.picVoiceClearHigh.Name = "picVoiceClearHigh";
			this.picVoiceClearHigh.TabStop = false;
			this.uiPermissionController1.SetCommandCategoryName(this.lblVoiceClear, "");
			componentResourceManager.ApplyResources(this.lblVoiceClear, "lblVoiceClear");
			this.lblVoiceClear.ForeColor = System.Drawing.Color.White;
		}
	}
}
