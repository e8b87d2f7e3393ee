/*
 * A modal debug dialog in which a user picks startup settings; the dialog hands them to the caller
 * as strings in ArgList. InitializeView fills every combo box with fixed choices and a default
 * selection. btn_OK_Click appends the chosen values in a fixed order and closes with OK. The
 * cancel button closes with Cancel and does not touch ArgList, which is still empty at that point.
 * The caller should read ArgList only when the result is OK.
 */
using Lorvolin.Bus.AdminConsole;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    /// <summary>	
    /// Debug_EditorSelect クラスです。	
    /// </summary>	
    public partial class Debug_EditorSelect : Form
    {
        /// <summary>
        /// Filled only by btn_OK_Click, and read by position: log flag, language, destination, mode
        /// key, model/version, then bin path.
        /// </summary>
        public List<string> ArgList { get; set; }

        public Debug_EditorSelect()
        {
            InitializeComponent();
            // InitializeComponent must run first so that the combo boxes exist before
            // InitializeView adds items to them.
            InitializeView();
            ArgList = new List<string>();
            // Starts at Cancel; only btn_OK_Click switches it to OK.
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeView()
        {
            cmb_Log.Items.Add("True");
            cmb_Log.Items.Add("False");
            // Index 0 makes "True" the default log flag.
            cmb_Log.SelectedIndex = 0;
            cmb_Language.Items.Add("ja");
            cmb_Language.Items.Add("en");
            cmb_Language.Items.Add("fr");
            cmb_Language.Items.Add("it");
            cmb_Language.Items.Add("de");
            cmb_Language.Items.Add("es");
            cmb_Language.Items.Add("ru");
            cmb_Language.Items.Add("zh");
            cmb_Language.Items.Add("th");

            // Defaults to the first code, "ja". This box is not a drop-down list, so its text can
            // be edited, but only SelectedItem is read on OK.
            cmb_Language.SelectedIndex = 0;
            cmb_Destination.Items.Add("J");
            cmb_Destination.Items.Add("P");
            cmb_Destination.Items.Add("G");
            cmb_Destination.Items.Add("CH");
            cmb_Destination.SelectedIndex = 0;
            cmb_Toolkey.Items.Add("オフライン");
            cmb_Toolkey.Items.Add("オンライン");
            cmb_Toolkey.Items.Add("ASM");
            cmb_Toolkey.SelectedIndex = 0;

            String[] modelVer =
                {
                "Nx4VLatest",
                "Nx4V100",
                "Nv3VLatest",
                "Nv3V180",
                "Nv3V170",
                "Nv3V160",
                "Nv3V150",
                "Nv3V140",
                "Nv3V130",
                "Nv3V121",
                "Nv3V120",
                "Nv3V110",
                "Nv3V103",
                "Nv3V102",
                "Nv2VLatest",
                "Nv2V180",
                "Nv2V170",
                "Nv2V161",
                "Nv2V160",
                "Nv2V150",
                "Nv2V140",
                "Nv2V131",
                "Nv2V120",
                "Nv2V111",
                "Nv2V110",
                "Nv2V100",
                "Nd4VLatest",
                "Nd4V56x",
                "Nd4V55x",
                "Nd4V53x",
                "Nd4V52x",
                "Nd4V51x",
                "Nd4V50x",
                "Nd4V45x",
                "Nd4V44x",
                "Nd4V43x",
                "Nd4V42x",
                "Nd4V41x",
                "Nd4V40x",
                "Nd4V34x",
                "Nd4V33x",
                "Nd4V32x",
                "Nd4V31x",
                "Nd4V30x",
                "Nd4V25x",
                "Nd4V24x",
                "Nd4V23x",
                "Nd4V22x",
                "Nd4V21x",
                "Nd4V20x",
                "Nd4V13x",
                "Nd4V12x",
                "Nd4V11x",
                "Nd4V10x",
                "HD700v29x",
                "HD700v28x",
                "HD700v27x",
                "HD700v26x",
                "HD700v25x",
                "HD700v24x",
                "HD700v23x",
                "HD700v22x",
                "HD700v21x",
                "HD700v20x",
                "HD700v10x",
                "HD600v29x",
                "HD600v28x",
                "HD600v27x",
                "HD600v26x",
                "HD600v25x",
                "HD600v24x",
                "HD600v23x",
                "HD600v22x",
                "HD600v21x",
                "HD600v20x",
                "HD600v10x"
                };

            foreach (String str in modelVer)
            {
                cmb_Modelver.Items.Add(str);
            }
            // Index 1 makes the second entry, "Nx4V100", the default rather than the first
            // "Latest" entry; the items keep the array order.
            cmb_Modelver.SelectedIndex = 1;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            ArgList.Add((string)cmb_Log.SelectedItem);
            ArgList.Add((string)cmb_Language.SelectedItem);
            ArgList.Add((string)cmb_Destination.SelectedItem);

            // The mode is matched by index, not by its text, to one of three fixed key strings.
            // cmb_Toolkey is a drop-down list with exactly three items and starts at index 0. The
            // default branch is therefore reached only if no item is selected, and then it adds
            // nothing, which moves every later entry one place earlier.
            switch (cmb_Toolkey.SelectedIndex)
            {
                case 0:
                    //オフライン
                    ArgList.Add("{CF14D41F-D84E-43DF-A182-DE15FD014EF1}");
                    break;
                case 1:
                    //オンライン
                    ArgList.Add("{D9B8FB3A-7FF9-4B54-AEBE-1451E8FE822A}");
                    break;
                case 2:
                    //ASM
                    ArgList.Add("{BCE0956B-70FF-46FA-80D5-FCD602E7483A}");
                    break;
                default:
                    //　異常値
                    break;
            }
            // Model/version and bin path come last. The path is the raw text box content, so it
            // may be empty or typed by hand instead of chosen with btn_OpenFile.
            ArgList.Add((string)cmb_Modelver.SelectedItem);
            ArgList.Add(txt_BinPath.Text);

            //  設定完了
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Cansel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btn_OpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Browsing starts in the shared data folder; if the user cancels, the current path
            // text is left unchanged.
            ofd.InitialDirectory = AcCommon.SharedInstance.DataPath;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txt_BinPath.Text = ofd.FileName;
            }
        }
    }
}
