/*
 * Shows the running application's version on a maintenance settings screen. On construction, the
 * control reads the version of the entry assembly and writes it, after a resource message prefix,
 * into its label.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// MaintenanceInnerVersion.xaml の相互作用ロジック
    /// </summary>
    public partial class MaintenanceInnerVersion : UserControl
    {
        #region [コンストラクタ]
        public MaintenanceInnerVersion()
        {
            // Must run before InitializeSetting, because it creates lblAsVersion from the XAML
            // that the next step writes to.
            InitializeComponent();
            InitializeSetting();
        }

        /// <summary>
        /// Versionの表示
        /// </summary>
        private void InitializeSetting()
        {
            Version v = GetApplicationVersion();
            // Invariant culture keeps the digits the same whatever the user's locale.
            lblAsVersion.Text = Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.SettingMessageResource.MNT_CTL_VERSION_V + v.Major.ToString(System.Globalization.CultureInfo.InvariantCulture) + VERSION_DOT + v.Minor.ToString(System.Globalization.CultureInfo.InvariantCulture) + v.Build.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// アプリケーションのバージョンを求める
        /// </summary>
        /// <returns></returns>
        private static Version GetApplicationVersion()
        {
            // The entry assembly is the process's starting executable, so the version shown is the
            // application's rather than this library's.
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetEntryAssembly();
            return asm.GetName().Version;
        }
        #endregion
        /// <summary>
        /// Placed between the major and minor numbers.
        /// </summary>
        private const string VERSION_DOT = ".";
    }
}
