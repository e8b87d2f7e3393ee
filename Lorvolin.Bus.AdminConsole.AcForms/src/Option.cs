/*
 * Builds a tabbed options dialog, fills it from caller values and, on OK, checks the edits and
 * exposes them through properties. Every constructor runs InitializeComponent and Init for the
 * shared pages. A constructor may also run Init2, Init3 or Init4 for its own pages, and then
 * removes pages from tabDisplay. The display tree is built from the static ItemFile XML and
 * labelled through TreeViewString. btnOK_Click checks the address range, the search time and one
 * of two credential sets, chosen by m_SendCameraCGI. It can also save ItemFile, and it writes the
 * language into the config XML before it returns DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using static Lorvolin.Bus.AdminConsole.AcCommon.WordingCtrl;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using InputMode = Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// Options dialog shared by four callers. Each constructor fills the common tabs through Init,
    /// adds its own tabs, then removes the tab pages it does not use. Callers read the results back
    /// through the properties after DialogResult.OK.
    /// </summary>
    public class Option : CmnForm
    {
        #region 定数
        //XML
        private const string XML_PATH_LANGUAGE = "Language";

        /// <summary>
        /// 最大検出時間設定値
        /// </summary>
        public const int SearchTimeLength = 2;
        /// <summary>
        /// 最小検出時間
        /// </summary>
        public const int MinimumSearchTime = 5;
        /// <summary>
        /// 最大検出時間
        /// </summary>
        public const int MaximumSearchTime = 30;

        //XML
        //Top
        public const string NodeNameTop2 = "//xml_data/SettingItem";
        //機器情報
        public const string NodeNameCamera = "CAMERA";
        /// <summary>
        /// CheckTree compares each NodeName constant with an XML element name and copies the
        /// matching constant into the Tag of the top-level node it creates. A section in the item
        /// file must match one of these strings exactly, or it gets no node in the display tree.
        /// </summary>
        public const string NodeNameBase = "BASE";

        //JPEG/H264
        public const string NodeNameJPEG_H264 = "JPEG_H264";
        /// <summary>
        /// JPEG and JPEG_H264 are separate section names, and each gets its own node, labelled
        /// GrpJpegInfo and GrpJpegH264Info.
        /// </summary>
        public const string NodeNameJPEG = "JPEG";
        /// <summary>
        /// The four H264 sections map in order to GrpH264Info_1 through GrpH264Info_4 for their
        /// display text in CheckTree.
        /// </summary>
        public const string NodeNameH264_1 = "H264_1";
        public const string NodeNameH264_2 = "H264_2";
        public const string NodeNameH264_3 = "H264_3";
        public const string NodeNameH264_4 = "H264_4";
        //Image Adjust
        public const string NodeNameImageAdjust = "IMAGE_ADJUST";
        //セキュリティ
        public const string NodeNameSECURITY = "SECURITY";
        //メンテナンス
        public const string NodeNameMAINTENANCE = "MAINTENANCE";
        //動体検知
        public const string NodeNameALARM = "ALARM";
        //通知
        public const string NodeNameNOTICE = "NOTICE";
        //ネットワーク
        public const string NodeNameNETWORK = "NETWORK";
        //時刻合わせ
        public const string NodeNameNTP = "NTP";

        //XmlValue
        public const string XmlNodeValueOn = "on";
        /// <summary>
        /// MakeTree checks a child node only when the element text equals XmlNodeValueOn.
        /// btnOK_Click writes XmlNodeValueOn or XmlNodeValueOff back into each element whose
        /// descriptor it finds. After a save, those elements hold only one of these two strings.
        /// </summary>
        public const string XmlNodeValueOff = "off";

        /// <summary>
        /// IPアドレス各オクテットの最大桁数
        /// </summary>
        private const int MAX_EACH_HOST_BYTE_LEN = 3;
        /// <summary>
        /// バージョンアップ時の初期化
        /// </summary>
        private bool m_InitialVerup;

        /// <summary>
        /// ND400の検出アドレス(開始)
        /// </summary>
        private int m_nND400DetectAddrStart;
        /// <summary>
        /// ND400の検出アドレス(最終)
        /// </summary>
        private int m_nND400DetectAddrEnd;
        /// <summary>
        /// ND400の検出アドレス(開始)Base
        /// </summary>
        private int m_nND400DetectAddrStart_Base;
        /// <summary>
        /// ND400の検出アドレス(最終)Base
        /// </summary>
        private int m_nND400DetectAddrEnd_Base;
        /// <summary>
        /// ND400の検出/非検出フラグ
        /// </summary>
        private bool m_ND400Detect;

        //ND400対応_20131014 >>>>>
        //NIC選択情報追加
        private int m_NicNo;

        //START ADD 2013/12/11 文字化け対応
        /// <summary>
        /// true　robotCommand:sendCameraCGI
        /// false robotCommand:sendCameraCGI以外
        /// </summary>
        private bool m_SendCameraCGI;

        /// <summary>
        /// 新規取り込みディスクリプタ
        /// </summary>
        private Dictionary<string, ElementInfo> m_TreeViewString;
        //END ADD 2013/12/11 文字化け対応

        /// <summary>
        /// IEを強制するフラグ
        /// </summary>
        private bool m_ForceBrowseIE;
        //ND400対応_20131014 <<<<<
        #endregion
        #region フィールド
        /// <summary>
        /// Configxmlを取得して保存する領域
        /// </summary>
        private XmlCtrl m_configXml;
        #endregion
        //-----------------------------------------------------------------------
        #region プロパティ
        /// <summary>
        /// エラーメッセージ定義
        /// </summary>
        private enum eErrMsg
        {
            /// <summary>Dummy</summary>
            Dummy = 0,
            /// <summary>アプリケーションエラー</summary>
            lblTitleError = 110212002,
            /// <summary>設定値エラー</summary>
            msgErrInputInvalidValue = 140000003,
            //NIC情報_20131030
            /// <summary>ネットワークアダプタが取得できない</summary>
            msgErrNICnotFound = 140000204,

            /// <summary>入力エラー</summary>
            lblInputError = 140000002,

            /// <summary>設定値情報XML保存失敗</summary>
            ErrXmlSave = 3011011,
            /// <summary>設定値情報保存失敗</summary>
            ErrFailSaveFile = 3011011,
        }

        /// <summary>
        /// WordID of Word
        /// </summary>
        protected enum eWordIDs
        {
            /// <summary>
            /// Each member below is cast to int and passed to CmnForm.GetWord, and the returned
            /// string becomes a control's text, a dialog filter or the link URL. The numbers are
            /// lookup keys, not positions, so members can be reordered but not renumbered.
            /// </summary>
            Dummy = 0,
            /// <summary>Font Size</summary>
            FontSize = 110000001,
            /// <summary>Font Family</summary>
            FontFaceName = 110000010,

            /// <summary>設定のアップロードグループ</summary>
            lblGrpUploadSettings = 110000054,
            /// <summary>ファームウェアの更新メニュー</summary>
            lblMenuFirmwareVerup = 110000055,
            /// <summary>レコーダーグループNVNDHD</summary>
            lblGrpRecNVNDHD = 110000090,
            /// <summary>レコーダーグループNX</summary>
            lblGrpRecNX = 110000091,
            /// <summary>レコーダーグループAll</summary>
            lblGrpRecAll = 110000092,

            /// <summary>OK共通ボタン</summary>
            lblBtnOK = 110200040,
            /// <summary>キャンセル共通ボタン</summary>
            lblBtnCancel = 110200041,
            /// <summary>ユーザー名ラベル</summary>
            lblUserName = 110213002,
            /// <summary>パスワードラベル</summary>
            lblPassword = 110213003,

            /// <summary>カメラ・エンコーダー・SDカードレコーダー・ネットワークマイクカテゴリ</summary>
            lblCatCamEncMicSDRec = 113910000,

            /// <summary>設定ボタン</summary>
            lblBtnSet = 130000110,
            /// <summary>機器検出終了中ボタン</summary>
            lblBtnDeviceDetect = 130000140,
            /// <summary>共通オプションボタン</summary>
            lblBtnOption = 130000141,
            /// <summary>XMLファイル</summary>
            lblExtTypeText = 170100301,

            /// <summary>同時実行処理数グループ</summary>
            lblGrpOperationNum = 170100320,
            /// <summary>同時実行処理数定義値</summary>
            defNumOp1 = 170100321,
            /// <summary>
            /// defNumOp1 to defNumOp8 supply the texts for the cmbNum entries, whose internal
            /// values are 1 to 8 in the same order, added in Init.
            /// </summary>
            defNumOp2 = 170100322,
            defNumOp3 = 170100323,
            defNumOp4 = 170100324,
            defNumOp5 = 170100325,
            defNumOp6 = 170100326,
            defNumOp7 = 170100327,
            defNumOp8 = 170100328,

            //defExtTxt
            defExtTxt = 170200000,

            /// <summary>
            /// The text for linkLaSite, set in Init2. The clickable range and its target are added
            /// separately there, from the defPanaSupportURL word.
            /// </summary>
            msgLinkWebToGetLatest = 170200003,

            //Option
            /// <summary>一回の実行処理数を変更してください。</summary>
            msgOperationNum = 170200018,
            /// <summary>機器検出時間を変更してください。</summary>
            msgDetectPeriod = 170200019,
            /// <summary>
            /// Shown beside txtSearchTime. The range it names is enforced by MinimumSearchTime and
            /// MaximumSearchTime in btnOK_Click, not by this text.
            /// </summary>
            lblDetectPeriod5to30 = 170200020,
            /// <summary>
            /// The text for chkPingSelect. The state of that box also decides whether
            /// chkND400Detect is enabled.
            /// </summary>
            msgPingBeforeAccess = 170200021,
            /// <summary>機器検出グループ</summary>
            lblGrpDetectPeriod = 170200022,
            /// <summary>更新するファームウェアのダウンロード先メッセージ</summary>
            msgHowToGetLatestFirmware = 170200023,
            /// <summary>
            /// The texts for radioNotInitial and radioInitial on the firmware page. btnOK_Click
            /// turns their state into InitialVerup.
            /// </summary>
            msgNotInitSettingsAfterVerUp = 170200024,
            msgInitalizeSettingsAfterVerUp = 170200025,
            /// <summary>サポートURL</summary>
            defPanaSupportURL = 170200026,
            //Option ND400対応
            msgForInitializeRange = 170200027,
            //アクセス前の状態確認の有無選択(PING)
            lblGrpPingBeforeAccess = 170200028,

            /// <summary>
            /// The texts for the three upload check boxes set in Init3. Their states are copied to
            /// m_ChkBoxUpCam at indexes 0, 1 and 2 in this order.
            /// </summary>
            Camtitle = 170200029,
            H264mladd = 170200030,
            RecNetwork = 170200031,

            /// <summary>通信タブのグループ</summary>
            lblGrpCommunication = 170200032,
            /// <summary>保存場所グループ</summary>
            lblGrpMisc = 170200034,

            /// <summary>認証設定タブのクレデンシャル設定過程ラベル</summary>
            lblSetCredential = 170200035,

            //アクセス前の状態確認の有無選択(PING)
            /// <summary>機器検出ND400検出グループ</summary>
            lblMenuND400Detection = 170200100,
            /// <summary>機器検出ND400検出</summary>
            lblDetectND400ByPing = 170200101,
            /// <summary>機器検出ND400検出範囲</summary>
            lblND400DetectionRange = 170200102,

            /// <summary>NIC 選択グループ</summary>
            lblGrpNICSelection = 170200201,
            /// <summary>NIC 選択</summary>
            lblSelectNICForNetwork = 170200202,

            /// <summary>
            /// Used by both labelAuthDescription and labelAuthDescription2, one on each credential
            /// page.
            /// </summary>
            msgSecurityNotice = 170200203,

            /// <summary>認証設定タブ/メインページ</summary>
            lblGrpCredentials = 170200204,
            /// <summary>全般タブ/メインページ</summary>
            lblGrpGeneral = 170200205,

            /// <summary>変更レポートの表紙入力文字の変更</summary>
            msgChangeAnnotation = 170200210,

            /// <summary>言語グループ</summary>
            lblGrpLanguage = 170200300,
            /// <summary>英語</summary>
            lblComLangEN = 170200301,
            /// <summary>日本語</summary>
            lblComLangJA = 170200302,
            //START >> ADD 2014/8/21 中国語化
            /// <summary>中国語</summary>
            lblComLangZH = 170200307,
            //END << ADD 2014/8/21 中国語化

            /// <summary>参照ボタン</summary>
            lblBtnBrowseToRefer = 130000113,

            /// <summary>ブラウザグループ</summary>
            lblGrpBrowser = 170200310,
            /// <summary>ブラウザ Win選択</summary>
            lblComBrowseWin = 170200311,
            /// <summary>ブラウザ IE選択</summary>
            lblComBrowseIE = 170200312,


            //人感検知（Visense）対応_20131024
            /// <summary>
            /// 保存先フォルダ
            /// </summary>
            lblSaveIn = 500111108,

            //カメラ固有項目の表示ツリー
            /// <summary>メンテナンスグループ</summary>
            GrpMaintenance = 77000213,
            /// <summary>機器情報</summary>
            GrpMachineInfo = 77000300,
            /// <summary>基本</summary>
            GrpBaseInfo = 77000301,
            /// <summary>JPEG/H264</summary>
            GrpJpegH264Info = 77000302,
            /// <summary>JPEG</summary>
            GrpJpegInfo = 77000303,
            /// <summary>H264－メイン</summary>
            GrpH264Info_1 = 77000304,
            /// <summary>H264－サブ</summary>
            GrpH264Info_2 = 77000305,
            /// <summary>セキュリティ</summary>
            GrpSecurity = 77000306,
            /// <summary>動体検知</summary>
            GrpAlarm = 77000307,
            /// <summary>ネットワークグループ</summary>
            GrpNetwork = 77000308,
            /// <summary>注意表示グループ</summary>
            GrpNotice = 77000309,
            /// <summary>H264－メモリ</summary>
            GrpH264Info_3 = 77000311,
            /// <summary>H264－MLサブ</summary>
            GrpH264Info_4 = 77000312,
            /// <summary>表示メニュー</summary>
            lblMenuDisp = 77000901,
            /// <summary>機器一覧には最大で5項目が表示される</summary>
            msgItemDeviceList = 77000904,
            /// <summary>変更レポートの保存場所を選択してください。</summary>
            msgChangeReportFolder = 77000905,
            /// <summary>時刻合わせグループ</summary>
            GrpNtp = 77001001,
            /// <summary>画質調整グループ</summary>
            GrpImageAdjust = 77403105,
            /// <summary>機器設定情報を保存するフォルダを選択してください。</summary>
            msgDeviceConfigFolder = 77403300,
            /// <summary>CGIリスト</summary>
            lblCgiList = 77403301,
            /// <summary>CGI送信リストを選択してください。</summary>
            msgSelectCGIlist = 77403302,
            /// <summary>HTTPリクエストのメソッドを選択してください。</summary>
            HttpMethods = 77403305,
            /// <summary>GET</summary>
            Get = 77403306,
            /// <summary>POST</summary>
            Post = 77403307,
            /// <summary>保存しない</summary>
            NotSave = 77405001,
            /// <summary>保存する</summary>
            Save = 77405002,
            /// <summary>CGIレスポンスを保存するか選択してください</summary>
            CGIListResponseSave = 77405003,
            /// <summary>CGIレスポンスデータを保存する場所を選択してください。</summary>
            CGIListResponsePath = 77405004,
            /// <summary>サイズ設定</summary>
            SizeSetting = 77501254,
            /// <summary>画像サイズ</summary>
            ImageSize = 77410200,
            /// <summary>JPEG静止画取得サイズを選択してください</summary>
            LabelJpegSize = 77410201,
            /// <summary>画角レポート表紙文字数グループ</summary>
            grpRepStrLimit = 77501256,
            /// <summary>レポートに表示する画角レポート表紙文字数を設定してください</summary>
            lblRepStrLimit = 77501257,
            /// <summary>文字</summary>
            lblString = 77501258,
            /// <summary>320 x 240, 320 x 180</summary>
            Resolution320_240_180 = 77410202,
            /// <summary>640 x 480, 640 x 360</summary>
            Resolution640_480_360 = 77410203,
            /// <summary>1280 x 960, 1280 x 720</summary>
            Resolution1280_960_720 = 77410204,
            /// <summary>BB-HCM7xx/5xx</summary>
            lblGrpCatHcm = 77501107,
        }



        /// <summary>
        /// 同時実行処理数
        /// </summary>
        public int ProcessNum
        {
            // Reads the internal value of the selected cmbNum entry. Init selected that entry by
            // matching the Num argument against the display text.
            get
            {
                // The internal value is the chosen parallel count, 1 to 8.
                return cmbNum.GetInternalVal();
            }
        }

        /// <summary>
        /// PINGコマンドを使うかどうか
        /// </summary>
        public bool ChkBoxPing
        {
            get
            {
                // Reads the live check box, so the value reflects the dialog state whether it was
                // closed by OK or by Cancel.
                return this.chkPingSelect.Checked;
            }
        }

        /// <summary>
		/// ブロードキャスト応答待機時間
		/// </summary>
		public int SearchDeviceTime
		{
			get
			{
                // This throws FormatException for non-numeric text. After OK the text has already
                // passed the 5 to 30 check.
                return Convert.ToInt32(this.txtSearchTime.Text);
			}
		}

        /// <summary>
        /// Version Up時の初期化
        /// </summary>
        public bool InitialVerup
        {
            // m_InitialVerup is written only in btnOK_Click. Constructors that skip Init2 keep the
            // designer default, radioInitial checked, so after OK this returns true for them.
            get
            {
                return m_InitialVerup;
            }
        }

        /// <summary>
        /// 更新画面 アップロードチェック状態
        /// </summary>
        private bool[] m_ChkBoxUpCam = new bool[3];

        /// <summary>
        /// Returns the array itself, not a copy, so callers see and can change the stored flags.
        /// btnOK_Click refills all three entries on every successful OK.
        /// </summary>
        public bool[] ChkBoxCamUp
        {
            get
            {
                return m_ChkBoxUpCam;
            }
        }

        /// <summary>
        /// カメラ既定ID
        /// </summary>
        public string CamUserDef
        {
            // Returns the first credential page's camera text. btnOK_Click checks these first-page
            // fields only when m_SendCameraCGI is false; otherwise they keep the values Init
            // copied in.
            get
            {
                return this.txtCamUserDef.Text;
            }
        }

        /// <summary>
        /// レコーダ既定ID
        /// </summary>
        public string RecUserDef
        {
            // Filled from DefUserName[2] in Init. It belongs to the group labelled with
            // lblGrpRecNVNDHD.
            get
            {
                return this.txtRecUserDef.Text;
            }
        }

        /// <summary>
        /// レコーダ2既定ID
        /// </summary>
        public string RecUserDef_2
        {
            // Filled from DefUserName[3]. It belongs to the group labelled with lblGrpRecNX.
            get
            {
                return this.txtRecUserDef_2.Text;
            }
        }

        /// <summary>
        /// その他機器既定ID
        /// </summary>
        public string MNOUserDef
        {
            // Filled from DefUserName[4]. It belongs to the group labelled with lblGrpMisc.
            get
            {
                return this.txtMiscUserDef.Text;
            }
        }

        /// <summary>
        /// カメラ既定Pass
        /// </summary>
        public string CamPassDef
        {
            // Filled from DefPassword[0]. The designer sets UseSystemPasswordChar on every
            // password box, so the text is masked on screen but returned here in full.
            get
            {
                return this.txtCamPassDef.Text;
            }
        }

        /// <summary>
        /// レコーダ既定Pass
        /// </summary>
        public string RecPassDef
        {
            // Filled from DefPassword[2].
            get
            {
                return this.txtRecPassDef.Text;
            }
        }

        /// <summary>
        /// レコーダ2既定Pass
        /// </summary>
        public string RecPassDef_2
        {
            // Filled from DefPassword[3].
            get
            {
                return this.txtRecPassDef_2.Text;
            }
        }

        /// <summary>
        /// その他機器既定Pass
        /// </summary>
        public string MNOPassDef
        {
            // Filled from DefPassword[4].
            get
            {
                return this.txtMiscPassDef.Text;
            }
        }

        /// <summary>
        /// カメラ既定ID 2
        /// </summary>
        public string CamUserDef2
        {
            // A second-page copy, filled from the same DefUserName[0] as txtCamUserDef. The two
            // pages start equal and differ only through editing.
            get
            {
                return this.txtCamUserDef2.Text;
            }
        }

        /// <summary>
        /// レコーダ既定ID 2
        /// </summary>
        public string RecUserDef2
        {
            // Filled from DefUserName[2], the same source as RecUserDef.
            get
            {
                return this.txtRecUserDef2.Text;
            }
        }

        /// <summary>
        /// レコーダ2既定ID 2
        /// </summary>
        public string RecUserDef2_2
        {
            get
            {
                return this.txtRecUserDef2_2.Text;
            }
        }

        /// <summary>
        /// その他機器既定ID 2
        /// </summary>
        public string MNOUserDef2
        {
            get
            {
                return this.txtMiscUserDef2.Text;
            }
        }

        /// <summary>
        /// HCM共通既定ID
        /// </summary>
        public string HcmUserDef
        {
            // Filled from DefUserName[1]. Index 1 feeds only the Hcm boxes, which exist only on
            // the second credential page.
            get
            {
                return this.txtHcmUserDef.Text;
            }
        }

        /// <summary>
        /// カメラ既定Pass 2
        /// </summary>
        public string CamPassDef2
        {
            // Filled from DefPassword[0], the same source as CamPassDef.
            get
            {
                return this.txtCamPassDef2.Text;
            }
        }

        /// <summary>
        /// レコーダ既定Pass 2
        /// </summary>
        public string RecPassDef2
        {
            get
            {
                return this.txtRecPassDef2.Text;
            }
        }

        /// <summary>
        /// レコーダ2既定Pass 2
        /// </summary>
        public string RecPassDef2_2
        {
            get
            {
                return this.txtRecPassDef2_2.Text;
            }
        }

        /// <summary>
        /// その他機器既定Pass 2
        /// </summary>
        public string MNOPassDef2
        {
            get
            {
                return this.txtMiscPassDef2.Text;
            }
        }

        /// <summary>
        /// HCM共通既定Pass
        /// </summary>
        public string HcmPassDef
        {
            get
            {
                return this.txtHcmPassDef.Text;
            }
        }

        /// <summary>
        /// ND400の検出アドレス(開始)
        /// </summary>
        public int ND400DetectAddrStart
        {
            // Set only in btnOK_Click, with the first start octet packed into the high byte.
            // Before a successful OK it is 0, because the constructors never assign it.
            get
            {
                return m_nND400DetectAddrStart;
            }
        }

        /// <summary>
        /// ND400の検出アドレス(最終)
        /// </summary>
        public int ND400DetectAddrEnd
        {
            get
            {
                return m_nND400DetectAddrEnd;
            }
        }

        /// <summary>
        /// ND400の検出/非検出フラグ
        /// </summary>
        public bool ND400Detect
        {
            // Copied from chkND400Detect in btnOK_Click. Unchecking PING during the dialog also
            // clears that box, so the value is then false.
            get
            {
                return m_ND400Detect;
            }
        }

        //ND400対応_20131014 >>>>>
        /// <summary>
        /// NIC情報取得
        /// </summary>
        public int NicNo
        {
            // The constructors leave m_NicNo at its default of 0. btnNIC_Click uses it as the
            // preselected adapter.
            get
            {
                return m_NicNo;
            }
            // The setter lets a preselection be given before btnNIC_Click reads it. btnNIC_Click
            // may later replace it with the user's choice.
            set
            {
                m_NicNo = value;
            }
        }

        //人感検知対応(Visense)_20131020 >>>>>
        /// <summary>
        /// 変更レポートの保存場所
        /// </summary>
        public string SavePath
        {
            // Returns the label text, which Init4 sets from the SavePath argument and
            // btnBrowseFolder_Click replaces. Without Init4 it is the designer text.
            get
            {
                return this.lblSavePath.Text;
            }
        }

        /// <summary>
        /// 機器設定情報の保存場所
        /// </summary>
        public string SavePath2
        {
            // Returns the label text, which Init4 sets from SavePath2 and btnBrowseFolder2_Click
            // replaces.
            get
            {
                return this.lblSavePath2.Text;
            }

        }

        /// <summary>
        /// SendCGIファイルの保存場所
        /// </summary>
        public string SendCGIPath
        {
            // Returns the label text set in Init4 or by btnCGIListFolder_Click. That handler also
            // reads this property to pick its starting folder.
            get
            {
                return this.labelSendCGIPath.Text;
            }
        }

        /// <summary>
        /// HTTPリクエストのメソッド
        /// </summary>
        public int HttpMethods
        {
            get
            {
                return this.cmbHttpMethods.GetInternalVal();
            }
        }

        /// <summary>
        /// 画像サイズ
        /// </summary>
        public int JpegSize
        {
            get
            {
                return this.cmbJpegSize.GetInternalVal();
            }
        }
        /// <summary>
        /// CGIレスポンスの保存場所
        /// </summary>
        public string CGIListResponsePath
        {
            get
            {
                return this.labelCGIListResponsePath.Text;
            }
        }

        /// <summary>
        /// CGIレスポンスの保存
        /// </summary>
        public int CGIListResponseSave
        {
            get
            {
                return this.cmbCGIListResponseSave.GetInternalVal();
            }
        }

        /// <summary>
        /// 新規取り込みディスクリプタ
        /// </summary>
        public Dictionary<string, ElementInfo> TreeViewString
        {
            // Returns the dictionary that Init4 stored, the same instance the caller passed in.
            // MakeTree and btnOK_Click both look up descriptors through this property.
            get
            {
                return m_TreeViewString;
            }
        }

        /// <summary>
        /// 機器情報格納XML
        /// </summary>
        public static AcFileIO.XmlDoc ItemFile
        {
            // Static, so one XmlDoc is shared by every Option instance and by any other reader of
            // ItemFile. Changes made in btnOK_Click are visible to all of them.
            get
            {
                return s_xmlItem;
            }
            // Replacing the instance affects every later reader, including CheckTree and
            // ChangeItemValue in any Option that is open.
            set
            {
                s_xmlItem = value;
            }
        }
        //自動保存（Visense）対応_20131024 <<<<<

        /// <summary>
        /// ND400の検出アドレス(開始)Base
        /// </summary>
        public int ND400DetectAddrStart_Base
        {
            // Init stores the caller's lower bound here. btnOK_Click rejects any typed start or
            // end address below it.
            get
            {
                return m_nND400DetectAddrStart_Base;
            }
            // The setter lets the bound change after construction. It is read only when OK is
            // pressed.
            set
            {
                m_nND400DetectAddrStart_Base = value;
            }
        }

        /// <summary>
        /// ND400の検出アドレス(最終)Base
        /// </summary>
        public int ND400DetectAddrEnd_Base
        {
            // The upper bound, counterpart of ND400DetectAddrStart_Base, checked against both
            // typed addresses in btnOK_Click.
            get
            {
                return m_nND400DetectAddrEnd_Base;
            }
            set
            {
                m_nND400DetectAddrEnd_Base = value;
            }
        }

        /// <summary>
        /// IEを使うか連携ブラウザを使うか
        /// </summary>
        public bool ForceBrowseIE
        {
            // Holds the value btnOK_Click derives from radioBrowseIE. Before OK it is false
            // whatever the ForceBrowseIE argument was, because Init only sets the radio buttons
            // from it.
            get
            {
                return m_ForceBrowseIE;
            }
        }

        /// <summary>
        /// 画角レポート表紙文字数
        /// </summary>
        public int RepStrLimit
        {
            // Casts the decimal Value of nmRepStrLimit, which the control keeps within 20 to 40.
            // With constructors that skip Init4, it is the designer value 20.
            get
            {
                return (int)this.nmRepStrLimit.Value;
            }
        }
        //ND400対応_20131014 <<<<<
        #endregion

        //20140806 >>>
        private string VERSION_URL = "http://support.example/";
        //20140806 <<<

        #region フォーム
        //-----------------------------------------------------------------------//

		/// <summary>
		/// コンストラクタ（契約設定）
		/// </summary>
		/// <param name="Num"></param>
        /// <param name="Ping"></param>
        /// <param name="nd400"></param>
        /// <param name="addrStart"></param>
        /// <param name="addrEnd"></param>
        /// <param name="addrStart_base"></param>
        /// <param name="addrEnd_base"></param>
		/// <param name="Time"></param>
        /// <param name="DefUserName"></param>
        /// <param name="DefPassword"></param>
        /// <param name="ConfigXml"></param>
        /// <param name="ForceBrowseIE"></param>
        public Option(int Num, Boolean Ping, Boolean nd400, int addrStart, int addrEnd,
                        int addrStart_base, int addrEnd_base, int Time, string[] DefUserName, string[] DefPassword,
                        XmlCtrl ConfigXml,
                        bool ForceBrowseIE)
        : base()
		{
			// InitializeComponent must run first, because Init writes into controls it creates.
			InitializeComponent();

            // btnOK_Click uses this object to record the chosen language through SetXmlText.
            m_configXml = ConfigXml;

            //基本タブ表示
            Init(Num, Ping, nd400, addrStart, addrEnd, addrStart_base, addrEnd_base, Time, DefUserName, DefPassword,
                ForceBrowseIE);

            // This keeps the detection, credential (tabPage5), communication and general tabs. The
            // firmware, upload, second credential, save folder, display, CGI and size tabs are
            // removed.
            tabDisplay.Controls.Remove(tabPage3);
            tabDisplay.Controls.Remove(tabPage4);
            //表示対象外
            tabDisplay.Controls.Remove(tabPage7);
            tabDisplay.Controls.Remove(tabPage8);
            tabDisplay.Controls.Remove(tabPage9);
            tabDisplay.Controls.Remove(tabPage10);
            tabDisplay.Controls.Remove(tabPage11);


            //START ADD 2013/12/11 文字化け対応
            m_SendCameraCGI = false;
            //END ADD 2013/12/11 文字化け対応
        }
        //-----------------------------------------------------------------------//

        /// <summary>
        /// コンストラクタ（その他機器）
        /// </summary>
        /// <param name="Num"></param>
        /// <param name="Ping"></param>
        /// <param name="nd400"></param>
        /// <param name="addrStart"></param>
        /// <param name="addrEnd"></param>
        /// <param name="addrStart_base"></param>
        /// <param name="addrEnd_base"></param>
        /// <param name="Time"></param>
        /// <param name="Initial"></param>
        /// <param name="DefUserName"></param>
        /// <param name="DefPassword"></param>
        /// <param name="ConfigXml"></param>
        /// <param name="ForceBrowseIE"></param>
        public Option(int Num, bool Ping, bool nd400, int addrStart, int addrEnd,
                        int addrStart_base, int addrEnd_base, int Time, bool Initial, string[] DefUserName, string[] DefPassword,
                        XmlCtrl ConfigXml, bool ForceBrowseIE)
		        : base()
		{
			InitializeComponent();

            // Stored for btnOK_Click's language write, as in the other constructors.
            m_configXml = ConfigXml;

            //契約設定、その他機器(機器検出、認証設定)
            Init(Num, Ping, nd400, addrStart, addrEnd, addrStart_base, addrEnd_base, Time, DefUserName, DefPassword,
                ForceBrowseIE);
            
            //固件升级
            Init2(Initial);

            //表示対象外
            tabDisplay.Controls.Remove(tabPage4);
            // This constructor keeps tabPage3 because it calls Init2. The visible pages are
            // detection, first credentials, communication, firmware update and general.
            tabDisplay.Controls.Remove(tabPage7);
            tabDisplay.Controls.Remove(tabPage8);
            tabDisplay.Controls.Remove(tabPage9);
            tabDisplay.Controls.Remove(tabPage10);
            tabDisplay.Controls.Remove(tabPage11);

            //START ADD 2013/12/11 文字化け対応
            m_SendCameraCGI = false;
            //END ADD 2013/12/11 文字化け対応
       }
        //-----------------------------------------------------------------------//

        /// <summary>
        /// コンストラクタ（アップロード）
        /// </summary>
        /// <param name="Num"></param>
        /// <param name="Ping"></param>
        /// <param name="nd400"></param>
        /// <param name="addrStart"></param>
        /// <param name="addrEnd"></param>
        /// <param name="addrStart_base"></param>
        /// <param name="addrEnd_base"></param>
        /// <param name="Time"></param>
        /// <param name="UpCam"></param>
        /// <param name="DefUserName"></param>
        /// <param name="DefPassword"></param>
        /// <param name="ConfigXml"></param>
        /// <param name="ForceBrowseIE"></param>
        public Option(int Num, Boolean Ping, Boolean nd400, int addrStart, int addrEnd,
                        int addrStart_base, int addrEnd_base, int Time, bool[] UpCam, string[] DefUserName, string[] DefPassword,
                        XmlCtrl ConfigXml,
                        bool ForceBrowseIE
                        )
        : base()
		{
			InitializeComponent();

            // Stored for btnOK_Click's language write, as in the other constructors.
            m_configXml = ConfigXml;

            //ND400対応_20131020
            Init(Num, Ping, nd400, addrStart, addrEnd, 
                 addrStart_base, addrEnd_base, Time, DefUserName, DefPassword,
                ForceBrowseIE
                );


            //登録機器共通設定
            Init3(UpCam);
            
            //表示対象外
            tabDisplay.Controls.Remove(tabPage3);
            // Keeping tabPage4 and removing tabPage3 leaves detection, first credentials,
            // communication, upload and general. Init2 is not called, so radioInitial keeps its
            // designer check.
            tabDisplay.Controls.Remove(tabPage7);
            tabDisplay.Controls.Remove(tabPage8);
            tabDisplay.Controls.Remove(tabPage9);
            tabDisplay.Controls.Remove(tabPage10);
            tabDisplay.Controls.Remove(tabPage11);

            //START ADD 2013/12/11 文字化け対応
            m_SendCameraCGI = false;
            //END ADD 2013/12/11 文字化け対応

        }

        //下記処理は自動保存（Visense）対応で追加_20131024
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="Num"></param>
        /// <param name="Ping"></param>
        /// <param name="nd400"></param>
        /// <param name="addrStart"></param>
        /// <param name="addrEnd"></param>
        /// <param name="addrStart_base"></param>
        /// <param name="addrEnd_base"></param>
        /// <param name="Time"></param>
        /// <param name="JpegSize"></param>
        /// <param name="DefUserName"></param>
        /// <param name="DefPassword"></param>
        /// <param name="ConfigXml"></param>
        /// <param name="ForceBrowseIE"></param>
        /// <param name="SavePath"></param>
        /// <param name="SavePath2"></param>
        /// <param name="SendCGIPath"></param>
        /// <param name="HttpMethods"></param>
        /// <param name="CGIListResponseSave"></param>
        /// <param name="CGIListResponsePath"></param>
        /// <param name="TreeViewString"></param>
        /// <param name="repStrLimit"></param>
        /// <param name="Initial"></param>
        public Option(int Num, Boolean Ping, Boolean nd400, int addrStart, int addrEnd,
                        int addrStart_base, int addrEnd_base, int Time, int JpegSize, string[] DefUserName, string[] DefPassword,
                        XmlCtrl ConfigXml, bool ForceBrowseIE,
                        string SavePath, string SavePath2, string SendCGIPath, int HttpMethods, int CGIListResponseSave,
                        string CGIListResponsePath, Dictionary<string, ElementInfo> TreeViewString, int repStrLimit,
                        Boolean Initial)
            : base()
		{
			InitializeComponent();

            // Stored for btnOK_Click's language write, as in the other constructors.
            m_configXml = ConfigXml;

            // Init runs before Init4 so the shared pages are filled first. Init4 touches only
            // controls on the pages it owns.
            Init(Num, Ping, nd400, addrStart, addrEnd, addrStart_base, addrEnd_base, Time, DefUserName, DefPassword,
                ForceBrowseIE);

            //START ADD 2013/12/16 自律BRIXの初期化
            Init4(JpegSize, SavePath, SavePath2, SendCGIPath, HttpMethods, CGIListResponseSave, CGIListResponsePath, TreeViewString, repStrLimit);

            //表示対象外
            tabDisplay.Controls.Remove(tabPage3);
            // This constructor keeps tabPage7, 8, 9 and 11 besides detection, communication and
            // general. tabPage10 is removed although Init4 filled it, so the CGI properties return
            // the values passed in.
            tabDisplay.Controls.Remove(tabPage4);
            tabDisplay.Controls.Remove(tabPage5);
            tabDisplay.Controls.Remove(tabPage10);

            // This flag makes btnOK_Click write the tree into ItemFile and check the second
            // credential page instead of the first. Init2 runs after tabPage3 is removed, so the
            // Initial argument still decides InitialVerup.
            m_SendCameraCGI = true;
            //END ADD 2013/12/16 自律BRIXの初期化

            Init2(Initial);
        }

		/// <summary>
        /// 契約設定、その他機器(機器検出、認証設定)
        /// </summary>
        /// <param name="Num"></param>
		/// <param name="Ping"></param>
        /// <param name="nd400"></param>
        /// <param name="addrStart"></param>
        /// <param name="addrEnd"></param>
        /// <param name="Time"></param>
        /// <param name="DefUserName"></param>
        /// <param name="DefPassword"></param>
        /// <param name="ForceBrowseIE"></param>
		private void Init( int Num, Boolean Ping, Boolean nd400, int addrStart, int addrEnd,
                            int addrStart_base, int addrEnd_base, 
                            int Time, string[] DefUserName, string[] DefPassword,
                            bool ForceBrowseIE)
		{
            // タイトル表示
            this.btnOK.Text = CmnForm.GetWord((int)eWordIDs.lblBtnOK);
            // The OK and Cancel captions come from the shared word store, so they follow the
            // current language.
            this.btnCancel.Text = CmnForm.GetWord((int)eWordIDs.lblBtnCancel);
            // The dialog caption reuses the lblBtnOption word.
            this.Text = CmnForm.GetWord((int)eWordIDs.lblBtnOption);

            //機器検出
			this.tabPage2.Text = CmnForm.GetWord((int)eWordIDs.lblBtnDeviceDetect);

			// This and the next two lines label the detection-time group, its prompt and the
			// seconds range text.
			this.grpDeviceDetect.Text = CmnForm.GetWord((int)eWordIDs.lblGrpDetectPeriod);

            // The prompt above txtSearchTime.
            this.labelSearchTime.Text = CmnForm.GetWord((int)eWordIDs.msgDetectPeriod);

            // The seconds label next to txtSearchTime.
            this.labelSecond.Text = CmnForm.GetWord((int)eWordIDs.lblDetectPeriod5to30);

            //契約設定
			this.grpPingMonitoring.Text = CmnForm.GetWord((int)eWordIDs.lblGrpPingBeforeAccess);
			this.chkPingSelect.Text = CmnForm.GetWord((int)eWordIDs.msgPingBeforeAccess);
            // The designer leaves chkPingSelect unchecked, so assigning true raises
            // chkPing_CheckedChanged. Assigning false raises no event, which is why the explicit
            // if below also sets Enabled.
            this.chkPingSelect.Checked = Ping;
            //ND400対応_20131105
            if( true == chkPingSelect.Checked )
            {
                chkND400Detect.Enabled = true;
            }
            else
            {
                chkND400Detect.Enabled = false;
            }
            // The ND400 group texts are set after its enabled state, and before
            // chkND400Detect.Checked is assigned.
            this.grpND400Detect.Text = CmnForm.GetWord((int)eWordIDs.lblMenuND400Detection);
            // The check box text for ND400 detection.
            this.chkND400Detect.Text = CmnForm.GetWord((int)eWordIDs.lblDetectND400ByPing);
            this.labelND400Detect.Text = CmnForm.GetWord((int)eWordIDs.lblND400DetectionRange);
            // The nd400 value is applied as given. When PING is off, the box can therefore show as
            // checked while disabled.
            chkND400Detect.Checked = nd400;

            //認証設定
			this.tabPage5.Text = CmnForm.GetWord((int)eWordIDs.lblGrpCredentials);
			// The heading for the first credential page.
			this.labelUserPassDef.Text = CmnForm.GetWord((int)eWordIDs.lblSetCredential);

            //START ADD 2013/12/11 文字化け対応
            this.tabPage7.Text = CmnForm.GetWord((int)eWordIDs.lblGrpCredentials);
            // tabPage7 is a second credential page with the same labels. Init fills both, and each
            // constructor keeps at most one of them.
            this.labelUserPassDef2.Text = CmnForm.GetWord((int)eWordIDs.lblSetCredential);
            //END ADD 2013/12/11 文字化け対応

			this.grpCamDef.Text = CmnForm.GetWord((int)eWordIDs.lblCatCamEncMicSDRec);
			// The same lblUserName and lblPassword words label every credential group on both
			// pages.
			this.labelCamUserDef.Text = CmnForm.GetWord((int)eWordIDs.lblUserName);
			this.labelCamPassDef.Text = CmnForm.GetWord((int)eWordIDs.lblPassword);

            //START ADD 2013/12/11 文字化け対応
            this.grpCamDef2.Text = CmnForm.GetWord((int)eWordIDs.lblCatCamEncMicSDRec);
            this.labelCamUserDef2.Text = CmnForm.GetWord((int)eWordIDs.lblUserName);
            this.labelCamPassDef2.Text = CmnForm.GetWord((int)eWordIDs.lblPassword);
            //END ADD 2013/12/11 文字化け対応

            this.grpRecDef.Text = CmnForm.GetWord((int)eWordIDs.lblGrpRecNVNDHD);
			// The labels for the recorder group on the first page.
			this.labelRecUserDef.Text = CmnForm.GetWord((int)eWordIDs.lblUserName);
			this.labelRecPassDef.Text = CmnForm.GetWord((int)eWordIDs.lblPassword);

            //START ADD 2013/12/11 文字化け対応
            this.grpRecDef2.Text = CmnForm.GetWord((int)eWordIDs.lblGrpRecNVNDHD);
            this.labelRecUserDef2.Text = CmnForm.GetWord((int)eWordIDs.lblUserName);
            this.labelRecPassDef2.Text = CmnForm.GetWord((int)eWordIDs.lblPassword);
            //END ADD 2013/12/11 文字化け対応

            this.grpRecDef_2.Text = CmnForm.GetWord((int)eWordIDs.lblGrpRecNX);
            // The labels for the NX recorder group on the first page.
            this.labelRecUserDef_2.Text = CmnForm.GetWord((int)eWordIDs.lblUserName);
            this.labelRecPassDef_2.Text = CmnForm.GetWord((int)eWordIDs.lblPassword);

            //START ADD 2013/12/11 文字化け対応
            this.grpRecDef2_2.Text = CmnForm.GetWord((int)eWordIDs.lblGrpRecNX);
            this.labelRecUserDef2_2.Text = CmnForm.GetWord((int)eWordIDs.lblUserName);
            this.labelRecPassDef2_2.Text = CmnForm.GetWord((int)eWordIDs.lblPassword);
            //END ADD 2013/12/11 文字化け対応

            this.grpMiscDef.Text = CmnForm.GetWord((int)eWordIDs.lblGrpMisc);
			// The labels for the other-devices group on the first page.
			this.labelMiscUserDef.Text = CmnForm.GetWord((int)eWordIDs.lblUserName);
			this.labelMiscPassDef.Text = CmnForm.GetWord((int)eWordIDs.lblPassword);

            // The notice text under the first page's groups.
            this.labelAuthDescription.Text = CmnForm.GetWord((int)eWordIDs.msgSecurityNotice);
            //START ADD 2013/12/11 文字化け対応
            this.grpMiscDef2.Text = CmnForm.GetWord((int)eWordIDs.lblGrpMisc);
            this.labelMiscUserDef2.Text = CmnForm.GetWord((int)eWordIDs.lblUserName);
            this.labelMiscPassDef2.Text = CmnForm.GetWord((int)eWordIDs.lblPassword);

            this.labelAuthDescription2.Text = CmnForm.GetWord((int)eWordIDs.msgSecurityNotice);
            //END ADD 2013/12/11 文字化け対応

            //自律BRIXの初期化
            this.grpHcmDef.Text = CmnForm.GetWord((int)eWordIDs.lblGrpCatHcm);
            // The Hcm group exists only on tabPage7, so these texts show only when the
            // display-tree constructor keeps that page.
            this.labelHcmUserDef.Text = CmnForm.GetWord((int)eWordIDs.lblUserName);
            this.labelHcmPassDef.Text = CmnForm.GetWord((int)eWordIDs.lblPassword);

            //通信
			this.tabPage1.Text = CmnForm.GetWord((int)eWordIDs.lblGrpCommunication);

            // The labels for the parallel-count group on the communication page.
            this.grpOperationNum.Text = CmnForm.GetWord((int)eWordIDs.lblGrpOperationNum);
            this.labelNum.Text = CmnForm.GetWord((int)eWordIDs.msgOperationNum);

            // The labels for the network adapter group.
            this.grpNIC.Text = CmnForm.GetWord((int)eWordIDs.lblGrpNICSelection);
            this.labelNIC.Text = CmnForm.GetWord((int)eWordIDs.lblSelectNICForNetwork);

            // The adapter button reuses the lblBtnSet word. Its click opens SelectNetworkCardForm
            // through btnNIC_Click.
            this.btnNIC.Text = CmnForm.GetWord((int)eWordIDs.lblBtnSet);

            //全般
            this.tabPage6.Text = CmnForm.GetWord((int)eWordIDs.lblGrpGeneral);
            this.grpLang.Text = CmnForm.GetWord((int)eWordIDs.lblGrpLanguage);
            // The three language radios share grpLang, so checking one clears the others.
            this.radioJPN.Text = CmnForm.GetWord((int)eWordIDs.lblComLangJA);
            this.radioENG.Text = CmnForm.GetWord((int)eWordIDs.lblComLangEN);
            //START >> ADD 2014/8/21 中国語化
            this.radioCHN.Text = CmnForm.GetWord((int)eWordIDs.lblComLangZH);
            //END << ADD 2014/8/21 中国語化
            this.label1.Text = CmnForm.GetWord((int)eWordIDs.msgChangeAnnotation);

            //言語設定
            switch (SharedInstance.Language)
            {
                // A Language value with no matching case leaves the designer default, radioJPN,
                // checked. OK would then store JPN.
                case LanguageType.JPN:
                    this.radioJPN.Checked = true;
                    break;
                case LanguageType.ENG:
                    this.radioENG.Checked = true;
                    break;
            //START >> ADD 2014/8/21 中国語化
                case LanguageType.CHN:
                    this.radioCHN.Checked = true;
                    break;
            //END << ADD 2014/8/21 中国語化
            }

            //ブラウザ設定
            this.grpBrowser.Text = CmnForm.GetWord((int)eWordIDs.lblGrpBrowser);
            // The browser radios share grpBrowser, so exactly one stays checked.
            this.radioBrowseWin.Text = CmnForm.GetWord((int)eWordIDs.lblComBrowseWin);
            this.radioBrowseIE.Text = CmnForm.GetWord((int)eWordIDs.lblComBrowseIE);
            // Exactly one browser radio is set, so ForceBrowseIE can be read back directly from
            // radioBrowseIE.
            if (!ForceBrowseIE)
            {
                this.radioBrowseWin.Checked = true;
            }
            else
            {
                this.radioBrowseIE.Checked = true;
            }

            //同時実行処理選択
            cmbNum.Add(1, CmnForm.GetWord((int)eWordIDs.defNumOp1));
            // The entries are added in ascending order, each with its own word text. The Text
            // assignment below selects only an entry whose word text equals Num's digits.
            cmbNum.Add(2, CmnForm.GetWord((int)eWordIDs.defNumOp2));
            cmbNum.Add(3, CmnForm.GetWord((int)eWordIDs.defNumOp3));
            cmbNum.Add(4, CmnForm.GetWord((int)eWordIDs.defNumOp4));
            cmbNum.Add(5, CmnForm.GetWord((int)eWordIDs.defNumOp5));
            cmbNum.Add(6, CmnForm.GetWord((int)eWordIDs.defNumOp6));
            cmbNum.Add(7, CmnForm.GetWord((int)eWordIDs.defNumOp7));
            cmbNum.Add(8, CmnForm.GetWord((int)eWordIDs.defNumOp8));
            // The selection is made by matching the displayed text against Num, not by internal
            // value.
            cmbNum.Text = Num.ToString();

            //機器探索時間（検出時間）
            this.txtSearchTime.SetInputMode(InputMode.Number);
            // Two digits are enough for the accepted range of 5 to 30.
            this.txtSearchTime.MaxLength = SearchTimeLength;
            // Time is shown as given. MaxLength limits typing only, so a three-digit value still
            // appears in full and is rejected only when OK is pressed.
            this.txtSearchTime.Text = Time.ToString();

            //機器探索IPアドレス(ND400の検出範囲)
            this.txtStartIP1.SetInputMode(InputMode.Number);
            // Three digits allow up to 999 in a box. Each address is checked as a whole by
            // CheckParam.IpFormat in btnOK_Click.
            this.txtStartIP1.MaxLength = MAX_EACH_HOST_BYTE_LEN;
            this.txtStartIP2.SetInputMode(InputMode.Number);
            this.txtStartIP2.MaxLength = MAX_EACH_HOST_BYTE_LEN;
            this.txtStartIP3.SetInputMode(InputMode.Number);
            this.txtStartIP3.MaxLength = MAX_EACH_HOST_BYTE_LEN;
            this.txtStartIP4.SetInputMode(InputMode.Number);
            this.txtStartIP4.MaxLength = MAX_EACH_HOST_BYTE_LEN;
            this.txtEndIP1.SetInputMode(InputMode.Number);
            this.txtEndIP1.MaxLength = MAX_EACH_HOST_BYTE_LEN;
            this.txtEndIP2.SetInputMode(InputMode.Number);
            this.txtEndIP2.MaxLength = MAX_EACH_HOST_BYTE_LEN;
            this.txtEndIP3.SetInputMode(InputMode.Number);
            this.txtEndIP3.MaxLength = MAX_EACH_HOST_BYTE_LEN;
            this.txtEndIP4.SetInputMode(InputMode.Number);
            this.txtEndIP4.MaxLength = MAX_EACH_HOST_BYTE_LEN;

            //認証設定
            this.txtCamUserDef.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            // Every credential box, user name or password, gets the same InputMode.Alphabet
            // setting and the same SaCommonDefine.ValidSpecialStringsDeviceAccessPassword
            // argument.
            this.txtCamPassDef.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtRecUserDef.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtRecPassDef.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtRecUserDef_2.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtRecPassDef_2.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtMiscUserDef.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtMiscPassDef.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            //START ADD 2013/12/11 文字化け対応
            this.txtCamUserDef2.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtCamPassDef2.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtRecUserDef2.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtRecPassDef2.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtRecUserDef2_2.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtRecPassDef2_2.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtMiscUserDef2.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtMiscPassDef2.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);

            //自律BRIXの初期化
            this.txtHcmUserDef.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtHcmPassDef.SetInputMode(InputMode.Alphabet, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            //END ADD 2013/12/11 文字化け対応

            this.txtCamUserDef.MaxLength = 32;
            // This and the following lines set 32 for all credential boxes, replacing the designer
            // limits of 14 for user names and 8 for passwords.
            this.txtCamPassDef.MaxLength = 32;
            this.txtRecUserDef.MaxLength = 32;
            this.txtRecPassDef.MaxLength = 32;
            this.txtRecUserDef_2.MaxLength = 32;
            this.txtRecPassDef_2.MaxLength = 32;
            this.txtMiscUserDef.MaxLength = 32;
            this.txtMiscPassDef.MaxLength = 32;
            //START ADD 2013/12/11 文字化け対応
            this.txtCamUserDef2.MaxLength = 32;
            this.txtCamPassDef2.MaxLength = 32;
            this.txtRecUserDef2.MaxLength = 32;
            this.txtRecPassDef2.MaxLength = 32;
            this.txtRecUserDef2_2.MaxLength = 32;
            this.txtRecPassDef2_2.MaxLength = 32;
            this.txtMiscUserDef2.MaxLength = 32;
            this.txtMiscPassDef2.MaxLength = 32;

            //自律BRIXの初期化
            this.txtHcmUserDef.MaxLength = 32;
            this.txtHcmPassDef.MaxLength = 32;
            //END ADD 2013/12/11 文字化け対応

            //認証設定
            //カメラUserName&Password
            this.txtCamUserDef.Text = DefUserName[0];
            // Both arrays are read at indexes 0 to 4: camera, Hcm, recorder, NX recorder, other
            // devices. An array with fewer than five entries throws IndexOutOfRangeException here.
            this.txtCamPassDef.Text = DefPassword[0];

            //レコーダーUserName&Password
            this.txtRecUserDef.Text = DefUserName[2];
            this.txtRecPassDef.Text = DefPassword[2];

            //レコーダー(NX)UserName&Password
            this.txtRecUserDef_2.Text = DefUserName[3];
            this.txtRecPassDef_2.Text = DefPassword[3];

            //その他機器UserName&Password
            this.txtMiscUserDef.Text = DefUserName[4];
            this.txtMiscPassDef.Text = DefPassword[4];

            //START ADD 2013/12/11 文字化け対応
            //カメラUserName&Password
            this.txtCamUserDef2.Text = DefUserName[0];
            // The second page repeats the same array entries, so both credential sets start with
            // identical values.
            this.txtCamPassDef2.Text = DefPassword[0];

            //レコーダーUserName&Password
            this.txtRecUserDef2.Text = DefUserName[2];
            this.txtRecPassDef2.Text = DefPassword[2];

            //レコーダー(NX)UserName&Password
            this.txtRecUserDef2_2.Text = DefUserName[3];
            this.txtRecPassDef2_2.Text = DefPassword[3];

            //その他機器UserName&Password
            this.txtMiscUserDef2.Text = DefUserName[4];
            this.txtMiscPassDef2.Text = DefPassword[4];

            //自律BRIX共通UserName&Password
            this.txtHcmUserDef.Text = DefUserName[1];
            // Index 1 is read only here, for the Hcm boxes.
            this.txtHcmPassDef.Text = DefPassword[1];
            //END ADD 2013/12/11 文字化け対応




            //ND400対応_20131020
            //機器検出IPアドレス設定(機器検出機能操作画面上で使用する最大最小含む入力値範囲をBase版とする)
            m_nND400DetectAddrStart_Base = addrStart_base;
            // The Base bounds are stored unconverted. They must already be in the packed form
            // btnOK_Click computes, with the first octet in the high byte.
            m_nND400DetectAddrEnd_Base = addrEnd_base;

            // The stored address holds the first octet in the high byte, the form written by the
            // OK handler. It is byte-swapped here before it is formatted. The boxes are filled
            // only when formatting yields exactly four parts; otherwise they keep their designer
            // text.
            string strAddrStart = ConvertIp.ToString(System.Net.IPAddress.NetworkToHostOrder(addrStart));
            // Splitting on '.' gives four parts for a dotted address. Any other count leaves all
            // four start boxes untouched.
            string[] strStartSp = strAddrStart.Split(new Char[] { '.' });
            if (4 == strStartSp.Length)
            {
                this.txtStartIP1.Text = strStartSp[0];
                this.txtStartIP2.Text = strStartSp[1];
                this.txtStartIP3.Text = strStartSp[2];
                this.txtStartIP4.Text = strStartSp[3];
            }

            // The end address goes through the same swap and split as the start address.
            string strAddrEnd = ConvertIp.ToString(System.Net.IPAddress.NetworkToHostOrder(addrEnd));
            string[] strEndSp = strAddrEnd.Split(new Char[] { '.' });
            if (4 == strEndSp.Length)
            {
                this.txtEndIP1.Text = strEndSp[0];
                this.txtEndIP2.Text = strEndSp[1];
                this.txtEndIP3.Text = strEndSp[2];
                this.txtEndIP4.Text = strEndSp[3];
            }
        }

        //-----------------------------------------------------------------------
		/// <summary>
		/// 初期化
		/// </summary>
        /// <param name="Initial">アップデート時の初期化の有無</param>
        private void Init2(bool Initial)
		{
            // Init2 fills the firmware page. Only the other-devices and display-tree constructors
            // call it.
            this.tabPage3.Text = CmnForm.GetWord((int)eWordIDs.lblMenuFirmwareVerup);
            this.grpVerUpCam.Text = CmnForm.GetWord((int)eWordIDs.lblCatCamEncMicSDRec);

            this.radioNotInitial.Text = CmnForm.GetWord((int)eWordIDs.msgNotInitSettingsAfterVerUp);
            this.radioInitial.Text = CmnForm.GetWord((int)eWordIDs.msgInitalizeSettingsAfterVerUp);

            // The note below the two radios.
            this.labelInitial.Text = CmnForm.GetWord((int)eWordIDs.msgForInitializeRange);

            // The lead-in above the link, then the link text itself.
            this.labelLink.Text = CmnForm.GetWord((int)eWordIDs.msgHowToGetLatestFirmware);
            this.linkLaSite.Text = CmnForm.GetWord((int)eWordIDs.msgLinkWebToGetLatest);

            //20140806 >>>
            VERSION_URL = CmnForm.GetWord((int)eWordIDs.defPanaSupportURL);
            // The link starts at position 0 and spans as many characters as the URL string.
            // LinkData carries the URL, and linkLaSite_LinkClicked opens it.
            this.linkLaSite.Links.Add(0, VERSION_URL.Length, VERSION_URL);
            //20140806 <<<

            //初期化
            if (Initial == false)
            {
                // Both radios are set explicitly, overriding the designer default in which
                // radioInitial is checked.
                this.radioNotInitial.Checked = true;
                this.radioInitial.Checked = false;
            }
            else
            {
                this.radioNotInitial.Checked = false;
                this.radioInitial.Checked = true;
            }
		}
        //-----------------------------------------------------------------------
		/// <summary>
		/// 初期化
		/// </summary>
        /// <param name="UpCam"></param>
        private void Init3(bool[] UpCam)
        {
            //登録設定
            this.tabPage4.Text = CmnForm.GetWord((int)eWordIDs.lblGrpUploadSettings);
            // Init3 fills the upload page. Only the upload constructor calls it.
            this.grpUploadCam.Text = CmnForm.GetWord((int)eWordIDs.lblCatCamEncMicSDRec);
            this.chkCamUpCamtitle.Text = CmnForm.GetWord((int)eWordIDs.Camtitle);
            this.chkCamUpH264mladd.Text = CmnForm.GetWord((int)eWordIDs.H264mladd);

            //START >> MOD 2013/09/25 ND400対応
            this.chkCamUpCamtitle.Checked = UpCam[0];
            // UpCam needs at least three entries. Index 0 feeds chkCamUpCamtitle, 1 feeds
            // chkCamUpH264mladd and 2 feeds chkRecUpNetwork; a shorter array throws.
            this.chkCamUpH264mladd.Checked = UpCam[1];
            //END << MOD 2013/09/25 ND400対応

            this.grpUploadRec.Text = CmnForm.GetWord((int)eWordIDs.lblGrpRecAll);
            // The recorder upload group uses the lblGrpRecAll word.
            this.chkRecUpNetwork.Text = CmnForm.GetWord((int)eWordIDs.RecNetwork);

            //START >> MOD 2013/09/25 ND400対応
            this.chkRecUpNetwork.Checked = UpCam[2];
            //END << MOD 2013/09/25 ND400対応
        }

        //-----------------------------------------------------------------------
        //START ADD 2013/12/16 CGI全取得
        /// <summary>
        /// 初期化４
        /// </summary>
        /// <param name="JpegSize"></param>
        /// <param name="SavePath"></param>
        /// <param name="SavePath2"></param>
        /// <param name="SendCGIPath"></param>
        /// <param name="HttpMethods"></param>
        /// <param name="CGIListResponseSave"></param>
        /// <param name="CGIListResponsePath"></param>
        /// <param name="TreeViewString"></param>
        /// <param name="repStrLimit"></param>
        private void Init4(int JpegSize, string SavePath,
                            string SavePath2, string SendCGIPath,
                            int HttpMethods, int CGIListResponseSave,
                            string CGIListResponsePath, Dictionary<string, ElementInfo> TreeViewString, int repStrLimit)
        {
            //保存場所
            this.tabPage8.Text = CmnForm.GetWord((int)eWordIDs.lblSaveIn);
            // Init4 fills the save-folder, display, CGI list and size pages. Only the display-tree
            // constructor calls it.
            this.labelInfo3.Text = CmnForm.GetWord((int)eWordIDs.msgChangeReportFolder);
            this.btnBrowseFolder.Text = CmnForm.GetWord((int)eWordIDs.lblBtnBrowseToRefer);
            this.labelInfo4.Text = CmnForm.GetWord((int)eWordIDs.msgDeviceConfigFolder);
            this.btnBrowseFolder2.Text = CmnForm.GetWord((int)eWordIDs.lblBtnBrowseToRefer);
            // The paths are shown as given. They change only through the Browse handlers, whose
            // loops refuse paths over 180 characters.
            this.lblSavePath.Text = SavePath;
            this.lblSavePath2.Text = SavePath2;

            //表示
            this.tabPage9.Text = CmnForm.GetWord((int)eWordIDs.lblMenuDisp);
            // The hint above treeView1.
            this.labelInfo1.Text = CmnForm.GetWord((int)eWordIDs.msgItemDeviceList);

            // TreeViewString must be assigned before CheckTree runs, because MakeTree reads it
            // through the property.
            m_TreeViewString = TreeViewString;
            // Turns on the check boxes that show each node's Checked state. Clear then drops any
            // existing nodes before the rebuild.
            treeView1.CheckBoxes = true;
            treeView1.Nodes.Clear();
            // ItemFile is static and has to be loaded by the caller before this constructor runs.
            XmlNode topNode = Option.ItemFile.SelectSingleNode(NodeNameTop2);
            CheckTree(topNode);
            // ExpandAll shows every item under each section at once.
            treeView1.ExpandAll();

            //CGIリスト
            this.tabPage10.Text = CmnForm.GetWord((int)eWordIDs.lblCgiList);
            this.labelSendCGI.Text = CmnForm.GetWord((int)eWordIDs.msgSelectCGIlist);
            this.btnSendCGIFolder.Text = CmnForm.GetWord((int)eWordIDs.lblBtnBrowseToRefer);
            this.labelHttpMethods.Text = CmnForm.GetWord((int)eWordIDs.HttpMethods);
            // The internal values are GET = 0 and POST = 1, and HttpMethods returns the same
            // numbers.
            cmbHttpMethods.Add(0, CmnForm.GetWord((int)eWordIDs.Get));
            // Adding GET first and POST second sets the display order. SetInternalVal below picks
            // the entry by value, not by position.
            cmbHttpMethods.Add(1, CmnForm.GetWord((int)eWordIDs.Post));
            this.labelCGIListResponseSave.Text = CmnForm.GetWord((int)eWordIDs.CGIListResponseSave);
            // The internal values are 1 = save and 0 = do not save, independent of the display
            // order.
            cmbCGIListResponseSave.Add(1, CmnForm.GetWord((int)eWordIDs.Save));
            cmbCGIListResponseSave.Add(0, CmnForm.GetWord((int)eWordIDs.NotSave));
            this.labelCGIListResponse.Text = CmnForm.GetWord((int)eWordIDs.CGIListResponsePath);
            this.btnCGIListResponseFolder.Text = CmnForm.GetWord((int)eWordIDs.lblBtnBrowseToRefer);

            this.labelSendCGIPath.Text = SendCGIPath;
            // The stored values are applied only after the entries exist, so each value has an
            // entry to match.
            this.cmbHttpMethods.SetInternalVal(HttpMethods);
            this.cmbCGIListResponseSave.SetInternalVal(CGIListResponseSave);
            this.labelCGIListResponsePath.Text = CGIListResponsePath;

            //サイズ設定
            this.tabPage11.Text = CmnForm.GetWord((int)eWordIDs.SizeSetting);
            this.grpJpegSize.Text = CmnForm.GetWord((int)eWordIDs.ImageSize);
            this.labelJpegSize.Text = CmnForm.GetWord((int)eWordIDs.LabelJpegSize);
            // The internal value is the image width. The display text covers both the 4:3 and the
            // 16:9 height for that width.
            cmbJpegSize.Add(320, CmnForm.GetWord((int)eWordIDs.Resolution320_240_180));
            cmbJpegSize.Add(640, CmnForm.GetWord((int)eWordIDs.Resolution640_480_360));
            cmbJpegSize.Add(1280, CmnForm.GetWord((int)eWordIDs.Resolution1280_960_720));
            // JpegSize is matched against the widths 320, 640 and 1280 added just above.
            this.cmbJpegSize.SetInternalVal(JpegSize);
            this.grpRepStrLimit.Text = CmnForm.GetWord((int)eWordIDs.grpRepStrLimit);
            this.lblRepStrLimit.Text = CmnForm.GetWord((int)eWordIDs.lblRepStrLimit);
            // The unit label next to nmRepStrLimit.
            this.lblString.Text = CmnForm.GetWord((int)eWordIDs.lblString);
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its designer
            // range of 20 to 40. Callers must pass a value in that range.
            this.nmRepStrLimit.Value = repStrLimit;
        }

        /// <summary>
        /// 表示メニューをツリーに追加する
        /// </summary>
        /// <param name="xmlNode"></param>
        private void CheckTree(XmlNode xmlNode)
        {
            // A missing top node, because the ItemFile was not loaded or lacks the path, leaves
            // the tree empty.
            if (xmlNode != null)
            {
                // Only direct children of the top node are examined. Comments and text nodes fail
                // the element check and are skipped.
                foreach (XmlNode n in xmlNode.ChildNodes)
                {
                    if (n.NodeType == XmlNodeType.Element)
                    {
                        // Only the listed section names become top-level nodes; any other element
                        // is skipped. Each node's Tag keeps the XML element name, which
                        // treeView1_AfterCheck matches on.
                        if (n.Name.CompareTo(NodeNameCamera) == 0)
                        {
                            // Each branch repeats one pattern: a new node, its localized text,
                            // children from MakeTree, Tag set to the section name, then adding it
                            // to treeView1. Nodes appear in XML order, and a section node starts
                            // unchecked whatever its children hold.
                            TreeNode cameraInfo = new TreeNode();
                            cameraInfo.Text = CmnForm.GetWord((int)eWordIDs.GrpMachineInfo);
                            MakeTree(n, ref cameraInfo);
                            cameraInfo.Tag = NodeNameCamera;
                            treeView1.Nodes.Add(cameraInfo);
                        }
                        else if (n.Name.CompareTo(NodeNameBase) == 0)
                        {
                            // The BASE section, labelled GrpBaseInfo.
                            TreeNode baseInfo = new TreeNode();
                            baseInfo.Text = CmnForm.GetWord((int)eWordIDs.GrpBaseInfo);
                            MakeTree(n, ref baseInfo);
                            baseInfo.Tag = NodeNameBase;
                            treeView1.Nodes.Add(baseInfo);
                        }
                        else if (n.Name.CompareTo(NodeNameJPEG_H264) == 0)
                        {
                            // The JPEG_H264 section, labelled GrpJpegH264Info.
                            TreeNode jpegH264Info = new TreeNode();
                            jpegH264Info.Text = CmnForm.GetWord((int)eWordIDs.GrpJpegH264Info);
                            MakeTree(n, ref jpegH264Info);
                            jpegH264Info.Tag = NodeNameJPEG_H264;
                            treeView1.Nodes.Add(jpegH264Info);
                        }
                        else if (n.Name.CompareTo(NodeNameJPEG) == 0)
                        {
                            TreeNode jpegInfo = new TreeNode();
                            jpegInfo.Text = CmnForm.GetWord((int)eWordIDs.GrpJpegInfo);
                            MakeTree(n, ref jpegInfo);
                            jpegInfo.Tag = NodeNameJPEG;
                            treeView1.Nodes.Add(jpegInfo);
                        }
                        else if (n.Name.CompareTo(NodeNameH264_1) == 0)
                        {
                            TreeNode h264_1Info = new TreeNode();
                            h264_1Info.Text = CmnForm.GetWord((int)eWordIDs.GrpH264Info_1);
                            MakeTree(n, ref h264_1Info);
                            h264_1Info.Tag = NodeNameH264_1;
                            treeView1.Nodes.Add(h264_1Info);
                        }
                        else if (n.Name.CompareTo(NodeNameH264_2) == 0)
                        {
                            TreeNode h264_2Info = new TreeNode();
                            h264_2Info.Text = CmnForm.GetWord((int)eWordIDs.GrpH264Info_2);
                            MakeTree(n, ref h264_2Info);
                            h264_2Info.Tag = NodeNameH264_2;
                            treeView1.Nodes.Add(h264_2Info);
                        }
                        else if (n.Name.CompareTo(NodeNameH264_3) == 0)
                        {
                            TreeNode h264_3Info = new TreeNode();
                            h264_3Info.Text = CmnForm.GetWord((int)eWordIDs.GrpH264Info_3);
                            MakeTree(n, ref h264_3Info);
                            h264_3Info.Tag = NodeNameH264_3;
                            treeView1.Nodes.Add(h264_3Info);
                        }
                        else if (n.Name.CompareTo(NodeNameH264_4) == 0)
                        {
                            TreeNode h264_4Info = new TreeNode();
                            h264_4Info.Text = CmnForm.GetWord((int)eWordIDs.GrpH264Info_4);
                            MakeTree(n, ref h264_4Info);
                            h264_4Info.Tag = NodeNameH264_4;
                            treeView1.Nodes.Add(h264_4Info);
                        }
                        else if (n.Name.CompareTo(NodeNameImageAdjust) == 0)
                        {
                            // The IMAGE_ADJUST section, labelled GrpImageAdjust.
                            TreeNode ImageAdjust = new TreeNode();
                            ImageAdjust.Text = CmnForm.GetWord((int)eWordIDs.GrpImageAdjust);
                            MakeTree(n, ref ImageAdjust);
                            ImageAdjust.Tag = NodeNameImageAdjust;
                            treeView1.Nodes.Add(ImageAdjust);
                        }
                        else if (n.Name.CompareTo(NodeNameALARM) == 0)
                        {
                            TreeNode alarmInfo = new TreeNode();
                            alarmInfo.Text = CmnForm.GetWord((int)eWordIDs.GrpAlarm);
                            MakeTree(n, ref alarmInfo);
                            alarmInfo.Tag = NodeNameALARM;
                            treeView1.Nodes.Add(alarmInfo);
                        }
                        else if (n.Name.CompareTo(NodeNameNOTICE) == 0)
                        {
                            TreeNode noticeInfo = new TreeNode();
                            noticeInfo.Text = CmnForm.GetWord((int)eWordIDs.GrpNotice);
                            MakeTree(n, ref noticeInfo);
                            noticeInfo.Tag = NodeNameNOTICE;
                            treeView1.Nodes.Add(noticeInfo);
                        }
                        else if (n.Name.CompareTo(NodeNameSECURITY) == 0)
                        {
                            TreeNode securityInfo = new TreeNode();
                            securityInfo.Text = CmnForm.GetWord((int)eWordIDs.GrpSecurity);
                            MakeTree(n, ref securityInfo);
                            securityInfo.Tag = NodeNameSECURITY;
                            treeView1.Nodes.Add(securityInfo);
                        }
                        else if (n.Name.CompareTo(NodeNameNETWORK) == 0)
                        {
                            TreeNode networkInfo = new TreeNode();
                            networkInfo.Text = CmnForm.GetWord((int)eWordIDs.GrpNetwork);
                            MakeTree(n, ref networkInfo);
                            networkInfo.Tag = NodeNameNETWORK;
                            treeView1.Nodes.Add(networkInfo);
                        }
                        else if (n.Name.CompareTo(NodeNameNTP) == 0)
                        {
                            TreeNode ntpInfo = new TreeNode();
                            ntpInfo.Text = CmnForm.GetWord((int)eWordIDs.GrpNtp);
                            MakeTree(n, ref ntpInfo);
                            ntpInfo.Tag = NodeNameNTP;
                            treeView1.Nodes.Add(ntpInfo);
                        }
                        else if (n.Name.CompareTo(NodeNameMAINTENANCE) == 0)
                        {
                            // The MAINTENANCE section is the last name tried. An element matching
                            // none of these names gets no node.
                            TreeNode maintenanceInfo = new TreeNode();
                            maintenanceInfo.Text = CmnForm.GetWord((int)eWordIDs.GrpMaintenance);
                            MakeTree(n, ref maintenanceInfo);
                            maintenanceInfo.Tag = NodeNameMAINTENANCE;
                            treeView1.Nodes.Add(maintenanceInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Make TreeNode
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <param name="trvParent"></param>
        private void MakeTree(XmlNode xmlNode, ref TreeNode trvParent)
        {
            // Only element children whose name is a key in TreeViewString become nodes. Other
            // elements in the section are left out of the tree.
            foreach (XmlNode n in xmlNode)
            {
                // Enumerating xmlNode directly walks its child nodes, the same set CheckTree reads
                // through ChildNodes.
                if (n.NodeType == XmlNodeType.Element && !string.IsNullOrEmpty(n.Name))
                {
                    TreeNode node = new TreeNode();
                    if (TreeViewString.ContainsKey(n.Name))
                    {
                        // ElementString becomes the visible text and PropertyValue the Tag.
                        // btnOK_Click later recovers the key by comparing PropertyValue with this
                        // Tag, so distinct PropertyValue values keep each node tied to one
                        // element.
                        ElementInfo info = TreeViewString[n.Name];
                        node.Text = info.ElementString;
                        node.Tag = info.PropertyValue;
                        // The node is added before Checked is set. Its AfterCheck call then meets
                        // a node with a parent and changes nothing else.
                        trvParent.Nodes.Add(node);
                        // A node is checked only when the element text is exactly "on"; any other
                        // text, including empty, leaves it unchecked.
                        if (n.InnerText.CompareTo(XmlNodeValueOn) == 0)
                        {
                            node.Checked = true;
                        }
                        else
                        {
                            node.Checked = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 子ノードを制御する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only top-level nodes that have children push their state down. Setting a child's
            // Checked raises AfterCheck again, but that child has a parent, so the cascade stops
            // after one level.
            if (e.Node.Parent == null && e.Node.Nodes.Count != 0)
            {
                // All top-level nodes are scanned to find the one whose Tag equals the clicked
                // node's Tag. Section names are distinct, so this is the clicked node itself.
                foreach (TreeNode tn in treeView1.Nodes)
                {
                    // Top-level Tags are the section-name strings set in CheckTree. The loop finds
                    // the clicked section by that string.
                    string tag = (string)tn.Tag;
                    // The string casts rely on every top-level Tag being a section-name string, as
                    // CheckTree sets.
                    if (tag.CompareTo((string)e.Node.Tag) == 0)
                    {
                        foreach (TreeNode n in tn.Nodes)
                        {
                            // Example: unchecking the NETWORK section sets every child under it to
                            // false. Each child's own AfterCheck then passes the Parent test and
                            // does nothing.
                            n.Checked = tn.Checked;
                        }
                        break;
                    }
                }
            }
        }
        //END ADD 2013/12/16 CGI全取得



        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The four start boxes are joined into dotted text and checked by CheckParam.IpFormat
            // before any number is parsed.
            int nResult = CheckParam.IpFormat
                (this.txtStartIP1.Text + "." + this.txtStartIP2.Text + "." + this.txtStartIP3.Text + "." + this.txtStartIP4.Text);
            if ((5 != (nResult & 5))
                && (5 != (nResult & 6)))
            {
                // Focus goes to the first octet of the failing address before the message is
                // shown.
                this.txtStartIP1.Focus();
                ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblTitleError);
                return;
            }
            // The end address gets the same check, and a failure focuses the first end box.
            nResult = CheckParam.IpFormat
                (this.txtEndIP1.Text + "." + this.txtEndIP2.Text + "." + this.txtEndIP3.Text + "." + this.txtEndIP4.Text);
            if ((5 != (nResult & 5))
                && (5 != (nResult & 6)))
            {
                this.txtEndIP1.Focus();
                ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblTitleError);
                return;
            }

            //検出範囲の妥当性確認
            int nStartAddr = ConvertIPAddress(this.txtStartIP1.Text, this.txtStartIP2.Text, this.txtStartIP3.Text, this.txtStartIP4.Text);
            nStartAddr = System.Net.IPAddress.NetworkToHostOrder(nStartAddr);
            int nEndAddr = ConvertIPAddress(this.txtEndIP1.Text, this.txtEndIP2.Text, this.txtEndIP3.Text, this.txtEndIP4.Text);
            nEndAddr = System.Net.IPAddress.NetworkToHostOrder(nEndAddr);
            // A range whose start lies above its end is rejected, and focus goes to the first
            // start octet.
            if (nStartAddr > nEndAddr)
            {
                this.txtStartIP1.Focus();
                ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblTitleError);
                return;
            }
            // Both ends must lie inside the Base range supplied by the caller. The Base values are
            // compared in the same packed order as nStartAddr and nEndAddr.
            if (nStartAddr < m_nND400DetectAddrStart_Base || nStartAddr > m_nND400DetectAddrEnd_Base)
            {
                this.txtStartIP1.Focus();
                ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblTitleError);
                return;
            }
            if (nEndAddr < m_nND400DetectAddrStart_Base || nEndAddr > m_nND400DetectAddrEnd_Base)
            {
                this.txtEndIP1.Focus();
                ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblTitleError);
                return;
            }
            if (nStartAddr == 0 && nEndAddr == 0 && chkND400Detect.Checked)
            {
                this.txtStartIP1.Focus();
                ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblTitleError);
                return;
            }

            // The tree save, the search-time parse and the credential checks all run inside this
            // try. An exception from any of them is shown as an invalid-value error unless the
            // form is closing.
            try
            {
                // m_SendCameraCGI is true only for the constructor that builds the display tree
                // through Init4. Only in that case does the tree hold nodes whose Tag can be read
                // back here.
                if (m_SendCameraCGI)
                {
                    // The item file is changed and saved before the search-time and credential
                    // checks that follow. An early return after this point does not undo the save.
                    foreach (TreeNode baseNode in this.treeView1.Nodes)
                    {
                        foreach (TreeNode childNode in baseNode.Nodes)
                        {
                            // nodeName is reset for each child, so a child with no matching
                            // descriptor cannot reuse the previous child's key.
                            string nodeName = string.Empty;

                            //ディスクリプタ取得
                            foreach (KeyValuePair<string, ElementInfo> kv in this.TreeViewString)
                            {
                                // The descriptor key is found by matching PropertyValue against
                                // the child Tag, which MakeTree set. If no entry matches, nodeName
                                // stays empty and ChangeItemValue changes nothing. If several
                                // entries match, the last one wins.
                                if (kv.Value.PropertyValue == (int)childNode.Tag)
                                {
                                    nodeName = kv.Key;
                                }
                            }

                            //ディスクリプタを変更
                            if (childNode.Checked == false)
                            {
                                // Only child nodes are written. A section node's own check state
                                // is not stored anywhere.
                                ChangeItemValue(nodeName, Option.XmlNodeValueOff);
                            }
                            else
                            {
                                ChangeItemValue(nodeName, Option.XmlNodeValueOn);
                            }
                        }
                    }

                    //XML保存
                    string filePath = Path.Combine(SharedInstance.DataPath, "CameraSettingItem.xml");
                    // The item file is written under the data folder with a fixed file name.
                    // Option.ItemFile is static, so every later user of ItemFile sees the updated
                    // values.
                    Option.ItemFile.Save(filePath);
                }

                // An empty box gets its own check, so it is reported with the input-error title
                // instead of reaching Convert.ToInt32 and the catch's title.
                if (string.IsNullOrEmpty(txtSearchTime.Text))
                {
                    this.txtSearchTime.Focus();
                    ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                    return;
                }

                // A non-numeric entry makes Convert.ToInt32 throw, and the catch below reports it
                // as an invalid value. The accepted range is 5 to 30 inclusive.
                int time = Convert.ToInt32(txtSearchTime.Text);
                if (time < MinimumSearchTime || MaximumSearchTime < time)
                {
                    this.txtSearchTime.Focus();
                    ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                    return;
                }

                //バージョンアップ時の初期化
                if (this.radioNotInitial != null && this.radioInitial != null)
                {
                    if (this.radioNotInitial.Checked)
                    {
                        m_InitialVerup = false;
                    }
                    else if (this.radioInitial.Checked)
                    {
                        m_InitialVerup = true;
                    }
                }

                //変更
                //カメラタイトル、動画配信設定
                //START >> MOD 2013/9/25 ND400対応
                m_ChkBoxUpCam[0] = chkCamUpCamtitle.Checked;
                // The three flags are copied on every OK, even when tabPage4 was removed. In that
                // case they carry the designer defaults: true, true, false.
                m_ChkBoxUpCam[1] = chkCamUpH264mladd.Checked;
                m_ChkBoxUpCam[2] = chkRecUpNetwork.Checked;
                //END << MOD 2013/9/25 ND400対応

                //START ADD 2013/12/11 自律BRIXは便宜上処理はカメラ向けと同様扱いにする
                if (!m_SendCameraCGI)
                {
                    // The first-page checks run in the order camera, recorder, NX recorder, other
                    // devices for user names, then the same order for passwords. The first failure
                    // focuses its box and stops.
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtCamUserDef.Text))
                    {
                        this.txtCamUserDef.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtRecUserDef.Text))
                    {
                        this.txtRecUserDef.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtRecUserDef_2.Text))
                    {
                        this.txtRecUserDef_2.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtMiscUserDef.Text))
                    {
                        this.txtMiscUserDef.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtCamPassDef.Text))
                    {
                        this.txtCamPassDef.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtRecPassDef.Text))
                    {
                        this.txtRecPassDef.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtRecPassDef_2.Text))
                    {
                        this.txtRecPassDef_2.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtMiscPassDef.Text))
                    {
                        this.txtMiscPassDef.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                }
                else
                {
                    //ND400対応_20131020
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtCamUserDef2.Text))
                    {
                        this.txtCamUserDef2.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    // This branch checks the second page in the same order. The Hcm user name
                    // comes after the other user names, and the Hcm password comes last.
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtRecUserDef2.Text))
                    {
                        this.txtRecUserDef2.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtRecUserDef2_2.Text))
                    {
                        this.txtRecUserDef2_2.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtMiscUserDef2.Text))
                    {
                        this.txtMiscUserDef2.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    //START ADD 2013/12/16 自律BRIXの初期化
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtHcmUserDef.Text))
                    {
                        this.txtHcmUserDef.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    //END ADD 2013/12/16 自律BRIXの初期化
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtCamPassDef2.Text))
                    {
                        this.txtCamPassDef2.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtRecPassDef2.Text))
                    {
                        this.txtRecPassDef2.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtRecPassDef2_2.Text))
                    {
                        this.txtRecPassDef2_2.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtMiscPassDef2.Text))
                    {
                        this.txtMiscPassDef2.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    //START ADD 2013/12/16 自律BRIXの初期化
                    if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtHcmPassDef.Text))
                    {
                        this.txtHcmPassDef.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }
                    //END ADD 2013/12/16 自律BRIXの初期化
                }
                //END ADD 2013/12/11 自律BRIXは便宜上処理はカメラ向けと同様扱いにする

                //ND400対応_20131020
                //機器探索IPアドレス(ND400の検出範囲)

                m_nND400DetectAddrStart = ConvertIPAddress(this.txtStartIP4.Text, this.txtStartIP3.Text, this.txtStartIP2.Text, this.txtStartIP1.Text);
                m_nND400DetectAddrEnd = ConvertIPAddress(this.txtEndIP4.Text, this.txtEndIP3.Text, this.txtEndIP2.Text, this.txtEndIP1.Text);

                
                //ND400対応_20131105
                m_ND400Detect = chkND400Detect.Checked;
				
                //言語設定
                if (this.radioJPN.Checked)
                {
                    // If no language radio were checked, SharedInstance.Language would keep its
                    // earlier value.
                    SharedInstance.Language = LanguageType.JPN;
                }
                else if (this.radioENG.Checked)
                {
                    SharedInstance.Language = LanguageType.ENG;
                }
                //START >> ADD 2014/8/21 中国語化
                else if (this.radioCHN.Checked)
                {
                    SharedInstance.Language = LanguageType.CHN;
                }
                //END << ADD 2014/8/21 中国語化

                //ブラウザ設定
                if (radioBrowseIE.Checked)
                {
                    // Exactly one of the two browser radios is checked, so this value matches the
                    // visible choice.
                    m_ForceBrowseIE = true;
                }
                else
                {
                    m_ForceBrowseIE = false;
                }

                //言語設定をファイルに出力
                m_configXml.SetXmlText(XML_PATH_LANGUAGE, Convert.ToString((int)SharedInstance.Language));

            }
            catch (Exception)
            {
                // An exception raised while the form is closing is swallowed. DialogResult is then
                // still set to OK below.
                if (!this.IsClosingForm)
                {
                    ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblTitleError);
                    return;
                }
            }

            // Setting DialogResult closes a modal dialog. Every validation failure above returns
            // before this line, so the caller gets OK only after all checks pass.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// CANCELボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel sets no fields. Field-backed properties keep their earlier values, while
            // control-backed properties still show any edits.
            this.DialogResult = DialogResult.Cancel;
        }
        //-----------------------------------------------------------------------
        //20140806
        private void linkLaSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkVisited changes the link's colour. LinkData is the URL string added in Init2,
            // and Process.Start opens it through the shell.
            this.linkLaSite.LinkVisited = true;
            System.Diagnostics.Process.Start(e.Link.LinkData as string);
        }
        //-----------------------------------------------------------------------

        #region ボタンクリック
		//-----------------------------------------------------------------------

        /// <summary>
        /// 参照ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowseFolder_Click(object sender, EventArgs e)
        {
            //フォルダブラウザ生成
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            // The current path is both the dialog's description text and its starting folder.
            dialog.Description = lblSavePath.Text;
            dialog.SelectedPath = lblSavePath.Text;

            //long版パスを処理対象とする
            const int ChangeReportPath = 180;
            // The folder dialog is shown again until the chosen path is at most 180 characters.
            // Cancel disposes the dialog and leaves the label unchanged.
            do
            {
                // Example: choosing a 200-character path reopens the dialog, while choosing a
                // 120-character path ends the loop and updates the label.
                if (DialogResult.Cancel == dialog.ShowDialog())
                {
                    dialog.Dispose();
                    return;
                }
            } while (ChangeReportPath < dialog.SelectedPath.Length);
            lblSavePath.Text = dialog.SelectedPath;
            //完了ダイアログ表示
            dialog.Dispose();
        }

        /// <summary>
        /// Browses for the device settings folder shown in lblSavePath2 and returned by SavePath2.
        /// </summary>
        private void btnBrowseFolder2_Click(object sender, EventArgs e)
        {
            //フォルダブラウザ生成
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            dialog.Description = lblSavePath2.Text;
            dialog.SelectedPath = lblSavePath2.Text;

            //long版パスを処理対象とする
            const int ChangeReportPath = 180;
            // Same 180-character rule as btnBrowseFolder_Click, applied to the device settings
            // folder.
            do
            {
                if (DialogResult.Cancel == dialog.ShowDialog())
                {
                    dialog.Dispose();
                    return;
                }
            } while (ChangeReportPath < dialog.SelectedPath.Length);
            lblSavePath2.Text = dialog.SelectedPath;
            //完了ダイアログ表示
            dialog.Dispose();
        }

        /// <summary>
        /// CGIリストボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCGIListFolder_Click(object sender, EventArgs e)
        {
            // The starting folder is the directory of the current list file. An empty path or a
            // folder that no longer exists falls back to the desktop.
            string result = string.IsNullOrEmpty(this.SendCGIPath) ? null : System.IO.Path.GetDirectoryName(this.SendCGIPath);
            //保存情報は初期状態は空
            if (string.IsNullOrEmpty(result))
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }

            if (!Directory.Exists(result))
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }

            // Load files
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // The filter comes from the lblExtTypeText word, so that word must use
            // OpenFileDialog's filter format, or the assignment throws ArgumentException.
            openFileDialog1.Filter = CmnForm.GetWord((int)eWordIDs.lblExtTypeText);
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.DefaultExt = CmnForm.GetWord((int)eWordIDs.defExtTxt);
            openFileDialog1.InitialDirectory = result; // 初期フォルダを指定する
            // Cancel keeps the previous path. On OK, the full file name replaces the label text.
            if (DialogResult.Cancel == openFileDialog1.ShowDialog())
            {
                openFileDialog1.Dispose();
                return;
            }

            this.labelSendCGIPath.Text = openFileDialog1.FileName;

            openFileDialog1.Dispose();
        }

        /// <summary>
        /// CGIレスポンス保存先ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCGIListResponseFolder_Click(object sender, EventArgs e)
        {
            //フォルダブラウザ生成
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            // Browses for the folder that CGIListResponsePath returns.
            dialog.Description = labelCGIListResponsePath.Text;
            dialog.SelectedPath = labelCGIListResponsePath.Text;

            //long版パスを処理対象とする
            const int ChangeReportPath = 180;
            // Same 180-character rule, applied to the CGI response folder.
            do
            {
                if (DialogResult.Cancel == dialog.ShowDialog())
                {
                    dialog.Dispose();
                    return;
                }
            } while (ChangeReportPath < dialog.SelectedPath.Length);
            this.labelCGIListResponsePath.Text = dialog.SelectedPath;
            //完了ダイアログ表示
            dialog.Dispose();
        }

        #endregion ボタンクリック

		//-----------------------------------------------------------------------

        private void chkPing_CheckedChanged(object sender, EventArgs e)
        {
            // This handler runs on user clicks and on the assignment in Init when Ping is true.
            if (true == chkPingSelect.Checked )
            {
                chkND400Detect.Enabled = true;
            }
            else
            {
                // Clearing the box as well as disabling it keeps ND400 detection from being
                // reported while PING is off.
                chkND400Detect.Enabled = false;
                chkND400Detect.Checked = false;
            }
        }

        //NIC情報_20131030
        private void btnNIC_Click(object sender, EventArgs e)
        {
            string errorMessage;
            string errorTitle;
            NetworkInterfaceInfo[] niInfo = null;

            // エラーメッセージ取得
            errorMessage = CmnForm.GetWord((int)eErrMsg.msgErrNICnotFound);
            // Both texts are fetched before the adapter query, so the failure path only shows
            // them.
            errorTitle = CmnForm.GetWord((int)eErrMsg.lblTitleError);
            // niInfo is filled through ref and used only when the call returns 200.
            int rtn = Network.GetNetworkCardInfo(ref niInfo);
            // GetNetworkCardInfo returns 200 on success. Any other value shows the "adapter not
            // found" message and keeps the current selection.
            if (200 != rtn)
            {
                MessageBox.Show(errorMessage, errorTitle);
                return;
            }
            //ダイアログ表示
            SelectNetworkCardForm SNCForm = new SelectNetworkCardForm(niInfo);
            // A stored adapter index larger than the adapter count is reset to 0, the first
            // adapter.
            if (niInfo.Length < m_NicNo)
            {
                m_NicNo = 0;       //該当NIC情報が存在しない場合は強制的に先頭を選択する
            }
            // The selection dialog opens with m_NicNo preselected.
            SNCForm.NicNo = m_NicNo;
            if (DialogResult.OK != SNCForm.ShowDialog())
            {
                SNCForm.Dispose();
                return;
            }
            // m_NicNo changes only when the selection dialog returns OK.
            m_NicNo = SNCForm.NicNo;
            SNCForm.Dispose();
        }

        //人感検知(visense)対応_20131020
        /// <summary>
        /// ItemFileの該当項目の値を変更する
        /// </summary>
        /// <param name="element">ディスクリプタ</param>
        /// <param name="value">値</param>
        private void ChangeItemValue(string element, string value)
        {
            // The top node is found by the same NodeNameTop2 path as in CheckTree. If ItemFile
            // lacks it, the loop below throws, and btnOK_Click's catch reports the exception.
            XmlNode topNode = null;
            topNode = Option.ItemFile.SelectSingleNode(NodeNameTop2);

            // Every section under the top node is searched. Within a section only the first
            // element with the matching name is updated, and sections are updated independently.
            foreach (XmlNode baseNode in topNode.ChildNodes)
            {
                foreach (XmlNode n in baseNode.ChildNodes)
                {
                    if (n.NodeType == XmlNodeType.Element
                        && n.Name.CompareTo(element) == 0)
                    {
                        // The break stops the search within this section only. The outer loop goes
                        // on to the next section.
                        n.InnerText = value;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Empty parts count as 0. strIP1 goes to the low byte and strIP4 to the high byte.
        /// Example: ("192","168","0","10") gives 0x0A00A8C0. Non-numeric text makes Convert.ToInt32
        /// throw.
        /// </summary>
        public int ConvertIPAddress(string strIP1, string strIP2, string strIP3, string strIP4)
        {
            // Each part is parsed and shifted without masking. A strIP4 of 128 or more makes the
            // result negative because it reaches the sign bit, and a part above 255 carries into
            // the next byte.
            if (string.IsNullOrEmpty(strIP1)) strIP1 = "0";
            if (string.IsNullOrEmpty(strIP2)) strIP2 = "0";
            if (string.IsNullOrEmpty(strIP3)) strIP3 = "0";
            if (string.IsNullOrEmpty(strIP4)) strIP4 = "0";
            return (Convert.ToInt32(strIP4) << 24) | (Convert.ToInt32(strIP3) << 16) 
                                        | (Convert.ToInt32(strIP2) << 8) | Convert.ToInt32(strIP1);
        }

        public void SelectedSecurityTab()
        {
            // This selects the first credential tab, used by every constructor except the
            // display-tree one.
            tabDisplay.SelectedTab = tabPage5;
        }

        public void SelectedSecurityTab2()
        {
            // This selects the second credential tab, used only by the display-tree constructor.
            tabDisplay.SelectedTab = tabPage7;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only when disposing is true, that is, on an explicit Dispose
			// and not from a finalizer.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コードの内容を変更しないでくだ
        /// さい。
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Option));
            this.tabDisplay = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grpND400Detect = new System.Windows.Forms.GroupBox();
            this.labelRange = new System.Windows.Forms.Label();
            this.txtEndIP4 = new TextBoxExt();
            this.txtEndIP3 = new TextBoxExt();
            this.txtEndIP2 = new TextBoxExt();
            this.txtEndIP1 = new TextBoxExt();
            this.txtStartIP4 = new TextBoxExt();
            this.txtStartIP3 = new TextBoxExt();
            this.txtStartIP2 = new TextBoxExt();
            this.txtStartIP1 = new TextBoxExt();
            this.labelND400Detect = new System.Windows.Forms.Label();
            this.chkND400Detect = new System.Windows.Forms.CheckBox();
            this.grpPingMonitoring = new System.Windows.Forms.GroupBox();
            this.chkPingSelect = new System.Windows.Forms.CheckBox();
            this.grpDeviceDetect = new System.Windows.Forms.GroupBox();
            this.labelSearchTime = new System.Windows.Forms.Label();
            this.txtSearchTime = new TextBoxExt();
            this.labelSecond = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.grpRecDef_2 = new System.Windows.Forms.GroupBox();
            this.txtRecPassDef_2 = new TextBoxExt();
            this.labelRecPassDef_2 = new System.Windows.Forms.Label();
            this.txtRecUserDef_2 = new TextBoxExt();
            this.labelRecUserDef_2 = new System.Windows.Forms.Label();
            this.labelAuthDescription = new System.Windows.Forms.Label();
            this.labelUserPassDef = new System.Windows.Forms.Label();
            this.grpMiscDef = new System.Windows.Forms.GroupBox();
            this.txtMiscPassDef = new TextBoxExt();
            this.labelMiscPassDef = new System.Windows.Forms.Label();
            this.txtMiscUserDef = new TextBoxExt();
            this.labelMiscUserDef = new System.Windows.Forms.Label();
            this.grpRecDef = new System.Windows.Forms.GroupBox();
            this.txtRecPassDef = new TextBoxExt();
            this.labelRecPassDef = new System.Windows.Forms.Label();
            this.txtRecUserDef = new TextBoxExt();
            this.labelRecUserDef = new System.Windows.Forms.Label();
            this.grpCamDef = new System.Windows.Forms.GroupBox();
            this.txtCamPassDef = new TextBoxExt();
            this.labelCamPassDef = new System.Windows.Forms.Label();
            this.txtCamUserDef = new TextBoxExt();
            this.labelCamUserDef = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.labelAuthDescription2 = new System.Windows.Forms.Label();
            this.grpMiscDef2 = new System.Windows.Forms.GroupBox();
            this.txtMiscPassDef2 = new TextBoxExt();
            this.labelMiscPassDef2 = new System.Windows.Forms.Label();
            this.txtMiscUserDef2 = new TextBoxExt();
            this.labelMiscUserDef2 = new System.Windows.Forms.Label();
            this.grpHcmDef = new System.Windows.Forms.GroupBox();
            this.txtHcmPassDef = new TextBoxExt();
            this.labelHcmPassDef = new System.Windows.Forms.Label();
            this.txtHcmUserDef = new TextBoxExt();
            this.labelHcmUserDef = new System.Windows.Forms.Label();
            this.grpRecDef2 = new System.Windows.Forms.GroupBox();
            this.txtRecPassDef2 = new TextBoxExt();
            this.labelRecPassDef2 = new System.Windows.Forms.Label();
            this.txtRecUserDef2 = new TextBoxExt();
            this.labelRecUserDef2 = new System.Windows.Forms.Label();
            this.grpRecDef2_2 = new System.Windows.Forms.GroupBox();
            this.txtRecPassDef2_2 = new TextBoxExt();
            this.labelRecPassDef2_2 = new System.Windows.Forms.Label();
            this.txtRecUserDef2_2 = new TextBoxExt();
            this.labelRecUserDef2_2 = new System.Windows.Forms.Label();
            this.grpCamDef2 = new System.Windows.Forms.GroupBox();
            this.txtCamPassDef2 = new TextBoxExt();
            this.labelCamPassDef2 = new System.Windows.Forms.Label();
            this.txtCamUserDef2 = new TextBoxExt();
            this.labelCamUserDef2 = new System.Windows.Forms.Label();
            this.labelUserPassDef2 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grpNIC = new System.Windows.Forms.GroupBox();
            this.btnNIC = new System.Windows.Forms.Button();
            this.labelNIC = new System.Windows.Forms.Label();
            this.grpOperationNum = new System.Windows.Forms.GroupBox();
            this.labelNum = new System.Windows.Forms.Label();
            this.cmbNum = new ComboBoxExt();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.grpVerUpCam = new System.Windows.Forms.GroupBox();
            this.labelInitial = new System.Windows.Forms.Label();
            this.radioNotInitial = new System.Windows.Forms.RadioButton();
            this.radioInitial = new System.Windows.Forms.RadioButton();
            this.linkLaSite = new System.Windows.Forms.LinkLabel();
            this.labelLink = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.grpUploadRec = new System.Windows.Forms.GroupBox();
            this.chkRecUpNetwork = new System.Windows.Forms.CheckBox();
            this.grpUploadCam = new System.Windows.Forms.GroupBox();
            this.chkCamUpH264mladd = new System.Windows.Forms.CheckBox();
            this.chkCamUpCamtitle = new System.Windows.Forms.CheckBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.btnBrowseFolder2 = new System.Windows.Forms.Button();
            this.lblSavePath2 = new System.Windows.Forms.Label();
            this.labelInfo4 = new System.Windows.Forms.Label();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.lblSavePath = new System.Windows.Forms.Label();
            this.labelInfo3 = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.labelInfo1 = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.btnCGIListResponseFolder = new System.Windows.Forms.Button();
            this.labelCGIListResponsePath = new System.Windows.Forms.Label();
            this.labelCGIListResponse = new System.Windows.Forms.Label();
            this.cmbCGIListResponseSave = new ComboBoxExt();
            this.labelCGIListResponseSave = new System.Windows.Forms.Label();
            this.cmbHttpMethods = new ComboBoxExt();
            this.labelHttpMethods = new System.Windows.Forms.Label();
            this.btnSendCGIFolder = new System.Windows.Forms.Button();
            this.labelSendCGIPath = new System.Windows.Forms.Label();
            this.labelSendCGI = new System.Windows.Forms.Label();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.grpJpegSize = new System.Windows.Forms.GroupBox();
            this.labelJpegSize = new System.Windows.Forms.Label();
            this.cmbJpegSize = new ComboBoxExt();
            this.grpRepStrLimit = new System.Windows.Forms.GroupBox();
            this.nmRepStrLimit = new System.Windows.Forms.NumericUpDown();
            this.lblRepStrLimit = new System.Windows.Forms.Label();
            this.lblString = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.grpBrowser = new System.Windows.Forms.GroupBox();
            this.radioBrowseWin = new System.Windows.Forms.RadioButton();
            this.radioBrowseIE = new System.Windows.Forms.RadioButton();
            this.grpLang = new System.Windows.Forms.GroupBox();
            this.radioCHN = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.radioJPN = new System.Windows.Forms.RadioButton();
            this.radioENG = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabDisplay.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grpND400Detect.SuspendLayout();
            this.grpPingMonitoring.SuspendLayout();
            this.grpDeviceDetect.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.grpRecDef_2.SuspendLayout();
            this.grpMiscDef.SuspendLayout();
            this.grpRecDef.SuspendLayout();
            this.grpCamDef.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.grpMiscDef2.SuspendLayout();
            this.grpHcmDef.SuspendLayout();
            this.grpRecDef2.SuspendLayout();
            this.grpRecDef2_2.SuspendLayout();
            this.grpCamDef2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpNIC.SuspendLayout();
            this.grpOperationNum.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.grpVerUpCam.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.grpUploadRec.SuspendLayout();
            this.grpUploadCam.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.grpJpegSize.SuspendLayout();
            this.grpRepStrLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmRepStrLimit)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.grpBrowser.SuspendLayout();
            this.grpLang.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabDisplay
            // 
            this.tabDisplay.Controls.Add(this.tabPage2);
            this.tabDisplay.Controls.Add(this.tabPage5);
            this.tabDisplay.Controls.Add(this.tabPage7);
            this.tabDisplay.Controls.Add(this.tabPage1);
            this.tabDisplay.Controls.Add(this.tabPage3);
            this.tabDisplay.Controls.Add(this.tabPage4);
            this.tabDisplay.Controls.Add(this.tabPage8);
            this.tabDisplay.Controls.Add(this.tabPage9);
            this.tabDisplay.Controls.Add(this.tabPage10);
            this.tabDisplay.Controls.Add(this.tabPage11);
            this.tabDisplay.Controls.Add(this.tabPage6);
            this.tabDisplay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabDisplay.Location = new System.Drawing.Point(3, 3);
            this.tabDisplay.Name = "tabDisplay";
            this.tabDisplay.SelectedIndex = 0;
            this.tabDisplay.Size = new System.Drawing.Size(640, 525);
            this.tabDisplay.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.tabPage2.Controls.Add(this.grpND400Detect);
            this.tabPage2.Controls.Add(this.grpPingMonitoring);
            this.tabPage2.Controls.Add(this.grpDeviceDetect);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(632, 499);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "機器検出";
            // 
            // grpND400Detect
            // 
            this.grpND400Detect.Controls.Add(this.labelRange);
            this.grpND400Detect.Controls.Add(this.txtEndIP4);
            this.grpND400Detect.Controls.Add(this.txtEndIP3);
            this.grpND400Detect.Controls.Add(this.txtEndIP2);
            this.grpND400Detect.Controls.Add(this.txtEndIP1);
            this.grpND400Detect.Controls.Add(this.txtStartIP4);
            this.grpND400Detect.Controls.Add(this.txtStartIP3);
            this.grpND400Detect.Controls.Add(this.txtStartIP2);
            this.grpND400Detect.Controls.Add(this.txtStartIP1);
            this.grpND400Detect.Controls.Add(this.labelND400Detect);
            this.grpND400Detect.Controls.Add(this.chkND400Detect);
            this.grpND400Detect.Location = new System.Drawing.Point(4, 204);
            this.grpND400Detect.Name = "grpND400Detect";
            this.grpND400Detect.Size = new System.Drawing.Size(620, 152);
            this.grpND400Detect.TabIndex = 4;
            this.grpND400Detect.TabStop = false;
            this.grpND400Detect.Text = "ND400の検出";
            // 
            // labelRange
            // 
            this.labelRange.AutoSize = true;
            this.labelRange.ForeColor = System.Drawing.Color.Black;
            this.labelRange.Location = new System.Drawing.Point(175, 98);
            this.labelRange.Name = "labelRange";
            this.labelRange.Size = new System.Drawing.Size(17, 12);
            this.labelRange.TabIndex = 22;
            this.labelRange.Text = "～";
            // 
            // txtEndIP4
            // 
            this.txtEndIP4.EnableCopyPaste = true;
            this.txtEndIP4.LimitedMode = true;
            this.txtEndIP4.Location = new System.Drawing.Point(134, 118);
            this.txtEndIP4.Name = "txtEndIP4";
            this.txtEndIP4.Size = new System.Drawing.Size(35, 21);
            this.txtEndIP4.TabIndex = 21;
            this.txtEndIP4.ValidCharcters = "";
            // 
            // txtEndIP3
            // 
            this.txtEndIP3.EnableCopyPaste = true;
            this.txtEndIP3.LimitedMode = true;
            this.txtEndIP3.Location = new System.Drawing.Point(93, 118);
            this.txtEndIP3.Name = "txtEndIP3";
            this.txtEndIP3.Size = new System.Drawing.Size(35, 21);
            this.txtEndIP3.TabIndex = 20;
            this.txtEndIP3.ValidCharcters = "";
            // 
            // txtEndIP2
            // 
            this.txtEndIP2.EnableCopyPaste = true;
            this.txtEndIP2.LimitedMode = true;
            this.txtEndIP2.Location = new System.Drawing.Point(52, 118);
            this.txtEndIP2.Name = "txtEndIP2";
            this.txtEndIP2.Size = new System.Drawing.Size(35, 21);
            this.txtEndIP2.TabIndex = 19;
            this.txtEndIP2.ValidCharcters = "";
            // 
            // txtEndIP1
            // 
            this.txtEndIP1.EnableCopyPaste = true;
            this.txtEndIP1.LimitedMode = true;
            this.txtEndIP1.Location = new System.Drawing.Point(11, 118);
            this.txtEndIP1.Name = "txtEndIP1";
            this.txtEndIP1.Size = new System.Drawing.Size(35, 21);
            this.txtEndIP1.TabIndex = 18;
            this.txtEndIP1.ValidCharcters = "";
            // 
            // txtStartIP4
            // 
            this.txtStartIP4.EnableCopyPaste = true;
            this.txtStartIP4.LimitedMode = true;
            this.txtStartIP4.Location = new System.Drawing.Point(134, 91);
            this.txtStartIP4.Name = "txtStartIP4";
            this.txtStartIP4.Size = new System.Drawing.Size(35, 21);
            this.txtStartIP4.TabIndex = 17;
            this.txtStartIP4.ValidCharcters = "";
            // 
            // txtStartIP3
            // 
            this.txtStartIP3.EnableCopyPaste = true;
            this.txtStartIP3.LimitedMode = true;
            this.txtStartIP3.Location = new System.Drawing.Point(93, 91);
            this.txtStartIP3.Name = "txtStartIP3";
            this.txtStartIP3.Size = new System.Drawing.Size(35, 21);
            this.txtStartIP3.TabIndex = 16;
            this.txtStartIP3.ValidCharcters = "";
            // 
            // txtStartIP2
            // 
            this.txtStartIP2.EnableCopyPaste = true;
            this.txtStartIP2.LimitedMode = true;
            this.txtStartIP2.Location = new System.Drawing.Point(52, 91);
            this.txtStartIP2.Name = "txtStartIP2";
            this.txtStartIP2.Size = new System.Drawing.Size(35, 21);
            this.txtStartIP2.TabIndex = 15;
            this.txtStartIP2.ValidCharcters = "";
            // 
            // txtStartIP1
            // 
            this.txtStartIP1.EnableCopyPaste = true;
            this.txtStartIP1.LimitedMode = true;
            this.txtStartIP1.Location = new System.Drawing.Point(11, 91);
            this.txtStartIP1.Name = "txtStartIP1";
            this.txtStartIP1.Size = new System.Drawing.Size(35, 21);
            this.txtStartIP1.TabIndex = 14;
            this.txtStartIP1.ValidCharcters = "";
            // 
            // labelND400Detect
            // 
            this.labelND400Detect.Location = new System.Drawing.Point(10, 70);
            this.labelND400Detect.Name = "labelND400Detect";
            this.labelND400Detect.Size = new System.Drawing.Size(600, 20);
            this.labelND400Detect.TabIndex = 7;
            this.labelND400Detect.Text = "ND400の検出範囲";
            // 
            // chkND400Detect
            // 
            this.chkND400Detect.AutoEllipsis = true;
            this.chkND400Detect.Location = new System.Drawing.Point(3, 28);
            this.chkND400Detect.Name = "chkND400Detect";
            this.chkND400Detect.Padding = new System.Windows.Forms.Padding(5);
            this.chkND400Detect.Size = new System.Drawing.Size(600, 30);
            this.chkND400Detect.TabIndex = 6;
            this.chkND400Detect.Text = "PINGコマンドを使用してND400を検出します。";
            this.chkND400Detect.UseVisualStyleBackColor = true;
            // 
            // grpPingMonitoring
            // 
            this.grpPingMonitoring.Controls.Add(this.chkPingSelect);
            this.grpPingMonitoring.Location = new System.Drawing.Point(4, 111);
            this.grpPingMonitoring.Name = "grpPingMonitoring";
            this.grpPingMonitoring.Size = new System.Drawing.Size(620, 87);
            this.grpPingMonitoring.TabIndex = 3;
            this.grpPingMonitoring.TabStop = false;
            this.grpPingMonitoring.Text = "PINGコマンド";
            // 
            // chkPingSelect
            // 
            this.chkPingSelect.AutoEllipsis = true;
            this.chkPingSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkPingSelect.Location = new System.Drawing.Point(3, 17);
            this.chkPingSelect.Name = "chkPingSelect";
            this.chkPingSelect.Padding = new System.Windows.Forms.Padding(5);
            this.chkPingSelect.Size = new System.Drawing.Size(614, 67);
            this.chkPingSelect.TabIndex = 6;
            this.chkPingSelect.Text = "PINGコマンドを使用して機器の生存確認を行います。";
            this.chkPingSelect.UseVisualStyleBackColor = true;
            this.chkPingSelect.CheckedChanged += new System.EventHandler(this.chkPing_CheckedChanged);
            // 
            // grpDeviceDetect
            // 
            this.grpDeviceDetect.Controls.Add(this.labelSearchTime);
            this.grpDeviceDetect.Controls.Add(this.txtSearchTime);
            this.grpDeviceDetect.Controls.Add(this.labelSecond);
            this.grpDeviceDetect.Location = new System.Drawing.Point(4, 6);
            this.grpDeviceDetect.Name = "grpDeviceDetect";
            this.grpDeviceDetect.Size = new System.Drawing.Size(620, 99);
            this.grpDeviceDetect.TabIndex = 2;
            this.grpDeviceDetect.TabStop = false;
            this.grpDeviceDetect.Text = "検出時間";
            // 
            // labelSearchTime
            // 
            this.labelSearchTime.AutoEllipsis = true;
            this.labelSearchTime.Location = new System.Drawing.Point(5, 17);
            this.labelSearchTime.Name = "labelSearchTime";
            this.labelSearchTime.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.labelSearchTime.Size = new System.Drawing.Size(600, 52);
            this.labelSearchTime.TabIndex = 3;
            this.labelSearchTime.Text = "機器検出の時間を入力してください。\r\n";
            // 
            // txtSearchTime
            // 
            this.txtSearchTime.EnableCopyPaste = true;
            this.txtSearchTime.LimitedMode = true;
            this.txtSearchTime.Location = new System.Drawing.Point(7, 67);
            this.txtSearchTime.Name = "txtSearchTime";
            this.txtSearchTime.Size = new System.Drawing.Size(76, 21);
            this.txtSearchTime.TabIndex = 11;
            this.txtSearchTime.Text = "15";
            this.txtSearchTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSearchTime.ValidCharcters = "";
            // 
            // labelSecond
            // 
            this.labelSecond.AutoSize = true;
            this.labelSecond.ForeColor = System.Drawing.Color.Black;
            this.labelSecond.Location = new System.Drawing.Point(89, 70);
            this.labelSecond.Name = "labelSecond";
            this.labelSecond.Size = new System.Drawing.Size(55, 12);
            this.labelSecond.TabIndex = 10;
            this.labelSecond.Text = "秒(5～30)";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.tabPage5.Controls.Add(this.grpRecDef_2);
            this.tabPage5.Controls.Add(this.labelAuthDescription);
            this.tabPage5.Controls.Add(this.labelUserPassDef);
            this.tabPage5.Controls.Add(this.grpMiscDef);
            this.tabPage5.Controls.Add(this.grpRecDef);
            this.tabPage5.Controls.Add(this.grpCamDef);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(632, 499);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "認証設定";
            // 
            // grpRecDef_2
            // 
            this.grpRecDef_2.Controls.Add(this.txtRecPassDef_2);
            this.grpRecDef_2.Controls.Add(this.labelRecPassDef_2);
            this.grpRecDef_2.Controls.Add(this.txtRecUserDef_2);
            this.grpRecDef_2.Controls.Add(this.labelRecUserDef_2);
            this.grpRecDef_2.Location = new System.Drawing.Point(6, 110);
            this.grpRecDef_2.Name = "grpRecDef_2";
            this.grpRecDef_2.Size = new System.Drawing.Size(620, 69);
            this.grpRecDef_2.TabIndex = 2;
            this.grpRecDef_2.TabStop = false;
            this.grpRecDef_2.Text = "レコーダー(NXシリーズ)";
            // 
            // txtRecPassDef_2
            // 
            this.txtRecPassDef_2.EnableCopyPaste = true;
            this.txtRecPassDef_2.LimitedMode = true;
            this.txtRecPassDef_2.Location = new System.Drawing.Point(170, 41);
            this.txtRecPassDef_2.MaxLength = 8;
            this.txtRecPassDef_2.Name = "txtRecPassDef_2";
            this.txtRecPassDef_2.ShortcutsEnabled = false;
            this.txtRecPassDef_2.Size = new System.Drawing.Size(440, 21);
            this.txtRecPassDef_2.TabIndex = 3;
            this.txtRecPassDef_2.UseSystemPasswordChar = true;
            this.txtRecPassDef_2.ValidCharcters = "";
            // 
            // labelRecPassDef_2
            // 
            this.labelRecPassDef_2.AutoEllipsis = true;
            this.labelRecPassDef_2.Location = new System.Drawing.Point(6, 40);
            this.labelRecPassDef_2.Name = "labelRecPassDef_2";
            this.labelRecPassDef_2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelRecPassDef_2.Size = new System.Drawing.Size(160, 21);
            this.labelRecPassDef_2.TabIndex = 2;
            this.labelRecPassDef_2.Text = "パスワード";
            this.labelRecPassDef_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRecUserDef_2
            // 
            this.txtRecUserDef_2.EnableCopyPaste = true;
            this.txtRecUserDef_2.LimitedMode = true;
            this.txtRecUserDef_2.Location = new System.Drawing.Point(170, 16);
            this.txtRecUserDef_2.MaxLength = 14;
            this.txtRecUserDef_2.Name = "txtRecUserDef_2";
            this.txtRecUserDef_2.ShortcutsEnabled = false;
            this.txtRecUserDef_2.Size = new System.Drawing.Size(440, 21);
            this.txtRecUserDef_2.TabIndex = 1;
            this.txtRecUserDef_2.ValidCharcters = "";
            // 
            // labelRecUserDef_2
            // 
            this.labelRecUserDef_2.AutoEllipsis = true;
            this.labelRecUserDef_2.Location = new System.Drawing.Point(6, 15);
            this.labelRecUserDef_2.Name = "labelRecUserDef_2";
            this.labelRecUserDef_2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelRecUserDef_2.Size = new System.Drawing.Size(160, 21);
            this.labelRecUserDef_2.TabIndex = 0;
            this.labelRecUserDef_2.Text = "ユーザー名";
            this.labelRecUserDef_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAuthDescription
            // 
            this.labelAuthDescription.Location = new System.Drawing.Point(6, 342);
            this.labelAuthDescription.Name = "labelAuthDescription";
            this.labelAuthDescription.Size = new System.Drawing.Size(619, 148);
            this.labelAuthDescription.TabIndex = 5;
            this.labelAuthDescription.Text = "【重要】上記で設定した資格情報については、次回以降の通信でも継続的に使用されます。設定時と異なるシステムに接続する場合には、ネットワーク接続に先立ち、設定を適切に実施しなおしてください。\r\n\r\n";
            // 
            // labelUserPassDef
            // 
            this.labelUserPassDef.AutoEllipsis = true;
            this.labelUserPassDef.Location = new System.Drawing.Point(5, 3);
            this.labelUserPassDef.Name = "labelUserPassDef";
            this.labelUserPassDef.Padding = new System.Windows.Forms.Padding(5);
            this.labelUserPassDef.Size = new System.Drawing.Size(600, 26);
            this.labelUserPassDef.TabIndex = 0;
            this.labelUserPassDef.Text = "機器との通信で使用する資格情報(認証情報)を設定する";
            this.labelUserPassDef.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // grpMiscDef
            // 
            this.grpMiscDef.Controls.Add(this.txtMiscPassDef);
            this.grpMiscDef.Controls.Add(this.labelMiscPassDef);
            this.grpMiscDef.Controls.Add(this.txtMiscUserDef);
            this.grpMiscDef.Controls.Add(this.labelMiscUserDef);
            this.grpMiscDef.Location = new System.Drawing.Point(6, 270);
            this.grpMiscDef.Name = "grpMiscDef";
            this.grpMiscDef.Size = new System.Drawing.Size(620, 69);
            this.grpMiscDef.TabIndex = 4;
            this.grpMiscDef.TabStop = false;
            this.grpMiscDef.Text = "その他の機器";
            // 
            // txtMiscPassDef
            // 
            this.txtMiscPassDef.EnableCopyPaste = true;
            this.txtMiscPassDef.LimitedMode = true;
            this.txtMiscPassDef.Location = new System.Drawing.Point(170, 41);
            this.txtMiscPassDef.MaxLength = 8;
            this.txtMiscPassDef.Name = "txtMiscPassDef";
            this.txtMiscPassDef.ShortcutsEnabled = false;
            this.txtMiscPassDef.Size = new System.Drawing.Size(440, 21);
            this.txtMiscPassDef.TabIndex = 3;
            this.txtMiscPassDef.UseSystemPasswordChar = true;
            this.txtMiscPassDef.ValidCharcters = "";
            // 
            // labelMiscPassDef
            // 
            this.labelMiscPassDef.AutoEllipsis = true;
            this.labelMiscPassDef.Location = new System.Drawing.Point(6, 40);
            this.labelMiscPassDef.Name = "labelMiscPassDef";
            this.labelMiscPassDef.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelMiscPassDef.Size = new System.Drawing.Size(160, 21);
            this.labelMiscPassDef.TabIndex = 2;
            this.labelMiscPassDef.Text = "パスワード";
            this.labelMiscPassDef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMiscUserDef
            // 
            this.txtMiscUserDef.EnableCopyPaste = true;
            this.txtMiscUserDef.LimitedMode = true;
            this.txtMiscUserDef.Location = new System.Drawing.Point(170, 16);
            this.txtMiscUserDef.MaxLength = 14;
            this.txtMiscUserDef.Name = "txtMiscUserDef";
            this.txtMiscUserDef.ShortcutsEnabled = false;
            this.txtMiscUserDef.Size = new System.Drawing.Size(440, 21);
            this.txtMiscUserDef.TabIndex = 1;
            this.txtMiscUserDef.ValidCharcters = "";
            // 
            // labelMiscUserDef
            // 
            this.labelMiscUserDef.AutoEllipsis = true;
            this.labelMiscUserDef.Location = new System.Drawing.Point(6, 15);
            this.labelMiscUserDef.Name = "labelMiscUserDef";
            this.labelMiscUserDef.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelMiscUserDef.Size = new System.Drawing.Size(160, 21);
            this.labelMiscUserDef.TabIndex = 0;
            this.labelMiscUserDef.Text = "ユーザー名";
            this.labelMiscUserDef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpRecDef
            // 
            this.grpRecDef.Controls.Add(this.txtRecPassDef);
            this.grpRecDef.Controls.Add(this.labelRecPassDef);
            this.grpRecDef.Controls.Add(this.txtRecUserDef);
            this.grpRecDef.Controls.Add(this.labelRecUserDef);
            this.grpRecDef.Location = new System.Drawing.Point(6, 190);
            this.grpRecDef.Name = "grpRecDef";
            this.grpRecDef.Size = new System.Drawing.Size(620, 69);
            this.grpRecDef.TabIndex = 2;
            this.grpRecDef.TabStop = false;
            this.grpRecDef.Text = "レコーダー(HD/ND/NVシリーズ)";
            // 
            // txtRecPassDef
            // 
            this.txtRecPassDef.EnableCopyPaste = true;
            this.txtRecPassDef.LimitedMode = true;
            this.txtRecPassDef.Location = new System.Drawing.Point(170, 41);
            this.txtRecPassDef.MaxLength = 8;
            this.txtRecPassDef.Name = "txtRecPassDef";
            this.txtRecPassDef.ShortcutsEnabled = false;
            this.txtRecPassDef.Size = new System.Drawing.Size(440, 21);
            this.txtRecPassDef.TabIndex = 3;
            this.txtRecPassDef.UseSystemPasswordChar = true;
            this.txtRecPassDef.ValidCharcters = "";
            // 
            // labelRecPassDef
            // 
            this.labelRecPassDef.AutoEllipsis = true;
            this.labelRecPassDef.Location = new System.Drawing.Point(6, 40);
            this.labelRecPassDef.Name = "labelRecPassDef";
            this.labelRecPassDef.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelRecPassDef.Size = new System.Drawing.Size(160, 21);
            this.labelRecPassDef.TabIndex = 2;
            this.labelRecPassDef.Text = "パスワード";
            this.labelRecPassDef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRecUserDef
            // 
            this.txtRecUserDef.EnableCopyPaste = true;
            this.txtRecUserDef.LimitedMode = true;
            this.txtRecUserDef.Location = new System.Drawing.Point(170, 16);
            this.txtRecUserDef.MaxLength = 14;
            this.txtRecUserDef.Name = "txtRecUserDef";
            this.txtRecUserDef.ShortcutsEnabled = false;
            this.txtRecUserDef.Size = new System.Drawing.Size(440, 21);
            this.txtRecUserDef.TabIndex = 1;
            this.txtRecUserDef.ValidCharcters = "";
            // 
            // labelRecUserDef
            // 
            this.labelRecUserDef.AutoEllipsis = true;
            this.labelRecUserDef.Location = new System.Drawing.Point(6, 15);
            this.labelRecUserDef.Name = "labelRecUserDef";
            this.labelRecUserDef.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelRecUserDef.Size = new System.Drawing.Size(160, 21);
            this.labelRecUserDef.TabIndex = 0;
            this.labelRecUserDef.Text = "ユーザー名";
            this.labelRecUserDef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpCamDef
            // 
            this.grpCamDef.Controls.Add(this.txtCamPassDef);
            this.grpCamDef.Controls.Add(this.labelCamPassDef);
            this.grpCamDef.Controls.Add(this.txtCamUserDef);
            this.grpCamDef.Controls.Add(this.labelCamUserDef);
            this.grpCamDef.Location = new System.Drawing.Point(6, 30);
            this.grpCamDef.Name = "grpCamDef";
            this.grpCamDef.Size = new System.Drawing.Size(620, 69);
            this.grpCamDef.TabIndex = 1;
            this.grpCamDef.TabStop = false;
            this.grpCamDef.Text = "カメラ / エンコーダー / SDカードレコーダー / ネットワークマイク";
            // 
            // txtCamPassDef
            // 
            this.txtCamPassDef.EnableCopyPaste = true;
            this.txtCamPassDef.LimitedMode = true;
            this.txtCamPassDef.Location = new System.Drawing.Point(170, 41);
            this.txtCamPassDef.MaxLength = 8;
            this.txtCamPassDef.Name = "txtCamPassDef";
            this.txtCamPassDef.ShortcutsEnabled = false;
            this.txtCamPassDef.Size = new System.Drawing.Size(440, 21);
            this.txtCamPassDef.TabIndex = 3;
            this.txtCamPassDef.UseSystemPasswordChar = true;
            this.txtCamPassDef.ValidCharcters = "";
            // 
            // labelCamPassDef
            // 
            this.labelCamPassDef.AutoEllipsis = true;
            this.labelCamPassDef.Location = new System.Drawing.Point(6, 40);
            this.labelCamPassDef.Name = "labelCamPassDef";
            this.labelCamPassDef.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelCamPassDef.Size = new System.Drawing.Size(160, 21);
            this.labelCamPassDef.TabIndex = 2;
            this.labelCamPassDef.Text = "パスワード";
            this.labelCamPassDef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCamUserDef
            // 
            this.txtCamUserDef.EnableCopyPaste = true;
            this.txtCamUserDef.LimitedMode = true;
            this.txtCamUserDef.Location = new System.Drawing.Point(170, 16);
            this.txtCamUserDef.MaxLength = 14;
            this.txtCamUserDef.Name = "txtCamUserDef";
            this.txtCamUserDef.ShortcutsEnabled = false;
            this.txtCamUserDef.Size = new System.Drawing.Size(440, 21);
            this.txtCamUserDef.TabIndex = 1;
            this.txtCamUserDef.ValidCharcters = "";
            // 
            // labelCamUserDef
            // 
            this.labelCamUserDef.AutoEllipsis = true;
            this.labelCamUserDef.Location = new System.Drawing.Point(6, 15);
            this.labelCamUserDef.Name = "labelCamUserDef";
            this.labelCamUserDef.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelCamUserDef.Size = new System.Drawing.Size(160, 21);
            this.labelCamUserDef.TabIndex = 0;
            this.labelCamUserDef.Text = "ユーザー名";
            this.labelCamUserDef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.tabPage7.Controls.Add(this.labelAuthDescription2);
            this.tabPage7.Controls.Add(this.grpMiscDef2);
            this.tabPage7.Controls.Add(this.grpHcmDef);
            this.tabPage7.Controls.Add(this.grpRecDef2);
            this.tabPage7.Controls.Add(this.grpRecDef2_2);
            this.tabPage7.Controls.Add(this.grpCamDef2);
            this.tabPage7.Controls.Add(this.labelUserPassDef2);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(632, 499);
            this.tabPage7.TabIndex = 7;
            this.tabPage7.Text = "認証設定";
            // 
            // labelAuthDescription2
            // 
            this.labelAuthDescription2.Location = new System.Drawing.Point(6, 422);
            this.labelAuthDescription2.Name = "labelAuthDescription2";
            this.labelAuthDescription2.Size = new System.Drawing.Size(619, 74);
            this.labelAuthDescription2.TabIndex = 6;
            this.labelAuthDescription2.Text = "【重要】上記で設定した資格情報については、次回以降の通信でも継続的に使用されます。設定時と異なるシステムに接続する場合には、ネットワーク接続に先立ち、設定を適切に実施しなおしてください。\r\n\r\n";
            // 
            // grpMiscDef2
            // 
            this.grpMiscDef2.Controls.Add(this.txtMiscPassDef2);
            this.grpMiscDef2.Controls.Add(this.labelMiscPassDef2);
            this.grpMiscDef2.Controls.Add(this.txtMiscUserDef2);
            this.grpMiscDef2.Controls.Add(this.labelMiscUserDef2);
            this.grpMiscDef2.Location = new System.Drawing.Point(6, 350);
            this.grpMiscDef2.Name = "grpMiscDef2";
            this.grpMiscDef2.Size = new System.Drawing.Size(620, 69);
            this.grpMiscDef2.TabIndex = 5;
            this.grpMiscDef2.TabStop = false;
            this.grpMiscDef2.Text = "その他の機器";
            // 
            // txtMiscPassDef2
            // 
            this.txtMiscPassDef2.EnableCopyPaste = true;
            this.txtMiscPassDef2.LimitedMode = true;
            this.txtMiscPassDef2.Location = new System.Drawing.Point(170, 41);
            this.txtMiscPassDef2.MaxLength = 8;
            this.txtMiscPassDef2.Name = "txtMiscPassDef2";
            this.txtMiscPassDef2.ShortcutsEnabled = false;
            this.txtMiscPassDef2.Size = new System.Drawing.Size(440, 21);
            this.txtMiscPassDef2.TabIndex = 3;
            this.txtMiscPassDef2.UseSystemPasswordChar = true;
            this.txtMiscPassDef2.ValidCharcters = "";
            // 
            // labelMiscPassDef2
            // 
            this.labelMiscPassDef2.AutoEllipsis = true;
            this.labelMiscPassDef2.Location = new System.Drawing.Point(6, 40);
            this.labelMiscPassDef2.Name = "labelMiscPassDef2";
            this.labelMiscPassDef2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelMiscPassDef2.Size = new System.Drawing.Size(160, 21);
            this.labelMiscPassDef2.TabIndex = 2;
            this.labelMiscPassDef2.Text = "パスワード";
            this.labelMiscPassDef2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMiscUserDef2
            // 
            this.txtMiscUserDef2.EnableCopyPaste = true;
            this.txtMiscUserDef2.LimitedMode = true;
            this.txtMiscUserDef2.Location = new System.Drawing.Point(170, 16);
            this.txtMiscUserDef2.MaxLength = 14;
            this.txtMiscUserDef2.Name = "txtMiscUserDef2";
            this.txtMiscUserDef2.ShortcutsEnabled = false;
            this.txtMiscUserDef2.Size = new System.Drawing.Size(440, 21);
            this.txtMiscUserDef2.TabIndex = 1;
            this.txtMiscUserDef2.ValidCharcters = "";
            // 
            // labelMiscUserDef2
            // 
            this.labelMiscUserDef2.AutoEllipsis = true;
            this.labelMiscUserDef2.Location = new System.Drawing.Point(6, 15);
            this.labelMiscUserDef2.Name = "labelMiscUserDef2";
            this.labelMiscUserDef2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelMiscUserDef2.Size = new System.Drawing.Size(160, 21);
            this.labelMiscUserDef2.TabIndex = 0;
            this.labelMiscUserDef2.Text = "ユーザー名";
            this.labelMiscUserDef2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpHcmDef
            // 
            this.grpHcmDef.Controls.Add(this.txtHcmPassDef);
            this.grpHcmDef.Controls.Add(this.labelHcmPassDef);
            this.grpHcmDef.Controls.Add(this.txtHcmUserDef);
            this.grpHcmDef.Controls.Add(this.labelHcmUserDef);
            this.grpHcmDef.Location = new System.Drawing.Point(6, 270);
            this.grpHcmDef.Name = "grpHcmDef";
            this.grpHcmDef.Size = new System.Drawing.Size(620, 69);
            this.grpHcmDef.TabIndex = 4;
            this.grpHcmDef.TabStop = false;
            this.grpHcmDef.Text = "BB-HCM7xx/5xx";
            // 
            // txtHcmPassDef
            // 
            this.txtHcmPassDef.EnableCopyPaste = true;
            this.txtHcmPassDef.LimitedMode = true;
            this.txtHcmPassDef.Location = new System.Drawing.Point(170, 41);
            this.txtHcmPassDef.MaxLength = 8;
            this.txtHcmPassDef.Name = "txtHcmPassDef";
            this.txtHcmPassDef.ShortcutsEnabled = false;
            this.txtHcmPassDef.Size = new System.Drawing.Size(440, 21);
            this.txtHcmPassDef.TabIndex = 3;
            this.txtHcmPassDef.UseSystemPasswordChar = true;
            this.txtHcmPassDef.ValidCharcters = "";
            // 
            // labelHcmPassDef
            // 
            this.labelHcmPassDef.AutoEllipsis = true;
            this.labelHcmPassDef.Location = new System.Drawing.Point(6, 40);
            this.labelHcmPassDef.Name = "labelHcmPassDef";
            this.labelHcmPassDef.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelHcmPassDef.Size = new System.Drawing.Size(160, 21);
            this.labelHcmPassDef.TabIndex = 2;
            this.labelHcmPassDef.Text = "パスワード";
            this.labelHcmPassDef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHcmUserDef
            // 
            this.txtHcmUserDef.EnableCopyPaste = true;
            this.txtHcmUserDef.LimitedMode = true;
            this.txtHcmUserDef.Location = new System.Drawing.Point(170, 16);
            this.txtHcmUserDef.MaxLength = 14;
            this.txtHcmUserDef.Name = "txtHcmUserDef";
            this.txtHcmUserDef.ShortcutsEnabled = false;
            this.txtHcmUserDef.Size = new System.Drawing.Size(440, 21);
            this.txtHcmUserDef.TabIndex = 1;
            this.txtHcmUserDef.ValidCharcters = "";
            // 
            // labelHcmUserDef
            // 
            this.labelHcmUserDef.AutoEllipsis = true;
            this.labelHcmUserDef.Location = new System.Drawing.Point(6, 15);
            this.labelHcmUserDef.Name = "labelHcmUserDef";
            this.labelHcmUserDef.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelHcmUserDef.Size = new System.Drawing.Size(160, 21);
            this.labelHcmUserDef.TabIndex = 0;
            this.labelHcmUserDef.Text = "ユーザー名";
            this.labelHcmUserDef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpRecDef2
            // 
            this.grpRecDef2.Controls.Add(this.txtRecPassDef2);
            this.grpRecDef2.Controls.Add(this.labelRecPassDef2);
            this.grpRecDef2.Controls.Add(this.txtRecUserDef2);
            this.grpRecDef2.Controls.Add(this.labelRecUserDef2);
            this.grpRecDef2.Location = new System.Drawing.Point(6, 190);
            this.grpRecDef2.Name = "grpRecDef2";
            this.grpRecDef2.Size = new System.Drawing.Size(620, 69);
            this.grpRecDef2.TabIndex = 3;
            this.grpRecDef2.TabStop = false;
            this.grpRecDef2.Text = "レコーダー(HD/ND/NVシリーズ)";
            // 
            // txtRecPassDef2
            // 
            this.txtRecPassDef2.EnableCopyPaste = true;
            this.txtRecPassDef2.LimitedMode = true;
            this.txtRecPassDef2.Location = new System.Drawing.Point(170, 41);
            this.txtRecPassDef2.MaxLength = 8;
            this.txtRecPassDef2.Name = "txtRecPassDef2";
            this.txtRecPassDef2.ShortcutsEnabled = false;
            this.txtRecPassDef2.Size = new System.Drawing.Size(440, 21);
            this.txtRecPassDef2.TabIndex = 3;
            this.txtRecPassDef2.UseSystemPasswordChar = true;
            this.txtRecPassDef2.ValidCharcters = "";
            // 
            // labelRecPassDef2
            // 
            this.labelRecPassDef2.AutoEllipsis = true;
            this.labelRecPassDef2.Location = new System.Drawing.Point(6, 40);
            this.labelRecPassDef2.Name = "labelRecPassDef2";
            this.labelRecPassDef2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelRecPassDef2.Size = new System.Drawing.Size(160, 21);
            this.labelRecPassDef2.TabIndex = 2;
            this.labelRecPassDef2.Text = "パスワード";
            this.labelRecPassDef2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRecUserDef2
            // 
            this.txtRecUserDef2.EnableCopyPaste = true;
            this.txtRecUserDef2.LimitedMode = true;
            this.txtRecUserDef2.Location = new System.Drawing.Point(170, 16);
            this.txtRecUserDef2.MaxLength = 14;
            this.txtRecUserDef2.Name = "txtRecUserDef2";
            this.txtRecUserDef2.ShortcutsEnabled = false;
            this.txtRecUserDef2.Size = new System.Drawing.Size(440, 21);
            this.txtRecUserDef2.TabIndex = 1;
            this.txtRecUserDef2.ValidCharcters = "";
            // 
            // labelRecUserDef2
            // 
            this.labelRecUserDef2.AutoEllipsis = true;
            this.labelRecUserDef2.Location = new System.Drawing.Point(6, 15);
            this.labelRecUserDef2.Name = "labelRecUserDef2";
            this.labelRecUserDef2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelRecUserDef2.Size = new System.Drawing.Size(160, 21);
            this.labelRecUserDef2.TabIndex = 0;
            this.labelRecUserDef2.Text = "ユーザー名";
            this.labelRecUserDef2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpRecDef2_2
            // 
            this.grpRecDef2_2.Controls.Add(this.txtRecPassDef2_2);
            this.grpRecDef2_2.Controls.Add(this.labelRecPassDef2_2);
            this.grpRecDef2_2.Controls.Add(this.txtRecUserDef2_2);
            this.grpRecDef2_2.Controls.Add(this.labelRecUserDef2_2);
            this.grpRecDef2_2.Location = new System.Drawing.Point(6, 110);
            this.grpRecDef2_2.Name = "grpRecDef2_2";
            this.grpRecDef2_2.Size = new System.Drawing.Size(620, 69);
            this.grpRecDef2_2.TabIndex = 2;
            this.grpRecDef2_2.TabStop = false;
            this.grpRecDef2_2.Text = "レコーダー(NXシリーズ)";
            // 
            // txtRecPassDef2_2
            // 
            this.txtRecPassDef2_2.EnableCopyPaste = true;
            this.txtRecPassDef2_2.LimitedMode = true;
            this.txtRecPassDef2_2.Location = new System.Drawing.Point(170, 41);
            this.txtRecPassDef2_2.MaxLength = 8;
            this.txtRecPassDef2_2.Name = "txtRecPassDef2_2";
            this.txtRecPassDef2_2.ShortcutsEnabled = false;
            this.txtRecPassDef2_2.Size = new System.Drawing.Size(440, 21);
            this.txtRecPassDef2_2.TabIndex = 3;
            this.txtRecPassDef2_2.UseSystemPasswordChar = true;
            this.txtRecPassDef2_2.ValidCharcters = "";
            // 
            // labelRecPassDef2_2
            // 
            this.labelRecPassDef2_2.AutoEllipsis = true;
            this.labelRecPassDef2_2.Location = new System.Drawing.Point(6, 40);
            this.labelRecPassDef2_2.Name = "labelRecPassDef2_2";
            this.labelRecPassDef2_2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelRecPassDef2_2.Size = new System.Drawing.Size(160, 21);
            this.labelRecPassDef2_2.TabIndex = 2;
            this.labelRecPassDef2_2.Text = "パスワード";
            this.labelRecPassDef2_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRecUserDef2_2
            // 
            this.txtRecUserDef2_2.EnableCopyPaste = true;
            this.txtRecUserDef2_2.LimitedMode = true;
            this.txtRecUserDef2_2.Location = new System.Drawing.Point(170, 16);
            this.txtRecUserDef2_2.MaxLength = 14;
            this.txtRecUserDef2_2.Name = "txtRecUserDef2_2";
            this.txtRecUserDef2_2.ShortcutsEnabled = false;
            this.txtRecUserDef2_2.Size = new System.Drawing.Size(440, 21);
            this.txtRecUserDef2_2.TabIndex = 1;
            this.txtRecUserDef2_2.ValidCharcters = "";
            // 
            // labelRecUserDef2_2
            // 
            this.labelRecUserDef2_2.AutoEllipsis = true;
            this.labelRecUserDef2_2.Location = new System.Drawing.Point(6, 15);
            this.labelRecUserDef2_2.Name = "labelRecUserDef2_2";
            this.labelRecUserDef2_2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelRecUserDef2_2.Size = new System.Drawing.Size(160, 21);
            this.labelRecUserDef2_2.TabIndex = 0;
            this.labelRecUserDef2_2.Text = "ユーザー名";
            this.labelRecUserDef2_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpCamDef2
            // 
            this.grpCamDef2.Controls.Add(this.txtCamPassDef2);
            this.grpCamDef2.Controls.Add(this.labelCamPassDef2);
            this.grpCamDef2.Controls.Add(this.txtCamUserDef2);
            this.grpCamDef2.Controls.Add(this.labelCamUserDef2);
            this.grpCamDef2.Location = new System.Drawing.Point(6, 30);
            this.grpCamDef2.Name = "grpCamDef2";
            this.grpCamDef2.Size = new System.Drawing.Size(620, 69);
            this.grpCamDef2.TabIndex = 1;
            this.grpCamDef2.TabStop = false;
            this.grpCamDef2.Text = "カメラ / エンコーダー / SDカードレコーダー / ネットワークマイク";
            // 
            // txtCamPassDef2
            // 
            this.txtCamPassDef2.EnableCopyPaste = true;
            this.txtCamPassDef2.LimitedMode = true;
            this.txtCamPassDef2.Location = new System.Drawing.Point(170, 41);
            this.txtCamPassDef2.MaxLength = 8;
            this.txtCamPassDef2.Name = "txtCamPassDef2";
            this.txtCamPassDef2.ShortcutsEnabled = false;
            this.txtCamPassDef2.Size = new System.Drawing.Size(440, 21);
            this.txtCamPassDef2.TabIndex = 3;
            this.txtCamPassDef2.UseSystemPasswordChar = true;
            this.txtCamPassDef2.ValidCharcters = "";
            // 
            // labelCamPassDef2
            // 
            this.labelCamPassDef2.AutoEllipsis = true;
            this.labelCamPassDef2.Location = new System.Drawing.Point(6, 40);
            this.labelCamPassDef2.Name = "labelCamPassDef2";
            this.labelCamPassDef2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelCamPassDef2.Size = new System.Drawing.Size(160, 21);
            this.labelCamPassDef2.TabIndex = 2;
            this.labelCamPassDef2.Text = "パスワード";
            this.labelCamPassDef2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCamUserDef2
            // 
            this.txtCamUserDef2.EnableCopyPaste = true;
            this.txtCamUserDef2.LimitedMode = true;
            this.txtCamUserDef2.Location = new System.Drawing.Point(170, 16);
            this.txtCamUserDef2.MaxLength = 14;
            this.txtCamUserDef2.Name = "txtCamUserDef2";
            this.txtCamUserDef2.ShortcutsEnabled = false;
            this.txtCamUserDef2.Size = new System.Drawing.Size(440, 21);
            this.txtCamUserDef2.TabIndex = 1;
            this.txtCamUserDef2.ValidCharcters = "";
            // 
            // labelCamUserDef2
            // 
            this.labelCamUserDef2.AutoEllipsis = true;
            this.labelCamUserDef2.Location = new System.Drawing.Point(6, 15);
            this.labelCamUserDef2.Name = "labelCamUserDef2";
            this.labelCamUserDef2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelCamUserDef2.Size = new System.Drawing.Size(160, 21);
            this.labelCamUserDef2.TabIndex = 0;
            this.labelCamUserDef2.Text = "ユーザー名";
            this.labelCamUserDef2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUserPassDef2
            // 
            this.labelUserPassDef2.AutoEllipsis = true;
            this.labelUserPassDef2.Location = new System.Drawing.Point(5, 3);
            this.labelUserPassDef2.Name = "labelUserPassDef2";
            this.labelUserPassDef2.Padding = new System.Windows.Forms.Padding(5);
            this.labelUserPassDef2.Size = new System.Drawing.Size(600, 26);
            this.labelUserPassDef2.TabIndex = 1;
            this.labelUserPassDef2.Text = "機器との通信で使用する資格情報(認証情報)を設定する";
            this.labelUserPassDef2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.tabPage1.Controls.Add(this.grpNIC);
            this.tabPage1.Controls.Add(this.grpOperationNum);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(632, 499);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "通信";
            // 
            // grpNIC
            // 
            this.grpNIC.Controls.Add(this.btnNIC);
            this.grpNIC.Controls.Add(this.labelNIC);
            this.grpNIC.Location = new System.Drawing.Point(5, 121);
            this.grpNIC.Name = "grpNIC";
            this.grpNIC.Size = new System.Drawing.Size(620, 91);
            this.grpNIC.TabIndex = 15;
            this.grpNIC.TabStop = false;
            this.grpNIC.Text = "ネットワークアダプタ設定";
            // 
            // btnNIC
            // 
            this.btnNIC.Location = new System.Drawing.Point(530, 62);
            this.btnNIC.Name = "btnNIC";
            this.btnNIC.Size = new System.Drawing.Size(75, 23);
            this.btnNIC.TabIndex = 4;
            this.btnNIC.Text = "設定";
            this.btnNIC.UseVisualStyleBackColor = true;
            this.btnNIC.Click += new System.EventHandler(this.btnNIC_Click);
            // 
            // labelNIC
            // 
            this.labelNIC.AutoEllipsis = true;
            this.labelNIC.Location = new System.Drawing.Point(6, 18);
            this.labelNIC.Name = "labelNIC";
            this.labelNIC.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelNIC.Size = new System.Drawing.Size(600, 41);
            this.labelNIC.TabIndex = 0;
            this.labelNIC.Text = "機器との通信に使うネットワークアダプタを選択します";
            this.labelNIC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpOperationNum
            // 
            this.grpOperationNum.Controls.Add(this.labelNum);
            this.grpOperationNum.Controls.Add(this.cmbNum);
            this.grpOperationNum.Location = new System.Drawing.Point(5, 5);
            this.grpOperationNum.Name = "grpOperationNum";
            this.grpOperationNum.Size = new System.Drawing.Size(620, 110);
            this.grpOperationNum.TabIndex = 0;
            this.grpOperationNum.TabStop = false;
            this.grpOperationNum.Text = "同時実行処理数";
            // 
            // labelNum
            // 
            this.labelNum.AutoEllipsis = true;
            this.labelNum.Location = new System.Drawing.Point(5, 17);
            this.labelNum.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelNum.Name = "labelNum";
            this.labelNum.Padding = new System.Windows.Forms.Padding(5);
            this.labelNum.Size = new System.Drawing.Size(600, 60);
            this.labelNum.TabIndex = 1;
            this.labelNum.Text = "「開始」ボタンをクリックするとカメラと並列に通信します。並列処理数を選択してください。\r\n";
            // 
            // cmbNum
            // 
            this.cmbNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNum.FormattingEnabled = true;
            this.cmbNum.Location = new System.Drawing.Point(485, 80);
            this.cmbNum.Name = "cmbNum";
            this.cmbNum.Size = new System.Drawing.Size(121, 20);
            this.cmbNum.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.tabPage3.Controls.Add(this.grpVerUpCam);
            this.tabPage3.Controls.Add(this.linkLaSite);
            this.tabPage3.Controls.Add(this.labelLink);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(632, 499);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "ファームウェアの更新";
            // 
            // grpVerUpCam
            // 
            this.grpVerUpCam.Controls.Add(this.labelInitial);
            this.grpVerUpCam.Controls.Add(this.radioNotInitial);
            this.grpVerUpCam.Controls.Add(this.radioInitial);
            this.grpVerUpCam.Location = new System.Drawing.Point(5, 5);
            this.grpVerUpCam.Name = "grpVerUpCam";
            this.grpVerUpCam.Size = new System.Drawing.Size(620, 174);
            this.grpVerUpCam.TabIndex = 3;
            this.grpVerUpCam.TabStop = false;
            this.grpVerUpCam.Text = "カメラ";
            // 
            // labelInitial
            // 
            this.labelInitial.AutoEllipsis = true;
            this.labelInitial.Location = new System.Drawing.Point(6, 136);
            this.labelInitial.Name = "labelInitial";
            this.labelInitial.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelInitial.Size = new System.Drawing.Size(600, 35);
            this.labelInitial.TabIndex = 7;
            this.labelInitial.Text = "設定データの初期化は、アプリケーションのみ有効です。";
            this.labelInitial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioNotInitial
            // 
            this.radioNotInitial.AutoEllipsis = true;
            this.radioNotInitial.Location = new System.Drawing.Point(3, 68);
            this.radioNotInitial.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.radioNotInitial.Name = "radioNotInitial";
            this.radioNotInitial.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.radioNotInitial.Size = new System.Drawing.Size(600, 51);
            this.radioNotInitial.TabIndex = 6;
            this.radioNotInitial.Text = "バージョンアップ完了後、設定データの初期化を行わない。";
            this.radioNotInitial.UseVisualStyleBackColor = true;
            // 
            // radioInitial
            // 
            this.radioInitial.AutoEllipsis = true;
            this.radioInitial.Checked = true;
            this.radioInitial.Location = new System.Drawing.Point(3, 14);
            this.radioInitial.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.radioInitial.Name = "radioInitial";
            this.radioInitial.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.radioInitial.Size = new System.Drawing.Size(600, 54);
            this.radioInitial.TabIndex = 5;
            this.radioInitial.TabStop = true;
            this.radioInitial.Text = "バージョンアップ完了後、設定データの初期化を行う。(ただしネットワーク関連の設定データは除く)";
            this.radioInitial.UseVisualStyleBackColor = true;
            // 
            // linkLaSite
            // 
            this.linkLaSite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.linkLaSite.ForeColor = System.Drawing.Color.Blue;
            this.linkLaSite.LinkArea = new System.Windows.Forms.LinkArea(37, 0);
            this.linkLaSite.Location = new System.Drawing.Point(3, 247);
            this.linkLaSite.Name = "linkLaSite";
            this.linkLaSite.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.linkLaSite.Size = new System.Drawing.Size(600, 55);
            this.linkLaSite.TabIndex = 7;
            this.linkLaSite.Text = "ここをクリックするとWebサイトへジャンプし最新版をダウンロードできます。";
            this.linkLaSite.UseCompatibleTextRendering = true;
            this.linkLaSite.AutoEllipsis = true;
            this.linkLaSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLaSite_LinkClicked);
            // 
            // labelLink
            // 
            this.labelLink.AutoEllipsis = true;
            this.labelLink.Location = new System.Drawing.Point(3, 180);
            this.labelLink.Name = "labelLink";
            this.labelLink.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelLink.Size = new System.Drawing.Size(600, 67);
            this.labelLink.TabIndex = 4;
            this.labelLink.Text = "最新のバージョンアップ用ソフトウェアは以下のサポートウェブサイトに掲載されています。\r\n注：インターネットに接続していない場合は表示できません。\r\n";
            this.labelLink.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.tabPage4.Controls.Add(this.grpUploadRec);
            this.tabPage4.Controls.Add(this.grpUploadCam);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(632, 499);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "設定のアップロード";
            // 
            // grpUploadRec
            // 
            this.grpUploadRec.Controls.Add(this.chkRecUpNetwork);
            this.grpUploadRec.Location = new System.Drawing.Point(5, 118);
            this.grpUploadRec.Name = "grpUploadRec";
            this.grpUploadRec.Size = new System.Drawing.Size(620, 68);
            this.grpUploadRec.TabIndex = 5;
            this.grpUploadRec.TabStop = false;
            this.grpUploadRec.Text = "レコーダー";
            // 
            // chkRecUpNetwork
            // 
            this.chkRecUpNetwork.AutoEllipsis = true;
            this.chkRecUpNetwork.Location = new System.Drawing.Point(6, 16);
            this.chkRecUpNetwork.Name = "chkRecUpNetwork";
            this.chkRecUpNetwork.Padding = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.chkRecUpNetwork.Size = new System.Drawing.Size(600, 43);
            this.chkRecUpNetwork.TabIndex = 0;
            this.chkRecUpNetwork.Text = "ネットワークに関する設定内容も上書きする";
            this.chkRecUpNetwork.UseVisualStyleBackColor = true;
            // 
            // grpUploadCam
            // 
            this.grpUploadCam.Controls.Add(this.chkCamUpH264mladd);
            this.grpUploadCam.Controls.Add(this.chkCamUpCamtitle);
            this.grpUploadCam.Location = new System.Drawing.Point(5, 5);
            this.grpUploadCam.Name = "grpUploadCam";
            this.grpUploadCam.Size = new System.Drawing.Size(620, 99);
            this.grpUploadCam.TabIndex = 4;
            this.grpUploadCam.TabStop = false;
            this.grpUploadCam.Text = "カメラ";
            // 
            // chkCamUpH264mladd
            // 
            this.chkCamUpH264mladd.AutoEllipsis = true;
            this.chkCamUpH264mladd.Checked = true;
            this.chkCamUpH264mladd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCamUpH264mladd.Location = new System.Drawing.Point(6, 51);
            this.chkCamUpH264mladd.Name = "chkCamUpH264mladd";
            this.chkCamUpH264mladd.Padding = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.chkCamUpH264mladd.Size = new System.Drawing.Size(600, 40);
            this.chkCamUpH264mladd.TabIndex = 1;
            this.chkCamUpH264mladd.Text = "「H.264/MPEG-4－マルチキャストアドレス」を上書きする";
            this.chkCamUpH264mladd.UseVisualStyleBackColor = true;
            // 
            // chkCamUpCamtitle
            // 
            this.chkCamUpCamtitle.AutoEllipsis = true;
            this.chkCamUpCamtitle.Checked = true;
            this.chkCamUpCamtitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCamUpCamtitle.Location = new System.Drawing.Point(6, 14);
            this.chkCamUpCamtitle.Name = "chkCamUpCamtitle";
            this.chkCamUpCamtitle.Padding = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.chkCamUpCamtitle.Size = new System.Drawing.Size(600, 40);
            this.chkCamUpCamtitle.TabIndex = 0;
            this.chkCamUpCamtitle.Text = "「基本－カメラタイトル」を上書きする";
            this.chkCamUpCamtitle.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.tabPage8.Controls.Add(this.btnBrowseFolder2);
            this.tabPage8.Controls.Add(this.lblSavePath2);
            this.tabPage8.Controls.Add(this.labelInfo4);
            this.tabPage8.Controls.Add(this.btnBrowseFolder);
            this.tabPage8.Controls.Add(this.lblSavePath);
            this.tabPage8.Controls.Add(this.labelInfo3);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(632, 499);
            this.tabPage8.TabIndex = 8;
            this.tabPage8.Text = "保存場所";
            // 
            // btnBrowseFolder2
            // 
            this.btnBrowseFolder2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBrowseFolder2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBrowseFolder2.Location = new System.Drawing.Point(543, 392);
            this.btnBrowseFolder2.Name = "btnBrowseFolder2";
            this.btnBrowseFolder2.Size = new System.Drawing.Size(80, 23);
            this.btnBrowseFolder2.TabIndex = 9;
            this.btnBrowseFolder2.Text = "Browse";
            this.btnBrowseFolder2.UseVisualStyleBackColor = true;
            this.btnBrowseFolder2.Click += new System.EventHandler(this.btnBrowseFolder2_Click);
            // 
            // lblSavePath2
            // 
            this.lblSavePath2.AutoEllipsis = true;
            this.lblSavePath2.BackColor = System.Drawing.SystemColors.Window;
            this.lblSavePath2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSavePath2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSavePath2.Location = new System.Drawing.Point(3, 265);
            this.lblSavePath2.Margin = new System.Windows.Forms.Padding(4);
            this.lblSavePath2.Name = "lblSavePath2";
            this.lblSavePath2.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.lblSavePath2.Size = new System.Drawing.Size(620, 120);
            this.lblSavePath2.TabIndex = 8;
            this.lblSavePath2.Text = "c:\\temp";
            // 
            // labelInfo4
            // 
            this.labelInfo4.AutoEllipsis = true;
            this.labelInfo4.Location = new System.Drawing.Point(3, 234);
            this.labelInfo4.Name = "labelInfo4";
            this.labelInfo4.Size = new System.Drawing.Size(600, 30);
            this.labelInfo4.TabIndex = 7;
            this.labelInfo4.Text = "カメラから取得した設定情報を保存する場所を選択してください。";
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBrowseFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBrowseFolder.Location = new System.Drawing.Point(543, 164);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(80, 23);
            this.btnBrowseFolder.TabIndex = 4;
            this.btnBrowseFolder.Text = "Browse";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // lblSavePath
            // 
            this.lblSavePath.AutoEllipsis = true;
            this.lblSavePath.BackColor = System.Drawing.SystemColors.Window;
            this.lblSavePath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSavePath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSavePath.Location = new System.Drawing.Point(3, 37);
            this.lblSavePath.Margin = new System.Windows.Forms.Padding(4);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.lblSavePath.Size = new System.Drawing.Size(620, 120);
            this.lblSavePath.TabIndex = 5;
            this.lblSavePath.Text = "c:\\temp";
            // 
            // labelInfo3
            // 
            this.labelInfo3.AutoEllipsis = true;
            this.labelInfo3.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelInfo3.Location = new System.Drawing.Point(3, 3);
            this.labelInfo3.Name = "labelInfo3";
            this.labelInfo3.Size = new System.Drawing.Size(626, 30);
            this.labelInfo3.TabIndex = 6;
            this.labelInfo3.Text = "変更レポートの保存場所を選択してください。";
            this.labelInfo3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.tabPage9.Controls.Add(this.treeView1);
            this.tabPage9.Controls.Add(this.labelInfo1);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(632, 499);
            this.tabPage9.TabIndex = 9;
            this.tabPage9.Text = "表示";
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.treeView1.Location = new System.Drawing.Point(3, 35);
            this.treeView1.Margin = new System.Windows.Forms.Padding(4);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(626, 461);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // labelInfo1
            // 
            this.labelInfo1.AutoEllipsis = true;
            this.labelInfo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelInfo1.Location = new System.Drawing.Point(3, 3);
            this.labelInfo1.Name = "labelInfo1";
            this.labelInfo1.Size = new System.Drawing.Size(626, 30);
            this.labelInfo1.TabIndex = 2;
            this.labelInfo1.Text = "機器一覧に表示する項目を選択します。";
            this.labelInfo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage10
            // 
            this.tabPage10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.tabPage10.Controls.Add(this.btnCGIListResponseFolder);
            this.tabPage10.Controls.Add(this.labelCGIListResponsePath);
            this.tabPage10.Controls.Add(this.labelCGIListResponse);
            this.tabPage10.Controls.Add(this.cmbCGIListResponseSave);
            this.tabPage10.Controls.Add(this.labelCGIListResponseSave);
            this.tabPage10.Controls.Add(this.cmbHttpMethods);
            this.tabPage10.Controls.Add(this.labelHttpMethods);
            this.tabPage10.Controls.Add(this.btnSendCGIFolder);
            this.tabPage10.Controls.Add(this.labelSendCGIPath);
            this.tabPage10.Controls.Add(this.labelSendCGI);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(632, 499);
            this.tabPage10.TabIndex = 10;
            this.tabPage10.Text = "CGIリスト";
            // 
            // btnCGIListResponseFolder
            // 
            this.btnCGIListResponseFolder.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCGIListResponseFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCGIListResponseFolder.Location = new System.Drawing.Point(543, 444);
            this.btnCGIListResponseFolder.Name = "btnCGIListResponseFolder";
            this.btnCGIListResponseFolder.Size = new System.Drawing.Size(80, 23);
            this.btnCGIListResponseFolder.TabIndex = 19;
            this.btnCGIListResponseFolder.Text = "Browse";
            this.btnCGIListResponseFolder.UseVisualStyleBackColor = true;
            this.btnCGIListResponseFolder.Click += new System.EventHandler(this.btnCGIListResponseFolder_Click);
            // 
            // labelCGIListResponsePath
            // 
            this.labelCGIListResponsePath.AutoEllipsis = true;
            this.labelCGIListResponsePath.BackColor = System.Drawing.SystemColors.Window;
            this.labelCGIListResponsePath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelCGIListResponsePath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCGIListResponsePath.Location = new System.Drawing.Point(3, 348);
            this.labelCGIListResponsePath.Margin = new System.Windows.Forms.Padding(4);
            this.labelCGIListResponsePath.Name = "labelCGIListResponsePath";
            this.labelCGIListResponsePath.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.labelCGIListResponsePath.Size = new System.Drawing.Size(620, 89);
            this.labelCGIListResponsePath.TabIndex = 16;
            this.labelCGIListResponsePath.Text = "c:\\temp";
            // 
            // labelCGIListResponse
            // 
            this.labelCGIListResponse.Location = new System.Drawing.Point(3, 317);
            this.labelCGIListResponse.Name = "labelCGIListResponse";
            this.labelCGIListResponse.Size = new System.Drawing.Size(600, 30);
            this.labelCGIListResponse.TabIndex = 17;
            this.labelCGIListResponse.Text = "CGIレスポンスデータを保存する場所を選択してください。";
            // 
            // cmbCGIListResponseSave
            // 
            this.cmbCGIListResponseSave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCGIListResponseSave.FormattingEnabled = true;
            this.cmbCGIListResponseSave.Location = new System.Drawing.Point(17, 269);
            this.cmbCGIListResponseSave.Name = "cmbCGIListResponseSave";
            this.cmbCGIListResponseSave.Size = new System.Drawing.Size(121, 20);
            this.cmbCGIListResponseSave.TabIndex = 12;
            // 
            // labelCGIListResponseSave
            // 
            this.labelCGIListResponseSave.Location = new System.Drawing.Point(3, 238);
            this.labelCGIListResponseSave.Name = "labelCGIListResponseSave";
            this.labelCGIListResponseSave.Size = new System.Drawing.Size(600, 30);
            this.labelCGIListResponseSave.TabIndex = 11;
            this.labelCGIListResponseSave.Text = "CGIレスポンスデータを保存するか選択してください。";
            // 
            // cmbHttpMethods
            // 
            this.cmbHttpMethods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHttpMethods.FormattingEnabled = true;
            this.cmbHttpMethods.Location = new System.Drawing.Point(17, 187);
            this.cmbHttpMethods.Name = "cmbHttpMethods";
            this.cmbHttpMethods.Size = new System.Drawing.Size(121, 20);
            this.cmbHttpMethods.TabIndex = 5;
            // 
            // labelHttpMethods
            // 
            this.labelHttpMethods.Location = new System.Drawing.Point(3, 156);
            this.labelHttpMethods.Name = "labelHttpMethods";
            this.labelHttpMethods.Size = new System.Drawing.Size(600, 30);
            this.labelHttpMethods.TabIndex = 10;
            this.labelHttpMethods.Text = "HTTPリクエストのメソッドを選択してください。";
            // 
            // btnSendCGIFolder
            // 
            this.btnSendCGIFolder.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSendCGIFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSendCGIFolder.Location = new System.Drawing.Point(543, 120);
            this.btnSendCGIFolder.Name = "btnSendCGIFolder";
            this.btnSendCGIFolder.Size = new System.Drawing.Size(80, 23);
            this.btnSendCGIFolder.TabIndex = 9;
            this.btnSendCGIFolder.Text = "Browse";
            this.btnSendCGIFolder.UseVisualStyleBackColor = true;
            this.btnSendCGIFolder.Click += new System.EventHandler(this.btnCGIListFolder_Click);
            // 
            // labelSendCGIPath
            // 
            this.labelSendCGIPath.AutoEllipsis = true;
            this.labelSendCGIPath.BackColor = System.Drawing.SystemColors.Window;
            this.labelSendCGIPath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSendCGIPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSendCGIPath.Location = new System.Drawing.Point(3, 24);
            this.labelSendCGIPath.Margin = new System.Windows.Forms.Padding(4);
            this.labelSendCGIPath.Name = "labelSendCGIPath";
            this.labelSendCGIPath.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.labelSendCGIPath.Size = new System.Drawing.Size(620, 89);
            this.labelSendCGIPath.TabIndex = 8;
            this.labelSendCGIPath.Text = "c:\\temp";
            // 
            // labelSendCGI
            // 
            this.labelSendCGI.AutoEllipsis = true;
            this.labelSendCGI.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSendCGI.Location = new System.Drawing.Point(3, 3);
            this.labelSendCGI.Name = "labelSendCGI";
            this.labelSendCGI.Size = new System.Drawing.Size(626, 19);
            this.labelSendCGI.TabIndex = 7;
            this.labelSendCGI.Text = "CGI送信リストを選択してください。";
            this.labelSendCGI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage11
            // 
            this.tabPage11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.tabPage11.Controls.Add(this.grpJpegSize);
            this.tabPage11.Controls.Add(this.grpRepStrLimit);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(632, 499);
            this.tabPage11.TabIndex = 11;
            this.tabPage11.Text = "サイズ設定";
            // 
            // grpJpegSize
            // 
            this.grpJpegSize.Controls.Add(this.labelJpegSize);
            this.grpJpegSize.Controls.Add(this.cmbJpegSize);
            this.grpJpegSize.Location = new System.Drawing.Point(5, 5);
            this.grpJpegSize.Name = "grpJpegSize";
            this.grpJpegSize.Size = new System.Drawing.Size(620, 99);
            this.grpJpegSize.TabIndex = 12;
            this.grpJpegSize.TabStop = false;
            this.grpJpegSize.Text = "画像サイズ";
            // 
            // labelJpegSize
            // 
            this.labelJpegSize.AutoEllipsis = true;
            this.labelJpegSize.Location = new System.Drawing.Point(6, 17);
            this.labelJpegSize.Name = "labelJpegSize";
            this.labelJpegSize.Size = new System.Drawing.Size(598, 30);
            this.labelJpegSize.TabIndex = 8;
            this.labelJpegSize.Text = "JPEG静止画取得サイズを選択してください。";
            this.labelJpegSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbJpegSize
            // 
            this.cmbJpegSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJpegSize.FormattingEnabled = true;
            this.cmbJpegSize.Location = new System.Drawing.Point(9, 50);
            this.cmbJpegSize.Name = "cmbJpegSize";
            this.cmbJpegSize.Size = new System.Drawing.Size(172, 20);
            this.cmbJpegSize.TabIndex = 9;
            // 
            // grpRepStrLimit
            // 
            this.grpRepStrLimit.Controls.Add(this.nmRepStrLimit);
            this.grpRepStrLimit.Controls.Add(this.lblRepStrLimit);
            this.grpRepStrLimit.Controls.Add(this.lblString);
            this.grpRepStrLimit.Location = new System.Drawing.Point(4, 110);
            this.grpRepStrLimit.Name = "grpRepStrLimit";
            this.grpRepStrLimit.Size = new System.Drawing.Size(620, 99);
            this.grpRepStrLimit.TabIndex = 10;
            this.grpRepStrLimit.TabStop = false;
            this.grpRepStrLimit.Text = "画角レポート表紙文字数";
            // 
            // nmRepStrLimit
            // 
            this.nmRepStrLimit.Location = new System.Drawing.Point(10, 69);
            this.nmRepStrLimit.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nmRepStrLimit.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nmRepStrLimit.Name = "nmRepStrLimit";
            this.nmRepStrLimit.Size = new System.Drawing.Size(57, 21);
            this.nmRepStrLimit.TabIndex = 11;
            this.nmRepStrLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmRepStrLimit.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // lblRepStrLimit
            // 
            this.lblRepStrLimit.AutoEllipsis = true;
            this.lblRepStrLimit.Location = new System.Drawing.Point(5, 17);
            this.lblRepStrLimit.Name = "lblRepStrLimit";
            this.lblRepStrLimit.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.lblRepStrLimit.Size = new System.Drawing.Size(600, 52);
            this.lblRepStrLimit.TabIndex = 3;
            this.lblRepStrLimit.Text = "画角レポート表紙「自由入力」欄 1行あたりの最大文字数を設定してください\r\n(範囲:20-40)";
            // 
            // lblString
            // 
            this.lblString.AutoSize = true;
            this.lblString.ForeColor = System.Drawing.Color.Black;
            this.lblString.Location = new System.Drawing.Point(73, 69);
            this.lblString.Name = "lblString";
            this.lblString.Size = new System.Drawing.Size(29, 12);
            this.lblString.TabIndex = 10;
            this.lblString.Text = "文字";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.tabPage6.Controls.Add(this.grpBrowser);
            this.tabPage6.Controls.Add(this.grpLang);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(632, 499);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "全般";
            // 
            // grpBrowser
            // 
            this.grpBrowser.Controls.Add(this.radioBrowseWin);
            this.grpBrowser.Controls.Add(this.radioBrowseIE);
            this.grpBrowser.Location = new System.Drawing.Point(5, 113);
            this.grpBrowser.Name = "grpBrowser";
            this.grpBrowser.Size = new System.Drawing.Size(620, 96);
            this.grpBrowser.TabIndex = 10;
            this.grpBrowser.TabStop = false;
            this.grpBrowser.Text = "連携ブラウザの選択";
            // 
            // radioBrowseWin
            // 
            this.radioBrowseWin.AutoEllipsis = true;
            this.radioBrowseWin.Checked = true;
            this.radioBrowseWin.Location = new System.Drawing.Point(8, 17);
            this.radioBrowseWin.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.radioBrowseWin.Name = "radioBrowseWin";
            this.radioBrowseWin.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.radioBrowseWin.Size = new System.Drawing.Size(598, 32);
            this.radioBrowseWin.TabIndex = 6;
            this.radioBrowseWin.TabStop = true;
            this.radioBrowseWin.Text = "Windowsで指定した規定のブラウザを使う";
            this.radioBrowseWin.UseVisualStyleBackColor = true;
            // 
            // radioBrowseIE
            // 
            this.radioBrowseIE.AutoEllipsis = true;
            this.radioBrowseIE.Location = new System.Drawing.Point(8, 48);
            this.radioBrowseIE.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.radioBrowseIE.Name = "radioBrowseIE";
            this.radioBrowseIE.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.radioBrowseIE.Size = new System.Drawing.Size(598, 32);
            this.radioBrowseIE.TabIndex = 5;
            this.radioBrowseIE.Text = "常に Internet Explorer を使う";
            this.radioBrowseIE.UseVisualStyleBackColor = true;
            // 
            // grpLang
            // 
            this.grpLang.Controls.Add(this.radioCHN);
            this.grpLang.Controls.Add(this.label1);
            this.grpLang.Controls.Add(this.radioJPN);
            this.grpLang.Controls.Add(this.radioENG);
            this.grpLang.Location = new System.Drawing.Point(5, 6);
            this.grpLang.Name = "grpLang";
            this.grpLang.Size = new System.Drawing.Size(620, 95);
            this.grpLang.TabIndex = 8;
            this.grpLang.TabStop = false;
            this.grpLang.Text = "言語選択";
            // 
            // radioCHN
            // 
            this.radioCHN.AutoEllipsis = true;
            this.radioCHN.Location = new System.Drawing.Point(242, 22);
            this.radioCHN.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.radioCHN.Name = "radioCHN";
            this.radioCHN.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.radioCHN.Size = new System.Drawing.Size(100, 25);
            this.radioCHN.TabIndex = 6;
            this.radioCHN.Text = "中国語";
            this.radioCHN.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(6, 54);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.label1.Size = new System.Drawing.Size(600, 35);
            this.label1.TabIndex = 7;
            this.label1.Text = "選択結果は次回起動以降に反映されます";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioJPN
            // 
            this.radioJPN.AutoEllipsis = true;
            this.radioJPN.Checked = true;
            this.radioJPN.Location = new System.Drawing.Point(8, 22);
            this.radioJPN.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.radioJPN.Name = "radioJPN";
            this.radioJPN.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.radioJPN.Size = new System.Drawing.Size(100, 25);
            this.radioJPN.TabIndex = 5;
            this.radioJPN.TabStop = true;
            this.radioJPN.Text = "日本語";
            this.radioJPN.UseVisualStyleBackColor = true;
            // 
            // radioENG
            // 
            this.radioENG.AutoEllipsis = true;
            this.radioENG.Location = new System.Drawing.Point(127, 22);
            this.radioENG.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.radioENG.Name = "radioENG";
            this.radioENG.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.radioENG.Size = new System.Drawing.Size(100, 25);
            this.radioENG.TabIndex = 4;
            this.radioENG.Text = "英語";
            this.radioENG.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(478, 536);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(559, 536);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Option
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(644, 562);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabDisplay);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Option";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Option";
            this.tabDisplay.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.grpND400Detect.ResumeLayout(false);
            this.grpND400Detect.PerformLayout();
            this.grpPingMonitoring.ResumeLayout(false);
            this.grpDeviceDetect.ResumeLayout(false);
            this.grpDeviceDetect.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.grpRecDef_2.ResumeLayout(false);
            this.grpRecDef_2.PerformLayout();
            this.grpMiscDef.ResumeLayout(false);
            this.grpMiscDef.PerformLayout();
            this.grpRecDef.ResumeLayout(false);
            this.grpRecDef.PerformLayout();
            this.grpCamDef.ResumeLayout(false);
            this.grpCamDef.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.grpMiscDef2.ResumeLayout(false);
            this.grpMiscDef2.PerformLayout();
            this.grpHcmDef.ResumeLayout(false);
            this.grpHcmDef.PerformLayout();
            this.grpRecDef2.ResumeLayout(false);
            this.grpRecDef2.PerformLayout();
            this.grpRecDef2_2.ResumeLayout(false);
            this.grpRecDef2_2.PerformLayout();
            this.grpCamDef2.ResumeLayout(false);
            this.grpCamDef2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.grpNIC.ResumeLayout(false);
            this.grpOperationNum.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.grpVerUpCam.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.grpUploadRec.ResumeLayout(false);
            this.grpUploadCam.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.grpJpegSize.ResumeLayout(false);
            this.grpRepStrLimit.ResumeLayout(false);
            this.grpRepStrLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmRepStrLimit)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.grpBrowser.ResumeLayout(false);
            this.grpLang.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion
        #endregion フォーム定義
        //-----------------------------------------------------------------------
        #region フィールド

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds eleven pages in the designer. Each constructor removes the pages it does not use,
        /// and SelectedSecurityTab and SelectedSecurityTab2 switch the visible page.
        /// </summary>
        protected System.Windows.Forms.TabControl tabDisplay;
        /// <summary>
        /// The communication page. No constructor removes it.
        /// </summary>
        protected System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Holds entries 1 to 8 added in Init. ProcessNum reads the selected entry's internal
        /// value.
        /// </summary>
        protected ComboBoxExt cmbNum;
        protected System.Windows.Forms.Button btnOK;
        protected System.Windows.Forms.Button btnCancel;
        protected System.Windows.Forms.Label labelNum;
        /// <summary>
        /// The detection page. No constructor removes it, and it is first in the designer order.
        /// </summary>
        protected System.Windows.Forms.TabPage tabPage2;
        protected System.Windows.Forms.Label labelSecond;
        protected System.Windows.Forms.Label labelSearchTime;
        /// <summary>
        /// The designer default of 15 is replaced by the Time argument in Init.
        /// </summary>
        protected TextBoxExt txtSearchTime;
        /// <summary>
        /// The firmware page. Only the other-devices constructor keeps it visible.
        /// </summary>
        protected System.Windows.Forms.TabPage tabPage3;
        protected System.Windows.Forms.Label labelLink;
        protected System.Windows.Forms.RadioButton radioNotInitial;
        protected System.Windows.Forms.RadioButton radioInitial;
        /// <summary>
        /// Its link target is added in Init2 and opened by linkLaSite_LinkClicked.
        /// </summary>
        protected System.Windows.Forms.LinkLabel linkLaSite;
        protected System.Windows.Forms.Label labelInitial;
        protected System.Windows.Forms.GroupBox grpOperationNum;
        protected System.Windows.Forms.GroupBox grpVerUpCam;
        protected System.Windows.Forms.GroupBox grpDeviceDetect;
        /// <summary>
        /// The upload page. Only the upload constructor keeps it visible.
        /// </summary>
        protected System.Windows.Forms.TabPage tabPage4;
        protected System.Windows.Forms.GroupBox grpUploadCam;
        protected System.Windows.Forms.CheckBox chkCamUpH264mladd;
        protected System.Windows.Forms.CheckBox chkCamUpCamtitle;
        protected System.Windows.Forms.GroupBox grpUploadRec;
        protected System.Windows.Forms.CheckBox chkRecUpNetwork;
        protected System.Windows.Forms.GroupBox grpNIC;
        private System.Windows.Forms.Button btnNIC;
        protected System.Windows.Forms.Label labelNIC;
        /// <summary>
        /// The first credential page. Only the display-tree constructor removes it.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label labelAuthDescription;
        protected System.Windows.Forms.Label labelUserPassDef;
        protected System.Windows.Forms.GroupBox grpMiscDef;
        protected TextBoxExt txtMiscPassDef;
        protected System.Windows.Forms.Label labelMiscPassDef;
        protected TextBoxExt txtMiscUserDef;
        protected System.Windows.Forms.Label labelMiscUserDef;
        protected System.Windows.Forms.GroupBox grpRecDef;
        protected TextBoxExt txtRecPassDef;
        protected System.Windows.Forms.Label labelRecPassDef;
        protected TextBoxExt txtRecUserDef;
        protected System.Windows.Forms.Label labelRecUserDef;
        protected System.Windows.Forms.GroupBox grpCamDef;
        protected TextBoxExt txtCamPassDef;
        protected System.Windows.Forms.Label labelCamPassDef;
        protected TextBoxExt txtCamUserDef;
        protected System.Windows.Forms.Label labelCamUserDef;
        protected System.Windows.Forms.GroupBox grpRecDef_2;
        protected TextBoxExt txtRecPassDef_2;
        protected System.Windows.Forms.Label labelRecPassDef_2;
        protected TextBoxExt txtRecUserDef_2;
        protected System.Windows.Forms.Label labelRecUserDef_2;
        protected System.Windows.Forms.GroupBox grpND400Detect;
        private System.Windows.Forms.Label labelRange;
        /// <summary>
        /// The four start and four end boxes hold one octet each, numbered 1 to 4 from left to
        /// right by their Location.
        /// </summary>
        private TextBoxExt txtEndIP4;
        private TextBoxExt txtEndIP3;
        private TextBoxExt txtEndIP2;
        private TextBoxExt txtEndIP1;
        private TextBoxExt txtStartIP4;
        private TextBoxExt txtStartIP3;
        private TextBoxExt txtStartIP2;
        private TextBoxExt txtStartIP1;
        private System.Windows.Forms.Label labelND400Detect;
        /// <summary>
        /// Enabled only while chkPingSelect is checked. Its state becomes ND400Detect on OK.
        /// </summary>
        protected System.Windows.Forms.CheckBox chkND400Detect;
        protected System.Windows.Forms.GroupBox grpPingMonitoring;
        /// <summary>
        /// Its CheckedChanged event is wired to chkPing_CheckedChanged in the designer.
        /// </summary>
        protected System.Windows.Forms.CheckBox chkPingSelect;
        /// <summary>
        /// The general page, with language and browser choices. No constructor removes it.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage6;
        protected System.Windows.Forms.GroupBox grpLang;
        protected System.Windows.Forms.RadioButton radioCHN;
        protected System.Windows.Forms.Label label1;
        /// <summary>
        /// Checked by default in the designer. Init replaces that default when Language matches a
        /// case.
        /// </summary>
        protected System.Windows.Forms.RadioButton radioJPN;
        protected System.Windows.Forms.RadioButton radioENG;
        /// <summary>
        /// The second credential page. Only the display-tree constructor keeps it.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage7;
        protected System.Windows.Forms.Label labelUserPassDef2;
        protected System.Windows.Forms.GroupBox grpCamDef2;
        protected TextBoxExt txtCamPassDef2;
        protected System.Windows.Forms.Label labelCamPassDef2;
        protected TextBoxExt txtCamUserDef2;
        protected System.Windows.Forms.Label labelCamUserDef2;
        protected System.Windows.Forms.GroupBox grpRecDef2;
        protected TextBoxExt txtRecPassDef2;
        protected System.Windows.Forms.Label labelRecPassDef2;
        protected TextBoxExt txtRecUserDef2;
        protected System.Windows.Forms.Label labelRecUserDef2;
        protected System.Windows.Forms.GroupBox grpRecDef2_2;
        protected TextBoxExt txtRecPassDef2_2;
        protected System.Windows.Forms.Label labelRecPassDef2_2;
        protected TextBoxExt txtRecUserDef2_2;
        protected System.Windows.Forms.Label labelRecUserDef2_2;
        protected System.Windows.Forms.GroupBox grpHcmDef;
        protected TextBoxExt txtHcmPassDef;
        protected System.Windows.Forms.Label labelHcmPassDef;
        protected TextBoxExt txtHcmUserDef;
        protected System.Windows.Forms.Label labelHcmUserDef;
        protected System.Windows.Forms.GroupBox grpMiscDef2;
        protected TextBoxExt txtMiscPassDef2;
        protected System.Windows.Forms.Label labelMiscPassDef2;
        protected TextBoxExt txtMiscUserDef2;
        protected System.Windows.Forms.Label labelMiscUserDef2;
        /// <summary>
        /// tabPage8, tabPage9 and tabPage11 are filled by Init4 and kept only by the display-tree
        /// constructor.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.Label labelAuthDescription2;
        private System.Windows.Forms.Label labelInfo3;
        private System.Windows.Forms.Label lblSavePath;
        private System.Windows.Forms.Button btnBrowseFolder;
        private System.Windows.Forms.Label labelInfo4;
        private System.Windows.Forms.Label lblSavePath2;
        private System.Windows.Forms.Button btnBrowseFolder2;
        private System.Windows.Forms.Label labelInfo1;
        /// <summary>
        /// Its AfterCheck event is wired to treeView1_AfterCheck in the designer. Its nodes are
        /// built by CheckTree and MakeTree.
        /// </summary>
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Label labelSendCGI;
        private System.Windows.Forms.Label labelSendCGIPath;
        private System.Windows.Forms.Button btnSendCGIFolder;
        private System.Windows.Forms.Label labelHttpMethods;
        /// <summary>
        /// Holds GET = 0 and POST = 1 after Init4.
        /// </summary>
        protected ComboBoxExt cmbHttpMethods;
        private System.Windows.Forms.Label labelCGIListResponseSave;
        /// <summary>
        /// Holds 1 = save and 0 = do not save after Init4.
        /// </summary>
        protected ComboBoxExt cmbCGIListResponseSave;
        private System.Windows.Forms.Label labelCGIListResponse;
        private System.Windows.Forms.Label labelCGIListResponsePath;
        private System.Windows.Forms.Button btnCGIListResponseFolder;
        private System.Windows.Forms.Label labelJpegSize;
        /// <summary>
        /// Holds the widths 320, 640 and 1280 after Init4.
        /// </summary>
        protected ComboBoxExt cmbJpegSize;
        protected System.Windows.Forms.GroupBox grpBrowser;
        /// <summary>
        /// Checked by default in the designer. Init replaces that default from the ForceBrowseIE
        /// argument.
        /// </summary>
        protected System.Windows.Forms.RadioButton radioBrowseWin;
        protected System.Windows.Forms.RadioButton radioBrowseIE;
        protected System.Windows.Forms.GroupBox grpJpegSize;
        protected System.Windows.Forms.GroupBox grpRepStrLimit;
        /// <summary>
        /// Limited to 20 through 40 in the designer. RepStrLimit reads it as an int.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nmRepStrLimit;
        protected System.Windows.Forms.Label lblRepStrLimit;
        protected System.Windows.Forms.Label lblString;

        //設定値取得
        private static AcFileIO.XmlDoc s_xmlItem = new AcFileIO.XmlDoc();

        #endregion フィールド

    }
}
