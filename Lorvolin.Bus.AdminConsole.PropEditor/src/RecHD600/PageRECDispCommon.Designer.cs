using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// 表示共通ページ用クラス
    /// <remarks>
    /// 履歴：<br/>
    /// 2012.04.04 新規作成<br/>
    /// </remarks>
    /// </summary>
    public partial class PageRecDispCommon : Lorvolin.Bus.AdminConsole.PropEditor.CommonPageSetup
    {
        #region クラス内共通定義

        /// <summary>
        /// 設定項目名列挙型
        /// </summary>
        private enum SettingItem
        {
            /// <summary>
            /// 時刻表示位置
            /// </summary>
            TimeDispPosition,
            /// <summary>
            /// カメラ名表示位置
            /// </summary>
            CameraDispPosition,
            /// <summary>
            /// カメラ表示設定：4Screen-A
            /// </summary>
            CameraDispSetting4ScreenA,
            /// <summary>
            /// カメラ表示設定：4Screen-B
            /// </summary>
            CameraDispSetting4ScreenB,
            /// <summary>
            /// カメラ表示設定：4Screen-C
            /// </summary>
            CameraDispSetting4ScreenC,
            /// <summary>
            /// カメラ表示設定：4Screen-D
            /// </summary>
            CameraDispSetting4ScreenD,
            /// <summary>
            /// カメラ表示設定：7Screen(WD)
            /// </summary>
            CameraDispSetting7ScreenWD,
            /// <summary>
            /// カメラ表示設定：4Screen(WD)
            /// </summary>
            CameraDispSetting4ScreenWD,
            /// <summary>
            /// カメラ表示設定：8Screen
            /// </summary>
            CameraDispSetting8Screen,
            /// <summary>
            /// カメラ表示設定：9Screen(WD)
            /// </summary>
            CameraDispSetting9ScreenWD,
            /// <summary>
            /// カメラ表示設定：9Screen-A
            /// </summary>
            CameraDispSetting9ScreenA,
            /// <summary>
            /// カメラ表示設定：9Screen-B
            /// </summary>
            CameraDispSetting9ScreenB,
            /// <summary>
            /// カメラ表示設定：12Screen(WD)-A
            /// </summary>
            CameraDispSetting12ScreenWDA,
            /// <summary>
            /// カメラ表示設定：12Screen(WD)-B
            /// </summary>
            CameraDispSetting12ScreenWDB,
            /// <summary>
            /// カメラ表示設定：16Screen
            /// </summary>
            CameraDispSetting16Screen,
        };

        #endregion

        #region デザイナ制御(Windows フォーム デザイナによって生成されたコードの一部)
        #region コンポーネント宣言
        #endregion

        #region デザイナ・サポート・メソッド
        /// <summary>
        /// デザイナで表示するためのメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTimeDateDisplayPosition              = new System.Windows.Forms.Label();
            this.comboTimeDateDisplayPosition              = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelCameraTitleDisplayPosition           = new System.Windows.Forms.Label();
            this.comboCameraTitleDisplayPosition           = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelLineColorOnTheMultiScreen            = new System.Windows.Forms.Label();
            this.comboLineColorOnTheMultiScreen            = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenACam1                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenACam3                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenACam4                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenACam2                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenBCam8                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenBCam7                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenBCam6                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenBCam5                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenCCam12                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenCCam11                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenCCam10                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenCCam9                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenDCam16                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenDCam15                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenDCam14                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenDCam13                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo7ScreenWDCam7                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo16ScreenCam14                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo16ScreenCam16                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo16ScreenCam10                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo16ScreenCam12                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo16ScreenCam6                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo16ScreenCam8                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo16ScreenCam2                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo16ScreenCam4                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo16ScreenCam13                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo16ScreenCam15                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo16ScreenCam9                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo16ScreenCam11                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo16ScreenCam5                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo16ScreenCam7                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo16ScreenCam1                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo16ScreenCam3                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDBCam13                     = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDBCam15                     = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDBCamOff6                   = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDBCamOff3                   = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDBCamOff8                   = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDBCamOff1                   = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDBCamOff2                   = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDBCamOff7                   = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDBCamOff4                   = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDBCamOff5                   = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDBCam14                     = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDBCam16                     = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo7ScreenWDCam6                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDACam1                      = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDACam3                      = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDACam4                      = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDACam10                     = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDACam2                      = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDACam7                      = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDACam9                      = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDACam12                     = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDACam8                      = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDACam5                      = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDACam11                     = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo12ScreenWDACam6                      = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenWDCam1                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenWDCam2                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenWDCam3                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenWDCam6                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenWDCam7                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenWDCam5                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenWDCam4                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenWDCam9                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenWDCam8                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo7ScreenWDCam5                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenBCamOff2                      = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenBCam15                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenBCam12                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenBCamOff1                      = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenBCam14                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenBCam11                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenBCam16                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenBCam13                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenBCam10                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenACam9                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenACam1                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenACam6                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenACam4                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenACam3                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenACam7                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenACam8                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenACam2                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo9ScreenACam5                         = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo8ScreenCam6                          = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo8ScreenCam2                          = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo8ScreenCam3                          = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo8ScreenCam4                          = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo8ScreenCam8                          = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo8ScreenCam5                          = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo8ScreenCam7                          = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo8ScreenCam1                          = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo7ScreenWDCam2                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo7ScreenWDCam4                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo7ScreenWDCam1                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo7ScreenWDCam3                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenWDCam4                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenWDCam3                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenWDCam2                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.combo4ScreenWDCam1                        = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelMultiScreenSetup                     = new System.Windows.Forms.Label();
            this.labelUse                                  = new System.Windows.Forms.Label();
            this.labelPatternCameraSetup                   = new System.Windows.Forms.Label();
            this.label6                                    = new System.Windows.Forms.Label();
            this.chkBox4ScreenA                            = new System.Windows.Forms.CheckBox();
            this.panel5                                    = new System.Windows.Forms.Panel();
            this.panel8                                    = new System.Windows.Forms.Panel();
            this.chkBox4ScreenB                            = new System.Windows.Forms.CheckBox();
            this.label7                                    = new System.Windows.Forms.Label();
            this.panel13                                   = new System.Windows.Forms.Panel();
            this.chkBox4ScreenC                            = new System.Windows.Forms.CheckBox();
            this.label8                                    = new System.Windows.Forms.Label();
            this.panel18                                   = new System.Windows.Forms.Panel();
            this.chkBox4ScreenD                            = new System.Windows.Forms.CheckBox();
            this.label9                                    = new System.Windows.Forms.Label();
            this.panelWhole                                = new System.Windows.Forms.Panel();
            this.panel64                                   = new System.Windows.Forms.Panel();
            this.chkBox16Screen                            = new System.Windows.Forms.CheckBox();
            this.label18                                   = new System.Windows.Forms.Label();
            this.panel59                                   = new System.Windows.Forms.Panel();
            this.chkBox12ScreenWDB                         = new System.Windows.Forms.CheckBox();
            this.label17                                   = new System.Windows.Forms.Label();
            this.panel54                                   = new System.Windows.Forms.Panel();
            this.chkBox12ScreenWDA                         = new System.Windows.Forms.CheckBox();
            this.label16                                   = new System.Windows.Forms.Label();
            this.panel49                                   = new System.Windows.Forms.Panel();
            this.chkBox9ScreenWD                           = new System.Windows.Forms.CheckBox();
            this.label15                                   = new System.Windows.Forms.Label();
            this.panel44                                   = new System.Windows.Forms.Panel();
            this.chkBox9ScreenB                            = new System.Windows.Forms.CheckBox();
            this.label14                                   = new System.Windows.Forms.Label();
            this.panel39                                   = new System.Windows.Forms.Panel();
            this.chkBox9ScreenA                            = new System.Windows.Forms.CheckBox();
            this.label13                                   = new System.Windows.Forms.Label();
            this.panel34                                   = new System.Windows.Forms.Panel();
            this.chkBox8Screen                             = new System.Windows.Forms.CheckBox();
            this.label12                                   = new System.Windows.Forms.Label();
            this.panel29                                   = new System.Windows.Forms.Panel();
            this.chkBox7ScreenWD                           = new System.Windows.Forms.CheckBox();
            this.label11                                   = new System.Windows.Forms.Label();
            this.panel24                                   = new System.Windows.Forms.Panel();
            this.chkBox4ScreenWD                           = new System.Windows.Forms.CheckBox();
            this.label10                                   = new System.Windows.Forms.Label();
            System.Windows.Forms.Panel panelTimeDateDisplayPosition    = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panelCameraTitleDisplayPosition = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panelLineColorOnTheMultiScreen  = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel3              = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel4              = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel7              = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel6              = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel9              = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel10             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel11             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel12             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel14             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel15             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel16             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel17             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel19             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel20             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel21             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel22             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel32             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel80             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel72             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel79             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel70             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel78             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel66             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel77             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel68             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel76             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel71             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel75             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel69             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel74             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel65             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel73             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel67             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel51             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel50             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel63             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel52             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel62             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel53             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel61             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel55             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel60             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel56             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel58             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel57             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel31             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel92             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel91             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel81             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel90             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel82             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel89             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel83             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel88             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel84             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel87             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel85             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel86             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel93             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel99             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel98             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel95             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel94             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel96             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel97             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel101            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel100            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel30             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel102            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel45             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel41             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel48             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel43             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel40             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel46             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel42             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel47             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel111            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel103            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel110            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel104            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel109            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel105            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel108            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel106            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel107            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel35             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel115            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel37             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel36             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel112            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel113            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel114            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel38             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel118            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel117            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel116            = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel33             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel26             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel25             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel27             = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel28             = new System.Windows.Forms.Panel();
            
            panelTimeDateDisplayPosition.SuspendLayout();
            panelCameraTitleDisplayPosition.SuspendLayout();
            panelLineColorOnTheMultiScreen.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            panel7.SuspendLayout();
            panel6.SuspendLayout();
            panel9.SuspendLayout();
            panel10.SuspendLayout();
            panel11.SuspendLayout();
            panel12.SuspendLayout();
            panel14.SuspendLayout();
            panel15.SuspendLayout();
            panel16.SuspendLayout();
            panel17.SuspendLayout();
            panel19.SuspendLayout();
            panel20.SuspendLayout();
            panel21.SuspendLayout();
            panel22.SuspendLayout();
            panel32.SuspendLayout();
            panel80.SuspendLayout();
            panel72.SuspendLayout();
            panel79.SuspendLayout();
            panel70.SuspendLayout();
            panel78.SuspendLayout();
            panel66.SuspendLayout();
            panel77.SuspendLayout();
            panel68.SuspendLayout();
            panel76.SuspendLayout();
            panel71.SuspendLayout();
            panel75.SuspendLayout();
            panel69.SuspendLayout();
            panel74.SuspendLayout();
            panel65.SuspendLayout();
            panel73.SuspendLayout();
            panel67.SuspendLayout();
            panel51.SuspendLayout();
            panel50.SuspendLayout();
            panel63.SuspendLayout();
            panel52.SuspendLayout();
            panel62.SuspendLayout();
            panel53.SuspendLayout();
            panel61.SuspendLayout();
            panel55.SuspendLayout();
            panel60.SuspendLayout();
            panel56.SuspendLayout();
            panel58.SuspendLayout();
            panel57.SuspendLayout();
            panel31.SuspendLayout();
            panel92.SuspendLayout();
            panel91.SuspendLayout();
            panel81.SuspendLayout();
            panel90.SuspendLayout();
            panel82.SuspendLayout();
            panel89.SuspendLayout();
            panel83.SuspendLayout();
            panel88.SuspendLayout();
            panel84.SuspendLayout();
            panel87.SuspendLayout();
            panel85.SuspendLayout();
            panel86.SuspendLayout();
            panel93.SuspendLayout();
            panel99.SuspendLayout();
            panel98.SuspendLayout();
            panel95.SuspendLayout();
            panel94.SuspendLayout();
            panel96.SuspendLayout();
            panel97.SuspendLayout();
            panel101.SuspendLayout();
            panel100.SuspendLayout();
            panel30.SuspendLayout();
            panel102.SuspendLayout();
            panel45.SuspendLayout();
            panel41.SuspendLayout();
            panel48.SuspendLayout();
            panel43.SuspendLayout();
            panel40.SuspendLayout();
            panel46.SuspendLayout();
            panel42.SuspendLayout();
            panel47.SuspendLayout();
            panel111.SuspendLayout();
            panel103.SuspendLayout();
            panel110.SuspendLayout();
            panel104.SuspendLayout();
            panel109.SuspendLayout();
            panel105.SuspendLayout();
            panel108.SuspendLayout();
            panel106.SuspendLayout();
            panel107.SuspendLayout();
            panel35.SuspendLayout();
            panel115.SuspendLayout();
            panel37.SuspendLayout();
            panel36.SuspendLayout();
            panel112.SuspendLayout();
            panel113.SuspendLayout();
            panel114.SuspendLayout();
            panel38.SuspendLayout();
            panel118.SuspendLayout();
            panel117.SuspendLayout();
            panel116.SuspendLayout();
            panel33.SuspendLayout();
            panel26.SuspendLayout();
            panel25.SuspendLayout();
            panel27.SuspendLayout();
            panel28.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panelWhole.SuspendLayout();
            this.panel64.SuspendLayout();
            this.panel59.SuspendLayout();
            this.panel54.SuspendLayout();
            this.panel49.SuspendLayout();
            this.panel44.SuspendLayout();
            this.panel39.SuspendLayout();
            this.panel34.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel24.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTimeDateDisplayPosition
            // 
            panelTimeDateDisplayPosition.BackColor = MainApp.SettingColor;
            panelTimeDateDisplayPosition.Controls.Add(this.labelTimeDateDisplayPosition);
            panelTimeDateDisplayPosition.Controls.Add(this.comboTimeDateDisplayPosition);
            panelTimeDateDisplayPosition.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panelTimeDateDisplayPosition.Location = new System.Drawing.Point(12, 10);
            panelTimeDateDisplayPosition.Name = "panelTimeDateDisplayPosition";
            panelTimeDateDisplayPosition.Size = new System.Drawing.Size(654, 32);
            panelTimeDateDisplayPosition.TabIndex = 0;
            // 
            // labelTimeDateDisplayPosition
            // 
            this.labelTimeDateDisplayPosition.BackColor = MainApp.TitleColor;
            this.labelTimeDateDisplayPosition.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTimeDateDisplayPosition.ForeColor = System.Drawing.Color.White;
            this.labelTimeDateDisplayPosition.Location = new System.Drawing.Point(0, 0);
            this.labelTimeDateDisplayPosition.Name = "labelTimeDateDisplayPosition";
            this.labelTimeDateDisplayPosition.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTimeDateDisplayPosition.Size = new System.Drawing.Size(280, 32);
            this.labelTimeDateDisplayPosition.TabIndex = 0;
            this.labelTimeDateDisplayPosition.Text = "時刻表示位置";
            this.labelTimeDateDisplayPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboTimeDateDisplayPosition
            // 
            this.comboTimeDateDisplayPosition.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTimeDateDisplayPosition.FormattingEnabled = true;
            this.comboTimeDateDisplayPosition.Location = new System.Drawing.Point(286, 5);
            this.comboTimeDateDisplayPosition.Name     = "comboTimeDateDisplayPosition";
            this.comboTimeDateDisplayPosition.Size     = new System.Drawing.Size(271, 21);
            this.comboTimeDateDisplayPosition.TabIndex = 1;
            // 
            // panelCameraTitleDisplayPosition
            // 
            panelCameraTitleDisplayPosition.BackColor = MainApp.SettingColor;
            panelCameraTitleDisplayPosition.Controls.Add(this.labelCameraTitleDisplayPosition);
            panelCameraTitleDisplayPosition.Controls.Add(this.comboCameraTitleDisplayPosition);
            panelCameraTitleDisplayPosition.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panelCameraTitleDisplayPosition.Location = new System.Drawing.Point(12, 44);
            panelCameraTitleDisplayPosition.Name = "panelCameraTitleDisplayPosition";
            panelCameraTitleDisplayPosition.Size = new System.Drawing.Size(654, 32);
            panelCameraTitleDisplayPosition.TabIndex = 1;
            // 
            // labelCameraTitleDisplayPosition
            // 
            this.labelCameraTitleDisplayPosition.BackColor = MainApp.TitleColor;
            this.labelCameraTitleDisplayPosition.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCameraTitleDisplayPosition.ForeColor = System.Drawing.Color.White;
            this.labelCameraTitleDisplayPosition.Location = new System.Drawing.Point(0, 0);
            this.labelCameraTitleDisplayPosition.Name = "labelCameraTitleDisplayPosition";
            this.labelCameraTitleDisplayPosition.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCameraTitleDisplayPosition.Size = new System.Drawing.Size(280, 32);
            this.labelCameraTitleDisplayPosition.TabIndex = 0;
            this.labelCameraTitleDisplayPosition.Text = "カメラタイトル表示位置";
            this.labelCameraTitleDisplayPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboCameraTitleDisplayPosition
            // 
            this.comboCameraTitleDisplayPosition.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCameraTitleDisplayPosition.FormattingEnabled = true;
            this.comboCameraTitleDisplayPosition.Location = new System.Drawing.Point(286, 5);
            this.comboCameraTitleDisplayPosition.Name     = "comboCameraTitleDisplayPosition";
            this.comboCameraTitleDisplayPosition.Size     = new System.Drawing.Size(271, 21);
            this.comboCameraTitleDisplayPosition.TabIndex = 1;
            // 
            // panelLineColorOnTheMultiScreen
            // 
            panelLineColorOnTheMultiScreen.BackColor = MainApp.SettingColor;
            panelLineColorOnTheMultiScreen.Controls.Add(this.labelLineColorOnTheMultiScreen);
            panelLineColorOnTheMultiScreen.Controls.Add(this.comboLineColorOnTheMultiScreen);
            panelLineColorOnTheMultiScreen.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panelLineColorOnTheMultiScreen.Location = new System.Drawing.Point(12, 78);
            panelLineColorOnTheMultiScreen.Name = "panelLineColorOnTheMultiScreen";
            panelLineColorOnTheMultiScreen.Size = new System.Drawing.Size(654, 32);
            panelLineColorOnTheMultiScreen.TabIndex = 2;
            // 
            // labelLineColorOnTheMultiScreen
            // 
            this.labelLineColorOnTheMultiScreen.BackColor = MainApp.TitleColor;
            this.labelLineColorOnTheMultiScreen.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLineColorOnTheMultiScreen.ForeColor = System.Drawing.Color.White;
            this.labelLineColorOnTheMultiScreen.Location = new System.Drawing.Point(0, 0);
            this.labelLineColorOnTheMultiScreen.Name = "labelLineColorOnTheMultiScreen";
            this.labelLineColorOnTheMultiScreen.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLineColorOnTheMultiScreen.Size = new System.Drawing.Size(280, 32);
            this.labelLineColorOnTheMultiScreen.TabIndex = 0;
            this.labelLineColorOnTheMultiScreen.Text = "分割線表示";
            this.labelLineColorOnTheMultiScreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboLineColorOnTheMultiScreen
            // 
            this.comboLineColorOnTheMultiScreen.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLineColorOnTheMultiScreen.FormattingEnabled = true;
            this.comboLineColorOnTheMultiScreen.Location = new System.Drawing.Point(286, 5);
            this.comboLineColorOnTheMultiScreen.Name     = "comboLineColorOnTheMultiScreen";
            this.comboLineColorOnTheMultiScreen.Size     = new System.Drawing.Size(271, 21);
            this.comboLineColorOnTheMultiScreen.TabIndex = 1;
            // 
            // panel3
            // 
            panel3.BackColor = MainApp.SettingColor;
            panel3.Controls.Add(this.combo4ScreenACam1);
            panel3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel3.Location = new System.Drawing.Point(191, 0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(231, 31);
            panel3.TabIndex = 2;
            // 
            // combo4ScreenACam1
            // 
            this.combo4ScreenACam1.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenACam1.Enabled           = false;
            this.combo4ScreenACam1.FormattingEnabled = true;
            this.combo4ScreenACam1.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenACam1.Name     = "combo4ScreenACam1";
            this.combo4ScreenACam1.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenACam1.TabIndex = 0;
            // 
            // panel4
            // 
            panel4.BackColor = MainApp.SettingColor;
            panel4.Controls.Add(this.combo4ScreenACam3);
            panel4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel4.Location = new System.Drawing.Point(191, 32);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(231, 31);
            panel4.TabIndex = 4;
            // 
            // combo4ScreenACam3
            // 
            this.combo4ScreenACam3.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenACam3.Enabled           = false;
            this.combo4ScreenACam3.FormattingEnabled = true;
            this.combo4ScreenACam3.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenACam3.Name     = "combo4ScreenACam3";
            this.combo4ScreenACam3.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenACam3.TabIndex = 0;
            // 
            // panel7
            // 
            panel7.BackColor = MainApp.SettingColor;
            panel7.Controls.Add(this.combo4ScreenACam4);
            panel7.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel7.Location = new System.Drawing.Point(423, 32);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(230, 31);
            panel7.TabIndex = 5;
            // 
            // combo4ScreenACam4
            // 
            this.combo4ScreenACam4.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenACam4.Enabled           = false;
            this.combo4ScreenACam4.FormattingEnabled = true;
            this.combo4ScreenACam4.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenACam4.Name     = "combo4ScreenACam4";
            this.combo4ScreenACam4.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenACam4.TabIndex = 0;
            // 
            // panel6
            // 
            panel6.BackColor = MainApp.SettingColor;
            panel6.Controls.Add(this.combo4ScreenACam2);
            panel6.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel6.Location = new System.Drawing.Point(423, 0);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(230, 31);
            panel6.TabIndex = 3;
            // 
            // combo4ScreenACam2
            // 
            this.combo4ScreenACam2.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenACam2.Enabled           = false;
            this.combo4ScreenACam2.FormattingEnabled = true;
            this.combo4ScreenACam2.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenACam2.Name     = "combo4ScreenACam2";
            this.combo4ScreenACam2.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenACam2.TabIndex = 0;
            // 
            // panel9
            // 
            panel9.BackColor = MainApp.SettingColor;
            panel9.Controls.Add(this.combo4ScreenBCam8);
            panel9.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel9.Location = new System.Drawing.Point(423, 32);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(230, 31);
            panel9.TabIndex = 5;
            // 
            // combo4ScreenBCam8
            // 
            this.combo4ScreenBCam8.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenBCam8.Enabled           = false;
            this.combo4ScreenBCam8.FormattingEnabled = true;
            this.combo4ScreenBCam8.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenBCam8.Name     = "combo4ScreenBCam8";
            this.combo4ScreenBCam8.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenBCam8.TabIndex = 0;
            // 
            // panel10
            // 
            panel10.BackColor = MainApp.SettingColor;
            panel10.Controls.Add(this.combo4ScreenBCam7);
            panel10.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel10.Location = new System.Drawing.Point(191, 32);
            panel10.Name = "panel10";
            panel10.Size = new System.Drawing.Size(231, 31);
            panel10.TabIndex = 4;
            // 
            // combo4ScreenBCam7
            // 
            this.combo4ScreenBCam7.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenBCam7.Enabled           = false;
            this.combo4ScreenBCam7.FormattingEnabled = true;
            this.combo4ScreenBCam7.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenBCam7.Name     = "combo4ScreenBCam7";
            this.combo4ScreenBCam7.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenBCam7.TabIndex = 0;
            // 
            // panel11
            // 
            panel11.BackColor = MainApp.SettingColor;
            panel11.Controls.Add(this.combo4ScreenBCam6);
            panel11.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel11.Location = new System.Drawing.Point(423, 0);
            panel11.Name = "panel11";
            panel11.Size = new System.Drawing.Size(230, 31);
            panel11.TabIndex = 3;
            // 
            // combo4ScreenBCam6
            // 
            this.combo4ScreenBCam6.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenBCam6.Enabled           = false;
            this.combo4ScreenBCam6.FormattingEnabled = true;
            this.combo4ScreenBCam6.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenBCam6.Name     = "combo4ScreenBCam6";
            this.combo4ScreenBCam6.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenBCam6.TabIndex = 0;
            // 
            // panel12
            // 
            panel12.BackColor = MainApp.SettingColor;
            panel12.Controls.Add(this.combo4ScreenBCam5);
            panel12.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel12.Location = new System.Drawing.Point(191, 0);
            panel12.Name = "panel12";
            panel12.Size = new System.Drawing.Size(231, 31);
            panel12.TabIndex = 2;
            // 
            // combo4ScreenBCam5
            // 
            this.combo4ScreenBCam5.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenBCam5.Enabled           = false;
            this.combo4ScreenBCam5.FormattingEnabled = true;
            this.combo4ScreenBCam5.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenBCam5.Name     = "combo4ScreenBCam5";
            this.combo4ScreenBCam5.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenBCam5.TabIndex = 0;
            // 
            // panel14
            // 
            panel14.BackColor = MainApp.SettingColor;
            panel14.Controls.Add(this.combo4ScreenCCam12);
            panel14.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel14.Location = new System.Drawing.Point(423, 32);
            panel14.Name = "panel14";
            panel14.Size = new System.Drawing.Size(230, 31);
            panel14.TabIndex = 5;
            // 
            // combo4ScreenCCam12
            // 
            this.combo4ScreenCCam12.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenCCam12.Enabled           = false;
            this.combo4ScreenCCam12.FormattingEnabled = true;
            this.combo4ScreenCCam12.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenCCam12.Name     = "combo4ScreenCCam12";
            this.combo4ScreenCCam12.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenCCam12.TabIndex = 0;
            // 
            // panel15
            // 
            panel15.BackColor = MainApp.SettingColor;
            panel15.Controls.Add(this.combo4ScreenCCam11);
            panel15.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel15.Location = new System.Drawing.Point(191, 32);
            panel15.Name = "panel15";
            panel15.Size = new System.Drawing.Size(231, 31);
            panel15.TabIndex = 4;
            // 
            // combo4ScreenCCam11
            // 
            this.combo4ScreenCCam11.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenCCam11.Enabled           = false;
            this.combo4ScreenCCam11.FormattingEnabled = true;
            this.combo4ScreenCCam11.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenCCam11.Name     = "combo4ScreenCCam11";
            this.combo4ScreenCCam11.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenCCam11.TabIndex = 0;
            // 
            // panel16
            // 
            panel16.BackColor = MainApp.SettingColor;
            panel16.Controls.Add(this.combo4ScreenCCam10);
            panel16.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel16.Location = new System.Drawing.Point(423, 0);
            panel16.Name = "panel16";
            panel16.Size = new System.Drawing.Size(230, 31);
            panel16.TabIndex = 3;
            // 
            // combo4ScreenCCam10
            // 
            this.combo4ScreenCCam10.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenCCam10.Enabled           = false;
            this.combo4ScreenCCam10.FormattingEnabled = true;
            this.combo4ScreenCCam10.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenCCam10.Name     = "combo4ScreenCCam10";
            this.combo4ScreenCCam10.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenCCam10.TabIndex = 0;
            // 
            // panel17
            // 
            panel17.BackColor = MainApp.SettingColor;
            panel17.Controls.Add(this.combo4ScreenCCam9);
            panel17.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel17.Location = new System.Drawing.Point(191, 0);
            panel17.Name = "panel17";
            panel17.Size = new System.Drawing.Size(231, 31);
            panel17.TabIndex = 2;
            // 
            // combo4ScreenCCam9
            // 
            this.combo4ScreenCCam9.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenCCam9.Enabled           = false;
            this.combo4ScreenCCam9.FormattingEnabled = true;
            this.combo4ScreenCCam9.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenCCam9.Name     = "combo4ScreenCCam9";
            this.combo4ScreenCCam9.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenCCam9.TabIndex = 0;
            // 
            // panel19
            // 
            panel19.BackColor = MainApp.SettingColor;
            panel19.Controls.Add(this.combo4ScreenDCam16);
            panel19.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel19.Location = new System.Drawing.Point(423, 32);
            panel19.Name = "panel19";
            panel19.Size = new System.Drawing.Size(230, 31);
            panel19.TabIndex = 5;
            // 
            // combo4ScreenDCam16
            // 
            this.combo4ScreenDCam16.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenDCam16.Enabled           = false;
            this.combo4ScreenDCam16.FormattingEnabled = true;
            this.combo4ScreenDCam16.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenDCam16.Name     = "combo4ScreenDCam16";
            this.combo4ScreenDCam16.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenDCam16.TabIndex = 0;
            // 
            // panel20
            // 
            panel20.BackColor = MainApp.SettingColor;
            panel20.Controls.Add(this.combo4ScreenDCam15);
            panel20.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel20.Location = new System.Drawing.Point(191, 32);
            panel20.Name = "panel20";
            panel20.Size = new System.Drawing.Size(231, 31);
            panel20.TabIndex = 4;
            // 
            // combo4ScreenDCam15
            // 
            this.combo4ScreenDCam15.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenDCam15.Enabled           = false;
            this.combo4ScreenDCam15.FormattingEnabled = true;
            this.combo4ScreenDCam15.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenDCam15.Name     = "combo4ScreenDCam15";
            this.combo4ScreenDCam15.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenDCam15.TabIndex = 0;
            // 
            // panel21
            // 
            panel21.BackColor = MainApp.SettingColor;
            panel21.Controls.Add(this.combo4ScreenDCam14);
            panel21.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel21.Location = new System.Drawing.Point(423, 0);
            panel21.Name = "panel21";
            panel21.Size = new System.Drawing.Size(230, 31);
            panel21.TabIndex = 3;
            // 
            // combo4ScreenDCam14
            // 
            this.combo4ScreenDCam14.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenDCam14.Enabled           = false;
            this.combo4ScreenDCam14.FormattingEnabled = true;
            this.combo4ScreenDCam14.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenDCam14.Name     = "combo4ScreenDCam14";
            this.combo4ScreenDCam14.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenDCam14.TabIndex = 0;
            // 
            // panel22
            // 
            panel22.BackColor = MainApp.SettingColor;
            panel22.Controls.Add(this.combo4ScreenDCam13);
            panel22.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel22.Location = new System.Drawing.Point(191, 0);
            panel22.Name = "panel22";
            panel22.Size = new System.Drawing.Size(231, 31);
            panel22.TabIndex = 2;
            // 
            // combo4ScreenDCam13
            // 
            this.combo4ScreenDCam13.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenDCam13.Enabled           = false;
            this.combo4ScreenDCam13.FormattingEnabled = true;
            this.combo4ScreenDCam13.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenDCam13.Name     = "combo4ScreenDCam13";
            this.combo4ScreenDCam13.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenDCam13.TabIndex = 0;
            // 
            // panel32
            // 
            panel32.BackColor = MainApp.SettingColor;
            panel32.Controls.Add(this.combo7ScreenWDCam7);
            panel32.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel32.Location = new System.Drawing.Point(435, 602);
            panel32.Name = "panel32";
            panel32.Size = new System.Drawing.Size(230, 31);
            panel32.TabIndex = 14;
            // 
            // combo7ScreenWDCam7
            // 
            this.combo7ScreenWDCam7.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo7ScreenWDCam7.FormattingEnabled = true;
            this.combo7ScreenWDCam7.Location = new System.Drawing.Point(40, 5);
            this.combo7ScreenWDCam7.Name     = "combo7ScreenWDCam7";
            this.combo7ScreenWDCam7.Size     = new System.Drawing.Size(150, 21);
            this.combo7ScreenWDCam7.TabIndex = 0;
            // 
            // panel80
            // 
            panel80.BackColor = MainApp.SettingColor;
            panel80.Controls.Add(this.combo16ScreenCam14);
            panel80.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel80.Location = new System.Drawing.Point(307, 96);
            panel80.Name = "panel80";
            panel80.Size = new System.Drawing.Size(115, 31);
            panel80.TabIndex = 15;
            // 
            // combo16ScreenCam14
            // 
            this.combo16ScreenCam14.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo16ScreenCam14.Enabled           = false;
            this.combo16ScreenCam14.FormattingEnabled = true;
            this.combo16ScreenCam14.Location = new System.Drawing.Point(12, 5);
            this.combo16ScreenCam14.Name     = "combo16ScreenCam14";
            this.combo16ScreenCam14.Size     = new System.Drawing.Size(91, 21);
            this.combo16ScreenCam14.TabIndex = 0;
            // 
            // panel72
            // 
            panel72.BackColor = MainApp.SettingColor;
            panel72.Controls.Add(this.combo16ScreenCam16);
            panel72.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel72.Location = new System.Drawing.Point(539, 96);
            panel72.Name = "panel72";
            panel72.Size = new System.Drawing.Size(114, 31);
            panel72.TabIndex = 17;
            // 
            // combo16ScreenCam16
            // 
            this.combo16ScreenCam16.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo16ScreenCam16.Enabled           = false;
            this.combo16ScreenCam16.FormattingEnabled = true;
            this.combo16ScreenCam16.Location = new System.Drawing.Point(12, 5);
            this.combo16ScreenCam16.Name     = "combo16ScreenCam16";
            this.combo16ScreenCam16.Size     = new System.Drawing.Size(91, 21);
            this.combo16ScreenCam16.TabIndex = 0;
            // 
            // panel79
            // 
            panel79.BackColor = MainApp.SettingColor;
            panel79.Controls.Add(this.combo16ScreenCam10);
            panel79.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel79.Location = new System.Drawing.Point(307, 64);
            panel79.Name = "panel79";
            panel79.Size = new System.Drawing.Size(115, 31);
            panel79.TabIndex = 11;
            // 
            // combo16ScreenCam10
            // 
            this.combo16ScreenCam10.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo16ScreenCam10.Enabled           = false;
            this.combo16ScreenCam10.FormattingEnabled = true;
            this.combo16ScreenCam10.Location = new System.Drawing.Point(12, 5);
            this.combo16ScreenCam10.Name     = "combo16ScreenCam10";
            this.combo16ScreenCam10.Size     = new System.Drawing.Size(91, 21);
            this.combo16ScreenCam10.TabIndex = 0;
            // 
            // panel70
            // 
            panel70.BackColor = MainApp.SettingColor;
            panel70.Controls.Add(this.combo16ScreenCam12);
            panel70.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel70.Location = new System.Drawing.Point(539, 64);
            panel70.Name = "panel70";
            panel70.Size = new System.Drawing.Size(114, 31);
            panel70.TabIndex = 13;
            // 
            // combo16ScreenCam12
            // 
            this.combo16ScreenCam12.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo16ScreenCam12.Enabled           = false;
            this.combo16ScreenCam12.FormattingEnabled = true;
            this.combo16ScreenCam12.Location = new System.Drawing.Point(12, 5);
            this.combo16ScreenCam12.Name     = "combo16ScreenCam12";
            this.combo16ScreenCam12.Size     = new System.Drawing.Size(91, 21);
            this.combo16ScreenCam12.TabIndex = 0;
            // 
            // panel78
            // 
            panel78.BackColor = MainApp.SettingColor;
            panel78.Controls.Add(this.combo16ScreenCam6);
            panel78.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel78.Location = new System.Drawing.Point(307, 32);
            panel78.Name = "panel78";
            panel78.Size = new System.Drawing.Size(115, 31);
            panel78.TabIndex = 7;
            // 
            // combo16ScreenCam6
            // 
            this.combo16ScreenCam6.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo16ScreenCam6.Enabled           = false;
            this.combo16ScreenCam6.FormattingEnabled = true;
            this.combo16ScreenCam6.Location = new System.Drawing.Point(12, 5);
            this.combo16ScreenCam6.Name     = "combo16ScreenCam6";
            this.combo16ScreenCam6.Size     = new System.Drawing.Size(91, 21);
            this.combo16ScreenCam6.TabIndex = 0;
            // 
            // panel66
            // 
            panel66.BackColor = MainApp.SettingColor;
            panel66.Controls.Add(this.combo16ScreenCam8);
            panel66.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel66.Location = new System.Drawing.Point(539, 32);
            panel66.Name = "panel66";
            panel66.Size = new System.Drawing.Size(114, 31);
            panel66.TabIndex = 9;
            // 
            // combo16ScreenCam8
            // 
            this.combo16ScreenCam8.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo16ScreenCam8.Enabled           = false;
            this.combo16ScreenCam8.FormattingEnabled = true;
            this.combo16ScreenCam8.Location = new System.Drawing.Point(12, 5);
            this.combo16ScreenCam8.Name     = "combo16ScreenCam8";
            this.combo16ScreenCam8.Size     = new System.Drawing.Size(91, 21);
            this.combo16ScreenCam8.TabIndex = 0;
            // 
            // panel77
            // 
            panel77.BackColor = MainApp.SettingColor;
            panel77.Controls.Add(this.combo16ScreenCam2);
            panel77.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel77.Location = new System.Drawing.Point(307, 0);
            panel77.Name = "panel77";
            panel77.Size = new System.Drawing.Size(115, 31);
            panel77.TabIndex = 3;
            // 
            // combo16ScreenCam2
            // 
            this.combo16ScreenCam2.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo16ScreenCam2.Enabled           = false;
            this.combo16ScreenCam2.FormattingEnabled = true;
            this.combo16ScreenCam2.Location = new System.Drawing.Point(12, 5);
            this.combo16ScreenCam2.Name     = "combo16ScreenCam2";
            this.combo16ScreenCam2.Size     = new System.Drawing.Size(91, 21);
            this.combo16ScreenCam2.TabIndex = 0;
            // 
            // panel68
            // 
            panel68.BackColor = MainApp.SettingColor;
            panel68.Controls.Add(this.combo16ScreenCam4);
            panel68.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel68.Location = new System.Drawing.Point(539, 0);
            panel68.Name = "panel68";
            panel68.Size = new System.Drawing.Size(114, 31);
            panel68.TabIndex = 5;
            // 
            // combo16ScreenCam4
            // 
            this.combo16ScreenCam4.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo16ScreenCam4.Enabled           = false;
            this.combo16ScreenCam4.FormattingEnabled = true;
            this.combo16ScreenCam4.Location = new System.Drawing.Point(12, 5);
            this.combo16ScreenCam4.Name     = "combo16ScreenCam4";
            this.combo16ScreenCam4.Size     = new System.Drawing.Size(91, 21);
            this.combo16ScreenCam4.TabIndex = 0;
            // 
            // panel76
            // 
            panel76.BackColor = MainApp.SettingColor;
            panel76.Controls.Add(this.combo16ScreenCam13);
            panel76.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel76.Location = new System.Drawing.Point(191, 96);
            panel76.Name = "panel76";
            panel76.Size = new System.Drawing.Size(115, 31);
            panel76.TabIndex = 14;
            // 
            // combo16ScreenCam13
            // 
            this.combo16ScreenCam13.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo16ScreenCam13.Enabled           = false;
            this.combo16ScreenCam13.FormattingEnabled = true;
            this.combo16ScreenCam13.Location = new System.Drawing.Point(12, 5);
            this.combo16ScreenCam13.Name     = "combo16ScreenCam13";
            this.combo16ScreenCam13.Size     = new System.Drawing.Size(91, 21);
            this.combo16ScreenCam13.TabIndex = 0;
            // 
            // panel71
            // 
            panel71.BackColor = MainApp.SettingColor;
            panel71.Controls.Add(this.combo16ScreenCam15);
            panel71.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel71.Location = new System.Drawing.Point(423, 96);
            panel71.Name = "panel71";
            panel71.Size = new System.Drawing.Size(115, 31);
            panel71.TabIndex = 16;
            // 
            // combo16ScreenCam15
            // 
            this.combo16ScreenCam15.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo16ScreenCam15.Enabled           = false;
            this.combo16ScreenCam15.FormattingEnabled = true;
            this.combo16ScreenCam15.Location = new System.Drawing.Point(12, 5);
            this.combo16ScreenCam15.Name     = "combo16ScreenCam15";
            this.combo16ScreenCam15.Size     = new System.Drawing.Size(91, 21);
            this.combo16ScreenCam15.TabIndex = 0;
            // 
            // panel75
            // 
            panel75.BackColor = MainApp.SettingColor;
            panel75.Controls.Add(this.combo16ScreenCam9);
            panel75.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel75.Location = new System.Drawing.Point(191, 64);
            panel75.Name = "panel75";
            panel75.Size = new System.Drawing.Size(115, 31);
            panel75.TabIndex = 10;
            // 
            // combo16ScreenCam9
            // 
            this.combo16ScreenCam9.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo16ScreenCam9.Enabled           = false;
            this.combo16ScreenCam9.FormattingEnabled = true;
            this.combo16ScreenCam9.Location = new System.Drawing.Point(12, 5);
            this.combo16ScreenCam9.Name     = "combo16ScreenCam9";
            this.combo16ScreenCam9.Size     = new System.Drawing.Size(91, 21);
            this.combo16ScreenCam9.TabIndex = 0;
            // 
            // panel69
            // 
            panel69.BackColor = MainApp.SettingColor;
            panel69.Controls.Add(this.combo16ScreenCam11);
            panel69.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel69.Location = new System.Drawing.Point(423, 64);
            panel69.Name = "panel69";
            panel69.Size = new System.Drawing.Size(115, 31);
            panel69.TabIndex = 12;
            // 
            // combo16ScreenCam11
            // 
            this.combo16ScreenCam11.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo16ScreenCam11.Enabled           = false;
            this.combo16ScreenCam11.FormattingEnabled = true;
            this.combo16ScreenCam11.Location = new System.Drawing.Point(12, 5);
            this.combo16ScreenCam11.Name     = "combo16ScreenCam11";
            this.combo16ScreenCam11.Size     = new System.Drawing.Size(91, 21);
            this.combo16ScreenCam11.TabIndex = 0;
            // 
            // panel74
            // 
            panel74.BackColor = MainApp.SettingColor;
            panel74.Controls.Add(this.combo16ScreenCam5);
            panel74.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel74.Location = new System.Drawing.Point(191, 32);
            panel74.Name = "panel74";
            panel74.Size = new System.Drawing.Size(115, 31);
            panel74.TabIndex = 6;
            // 
            // combo16ScreenCam5
            // 
            this.combo16ScreenCam5.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo16ScreenCam5.Enabled           = false;
            this.combo16ScreenCam5.FormattingEnabled = true;
            this.combo16ScreenCam5.Location = new System.Drawing.Point(12, 5);
            this.combo16ScreenCam5.Name     = "combo16ScreenCam5";
            this.combo16ScreenCam5.Size     = new System.Drawing.Size(91, 21);
            this.combo16ScreenCam5.TabIndex = 0;
            // 
            // panel65
            // 
            panel65.BackColor = MainApp.SettingColor;
            panel65.Controls.Add(this.combo16ScreenCam7);
            panel65.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel65.Location = new System.Drawing.Point(423, 32);
            panel65.Name = "panel65";
            panel65.Size = new System.Drawing.Size(115, 31);
            panel65.TabIndex = 8;
            // 
            // combo16ScreenCam7
            // 
            this.combo16ScreenCam7.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo16ScreenCam7.Enabled           = false;
            this.combo16ScreenCam7.FormattingEnabled = true;
            this.combo16ScreenCam7.Location = new System.Drawing.Point(12, 5);
            this.combo16ScreenCam7.Name     = "combo16ScreenCam7";
            this.combo16ScreenCam7.Size     = new System.Drawing.Size(91, 21);
            this.combo16ScreenCam7.TabIndex = 0;
            // 
            // panel73
            // 
            panel73.BackColor = MainApp.SettingColor;
            panel73.Controls.Add(this.combo16ScreenCam1);
            panel73.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel73.Location = new System.Drawing.Point(191, 0);
            panel73.Name = "panel73";
            panel73.Size = new System.Drawing.Size(115, 31);
            panel73.TabIndex = 2;
            // 
            // combo16ScreenCam1
            // 
            this.combo16ScreenCam1.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo16ScreenCam1.Enabled           = false;
            this.combo16ScreenCam1.FormattingEnabled = true;
            this.combo16ScreenCam1.Location = new System.Drawing.Point(12, 5);
            this.combo16ScreenCam1.Name     = "combo16ScreenCam1";
            this.combo16ScreenCam1.Size     = new System.Drawing.Size(91, 21);
            this.combo16ScreenCam1.TabIndex = 0;
            // 
            // panel67
            // 
            panel67.BackColor = MainApp.SettingColor;
            panel67.Controls.Add(this.combo16ScreenCam3);
            panel67.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel67.Location = new System.Drawing.Point(423, 0);
            panel67.Name = "panel67";
            panel67.Size = new System.Drawing.Size(115, 31);
            panel67.TabIndex = 4;
            // 
            // combo16ScreenCam3
            // 
            this.combo16ScreenCam3.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo16ScreenCam3.Enabled           = false;
            this.combo16ScreenCam3.FormattingEnabled = true;
            this.combo16ScreenCam3.Location = new System.Drawing.Point(12, 5);
            this.combo16ScreenCam3.Name     = "combo16ScreenCam3";
            this.combo16ScreenCam3.Size     = new System.Drawing.Size(91, 21);
            this.combo16ScreenCam3.TabIndex = 0;
            // 
            // panel51
            // 
            panel51.BackColor = MainApp.SettingColor;
            panel51.Controls.Add(this.combo12ScreenWDBCam13);
            panel51.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel51.Location = new System.Drawing.Point(191, 0);
            panel51.Name = "panel51";
            panel51.Size = new System.Drawing.Size(115, 31);
            panel51.TabIndex = 2;
            // 
            // combo12ScreenWDBCam13
            // 
            this.combo12ScreenWDBCam13.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDBCam13.Enabled           = false;
            this.combo12ScreenWDBCam13.FormattingEnabled = true;
            this.combo12ScreenWDBCam13.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDBCam13.Name     = "combo12ScreenWDBCam13";
            this.combo12ScreenWDBCam13.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDBCam13.TabIndex = 0;
            // 
            // panel50
            // 
            panel50.BackColor = MainApp.SettingColor;
            panel50.Controls.Add(this.combo12ScreenWDBCam15);
            panel50.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel50.Location = new System.Drawing.Point(423, 0);
            panel50.Name = "panel50";
            panel50.Size = new System.Drawing.Size(115, 31);
            panel50.TabIndex = 4;
            // 
            // combo12ScreenWDBCam15
            // 
            this.combo12ScreenWDBCam15.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDBCam15.Enabled           = false;
            this.combo12ScreenWDBCam15.FormattingEnabled = true;
            this.combo12ScreenWDBCam15.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDBCam15.Name     = "combo12ScreenWDBCam15";
            this.combo12ScreenWDBCam15.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDBCam15.TabIndex = 0;
            // 
            // panel63
            // 
            panel63.BackColor = MainApp.SettingColor;
            panel63.Controls.Add(this.combo12ScreenWDBCamOff6);
            panel63.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel63.Location = new System.Drawing.Point(307, 64);
            panel63.Name = "panel63";
            panel63.Size = new System.Drawing.Size(115, 31);
            panel63.TabIndex = 11;
            // 
            // combo12ScreenWDBCamOff6
            // 
            this.combo12ScreenWDBCamOff6.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDBCamOff6.Enabled           = false;
            this.combo12ScreenWDBCamOff6.FormattingEnabled = true;
            this.combo12ScreenWDBCamOff6.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDBCamOff6.Name     = "combo12ScreenWDBCamOff6";
            this.combo12ScreenWDBCamOff6.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDBCamOff6.TabIndex = 0;
            // 
            // panel52
            // 
            panel52.BackColor = MainApp.SettingColor;
            panel52.Controls.Add(this.combo12ScreenWDBCamOff3);
            panel52.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel52.Location = new System.Drawing.Point(423, 32);
            panel52.Name = "panel52";
            panel52.Size = new System.Drawing.Size(115, 31);
            panel52.TabIndex = 8;
            // 
            // combo12ScreenWDBCamOff3
            // 
            this.combo12ScreenWDBCamOff3.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDBCamOff3.Enabled           = false;
            this.combo12ScreenWDBCamOff3.FormattingEnabled = true;
            this.combo12ScreenWDBCamOff3.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDBCamOff3.Name     = "combo12ScreenWDBCamOff3";
            this.combo12ScreenWDBCamOff3.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDBCamOff3.TabIndex = 0;
            // 
            // panel62
            // 
            panel62.BackColor = MainApp.SettingColor;
            panel62.Controls.Add(this.combo12ScreenWDBCamOff8);
            panel62.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel62.Location = new System.Drawing.Point(539, 64);
            panel62.Name = "panel62";
            panel62.Size = new System.Drawing.Size(114, 31);
            panel62.TabIndex = 13;
            // 
            // combo12ScreenWDBCamOff8
            // 
            this.combo12ScreenWDBCamOff8.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDBCamOff8.Enabled           = false;
            this.combo12ScreenWDBCamOff8.FormattingEnabled = true;
            this.combo12ScreenWDBCamOff8.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDBCamOff8.Name     = "combo12ScreenWDBCamOff8";
            this.combo12ScreenWDBCamOff8.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDBCamOff8.TabIndex = 0;
            // 
            // panel53
            // 
            panel53.BackColor = MainApp.SettingColor;
            panel53.Controls.Add(this.combo12ScreenWDBCamOff1);
            panel53.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel53.Location = new System.Drawing.Point(191, 32);
            panel53.Name = "panel53";
            panel53.Size = new System.Drawing.Size(115, 31);
            panel53.TabIndex = 6;
            // 
            // combo12ScreenWDBCamOff1
            // 
            this.combo12ScreenWDBCamOff1.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDBCamOff1.Enabled           = false;
            this.combo12ScreenWDBCamOff1.FormattingEnabled = true;
            this.combo12ScreenWDBCamOff1.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDBCamOff1.Name     = "combo12ScreenWDBCamOff1";
            this.combo12ScreenWDBCamOff1.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDBCamOff1.TabIndex = 0;
            // 
            // panel61
            // 
            panel61.BackColor = MainApp.SettingColor;
            panel61.Controls.Add(this.combo12ScreenWDBCamOff2);
            panel61.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel61.Location = new System.Drawing.Point(307, 32);
            panel61.Name = "panel61";
            panel61.Size = new System.Drawing.Size(115, 31);
            panel61.TabIndex = 7;
            // 
            // combo12ScreenWDBCamOff2
            // 
            this.combo12ScreenWDBCamOff2.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDBCamOff2.Enabled           = false;
            this.combo12ScreenWDBCamOff2.FormattingEnabled = true;
            this.combo12ScreenWDBCamOff2.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDBCamOff2.Name     = "combo12ScreenWDBCamOff2";
            this.combo12ScreenWDBCamOff2.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDBCamOff2.TabIndex = 0;
            // 
            // panel55
            // 
            panel55.BackColor = MainApp.SettingColor;
            panel55.Controls.Add(this.combo12ScreenWDBCamOff7);
            panel55.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel55.Location = new System.Drawing.Point(423, 64);
            panel55.Name = "panel55";
            panel55.Size = new System.Drawing.Size(115, 31);
            panel55.TabIndex = 12;
            // 
            // combo12ScreenWDBCamOff7
            // 
            this.combo12ScreenWDBCamOff7.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDBCamOff7.Enabled           = false;
            this.combo12ScreenWDBCamOff7.FormattingEnabled = true;
            this.combo12ScreenWDBCamOff7.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDBCamOff7.Name     = "combo12ScreenWDBCamOff7";
            this.combo12ScreenWDBCamOff7.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDBCamOff7.TabIndex = 0;
            // 
            // panel60
            // 
            panel60.BackColor = MainApp.SettingColor;
            panel60.Controls.Add(this.combo12ScreenWDBCamOff4);
            panel60.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel60.Location = new System.Drawing.Point(539, 32);
            panel60.Name = "panel60";
            panel60.Size = new System.Drawing.Size(114, 31);
            panel60.TabIndex = 9;
            // 
            // combo12ScreenWDBCamOff4
            // 
            this.combo12ScreenWDBCamOff4.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDBCamOff4.Enabled           = false;
            this.combo12ScreenWDBCamOff4.FormattingEnabled = true;
            this.combo12ScreenWDBCamOff4.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDBCamOff4.Name     = "combo12ScreenWDBCamOff4";
            this.combo12ScreenWDBCamOff4.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDBCamOff4.TabIndex = 0;
            // 
            // panel56
            // 
            panel56.BackColor = MainApp.SettingColor;
            panel56.Controls.Add(this.combo12ScreenWDBCamOff5);
            panel56.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel56.Location = new System.Drawing.Point(191, 64);
            panel56.Name = "panel56";
            panel56.Size = new System.Drawing.Size(115, 31);
            panel56.TabIndex = 10;
            // 
            // combo12ScreenWDBCamOff5
            // 
            this.combo12ScreenWDBCamOff5.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDBCamOff5.Enabled           = false;
            this.combo12ScreenWDBCamOff5.FormattingEnabled = true;
            this.combo12ScreenWDBCamOff5.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDBCamOff5.Name     = "combo12ScreenWDBCamOff5";
            this.combo12ScreenWDBCamOff5.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDBCamOff5.TabIndex = 0;
            // 
            // panel58
            // 
            panel58.BackColor = MainApp.SettingColor;
            panel58.Controls.Add(this.combo12ScreenWDBCam14);
            panel58.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel58.Location = new System.Drawing.Point(307, 0);
            panel58.Name = "panel58";
            panel58.Size = new System.Drawing.Size(115, 31);
            panel58.TabIndex = 3;
            // 
            // combo12ScreenWDBCam14
            // 
            this.combo12ScreenWDBCam14.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDBCam14.Enabled           = false;
            this.combo12ScreenWDBCam14.FormattingEnabled = true;
            this.combo12ScreenWDBCam14.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDBCam14.Name     = "combo12ScreenWDBCam14";
            this.combo12ScreenWDBCam14.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDBCam14.TabIndex = 0;
            // 
            // panel57
            // 
            panel57.BackColor = MainApp.SettingColor;
            panel57.Controls.Add(this.combo12ScreenWDBCam16);
            panel57.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel57.Location = new System.Drawing.Point(539, 0);
            panel57.Name = "panel57";
            panel57.Size = new System.Drawing.Size(114, 31);
            panel57.TabIndex = 5;
            // 
            // combo12ScreenWDBCam16
            // 
            this.combo12ScreenWDBCam16.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDBCam16.Enabled           = false;
            this.combo12ScreenWDBCam16.FormattingEnabled = true;
            this.combo12ScreenWDBCam16.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDBCam16.Name     = "combo12ScreenWDBCam16";
            this.combo12ScreenWDBCam16.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDBCam16.TabIndex = 0;
            // 
            // panel31
            // 
            panel31.BackColor = MainApp.SettingColor;
            panel31.Controls.Add(this.combo7ScreenWDCam6);
            panel31.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel31.Location = new System.Drawing.Point(435, 570);
            panel31.Name = "panel31";
            panel31.Size = new System.Drawing.Size(230, 31);
            panel31.TabIndex = 13;
            // 
            // combo7ScreenWDCam6
            // 
            this.combo7ScreenWDCam6.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo7ScreenWDCam6.FormattingEnabled = true;
            this.combo7ScreenWDCam6.Location = new System.Drawing.Point(40, 5);
            this.combo7ScreenWDCam6.Name     = "combo7ScreenWDCam6";
            this.combo7ScreenWDCam6.Size     = new System.Drawing.Size(150, 21);
            this.combo7ScreenWDCam6.TabIndex = 0;
            // 
            // panel92
            // 
            panel92.BackColor = MainApp.SettingColor;
            panel92.Controls.Add(this.combo12ScreenWDACam1);
            panel92.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel92.Location = new System.Drawing.Point(191, 0);
            panel92.Name = "panel92";
            panel92.Size = new System.Drawing.Size(115, 31);
            panel92.TabIndex = 2;
            // 
            // combo12ScreenWDACam1
            // 
            this.combo12ScreenWDACam1.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDACam1.Enabled           = false;
            this.combo12ScreenWDACam1.FormattingEnabled = true;
            this.combo12ScreenWDACam1.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDACam1.Name     = "combo12ScreenWDACam1";
            this.combo12ScreenWDACam1.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDACam1.TabIndex = 0;
            // 
            // panel91
            // 
            panel91.BackColor = MainApp.SettingColor;
            panel91.Controls.Add(this.combo12ScreenWDACam3);
            panel91.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel91.Location = new System.Drawing.Point(423, 0);
            panel91.Name = "panel91";
            panel91.Size = new System.Drawing.Size(115, 31);
            panel91.TabIndex = 4;
            // 
            // combo12ScreenWDACam3
            // 
            this.combo12ScreenWDACam3.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDACam3.Enabled           = false;
            this.combo12ScreenWDACam3.FormattingEnabled = true;
            this.combo12ScreenWDACam3.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDACam3.Name     = "combo12ScreenWDACam3";
            this.combo12ScreenWDACam3.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDACam3.TabIndex = 0;
            // 
            // panel81
            // 
            panel81.BackColor = MainApp.SettingColor;
            panel81.Controls.Add(this.combo12ScreenWDACam4);
            panel81.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel81.Location = new System.Drawing.Point(539, 0);
            panel81.Name = "panel81";
            panel81.Size = new System.Drawing.Size(114, 31);
            panel81.TabIndex = 5;
            // 
            // combo12ScreenWDACam4
            // 
            this.combo12ScreenWDACam4.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDACam4.Enabled           = false;
            this.combo12ScreenWDACam4.FormattingEnabled = true;
            this.combo12ScreenWDACam4.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDACam4.Name     = "combo12ScreenWDACam4";
            this.combo12ScreenWDACam4.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDACam4.TabIndex = 0;
            // 
            // panel90
            // 
            panel90.BackColor = MainApp.SettingColor;
            panel90.Controls.Add(this.combo12ScreenWDACam10);
            panel90.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel90.Location = new System.Drawing.Point(307, 64);
            panel90.Name = "panel90";
            panel90.Size = new System.Drawing.Size(115, 31);
            panel90.TabIndex = 11;
            // 
            // combo12ScreenWDACam10
            // 
            this.combo12ScreenWDACam10.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDACam10.Enabled           = false;
            this.combo12ScreenWDACam10.FormattingEnabled = true;
            this.combo12ScreenWDACam10.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDACam10.Name     = "combo12ScreenWDACam10";
            this.combo12ScreenWDACam10.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDACam10.TabIndex = 0;
            // 
            // panel82
            // 
            panel82.BackColor = MainApp.SettingColor;
            panel82.Controls.Add(this.combo12ScreenWDACam2);
            panel82.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel82.Location = new System.Drawing.Point(307, 0);
            panel82.Name = "panel82";
            panel82.Size = new System.Drawing.Size(115, 31);
            panel82.TabIndex = 3;
            // 
            // combo12ScreenWDACam2
            // 
            this.combo12ScreenWDACam2.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDACam2.Enabled           = false;
            this.combo12ScreenWDACam2.FormattingEnabled = true;
            this.combo12ScreenWDACam2.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDACam2.Name     = "combo12ScreenWDACam2";
            this.combo12ScreenWDACam2.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDACam2.TabIndex = 0;
            // 
            // panel89
            // 
            panel89.BackColor = MainApp.SettingColor;
            panel89.Controls.Add(this.combo12ScreenWDACam7);
            panel89.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel89.Location = new System.Drawing.Point(423, 32);
            panel89.Name = "panel89";
            panel89.Size = new System.Drawing.Size(115, 31);
            panel89.TabIndex = 8;
            // 
            // combo12ScreenWDACam7
            // 
            this.combo12ScreenWDACam7.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDACam7.Enabled           = false;
            this.combo12ScreenWDACam7.FormattingEnabled = true;
            this.combo12ScreenWDACam7.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDACam7.Name     = "combo12ScreenWDACam7";
            this.combo12ScreenWDACam7.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDACam7.TabIndex = 0;
            // 
            // panel83
            // 
            panel83.BackColor = MainApp.SettingColor;
            panel83.Controls.Add(this.combo12ScreenWDACam9);
            panel83.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel83.Location = new System.Drawing.Point(191, 64);
            panel83.Name = "panel83";
            panel83.Size = new System.Drawing.Size(115, 31);
            panel83.TabIndex = 10;
            // 
            // combo12ScreenWDACam9
            // 
            this.combo12ScreenWDACam9.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDACam9.Enabled           = false;
            this.combo12ScreenWDACam9.FormattingEnabled = true;
            this.combo12ScreenWDACam9.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDACam9.Name     = "combo12ScreenWDACam9";
            this.combo12ScreenWDACam9.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDACam9.TabIndex = 0;
            // 
            // panel88
            // 
            panel88.BackColor = MainApp.SettingColor;
            panel88.Controls.Add(this.combo12ScreenWDACam12);
            panel88.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel88.Location = new System.Drawing.Point(539, 64);
            panel88.Name = "panel88";
            panel88.Size = new System.Drawing.Size(114, 31);
            panel88.TabIndex = 13;
            // 
            // combo12ScreenWDACam12
            // 
            this.combo12ScreenWDACam12.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDACam12.Enabled           = false;
            this.combo12ScreenWDACam12.FormattingEnabled = true;
            this.combo12ScreenWDACam12.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDACam12.Name     = "combo12ScreenWDACam12";
            this.combo12ScreenWDACam12.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDACam12.TabIndex = 0;
            // 
            // panel84
            // 
            panel84.BackColor = MainApp.SettingColor;
            panel84.Controls.Add(this.combo12ScreenWDACam8);
            panel84.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel84.Location = new System.Drawing.Point(539, 32);
            panel84.Name = "panel84";
            panel84.Size = new System.Drawing.Size(114, 31);
            panel84.TabIndex = 9;
            // 
            // combo12ScreenWDACam8
            // 
            this.combo12ScreenWDACam8.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDACam8.Enabled           = false;
            this.combo12ScreenWDACam8.FormattingEnabled = true;
            this.combo12ScreenWDACam8.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDACam8.Name     = "combo12ScreenWDACam8";
            this.combo12ScreenWDACam8.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDACam8.TabIndex = 0;
            // 
            // panel87
            // 
            panel87.BackColor = MainApp.SettingColor;
            panel87.Controls.Add(this.combo12ScreenWDACam5);
            panel87.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel87.Location = new System.Drawing.Point(191, 32);
            panel87.Name = "panel87";
            panel87.Size = new System.Drawing.Size(115, 31);
            panel87.TabIndex = 6;
            // 
            // combo12ScreenWDACam5
            // 
            this.combo12ScreenWDACam5.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDACam5.Enabled           = false;
            this.combo12ScreenWDACam5.FormattingEnabled = true;
            this.combo12ScreenWDACam5.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDACam5.Name     = "combo12ScreenWDACam5";
            this.combo12ScreenWDACam5.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDACam5.TabIndex = 0;
            // 
            // panel85
            // 
            panel85.BackColor = MainApp.SettingColor;
            panel85.Controls.Add(this.combo12ScreenWDACam11);
            panel85.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel85.Location = new System.Drawing.Point(423, 64);
            panel85.Name = "panel85";
            panel85.Size = new System.Drawing.Size(115, 31);
            panel85.TabIndex = 12;
            // 
            // combo12ScreenWDACam11
            // 
            this.combo12ScreenWDACam11.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDACam11.Enabled           = false;
            this.combo12ScreenWDACam11.FormattingEnabled = true;
            this.combo12ScreenWDACam11.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDACam11.Name     = "combo12ScreenWDACam11";
            this.combo12ScreenWDACam11.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDACam11.TabIndex = 0;
            // 
            // panel86
            // 
            panel86.BackColor = MainApp.SettingColor;
            panel86.Controls.Add(this.combo12ScreenWDACam6);
            panel86.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel86.Location = new System.Drawing.Point(307, 32);
            panel86.Name = "panel86";
            panel86.Size = new System.Drawing.Size(115, 31);
            panel86.TabIndex = 7;
            // 
            // combo12ScreenWDACam6
            // 
            this.combo12ScreenWDACam6.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo12ScreenWDACam6.Enabled           = false;
            this.combo12ScreenWDACam6.FormattingEnabled = true;
            this.combo12ScreenWDACam6.Location = new System.Drawing.Point(12, 5);
            this.combo12ScreenWDACam6.Name     = "combo12ScreenWDACam6";
            this.combo12ScreenWDACam6.Size     = new System.Drawing.Size(91, 21);
            this.combo12ScreenWDACam6.TabIndex = 0;
            // 
            // panel93
            // 
            panel93.BackColor = MainApp.SettingColor;
            panel93.Controls.Add(this.combo9ScreenWDCam1);
            panel93.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel93.Location = new System.Drawing.Point(191, 0);
            panel93.Name = "panel93";
            panel93.Size = new System.Drawing.Size(231, 63);
            panel93.TabIndex = 2;
            // 
            // combo9ScreenWDCam1
            // 
            this.combo9ScreenWDCam1.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenWDCam1.FormattingEnabled = true;
            this.combo9ScreenWDCam1.Location = new System.Drawing.Point(42, 23);
            this.combo9ScreenWDCam1.Name     = "combo9ScreenWDCam1";
            this.combo9ScreenWDCam1.Size     = new System.Drawing.Size(150, 21);
            this.combo9ScreenWDCam1.TabIndex = 0;
            // 
            // panel99
            // 
            panel99.BackColor = MainApp.SettingColor;
            panel99.Controls.Add(this.combo9ScreenWDCam2);
            panel99.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel99.Location = new System.Drawing.Point(423, 0);
            panel99.Name = "panel99";
            panel99.Size = new System.Drawing.Size(115, 31);
            panel99.TabIndex = 3;
            // 
            // combo9ScreenWDCam2
            // 
            this.combo9ScreenWDCam2.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenWDCam2.FormattingEnabled = true;
            this.combo9ScreenWDCam2.Location = new System.Drawing.Point(12, 5);
            this.combo9ScreenWDCam2.Name     = "combo9ScreenWDCam2";
            this.combo9ScreenWDCam2.Size     = new System.Drawing.Size(91, 21);
            this.combo9ScreenWDCam2.TabIndex = 0;
            // 
            // panel98
            // 
            panel98.BackColor = MainApp.SettingColor;
            panel98.Controls.Add(this.combo9ScreenWDCam3);
            panel98.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel98.Location = new System.Drawing.Point(539, 0);
            panel98.Name = "panel98";
            panel98.Size = new System.Drawing.Size(114, 31);
            panel98.TabIndex = 4;
            // 
            // combo9ScreenWDCam3
            // 
            this.combo9ScreenWDCam3.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenWDCam3.FormattingEnabled = true;
            this.combo9ScreenWDCam3.Location = new System.Drawing.Point(12, 5);
            this.combo9ScreenWDCam3.Name     = "combo9ScreenWDCam3";
            this.combo9ScreenWDCam3.Size     = new System.Drawing.Size(91, 21);
            this.combo9ScreenWDCam3.TabIndex = 0;
            // 
            // panel95
            // 
            panel95.BackColor = MainApp.SettingColor;
            panel95.Controls.Add(this.combo9ScreenWDCam6);
            panel95.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel95.Location = new System.Drawing.Point(191, 64);
            panel95.Name = "panel95";
            panel95.Size = new System.Drawing.Size(115, 31);
            panel95.TabIndex = 7;
            // 
            // combo9ScreenWDCam6
            // 
            this.combo9ScreenWDCam6.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenWDCam6.FormattingEnabled = true;
            this.combo9ScreenWDCam6.Location = new System.Drawing.Point(12, 5);
            this.combo9ScreenWDCam6.Name     = "combo9ScreenWDCam6";
            this.combo9ScreenWDCam6.Size     = new System.Drawing.Size(91, 21);
            this.combo9ScreenWDCam6.TabIndex = 0;
            // 
            // panel94
            // 
            panel94.BackColor = MainApp.SettingColor;
            panel94.Controls.Add(this.combo9ScreenWDCam7);
            panel94.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel94.Location = new System.Drawing.Point(307, 64);
            panel94.Name = "panel94";
            panel94.Size = new System.Drawing.Size(115, 31);
            panel94.TabIndex = 8;
            // 
            // combo9ScreenWDCam7
            // 
            this.combo9ScreenWDCam7.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenWDCam7.FormattingEnabled = true;
            this.combo9ScreenWDCam7.Location = new System.Drawing.Point(12, 5);
            this.combo9ScreenWDCam7.Name     = "combo9ScreenWDCam7";
            this.combo9ScreenWDCam7.Size     = new System.Drawing.Size(91, 21);
            this.combo9ScreenWDCam7.TabIndex = 0;
            // 
            // panel96
            // 
            panel96.BackColor = MainApp.SettingColor;
            panel96.Controls.Add(this.combo9ScreenWDCam5);
            panel96.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel96.Location = new System.Drawing.Point(539, 32);
            panel96.Name = "panel96";
            panel96.Size = new System.Drawing.Size(114, 31);
            panel96.TabIndex = 6;
            // 
            // combo9ScreenWDCam5
            // 
            this.combo9ScreenWDCam5.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenWDCam5.FormattingEnabled = true;
            this.combo9ScreenWDCam5.Location = new System.Drawing.Point(12, 5);
            this.combo9ScreenWDCam5.Name     = "combo9ScreenWDCam5";
            this.combo9ScreenWDCam5.Size     = new System.Drawing.Size(91, 21);
            this.combo9ScreenWDCam5.TabIndex = 0;
            // 
            // panel97
            // 
            panel97.BackColor = MainApp.SettingColor;
            panel97.Controls.Add(this.combo9ScreenWDCam4);
            panel97.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel97.Location = new System.Drawing.Point(423, 32);
            panel97.Name = "panel97";
            panel97.Size = new System.Drawing.Size(115, 31);
            panel97.TabIndex = 5;
            // 
            // combo9ScreenWDCam4
            // 
            this.combo9ScreenWDCam4.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenWDCam4.FormattingEnabled = true;
            this.combo9ScreenWDCam4.Location = new System.Drawing.Point(12, 5);
            this.combo9ScreenWDCam4.Name     = "combo9ScreenWDCam4";
            this.combo9ScreenWDCam4.Size     = new System.Drawing.Size(91, 21);
            this.combo9ScreenWDCam4.TabIndex = 0;
            // 
            // panel101
            // 
            panel101.BackColor = MainApp.SettingColor;
            panel101.Controls.Add(this.combo9ScreenWDCam9);
            panel101.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel101.Location = new System.Drawing.Point(539, 64);
            panel101.Name = "panel101";
            panel101.Size = new System.Drawing.Size(114, 31);
            panel101.TabIndex = 10;
            // 
            // combo9ScreenWDCam9
            // 
            this.combo9ScreenWDCam9.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenWDCam9.FormattingEnabled = true;
            this.combo9ScreenWDCam9.Location = new System.Drawing.Point(12, 5);
            this.combo9ScreenWDCam9.Name     = "combo9ScreenWDCam9";
            this.combo9ScreenWDCam9.Size     = new System.Drawing.Size(91, 21);
            this.combo9ScreenWDCam9.TabIndex = 0;
            // 
            // panel100
            // 
            panel100.BackColor = MainApp.SettingColor;
            panel100.Controls.Add(this.combo9ScreenWDCam8);
            panel100.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel100.Location = new System.Drawing.Point(423, 64);
            panel100.Name = "panel100";
            panel100.Size = new System.Drawing.Size(115, 31);
            panel100.TabIndex = 9;
            // 
            // combo9ScreenWDCam8
            // 
            this.combo9ScreenWDCam8.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenWDCam8.FormattingEnabled = true;
            this.combo9ScreenWDCam8.Location = new System.Drawing.Point(12, 5);
            this.combo9ScreenWDCam8.Name     = "combo9ScreenWDCam8";
            this.combo9ScreenWDCam8.Size     = new System.Drawing.Size(91, 21);
            this.combo9ScreenWDCam8.TabIndex = 0;
            // 
            // panel30
            // 
            panel30.BackColor = MainApp.SettingColor;
            panel30.Controls.Add(this.combo7ScreenWDCam5);
            panel30.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel30.Location = new System.Drawing.Point(435, 538);
            panel30.Name = "panel30";
            panel30.Size = new System.Drawing.Size(230, 31);
            panel30.TabIndex = 12;
            // 
            // combo7ScreenWDCam5
            // 
            this.combo7ScreenWDCam5.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo7ScreenWDCam5.FormattingEnabled = true;
            this.combo7ScreenWDCam5.Location = new System.Drawing.Point(40, 5);
            this.combo7ScreenWDCam5.Name     = "combo7ScreenWDCam5";
            this.combo7ScreenWDCam5.Size     = new System.Drawing.Size(150, 21);
            this.combo7ScreenWDCam5.TabIndex = 0;
            // 
            // panel102
            // 
            panel102.BackColor = MainApp.SettingColor;
            panel102.Controls.Add(this.combo9ScreenBCamOff2);
            panel102.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel102.Location = new System.Drawing.Point(499, 64);
            panel102.Name = "panel102";
            panel102.Size = new System.Drawing.Size(154, 31);
            panel102.TabIndex = 10;
            // 
            // combo9ScreenBCamOff2
            // 
            this.combo9ScreenBCamOff2.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenBCamOff2.Enabled           = false;
            this.combo9ScreenBCamOff2.FormattingEnabled = true;
            this.combo9ScreenBCamOff2.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenBCamOff2.Name     = "combo9ScreenBCamOff2";
            this.combo9ScreenBCamOff2.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenBCamOff2.TabIndex = 0;
            // 
            // panel45
            // 
            panel45.BackColor = MainApp.SettingColor;
            panel45.Controls.Add(this.combo9ScreenBCam15);
            panel45.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel45.Location = new System.Drawing.Point(499, 32);
            panel45.Name = "panel45";
            panel45.Size = new System.Drawing.Size(154, 31);
            panel45.TabIndex = 7;
            // 
            // combo9ScreenBCam15
            // 
            this.combo9ScreenBCam15.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenBCam15.Enabled           = false;
            this.combo9ScreenBCam15.FormattingEnabled = true;
            this.combo9ScreenBCam15.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenBCam15.Name     = "combo9ScreenBCam15";
            this.combo9ScreenBCam15.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenBCam15.TabIndex = 0;
            // 
            // panel41
            // 
            panel41.BackColor = MainApp.SettingColor;
            panel41.Controls.Add(this.combo9ScreenBCam12);
            panel41.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel41.Location = new System.Drawing.Point(499, 0);
            panel41.Name = "panel41";
            panel41.Size = new System.Drawing.Size(154, 31);
            panel41.TabIndex = 4;
            // 
            // combo9ScreenBCam12
            // 
            this.combo9ScreenBCam12.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenBCam12.Enabled           = false;
            this.combo9ScreenBCam12.FormattingEnabled = true;
            this.combo9ScreenBCam12.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenBCam12.Name     = "combo9ScreenBCam12";
            this.combo9ScreenBCam12.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenBCam12.TabIndex = 0;
            // 
            // panel48
            // 
            panel48.BackColor = MainApp.SettingColor;
            panel48.Controls.Add(this.combo9ScreenBCamOff1);
            panel48.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel48.Location = new System.Drawing.Point(345, 64);
            panel48.Name = "panel48";
            panel48.Size = new System.Drawing.Size(153, 31);
            panel48.TabIndex = 9;
            // 
            // combo9ScreenBCamOff1
            // 
            this.combo9ScreenBCamOff1.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenBCamOff1.Enabled           = false;
            this.combo9ScreenBCamOff1.FormattingEnabled = true;
            this.combo9ScreenBCamOff1.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenBCamOff1.Name     = "combo9ScreenBCamOff1";
            this.combo9ScreenBCamOff1.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenBCamOff1.TabIndex = 0;
            // 
            // panel43
            // 
            panel43.BackColor = MainApp.SettingColor;
            panel43.Controls.Add(this.combo9ScreenBCam14);
            panel43.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel43.Location = new System.Drawing.Point(345, 32);
            panel43.Name = "panel43";
            panel43.Size = new System.Drawing.Size(153, 31);
            panel43.TabIndex = 6;
            // 
            // combo9ScreenBCam14
            // 
            this.combo9ScreenBCam14.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenBCam14.Enabled           = false;
            this.combo9ScreenBCam14.FormattingEnabled = true;
            this.combo9ScreenBCam14.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenBCam14.Name     = "combo9ScreenBCam14";
            this.combo9ScreenBCam14.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenBCam14.TabIndex = 0;
            // 
            // panel40
            // 
            panel40.BackColor = MainApp.SettingColor;
            panel40.Controls.Add(this.combo9ScreenBCam11);
            panel40.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel40.Location = new System.Drawing.Point(345, 0);
            panel40.Name = "panel40";
            panel40.Size = new System.Drawing.Size(153, 31);
            panel40.TabIndex = 3;
            // 
            // combo9ScreenBCam11
            // 
            this.combo9ScreenBCam11.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenBCam11.Enabled           = false;
            this.combo9ScreenBCam11.FormattingEnabled = true;
            this.combo9ScreenBCam11.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenBCam11.Name     = "combo9ScreenBCam11";
            this.combo9ScreenBCam11.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenBCam11.TabIndex = 0;
            // 
            // panel46
            // 
            panel46.BackColor = MainApp.SettingColor;
            panel46.Controls.Add(this.combo9ScreenBCam16);
            panel46.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel46.Location = new System.Drawing.Point(191, 64);
            panel46.Name = "panel46";
            panel46.Size = new System.Drawing.Size(153, 31);
            panel46.TabIndex = 8;
            // 
            // combo9ScreenBCam16
            // 
            this.combo9ScreenBCam16.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenBCam16.Enabled           = false;
            this.combo9ScreenBCam16.FormattingEnabled = true;
            this.combo9ScreenBCam16.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenBCam16.Name     = "combo9ScreenBCam16";
            this.combo9ScreenBCam16.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenBCam16.TabIndex = 0;
            // 
            // panel42
            // 
            panel42.BackColor = MainApp.SettingColor;
            panel42.Controls.Add(this.combo9ScreenBCam13);
            panel42.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel42.Location = new System.Drawing.Point(191, 32);
            panel42.Name = "panel42";
            panel42.Size = new System.Drawing.Size(153, 31);
            panel42.TabIndex = 5;
            // 
            // combo9ScreenBCam13
            // 
            this.combo9ScreenBCam13.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenBCam13.Enabled           = false;
            this.combo9ScreenBCam13.FormattingEnabled = true;
            this.combo9ScreenBCam13.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenBCam13.Name     = "combo9ScreenBCam13";
            this.combo9ScreenBCam13.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenBCam13.TabIndex = 0;
            // 
            // panel47
            // 
            panel47.BackColor = MainApp.SettingColor;
            panel47.Controls.Add(this.combo9ScreenBCam10);
            panel47.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel47.Location = new System.Drawing.Point(191, 0);
            panel47.Name = "panel47";
            panel47.Size = new System.Drawing.Size(153, 31);
            panel47.TabIndex = 2;
            // 
            // combo9ScreenBCam10
            // 
            this.combo9ScreenBCam10.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenBCam10.Enabled           = false;
            this.combo9ScreenBCam10.FormattingEnabled = true;
            this.combo9ScreenBCam10.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenBCam10.Name     = "combo9ScreenBCam10";
            this.combo9ScreenBCam10.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenBCam10.TabIndex = 0;
            // 
            // panel111
            // 
            panel111.BackColor = MainApp.SettingColor;
            panel111.Controls.Add(this.combo9ScreenACam9);
            panel111.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel111.Location = new System.Drawing.Point(499, 64);
            panel111.Name = "panel111";
            panel111.Size = new System.Drawing.Size(154, 31);
            panel111.TabIndex = 10;
            // 
            // combo9ScreenACam9
            // 
            this.combo9ScreenACam9.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenACam9.Enabled           = false;
            this.combo9ScreenACam9.FormattingEnabled = true;
            this.combo9ScreenACam9.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenACam9.Name     = "combo9ScreenACam9";
            this.combo9ScreenACam9.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenACam9.TabIndex = 0;
            // 
            // panel103
            // 
            panel103.BackColor = MainApp.SettingColor;
            panel103.Controls.Add(this.combo9ScreenACam1);
            panel103.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel103.Location = new System.Drawing.Point(191, 0);
            panel103.Name = "panel103";
            panel103.Size = new System.Drawing.Size(153, 31);
            panel103.TabIndex = 2;
            // 
            // combo9ScreenACam1
            // 
            this.combo9ScreenACam1.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenACam1.Enabled           = false;
            this.combo9ScreenACam1.FormattingEnabled = true;
            this.combo9ScreenACam1.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenACam1.Name     = "combo9ScreenACam1";
            this.combo9ScreenACam1.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenACam1.TabIndex = 0;
            // 
            // panel110
            // 
            panel110.BackColor = MainApp.SettingColor;
            panel110.Controls.Add(this.combo9ScreenACam6);
            panel110.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel110.Location = new System.Drawing.Point(499, 32);
            panel110.Name = "panel110";
            panel110.Size = new System.Drawing.Size(154, 31);
            panel110.TabIndex = 7;
            // 
            // combo9ScreenACam6
            // 
            this.combo9ScreenACam6.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenACam6.Enabled           = false;
            this.combo9ScreenACam6.FormattingEnabled = true;
            this.combo9ScreenACam6.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenACam6.Name     = "combo9ScreenACam6";
            this.combo9ScreenACam6.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenACam6.TabIndex = 0;
            // 
            // panel104
            // 
            panel104.BackColor = MainApp.SettingColor;
            panel104.Controls.Add(this.combo9ScreenACam4);
            panel104.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel104.Location = new System.Drawing.Point(191, 32);
            panel104.Name = "panel104";
            panel104.Size = new System.Drawing.Size(153, 31);
            panel104.TabIndex = 5;
            // 
            // combo9ScreenACam4
            // 
            this.combo9ScreenACam4.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenACam4.Enabled           = false;
            this.combo9ScreenACam4.FormattingEnabled = true;
            this.combo9ScreenACam4.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenACam4.Name     = "combo9ScreenACam4";
            this.combo9ScreenACam4.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenACam4.TabIndex = 0;
            // 
            // panel109
            // 
            panel109.BackColor = MainApp.SettingColor;
            panel109.Controls.Add(this.combo9ScreenACam3);
            panel109.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel109.Location = new System.Drawing.Point(499, 0);
            panel109.Name = "panel109";
            panel109.Size = new System.Drawing.Size(154, 31);
            panel109.TabIndex = 4;
            // 
            // combo9ScreenACam3
            // 
            this.combo9ScreenACam3.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenACam3.Enabled           = false;
            this.combo9ScreenACam3.FormattingEnabled = true;
            this.combo9ScreenACam3.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenACam3.Name     = "combo9ScreenACam3";
            this.combo9ScreenACam3.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenACam3.TabIndex = 0;
            // 
            // panel105
            // 
            panel105.BackColor = MainApp.SettingColor;
            panel105.Controls.Add(this.combo9ScreenACam7);
            panel105.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel105.Location = new System.Drawing.Point(191, 64);
            panel105.Name = "panel105";
            panel105.Size = new System.Drawing.Size(153, 31);
            panel105.TabIndex = 8;
            // 
            // combo9ScreenACam7
            // 
            this.combo9ScreenACam7.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenACam7.Enabled           = false;
            this.combo9ScreenACam7.FormattingEnabled = true;
            this.combo9ScreenACam7.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenACam7.Name     = "combo9ScreenACam7";
            this.combo9ScreenACam7.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenACam7.TabIndex = 0;
            // 
            // panel108
            // 
            panel108.BackColor = MainApp.SettingColor;
            panel108.Controls.Add(this.combo9ScreenACam8);
            panel108.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel108.Location = new System.Drawing.Point(345, 64);
            panel108.Name = "panel108";
            panel108.Size = new System.Drawing.Size(153, 31);
            panel108.TabIndex = 9;
            // 
            // combo9ScreenACam8
            // 
            this.combo9ScreenACam8.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenACam8.Enabled           = false;
            this.combo9ScreenACam8.FormattingEnabled = true;
            this.combo9ScreenACam8.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenACam8.Name     = "combo9ScreenACam8";
            this.combo9ScreenACam8.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenACam8.TabIndex = 0;
            // 
            // panel106
            // 
            panel106.BackColor = MainApp.SettingColor;
            panel106.Controls.Add(this.combo9ScreenACam2);
            panel106.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel106.Location = new System.Drawing.Point(345, 0);
            panel106.Name = "panel106";
            panel106.Size = new System.Drawing.Size(153, 31);
            panel106.TabIndex = 3;
            // 
            // combo9ScreenACam2
            // 
            this.combo9ScreenACam2.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenACam2.Enabled           = false;
            this.combo9ScreenACam2.FormattingEnabled = true;
            this.combo9ScreenACam2.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenACam2.Name     = "combo9ScreenACam2";
            this.combo9ScreenACam2.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenACam2.TabIndex = 0;
            // 
            // panel107
            // 
            panel107.BackColor = MainApp.SettingColor;
            panel107.Controls.Add(this.combo9ScreenACam5);
            panel107.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel107.Location = new System.Drawing.Point(345, 32);
            panel107.Name = "panel107";
            panel107.Size = new System.Drawing.Size(153, 31);
            panel107.TabIndex = 6;
            // 
            // combo9ScreenACam5
            // 
            this.combo9ScreenACam5.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo9ScreenACam5.Enabled           = false;
            this.combo9ScreenACam5.FormattingEnabled = true;
            this.combo9ScreenACam5.Location = new System.Drawing.Point(11, 5);
            this.combo9ScreenACam5.Name     = "combo9ScreenACam5";
            this.combo9ScreenACam5.Size     = new System.Drawing.Size(131, 21);
            this.combo9ScreenACam5.TabIndex = 0;
            // 
            // panel35
            // 
            panel35.BackColor = MainApp.SettingColor;
            panel35.Controls.Add(this.combo8ScreenCam6);
            panel35.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel35.Location = new System.Drawing.Point(307, 96);
            panel35.Name = "panel35";
            panel35.Size = new System.Drawing.Size(115, 31);
            panel35.TabIndex = 7;
            // 
            // combo8ScreenCam6
            // 
            this.combo8ScreenCam6.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo8ScreenCam6.FormattingEnabled = true;
            this.combo8ScreenCam6.Location = new System.Drawing.Point(12, 5);
            this.combo8ScreenCam6.Name     = "combo8ScreenCam6";
            this.combo8ScreenCam6.Size     = new System.Drawing.Size(91, 21);
            this.combo8ScreenCam6.TabIndex = 0;
            // 
            // panel115
            // 
            panel115.BackColor = MainApp.SettingColor;
            panel115.Controls.Add(this.combo8ScreenCam2);
            panel115.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel115.Location = new System.Drawing.Point(539, 0);
            panel115.Name = "panel115";
            panel115.Size = new System.Drawing.Size(114, 31);
            panel115.TabIndex = 3;
            // 
            // combo8ScreenCam2
            // 
            this.combo8ScreenCam2.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo8ScreenCam2.FormattingEnabled = true;
            this.combo8ScreenCam2.Location = new System.Drawing.Point(12, 5);
            this.combo8ScreenCam2.Name     = "combo8ScreenCam2";
            this.combo8ScreenCam2.Size     = new System.Drawing.Size(91, 21);
            this.combo8ScreenCam2.TabIndex = 0;
            // 
            // panel37
            // 
            panel37.BackColor = MainApp.SettingColor;
            panel37.Controls.Add(this.combo8ScreenCam3);
            panel37.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel37.Location = new System.Drawing.Point(539, 32);
            panel37.Name = "panel37";
            panel37.Size = new System.Drawing.Size(114, 31);
            panel37.TabIndex = 4;
            // 
            // combo8ScreenCam3
            // 
            this.combo8ScreenCam3.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo8ScreenCam3.FormattingEnabled = true;
            this.combo8ScreenCam3.Location = new System.Drawing.Point(12, 5);
            this.combo8ScreenCam3.Name     = "combo8ScreenCam3";
            this.combo8ScreenCam3.Size     = new System.Drawing.Size(91, 21);
            this.combo8ScreenCam3.TabIndex = 0;
            // 
            // panel36
            // 
            panel36.BackColor = MainApp.SettingColor;
            panel36.Controls.Add(this.combo8ScreenCam4);
            panel36.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel36.Location = new System.Drawing.Point(539, 64);
            panel36.Name = "panel36";
            panel36.Size = new System.Drawing.Size(114, 31);
            panel36.TabIndex = 5;
            // 
            // combo8ScreenCam4
            // 
            this.combo8ScreenCam4.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo8ScreenCam4.FormattingEnabled = true;
            this.combo8ScreenCam4.Location = new System.Drawing.Point(12, 5);
            this.combo8ScreenCam4.Name     = "combo8ScreenCam4";
            this.combo8ScreenCam4.Size     = new System.Drawing.Size(91, 21);
            this.combo8ScreenCam4.TabIndex = 0;
            // 
            // panel112
            // 
            panel112.BackColor = MainApp.SettingColor;
            panel112.Controls.Add(this.combo8ScreenCam8);
            panel112.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel112.Location = new System.Drawing.Point(539, 96);
            panel112.Name = "panel112";
            panel112.Size = new System.Drawing.Size(114, 31);
            panel112.TabIndex = 9;
            // 
            // combo8ScreenCam8
            // 
            this.combo8ScreenCam8.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo8ScreenCam8.FormattingEnabled = true;
            this.combo8ScreenCam8.Location = new System.Drawing.Point(12, 5);
            this.combo8ScreenCam8.Name     = "combo8ScreenCam8";
            this.combo8ScreenCam8.Size     = new System.Drawing.Size(91, 21);
            this.combo8ScreenCam8.TabIndex = 0;
            // 
            // panel113
            // 
            panel113.BackColor = MainApp.SettingColor;
            panel113.Controls.Add(this.combo8ScreenCam5);
            panel113.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel113.Location = new System.Drawing.Point(191, 96);
            panel113.Name = "panel113";
            panel113.Size = new System.Drawing.Size(115, 31);
            panel113.TabIndex = 6;
            // 
            // combo8ScreenCam5
            // 
            this.combo8ScreenCam5.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo8ScreenCam5.FormattingEnabled = true;
            this.combo8ScreenCam5.Location = new System.Drawing.Point(12, 5);
            this.combo8ScreenCam5.Name     = "combo8ScreenCam5";
            this.combo8ScreenCam5.Size     = new System.Drawing.Size(91, 21);
            this.combo8ScreenCam5.TabIndex = 0;
            // 
            // panel114
            // 
            panel114.BackColor = MainApp.SettingColor;
            panel114.Controls.Add(this.combo8ScreenCam7);
            panel114.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel114.Location = new System.Drawing.Point(423, 96);
            panel114.Name = "panel114";
            panel114.Size = new System.Drawing.Size(115, 31);
            panel114.TabIndex = 8;
            // 
            // combo8ScreenCam7
            // 
            this.combo8ScreenCam7.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo8ScreenCam7.FormattingEnabled = true;
            this.combo8ScreenCam7.Location = new System.Drawing.Point(12, 5);
            this.combo8ScreenCam7.Name     = "combo8ScreenCam7";
            this.combo8ScreenCam7.Size     = new System.Drawing.Size(91, 21);
            this.combo8ScreenCam7.TabIndex = 0;
            // 
            // panel38
            // 
            panel38.BackColor = MainApp.SettingColor;
            panel38.Controls.Add(this.combo8ScreenCam1);
            panel38.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel38.Location = new System.Drawing.Point(191, 0);
            panel38.Name = "panel38";
            panel38.Size = new System.Drawing.Size(347, 95);
            panel38.TabIndex = 2;
            // 
            // combo8ScreenCam1
            // 
            this.combo8ScreenCam1.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo8ScreenCam1.FormattingEnabled = true;
            this.combo8ScreenCam1.Location = new System.Drawing.Point(98, 39);
            this.combo8ScreenCam1.Name     = "combo8ScreenCam1";
            this.combo8ScreenCam1.Size     = new System.Drawing.Size(150, 21);
            this.combo8ScreenCam1.TabIndex = 0;
            // 
            // panel118
            // 
            panel118.BackColor = MainApp.SettingColor;
            panel118.Controls.Add(this.combo7ScreenWDCam2);
            panel118.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel118.Location = new System.Drawing.Point(307, 0);
            panel118.Name = "panel118";
            panel118.Size = new System.Drawing.Size(115, 47);
            panel118.TabIndex = 3;
            // 
            // combo7ScreenWDCam2
            // 
            this.combo7ScreenWDCam2.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo7ScreenWDCam2.FormattingEnabled = true;
            this.combo7ScreenWDCam2.Location = new System.Drawing.Point(12, 13);
            this.combo7ScreenWDCam2.Name     = "combo7ScreenWDCam2";
            this.combo7ScreenWDCam2.Size     = new System.Drawing.Size(91, 21);
            this.combo7ScreenWDCam2.TabIndex = 0;
            // 
            // panel117
            // 
            panel117.BackColor = MainApp.SettingColor;
            panel117.Controls.Add(this.combo7ScreenWDCam4);
            panel117.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel117.Location = new System.Drawing.Point(307, 48);
            panel117.Name = "panel117";
            panel117.Size = new System.Drawing.Size(115, 47);
            panel117.TabIndex = 5;
            // 
            // combo7ScreenWDCam4
            // 
            this.combo7ScreenWDCam4.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo7ScreenWDCam4.FormattingEnabled = true;
            this.combo7ScreenWDCam4.Location = new System.Drawing.Point(12, 13);
            this.combo7ScreenWDCam4.Name     = "combo7ScreenWDCam4";
            this.combo7ScreenWDCam4.Size     = new System.Drawing.Size(91, 21);
            this.combo7ScreenWDCam4.TabIndex = 0;
            // 
            // panel116
            // 
            panel116.BackColor = MainApp.SettingColor;
            panel116.Controls.Add(this.combo7ScreenWDCam1);
            panel116.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel116.Location = new System.Drawing.Point(191, 0);
            panel116.Name = "panel116";
            panel116.Size = new System.Drawing.Size(115, 47);
            panel116.TabIndex = 2;
            // 
            // combo7ScreenWDCam1
            // 
            this.combo7ScreenWDCam1.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo7ScreenWDCam1.FormattingEnabled = true;
            this.combo7ScreenWDCam1.Location = new System.Drawing.Point(12, 13);
            this.combo7ScreenWDCam1.Name     = "combo7ScreenWDCam1";
            this.combo7ScreenWDCam1.Size     = new System.Drawing.Size(91, 21);
            this.combo7ScreenWDCam1.TabIndex = 0;
            // 
            // panel33
            // 
            panel33.BackColor = MainApp.SettingColor;
            panel33.Controls.Add(this.combo7ScreenWDCam3);
            panel33.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel33.Location = new System.Drawing.Point(191, 48);
            panel33.Name = "panel33";
            panel33.Size = new System.Drawing.Size(115, 47);
            panel33.TabIndex = 4;
            // 
            // combo7ScreenWDCam3
            // 
            this.combo7ScreenWDCam3.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo7ScreenWDCam3.FormattingEnabled = true;
            this.combo7ScreenWDCam3.Location = new System.Drawing.Point(12, 13);
            this.combo7ScreenWDCam3.Name     = "combo7ScreenWDCam3";
            this.combo7ScreenWDCam3.Size     = new System.Drawing.Size(91, 21);
            this.combo7ScreenWDCam3.TabIndex = 0;
            // 
            // panel26
            // 
            panel26.BackColor = MainApp.SettingColor;
            panel26.Controls.Add(this.combo4ScreenWDCam4);
            panel26.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel26.Location = new System.Drawing.Point(423, 64);
            panel26.Name = "panel26";
            panel26.Size = new System.Drawing.Size(230, 31);
            panel26.TabIndex = 5;
            // 
            // combo4ScreenWDCam4
            // 
            this.combo4ScreenWDCam4.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenWDCam4.FormattingEnabled = true;
            this.combo4ScreenWDCam4.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenWDCam4.Name     = "combo4ScreenWDCam4";
            this.combo4ScreenWDCam4.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenWDCam4.TabIndex = 0;
            // 
            // panel25
            // 
            panel25.BackColor = MainApp.SettingColor;
            panel25.Controls.Add(this.combo4ScreenWDCam3);
            panel25.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel25.Location = new System.Drawing.Point(423, 32);
            panel25.Name = "panel25";
            panel25.Size = new System.Drawing.Size(230, 31);
            panel25.TabIndex = 4;
            // 
            // combo4ScreenWDCam3
            // 
            this.combo4ScreenWDCam3.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenWDCam3.FormattingEnabled = true;
            this.combo4ScreenWDCam3.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenWDCam3.Name     = "combo4ScreenWDCam3";
            this.combo4ScreenWDCam3.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenWDCam3.TabIndex = 0;
            // 
            // panel27
            // 
            panel27.BackColor = MainApp.SettingColor;
            panel27.Controls.Add(this.combo4ScreenWDCam2);
            panel27.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel27.Location = new System.Drawing.Point(423, 0);
            panel27.Name = "panel27";
            panel27.Size = new System.Drawing.Size(230, 31);
            panel27.TabIndex = 3;
            // 
            // combo4ScreenWDCam2
            // 
            this.combo4ScreenWDCam2.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenWDCam2.FormattingEnabled = true;
            this.combo4ScreenWDCam2.Location = new System.Drawing.Point(40, 5);
            this.combo4ScreenWDCam2.Name     = "combo4ScreenWDCam2";
            this.combo4ScreenWDCam2.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenWDCam2.TabIndex = 0;
            // 
            // panel28
            // 
            panel28.BackColor = MainApp.SettingColor;
            panel28.Controls.Add(this.combo4ScreenWDCam1);
            panel28.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            panel28.Location = new System.Drawing.Point(191, 0);
            panel28.Name = "panel28";
            panel28.Size = new System.Drawing.Size(231, 98);
            panel28.TabIndex = 2;
            // 
            // combo4ScreenWDCam1
            // 
            this.combo4ScreenWDCam1.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo4ScreenWDCam1.FormattingEnabled = true;
            this.combo4ScreenWDCam1.Location = new System.Drawing.Point(40, 37);
            this.combo4ScreenWDCam1.Name     = "combo4ScreenWDCam1";
            this.combo4ScreenWDCam1.Size     = new System.Drawing.Size(150, 21);
            this.combo4ScreenWDCam1.TabIndex = 0;
            // 
            // labelMultiScreenSetup
            // 
            this.labelMultiScreenSetup.BackColor = MainApp.TitleColor;
            this.labelMultiScreenSetup.ForeColor = System.Drawing.Color.White;
            this.labelMultiScreenSetup.Location = new System.Drawing.Point(12, 114);
            this.labelMultiScreenSetup.Name = "labelMultiScreenSetup";
            this.labelMultiScreenSetup.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelMultiScreenSetup.Size = new System.Drawing.Size(653, 32);
            this.labelMultiScreenSetup.TabIndex = 3;
            this.labelMultiScreenSetup.Text = "分割画面選択/カメラ割付";
            this.labelMultiScreenSetup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelUse
            // 
            this.labelUse.BackColor = MainApp.TitleColor;
            this.labelUse.ForeColor = System.Drawing.Color.White;
            this.labelUse.Location = new System.Drawing.Point(12, 148);
            this.labelUse.Name = "labelUse";
            this.labelUse.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelUse.Size = new System.Drawing.Size(189, 32);
            this.labelUse.TabIndex = 4;
            this.labelUse.Text = "画面の使用";
            this.labelUse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPatternCameraSetup
            // 
            this.labelPatternCameraSetup.BackColor = MainApp.TitleColor;
            this.labelPatternCameraSetup.ForeColor = System.Drawing.Color.White;
            this.labelPatternCameraSetup.Location = new System.Drawing.Point(203, 148);
            this.labelPatternCameraSetup.Name = "labelPatternCameraSetup";
            this.labelPatternCameraSetup.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPatternCameraSetup.Size = new System.Drawing.Size(462, 32);
            this.labelPatternCameraSetup.TabIndex = 5;
            this.labelPatternCameraSetup.Text = "分割パターン / カメラ割付";
            this.labelPatternCameraSetup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = MainApp.TitleColor;
            this.label6.Dock = System.Windows.Forms.DockStyle.Left;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label6.Size = new System.Drawing.Size(189, 63);
            this.label6.TabIndex = 0;
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chkBox4ScreenA
            // 
            this.chkBox4ScreenA.AutoSize = true;
            this.chkBox4ScreenA.BackColor = MainApp.TitleColor;
            this.chkBox4ScreenA.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBox4ScreenA.ForeColor = System.Drawing.Color.White;
            this.chkBox4ScreenA.Location = new System.Drawing.Point(54, 17);
            this.chkBox4ScreenA.Name = "chkBox4ScreenA";
            this.chkBox4ScreenA.Size = new System.Drawing.Size(74, 31);
            this.chkBox4ScreenA.TabIndex = 1;
            this.chkBox4ScreenA.Text = "4Screen-A";
            this.chkBox4ScreenA.UseVisualStyleBackColor = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.chkBox4ScreenA);
            this.panel5.Controls.Add(panel7);
            this.panel5.Controls.Add(panel4);
            this.panel5.Controls.Add(this.label6);
            this.panel5.Controls.Add(panel6);
            this.panel5.Controls.Add(panel3);
            this.panel5.Location = new System.Drawing.Point(12, 181);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(659, 63);
            this.panel5.TabIndex = 6;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.chkBox4ScreenB);
            this.panel8.Controls.Add(panel9);
            this.panel8.Controls.Add(panel10);
            this.panel8.Controls.Add(this.label7);
            this.panel8.Controls.Add(panel11);
            this.panel8.Controls.Add(panel12);
            this.panel8.Location = new System.Drawing.Point(12, 246);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(659, 63);
            this.panel8.TabIndex = 7;
            // 
            // chkBox4ScreenB
            // 
            this.chkBox4ScreenB.AutoSize = true;
            this.chkBox4ScreenB.BackColor = MainApp.TitleColor;
            this.chkBox4ScreenB.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBox4ScreenB.ForeColor = System.Drawing.Color.White;
            this.chkBox4ScreenB.Location = new System.Drawing.Point(54, 17);
            this.chkBox4ScreenB.Name = "chkBox4ScreenB";
            this.chkBox4ScreenB.Size = new System.Drawing.Size(74, 31);
            this.chkBox4ScreenB.TabIndex = 1;
            this.chkBox4ScreenB.Text = "4Screen-B";
            this.chkBox4ScreenB.UseVisualStyleBackColor = false;
            // 
            // label7
            // 
            this.label7.BackColor = MainApp.TitleColor;
            this.label7.Dock = System.Windows.Forms.DockStyle.Left;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label7.Size = new System.Drawing.Size(189, 63);
            this.label7.TabIndex = 0;
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.chkBox4ScreenC);
            this.panel13.Controls.Add(panel14);
            this.panel13.Controls.Add(panel15);
            this.panel13.Controls.Add(this.label8);
            this.panel13.Controls.Add(panel16);
            this.panel13.Controls.Add(panel17);
            this.panel13.Location = new System.Drawing.Point(12, 311);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(659, 63);
            this.panel13.TabIndex = 8;
            // 
            // chkBox4ScreenC
            // 
            this.chkBox4ScreenC.AutoSize = true;
            this.chkBox4ScreenC.BackColor = MainApp.TitleColor;
            this.chkBox4ScreenC.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBox4ScreenC.ForeColor = System.Drawing.Color.White;
            this.chkBox4ScreenC.Location = new System.Drawing.Point(54, 17);
            this.chkBox4ScreenC.Name = "chkBox4ScreenC";
            this.chkBox4ScreenC.Size = new System.Drawing.Size(75, 31);
            this.chkBox4ScreenC.TabIndex = 1;
            this.chkBox4ScreenC.Text = "4Screen-C";
            this.chkBox4ScreenC.UseVisualStyleBackColor = false;
            // 
            // label8
            // 
            this.label8.BackColor = MainApp.TitleColor;
            this.label8.Dock = System.Windows.Forms.DockStyle.Left;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label8.Size = new System.Drawing.Size(189, 63);
            this.label8.TabIndex = 0;
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.chkBox4ScreenD);
            this.panel18.Controls.Add(panel19);
            this.panel18.Controls.Add(panel20);
            this.panel18.Controls.Add(this.label9);
            this.panel18.Controls.Add(panel21);
            this.panel18.Controls.Add(panel22);
            this.panel18.Location = new System.Drawing.Point(12, 376);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(659, 63);
            this.panel18.TabIndex = 9;
            // 
            // chkBox4ScreenD
            // 
            this.chkBox4ScreenD.AutoSize = true;
            this.chkBox4ScreenD.BackColor = MainApp.TitleColor;
            this.chkBox4ScreenD.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBox4ScreenD.ForeColor = System.Drawing.Color.White;
            this.chkBox4ScreenD.Location = new System.Drawing.Point(54, 17);
            this.chkBox4ScreenD.Name = "chkBox4ScreenD";
            this.chkBox4ScreenD.Size = new System.Drawing.Size(74, 31);
            this.chkBox4ScreenD.TabIndex = 1;
            this.chkBox4ScreenD.Text = "4Screen-D";
            this.chkBox4ScreenD.UseVisualStyleBackColor = false;
            // 
            // label9
            // 
            this.label9.BackColor = MainApp.TitleColor;
            this.label9.Dock = System.Windows.Forms.DockStyle.Left;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label9.Size = new System.Drawing.Size(189, 63);
            this.label9.TabIndex = 0;
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelWhole
            // 
            this.panelWhole.AutoScroll = true;
            this.panelWhole.Controls.Add(panel32);
            this.panelWhole.Controls.Add(this.panel64);
            this.panelWhole.Controls.Add(this.panel59);
            this.panelWhole.Controls.Add(panel31);
            this.panelWhole.Controls.Add(this.panel54);
            this.panelWhole.Controls.Add(this.panel49);
            this.panelWhole.Controls.Add(panel30);
            this.panelWhole.Controls.Add(this.panel44);
            this.panelWhole.Controls.Add(this.panel39);
            this.panelWhole.Controls.Add(this.panel34);
            this.panelWhole.Controls.Add(this.panel29);
            this.panelWhole.Controls.Add(this.panel24);
            this.panelWhole.Controls.Add(this.panel18);
            this.panelWhole.Controls.Add(this.panel13);
            this.panelWhole.Controls.Add(this.panel8);
            this.panelWhole.Controls.Add(this.panel5);
            this.panelWhole.Controls.Add(this.labelPatternCameraSetup);
            this.panelWhole.Controls.Add(this.labelUse);
            this.panelWhole.Controls.Add(this.labelMultiScreenSetup);
            this.panelWhole.Controls.Add(panelLineColorOnTheMultiScreen);
            this.panelWhole.Controls.Add(panelCameraTitleDisplayPosition);
            this.panelWhole.Controls.Add(panelTimeDateDisplayPosition);
            this.panelWhole.Location = new System.Drawing.Point(6, 10);
            this.panelWhole.Name = "panelWhole";
            this.panelWhole.Size = new System.Drawing.Size(698, 581);
            this.panelWhole.TabIndex = 0;
            // 
            // panel64
            // 
            this.panel64.Controls.Add(this.chkBox16Screen);
            this.panel64.Controls.Add(this.label18);
            this.panel64.Controls.Add(panel80);
            this.panel64.Controls.Add(panel72);
            this.panel64.Controls.Add(panel79);
            this.panel64.Controls.Add(panel70);
            this.panel64.Controls.Add(panel78);
            this.panel64.Controls.Add(panel66);
            this.panel64.Controls.Add(panel77);
            this.panel64.Controls.Add(panel68);
            this.panel64.Controls.Add(panel76);
            this.panel64.Controls.Add(panel71);
            this.panel64.Controls.Add(panel75);
            this.panel64.Controls.Add(panel69);
            this.panel64.Controls.Add(panel74);
            this.panel64.Controls.Add(panel65);
            this.panel64.Controls.Add(panel73);
            this.panel64.Controls.Add(panel67);
            this.panel64.Location = new System.Drawing.Point(12, 1249);
            this.panel64.Name = "panel64";
            this.panel64.Size = new System.Drawing.Size(659, 127);
            this.panel64.TabIndex = 21;
            // 
            // chkBox16Screen
            // 
            this.chkBox16Screen.AutoSize = true;
            this.chkBox16Screen.BackColor = MainApp.TitleColor;
            this.chkBox16Screen.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBox16Screen.ForeColor = System.Drawing.Color.White;
            this.chkBox16Screen.Location = new System.Drawing.Point(54, 17);
            this.chkBox16Screen.Name = "chkBox16Screen";
            this.chkBox16Screen.Size = new System.Drawing.Size(66, 31);
            this.chkBox16Screen.TabIndex = 1;
            this.chkBox16Screen.Text = "16Screen";
            this.chkBox16Screen.UseVisualStyleBackColor = false;
            // 
            // label18
            // 
            this.label18.BackColor = MainApp.TitleColor;
            this.label18.Dock = System.Windows.Forms.DockStyle.Left;
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label18.Size = new System.Drawing.Size(189, 127);
            this.label18.TabIndex = 0;
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel59
            // 
            this.panel59.Controls.Add(this.chkBox12ScreenWDB);
            this.panel59.Controls.Add(this.label17);
            this.panel59.Controls.Add(panel51);
            this.panel59.Controls.Add(panel50);
            this.panel59.Controls.Add(panel63);
            this.panel59.Controls.Add(panel52);
            this.panel59.Controls.Add(panel62);
            this.panel59.Controls.Add(panel53);
            this.panel59.Controls.Add(panel61);
            this.panel59.Controls.Add(panel55);
            this.panel59.Controls.Add(panel60);
            this.panel59.Controls.Add(panel56);
            this.panel59.Controls.Add(panel58);
            this.panel59.Controls.Add(panel57);
            this.panel59.Location = new System.Drawing.Point(12, 1152);
            this.panel59.Name = "panel59";
            this.panel59.Size = new System.Drawing.Size(659, 95);
            this.panel59.TabIndex = 20;
            // 
            // chkBox12ScreenWDB
            // 
            this.chkBox12ScreenWDB.AutoSize = true;
            this.chkBox12ScreenWDB.BackColor = MainApp.TitleColor;
            this.chkBox12ScreenWDB.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBox12ScreenWDB.ForeColor = System.Drawing.Color.White;
            this.chkBox12ScreenWDB.Location = new System.Drawing.Point(54, 17);
            this.chkBox12ScreenWDB.Name = "chkBox12ScreenWDB";
            this.chkBox12ScreenWDB.Size = new System.Drawing.Size(107, 31);
            this.chkBox12ScreenWDB.TabIndex = 1;
            this.chkBox12ScreenWDB.Text = "12Screen(WD)-B";
            this.chkBox12ScreenWDB.UseVisualStyleBackColor = false;
            // 
            // label17
            // 
            this.label17.BackColor = MainApp.TitleColor;
            this.label17.Dock = System.Windows.Forms.DockStyle.Left;
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Name = "label17";
            this.label17.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label17.Size = new System.Drawing.Size(189, 95);
            this.label17.TabIndex = 0;
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel54
            // 
            this.panel54.Controls.Add(this.chkBox12ScreenWDA);
            this.panel54.Controls.Add(this.label16);
            this.panel54.Controls.Add(panel92);
            this.panel54.Controls.Add(panel91);
            this.panel54.Controls.Add(panel81);
            this.panel54.Controls.Add(panel90);
            this.panel54.Controls.Add(panel82);
            this.panel54.Controls.Add(panel89);
            this.panel54.Controls.Add(panel83);
            this.panel54.Controls.Add(panel88);
            this.panel54.Controls.Add(panel84);
            this.panel54.Controls.Add(panel87);
            this.panel54.Controls.Add(panel85);
            this.panel54.Controls.Add(panel86);
            this.panel54.Location = new System.Drawing.Point(12, 1055);
            this.panel54.Name = "panel54";
            this.panel54.Size = new System.Drawing.Size(659, 95);
            this.panel54.TabIndex = 19;
            // 
            // chkBox12ScreenWDA
            // 
            this.chkBox12ScreenWDA.AutoSize = true;
            this.chkBox12ScreenWDA.BackColor = MainApp.TitleColor;
            this.chkBox12ScreenWDA.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBox12ScreenWDA.ForeColor = System.Drawing.Color.White;
            this.chkBox12ScreenWDA.Location = new System.Drawing.Point(54, 17);
            this.chkBox12ScreenWDA.Name = "chkBox12ScreenWDA";
            this.chkBox12ScreenWDA.Size = new System.Drawing.Size(107, 31);
            this.chkBox12ScreenWDA.TabIndex = 1;
            this.chkBox12ScreenWDA.Text = "12Screen(WD)-A";
            this.chkBox12ScreenWDA.UseVisualStyleBackColor = false;
            // 
            // label16
            // 
            this.label16.BackColor = MainApp.TitleColor;
            this.label16.Dock = System.Windows.Forms.DockStyle.Left;
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Name = "label16";
            this.label16.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label16.Size = new System.Drawing.Size(189, 95);
            this.label16.TabIndex = 0;
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel49
            // 
            this.panel49.Controls.Add(this.chkBox9ScreenWD);
            this.panel49.Controls.Add(this.label15);
            this.panel49.Controls.Add(panel93);
            this.panel49.Controls.Add(panel99);
            this.panel49.Controls.Add(panel98);
            this.panel49.Controls.Add(panel95);
            this.panel49.Controls.Add(panel94);
            this.panel49.Controls.Add(panel96);
            this.panel49.Controls.Add(panel97);
            this.panel49.Controls.Add(panel101);
            this.panel49.Controls.Add(panel100);
            this.panel49.Location = new System.Drawing.Point(12, 958);
            this.panel49.Name = "panel49";
            this.panel49.Size = new System.Drawing.Size(659, 95);
            this.panel49.TabIndex = 18;
            // 
            // chkBox9ScreenWD
            // 
            this.chkBox9ScreenWD.AutoSize = true;
            this.chkBox9ScreenWD.BackColor = MainApp.TitleColor;
            this.chkBox9ScreenWD.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBox9ScreenWD.ForeColor = System.Drawing.Color.White;
            this.chkBox9ScreenWD.Location = new System.Drawing.Point(54, 17);
            this.chkBox9ScreenWD.Name = "chkBox9ScreenWD";
            this.chkBox9ScreenWD.Size = new System.Drawing.Size(85, 31);
            this.chkBox9ScreenWD.TabIndex = 1;
            this.chkBox9ScreenWD.Text = "9Screen(WD)";
            this.chkBox9ScreenWD.UseVisualStyleBackColor = false;
            // 
            // label15
            // 
            this.label15.BackColor = MainApp.TitleColor;
            this.label15.Dock = System.Windows.Forms.DockStyle.Left;
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Name = "label15";
            this.label15.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label15.Size = new System.Drawing.Size(189, 95);
            this.label15.TabIndex = 0;
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel44
            // 
            this.panel44.Controls.Add(this.chkBox9ScreenB);
            this.panel44.Controls.Add(this.label14);
            this.panel44.Controls.Add(panel102);
            this.panel44.Controls.Add(panel45);
            this.panel44.Controls.Add(panel41);
            this.panel44.Controls.Add(panel48);
            this.panel44.Controls.Add(panel43);
            this.panel44.Controls.Add(panel40);
            this.panel44.Controls.Add(panel46);
            this.panel44.Controls.Add(panel42);
            this.panel44.Controls.Add(panel47);
            this.panel44.Location = new System.Drawing.Point(12, 861);
            this.panel44.Name = "panel44";
            this.panel44.Size = new System.Drawing.Size(659, 95);
            this.panel44.TabIndex = 17;
            // 
            // chkBox9ScreenB
            // 
            this.chkBox9ScreenB.AutoSize = true;
            this.chkBox9ScreenB.BackColor = MainApp.TitleColor;
            this.chkBox9ScreenB.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBox9ScreenB.ForeColor = System.Drawing.Color.White;
            this.chkBox9ScreenB.Location = new System.Drawing.Point(54, 17);
            this.chkBox9ScreenB.Name = "chkBox9ScreenB";
            this.chkBox9ScreenB.Size = new System.Drawing.Size(74, 31);
            this.chkBox9ScreenB.TabIndex = 1;
            this.chkBox9ScreenB.Text = "9Screen-B";
            this.chkBox9ScreenB.UseVisualStyleBackColor = false;
            // 
            // label14
            // 
            this.label14.BackColor = MainApp.TitleColor;
            this.label14.Dock = System.Windows.Forms.DockStyle.Left;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Name = "label14";
            this.label14.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label14.Size = new System.Drawing.Size(189, 95);
            this.label14.TabIndex = 0;
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel39
            // 
            this.panel39.Controls.Add(this.chkBox9ScreenA);
            this.panel39.Controls.Add(this.label13);
            this.panel39.Controls.Add(panel111);
            this.panel39.Controls.Add(panel103);
            this.panel39.Controls.Add(panel110);
            this.panel39.Controls.Add(panel104);
            this.panel39.Controls.Add(panel109);
            this.panel39.Controls.Add(panel105);
            this.panel39.Controls.Add(panel108);
            this.panel39.Controls.Add(panel106);
            this.panel39.Controls.Add(panel107);
            this.panel39.Location = new System.Drawing.Point(12, 764);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(659, 95);
            this.panel39.TabIndex = 16;
            // 
            // chkBox9ScreenA
            // 
            this.chkBox9ScreenA.AutoSize = true;
            this.chkBox9ScreenA.BackColor = MainApp.TitleColor;
            this.chkBox9ScreenA.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBox9ScreenA.ForeColor = System.Drawing.Color.White;
            this.chkBox9ScreenA.Location = new System.Drawing.Point(54, 17);
            this.chkBox9ScreenA.Name = "chkBox9ScreenA";
            this.chkBox9ScreenA.Size = new System.Drawing.Size(74, 31);
            this.chkBox9ScreenA.TabIndex = 1;
            this.chkBox9ScreenA.Text = "9Screen-A";
            this.chkBox9ScreenA.UseVisualStyleBackColor = false;
            // 
            // label13
            // 
            this.label13.BackColor = MainApp.TitleColor;
            this.label13.Dock = System.Windows.Forms.DockStyle.Left;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Name = "label13";
            this.label13.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label13.Size = new System.Drawing.Size(189, 95);
            this.label13.TabIndex = 0;
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel34
            // 
            this.panel34.Controls.Add(panel35);
            this.panel34.Controls.Add(panel115);
            this.panel34.Controls.Add(panel37);
            this.panel34.Controls.Add(panel36);
            this.panel34.Controls.Add(panel112);
            this.panel34.Controls.Add(panel113);
            this.panel34.Controls.Add(panel114);
            this.panel34.Controls.Add(this.chkBox8Screen);
            this.panel34.Controls.Add(this.label12);
            this.panel34.Controls.Add(panel38);
            this.panel34.Location = new System.Drawing.Point(12, 635);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(659, 127);
            this.panel34.TabIndex = 15;
            // 
            // chkBox8Screen
            // 
            this.chkBox8Screen.AutoSize = true;
            this.chkBox8Screen.BackColor = MainApp.TitleColor;
            this.chkBox8Screen.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBox8Screen.ForeColor = System.Drawing.Color.White;
            this.chkBox8Screen.Location = new System.Drawing.Point(54, 17);
            this.chkBox8Screen.Name = "chkBox8Screen";
            this.chkBox8Screen.Size = new System.Drawing.Size(59, 31);
            this.chkBox8Screen.TabIndex = 1;
            this.chkBox8Screen.Text = "8Screen";
            this.chkBox8Screen.UseVisualStyleBackColor = false;
            // 
            // label12
            // 
            this.label12.BackColor = MainApp.TitleColor;
            this.label12.Dock = System.Windows.Forms.DockStyle.Left;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label12.Size = new System.Drawing.Size(189, 127);
            this.label12.TabIndex = 0;
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.chkBox7ScreenWD);
            this.panel29.Controls.Add(panel118);
            this.panel29.Controls.Add(panel117);
            this.panel29.Controls.Add(panel116);
            this.panel29.Controls.Add(panel33);
            this.panel29.Controls.Add(this.label11);
            this.panel29.Location = new System.Drawing.Point(12, 538);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(659, 95);
            this.panel29.TabIndex = 11;
            // 
            // chkBox7ScreenWD
            // 
            this.chkBox7ScreenWD.AutoSize = true;
            this.chkBox7ScreenWD.BackColor = MainApp.TitleColor;
            this.chkBox7ScreenWD.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBox7ScreenWD.ForeColor = System.Drawing.Color.White;
            this.chkBox7ScreenWD.Location = new System.Drawing.Point(54, 17);
            this.chkBox7ScreenWD.Name = "chkBox7ScreenWD";
            this.chkBox7ScreenWD.Size = new System.Drawing.Size(85, 31);
            this.chkBox7ScreenWD.TabIndex = 1;
            this.chkBox7ScreenWD.Text = "7Screen(WD)";
            this.chkBox7ScreenWD.UseVisualStyleBackColor = false;
            // 
            // label11
            // 
            this.label11.BackColor = MainApp.TitleColor;
            this.label11.Dock = System.Windows.Forms.DockStyle.Left;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label11.Size = new System.Drawing.Size(189, 95);
            this.label11.TabIndex = 0;
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // panel24
            //
            this.panel24.Controls.Add(panel26);
            this.panel24.Controls.Add(this.chkBox4ScreenWD);
            this.panel24.Controls.Add(panel25);
            this.panel24.Controls.Add(this.label10);
            this.panel24.Controls.Add(panel27);
            this.panel24.Controls.Add(panel28);
            this.panel24.Location = new System.Drawing.Point(12, 441);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(659, 95);
            this.panel24.TabIndex = 10;
            // 
            // chkBox4ScreenWD
            // 
            this.chkBox4ScreenWD.AutoSize = true;
            this.chkBox4ScreenWD.BackColor = MainApp.TitleColor;
            this.chkBox4ScreenWD.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBox4ScreenWD.ForeColor = System.Drawing.Color.White;
            this.chkBox4ScreenWD.Location = new System.Drawing.Point(54, 17);
            this.chkBox4ScreenWD.Name = "chkBox4ScreenWD";
            this.chkBox4ScreenWD.Size = new System.Drawing.Size(85, 31);
            this.chkBox4ScreenWD.TabIndex = 1;
            this.chkBox4ScreenWD.Text = "4Screen(WD)";
            this.chkBox4ScreenWD.UseVisualStyleBackColor = false;
            // 
            // label10
            // 
            this.label10.BackColor = MainApp.TitleColor;
            this.label10.Dock = System.Windows.Forms.DockStyle.Left;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label10.Size = new System.Drawing.Size(189, 95);
            this.label10.TabIndex = 0;
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PageRecDispCommon
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelWhole);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecDispCommon";
            this.Load += new System.EventHandler(PageRecDispCommon_Load);
            panelTimeDateDisplayPosition.ResumeLayout(false);
            panelCameraTitleDisplayPosition.ResumeLayout(false);
            panelLineColorOnTheMultiScreen.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel7.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel9.ResumeLayout(false);
            panel10.ResumeLayout(false);
            panel11.ResumeLayout(false);
            panel12.ResumeLayout(false);
            panel14.ResumeLayout(false);
            panel15.ResumeLayout(false);
            panel16.ResumeLayout(false);
            panel17.ResumeLayout(false);
            panel19.ResumeLayout(false);
            panel20.ResumeLayout(false);
            panel21.ResumeLayout(false);
            panel22.ResumeLayout(false);
            panel32.ResumeLayout(false);
            panel80.ResumeLayout(false);
            panel72.ResumeLayout(false);
            panel79.ResumeLayout(false);
            panel70.ResumeLayout(false);
            panel78.ResumeLayout(false);
            panel66.ResumeLayout(false);
            panel77.ResumeLayout(false);
            panel68.ResumeLayout(false);
            panel76.ResumeLayout(false);
            panel71.ResumeLayout(false);
            panel75.ResumeLayout(false);
            panel69.ResumeLayout(false);
            panel74.ResumeLayout(false);
            panel65.ResumeLayout(false);
            panel73.ResumeLayout(false);
            panel67.ResumeLayout(false);
            panel51.ResumeLayout(false);
            panel50.ResumeLayout(false);
            panel63.ResumeLayout(false);
            panel52.ResumeLayout(false);
            panel62.ResumeLayout(false);
            panel53.ResumeLayout(false);
            panel61.ResumeLayout(false);
            panel55.ResumeLayout(false);
            panel60.ResumeLayout(false);
            panel56.ResumeLayout(false);
            panel58.ResumeLayout(false);
            panel57.ResumeLayout(false);
            panel31.ResumeLayout(false);
            panel92.ResumeLayout(false);
            panel91.ResumeLayout(false);
            panel81.ResumeLayout(false);
            panel90.ResumeLayout(false);
            panel82.ResumeLayout(false);
            panel89.ResumeLayout(false);
            panel83.ResumeLayout(false);
            panel88.ResumeLayout(false);
            panel84.ResumeLayout(false);
            panel87.ResumeLayout(false);
            panel85.ResumeLayout(false);
            panel86.ResumeLayout(false);
            panel93.ResumeLayout(false);
            panel99.ResumeLayout(false);
            panel98.ResumeLayout(false);
            panel95.ResumeLayout(false);
            panel94.ResumeLayout(false);
            panel96.ResumeLayout(false);
            panel97.ResumeLayout(false);
            panel101.ResumeLayout(false);
            panel100.ResumeLayout(false);
            panel30.ResumeLayout(false);
            panel102.ResumeLayout(false);
            panel45.ResumeLayout(false);
            panel41.ResumeLayout(false);
            panel48.ResumeLayout(false);
            panel43.ResumeLayout(false);
            panel40.ResumeLayout(false);
            panel46.ResumeLayout(false);
            panel42.ResumeLayout(false);
            panel47.ResumeLayout(false);
            panel111.ResumeLayout(false);
            panel103.ResumeLayout(false);
            panel110.ResumeLayout(false);
            panel104.ResumeLayout(false);
            panel109.ResumeLayout(false);
            panel105.ResumeLayout(false);
            panel108.ResumeLayout(false);
            panel106.ResumeLayout(false);
            panel107.ResumeLayout(false);
            panel35.ResumeLayout(false);
            panel115.ResumeLayout(false);
            panel37.ResumeLayout(false);
            panel36.ResumeLayout(false);
            panel112.ResumeLayout(false);
            panel113.ResumeLayout(false);
            panel114.ResumeLayout(false);
            panel38.ResumeLayout(false);
            panel118.ResumeLayout(false);
            panel117.ResumeLayout(false);
            panel116.ResumeLayout(false);
            panel33.ResumeLayout(false);
            panel26.ResumeLayout(false);
            panel25.ResumeLayout(false);
            panel27.ResumeLayout(false);
            panel28.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panelWhole.ResumeLayout(false);
            this.panel64.ResumeLayout(false);
            this.panel64.PerformLayout();
            this.panel59.ResumeLayout(false);
            this.panel59.PerformLayout();
            this.panel54.ResumeLayout(false);
            this.panel54.PerformLayout();
            this.panel49.ResumeLayout(false);
            this.panel49.PerformLayout();
            this.panel44.ResumeLayout(false);
            this.panel44.PerformLayout();
            this.panel39.ResumeLayout(false);
            this.panel39.PerformLayout();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion


    }
}
