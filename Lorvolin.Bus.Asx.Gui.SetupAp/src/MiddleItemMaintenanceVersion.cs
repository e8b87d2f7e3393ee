using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 中項目：メンテナンス バージョン クラス
    /// </summary>
    /// <remarks>
    /// 実行中のプログラムのバージョンを「V&lt;Major&gt;.&lt;Minor&gt;&lt;Build&gt;」の形式で表示します。
    /// </remarks>
    public class MiddleItemMaintenanceVersion : MiddleItemBase
    {
        private const string VERSION_DOT = ".";

        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemMaintenanceVersion).Assembly);

        private Label lblAsVersion;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public MiddleItemMaintenanceVersion()
        {
            InitializeComponent();
            TabName = _resourceManager.GetString("MNT_CTL_MIDDLE_TITLE_VERSION");
            lblAsVersion.Text = GetVersionText();
        }

        /// <summary>
        /// バージョン表示文字列を作成します。
        /// </summary>
        private string GetVersionText()
        {
            // The entry assembly is the running program (the setup exe), not this page's
            // assembly when it is hosted elsewhere.
            Assembly assembly = Assembly.GetEntryAssembly() ?? typeof(MiddleItemMaintenanceVersion).Assembly;
            Version v = assembly.GetName().Version;
            return _resourceManager.GetString("MNT_CTL_VERSION_V")
                + v.Major.ToString(CultureInfo.InvariantCulture) + VERSION_DOT
                + v.Minor.ToString(CultureInfo.InvariantCulture)
                + v.Build.ToString(CultureInfo.InvariantCulture);
        }

        private void InitializeComponent()
        {
            lblAsVersion = new Label();
            lblAsVersion.AutoSize = true;
            lblAsVersion.ForeColor = Color.White;
            lblAsVersion.Font = new Font(Font.FontFamily, 12f);
            lblAsVersion.Location = new Point(22, 24);

            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SetupPageLayout.PageBackColor;
            Controls.Add(lblAsVersion);
            Name = "MiddleItemMaintenanceVersion";
            Size = new Size(520, 100);
            ResumeLayout(false);
        }
    }
}
