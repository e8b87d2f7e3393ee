/*
 * Holds the NAS backup, failover and alarm-output settings for three recorder models and makes
 * them available to the property framework by numeric ID. Each Create…Table override first lets
 * the base class fill its table. It then registers setter, getter, option and check delegates for
 * IDs 986 to 1000, and installs model-aware option providers for IDs 537, 544 and 551. The public
 * RecModel value drives everything model-specific: Initialize sizes the backing arrays from it,
 * and the alarm-output option and text lists branch on it. Setters write into fields and array
 * slots that the matching getters read back, so Initialize has to run after RecModel is final and
 * before any indexed accessor is used.
 */
using System.Collections;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// Fields such as m_bCamMaxNumber, m_wordCtrl, the m_f… delegate tables and the m_opt… choice
    /// lists are not declared here and come from the base chain.
    /// </summary>
    public class RecPropertiesCommonNx001 : RecPropertiesNx2V11x
    {
        /// <summary>
        /// Numeric model IDs compared against RecModel in every switch of this class; Dummy (0)
        /// matches no case, so it falls through to the default paths.
        /// </summary>
        protected enum RecModelId
        {
            /// <summary>ダミー</summary>
            Dummy = 0,

            // 記録装置ID
            /// <summary>NX200</summary>
            NX200 = 200,
            /// <summary>NX300</summary>
            NX300 = 300,
            /// <summary>NX400</summary>
            NX400 = 400,
        }

        /// <summary>
        /// Per-model capacity limits for NX200. In the shown code only RegCamera is read, by
        /// Initialize. The NAS and failover counts that Initialize sets are literals equal to
        /// NasDst, NasScheduleNum and FailDst rather than reads of these members, so editing those
        /// members alone changes no array size.
        /// </summary>
        public enum Nx2MaxValues
        {
            Dummy               = 0,
            CamDetect           = 0xC0,     // Max.個数[値] = カメラ検出機能(192[0xC0])
            Date                = 7,        // Max.個数[値] = 録画予約(7[0x7])
            TimeTable           = 6,        // Max.個数[値] = タイムテーブル(6[0x6])
            LayoutAllocate      = 2,        // Max.個数[値] = レイアウト割り当て(2[0x2])
            RegCamera           = 32,       // Max.個数[値] = 登録カメラ機能(32[0x20])
            CmdAlarm            = 128,      // Max.個数[値] = コマンド機能(128[0x80])
            TermAlarm           = 9,        // Max.個数[値] = 外部センサ機能(9[0x9])
            FullScreen          = 0x28,     // Max.個数[値] = フルスクリーン(40[0x28])
            NwPort              = 3,        // Max.個数[値] = ネットワーク ポート番号 設定(3 [0x3])
            SendMail            = 4,        // Max.個数[値] = メール送信設定 登録数(4 [0x4])
            SendPanp            = 8,        // Max.個数[値] = 通知設定 登録数(8 [0x8])
            Levels              = 4,        // Max.個数[値] = 通知設定 レベル数(4 [0x4])
            Admin               = 1,
            Users               = 32,       // Max.個数[値] = ユーザー機能(32[0x20])
            Hosts               = 32,       // Max.個数[値] = 認証ホスト機能(32[0x20])
            TimeScheduleTbl     = 9,        // Max.個数[値] = 時刻表(9[0x9])
            SpecialDay          = 30,       // Max.個数[値] = 特殊設定(30[0x1E])
            EventType           = 4,        // Max.個数[値] = イベントタイプ(4[0x4])
            Schedule            = 0x10,     // Max.個数[値] = スケジュール設定(16[0x10])
            FaceCam             = 4,        // Max.個数[値] = 補助カメラ機能(4[0x4])
            MacAddr             = 6,        // Max.個数[値] = MAC アドレス(6[0x6])
            NetPanaAlarmRetry   = 8,        // Max.個数[値] = 通知リトライ(8[0x8])
            DefFaceCamCh        = 2,        // Max.個数[値] = 補助カメラ初期値変更機能(2[0x2])
            CamGroup            = 8,        // Max.個数[値] = カメラグループ機能(8[0x8])
            CamSummerTime       = 2,        // Max.個数[値] = カメラ指定サマータイム設定(2[0x2])
            CamAudioHold        = 64,       // Max.個数[値] = カメラ音声保留タイマ(64[0x40])

            NasDst              = 0x02,     // バックアップ対象 最大数
            NasScheduleNum      = 0x02,     // 予約可能な件数
            FailDst             = 0x05,     // 最大接続先数
        }
        /// <summary>
        /// Identical to Nx2MaxValues member for member; its RegCamera (32) is what the constructor
        /// and the NX300 branch of Initialize use as the camera limit.
        /// </summary>
        public enum Nx3MaxValues
        {
            Dummy               = 0,
            CamDetect           = 0xC0,     // Max.個数[値] = カメラ検出機能(192[0xC0])
            Date                = 7,        // Max.個数[値] = 録画予約(7[0x7])
            TimeTable           = 6,        // Max.個数[値] = タイムテーブル(6[0x6])
            LayoutAllocate      = 2,        // Max.個数[値] = レイアウト割り当て(2[0x2])
            RegCamera           = 32,       // Max.個数[値] = 登録カメラ機能(32[0x20])
            CmdAlarm            = 128,      // Max.個数[値] = コマンド機能(128[0x80])
            TermAlarm           = 9,        // Max.個数[値] = 外部センサ機能(9[0x9])
            FullScreen          = 0x28,     // Max.個数[値] = フルスクリーン(40[0x28])
            NwPort              = 3,        // Max.個数[値] = ネットワーク ポート番号 設定(3 [0x3])
            SendMail            = 4,        // Max.個数[値] = メール送信設定 登録数(4 [0x4])
            SendPanp            = 8,        // Max.個数[値] = 通知設定 登録数(8 [0x8])
            Levels              = 4,        // Max.個数[値] = 通知設定 レベル数(4 [0x4])
            Admin               = 1,
            Users               = 32,       // Max.個数[値] = ユーザー機能(32[0x20])
            Hosts               = 32,       // Max.個数[値] = 認証ホスト機能(32[0x20])
            TimeScheduleTbl     = 9,        // Max.個数[値] = 時刻表(9[0x9])
            SpecialDay          = 30,       // Max.個数[値] = 特殊設定(30[0x1E])
            EventType           = 4,        // Max.個数[値] = イベントタイプ(4[0x4])
            Schedule            = 0x10,     // Max.個数[値] = スケジュール設定(16[0x10])
            FaceCam             = 4,        // Max.個数[値] = 補助カメラ機能(4[0x4])
            MacAddr             = 6,        // Max.個数[値] = MAC アドレス(6[0x6])
            NetPanaAlarmRetry   = 8,        // Max.個数[値] = 通知リトライ(8[0x8])
            DefFaceCamCh        = 2,        // Max.個数[値] = 補助カメラ初期値変更機能(2[0x2])
            CamGroup            = 8,        // Max.個数[値] = カメラグループ機能(8[0x8])
            CamSummerTime       = 2,        // Max.個数[値] = カメラ指定サマータイム設定(2[0x2])
            CamAudioHold        = 64,       // Max.個数[値] = カメラ音声保留タイマ(64[0x40])

            NasDst              = 0x02,     // バックアップ対象 最大数
            NasScheduleNum      = 0x02,     // 予約可能な件数
            FailDst             = 0x05,     // 最大接続先数
        }
        /// <summary>
        /// Differs from the NX200 and NX300 tables only in RegCamera (128 instead of 32) and
        /// TermAlarm (32 instead of 9). The 128 gives NX400 a 128-entry camera selection array in
        /// Initialize.
        /// </summary>
        public enum Nx4MaxValues
        {
            Dummy               = 0,
            CamDetect           = 0xC0,     // Max.個数[値] = カメラ検出機能(192[0xC0])
            Date                = 7,        // Max.個数[値] = 録画予約(7[0x7])
            TimeTable           = 6,        // Max.個数[値] = タイムテーブル(6[0x6])
            LayoutAllocate      = 2,        // Max.個数[値] = レイアウト割り当て(2[0x2])
            /// <summary>
            /// Cast to byte when assigned to m_bCamMaxNumber; 128 fits, but a limit above 255 would
            /// wrap and produce a much smaller camera array.
            /// </summary>
            RegCamera           = 128,      // Max.個数[値] = 登録カメラ機能(128[0x80])
            CmdAlarm            = 128,      // Max.個数[値] = コマンド機能(128[0x80])
            TermAlarm           = 32,       // Max.個数[値] = 外部センサ機能(32[0x20])
            FullScreen          = 0x28,     // Max.個数[値] = フルスクリーン(40[0x28])
            NwPort              = 3,        // Max.個数[値] = ネットワーク ポート番号 設定(3 [0x3])
            SendMail            = 4,        // Max.個数[値] = メール送信設定 登録数(4 [0x4])
            SendPanp            = 8,        // Max.個数[値] = 通知設定 登録数(8 [0x8])
            Levels              = 4,        // Max.個数[値] = 通知設定 レベル数(4 [0x4])
            Admin               = 1,
            Users               = 32,       // Max.個数[値] = ユーザー機能(32[0x20])
            Hosts               = 32,       // Max.個数[値] = 認証ホスト機能(32[0x20])
            TimeScheduleTbl     = 9,        // Max.個数[値] = 時刻表(9[0x9])
            SpecialDay          = 30,       // Max.個数[値] = 特殊設定(30[0x1E])
            EventType           = 4,        // Max.個数[値] = イベントタイプ(4[0x4])
            Schedule            = 0x10,     // Max.個数[値] = スケジュール設定(16[0x10])
            FaceCam             = 4,        // Max.個数[値] = 補助カメラ機能(4[0x4])
            MacAddr             = 6,        // Max.個数[値] = MAC アドレス(6[0x6])
            NetPanaAlarmRetry   = 8,        // Max.個数[値] = 通知リトライ(8[0x8])
            DefFaceCamCh        = 2,        // Max.個数[値] = 補助カメラ初期値変更機能(2[0x2])
            CamGroup            = 8,        // Max.個数[値] = カメラグループ機能(8[0x8])
            CamSummerTime       = 2,        // Max.個数[値] = カメラ指定サマータイム設定(2[0x2])
            CamAudioHold        = 64,       // Max.個数[値] = カメラ音声保留タイマ(64[0x40])

            NasDst              = 0x02,     // バックアップ対象 最大数
            NasScheduleNum      = 0x02,     // 予約可能な件数
            FailDst             = 0x05,     // 最大接続先数
        }

        #region #### メンバー変数定義 ####
        /// <summary>外部記憶装置保存設定</summary>
        protected byte              m_bNASBackupMode;
        /// <summary>保存ファイル形式</summary>
        protected byte              m_bNASBackupFileFormat;
        /// <summary>保存繰り返し日設定</summary>
        protected byte              m_bNASBackupDay;
        /// <summary>保存カメラ選択設定</summary>
        protected byte[]            m_bNASBackupCam;
        /// <summary>保存先外部記憶装置設定</summary>
        protected BackUpDstInfo[]   m_bNASBackupBackUpDstInfo;
        /// <summary>NASバックアップ時間帯</summary>
        protected Schedule[]        m_bNASBackupScheduleInfo;

        /// <summary>冗長化モード</summary>
        protected byte              m_bFailOverMode;
        /// <summary>冗長化接続先情報</summary>
        protected FailOverDstInfo[] m_bFailOverDstInfo;

        /// <summary>バックアップ対象最大数</summary>
        protected byte              m_bNasDstMaxNum;
        /// <summary>冗長最大接続先数</summary>
        protected byte              m_bFailDstMaxNum;
        /// <summary>予約可能な件数</summary>
        protected byte              m_bNasScheduleNum;

        /// <summary>
        /// A plain public int, so any value can be stored. Only 200, 300 and 400 select a branch in
        /// Initialize, the GetStr tables and the GetOpt overrides. Changing it after Initialize
        /// does not resize the arrays until Initialize runs again.
        /// </summary>
        public int                  RecModel;
        #endregion

        #region #### コンストラクタ ####
        /// <summary>
        /// Defaults to NX300 with a 32-camera limit but sets the destination, schedule and failover
        /// counts to 0 and allocates none of the arrays. The indexed setters and getters therefore
        /// cannot be used until Initialize has run.
        /// </summary>
        public RecPropertiesCommonNx001()
        {
            RecModel = (int)RecModelId.NX300;
            // Reads Nx3MaxValues to match the NX300 default chosen on the line above; if the
            // default model changes, this cast has to change with it.
            m_bCamMaxNumber     = (byte)Nx3MaxValues.RegCamera;
            m_bNasDstMaxNum     = 0;
            m_bNasScheduleNum   = 0;
            m_bFailDstMaxNum    = 0;
        }
        #endregion

        #region #### プロパティ関数 ####
        /// <summary>
        /// Sizes every backing array from RecModel, so it must run after RecModel holds its final
        /// value. Calling it again replaces each array and discards all stored NAS, camera and
        /// failover settings. Example: RecModel = 400 gives 128 camera flags, 2 destinations, 2
        /// schedules and 5 failover entries; RecModel = 200 gives 32 camera flags with the same
        /// 2/2/5 counts.
        /// </summary>
        protected virtual void Initialize()
        {
            switch (RecModel)
            {
                // All three branches set identical NAS and failover counts, so only the camera
                // limit really varies by model.
                case (int)RecModelId.NX400:
                    m_bCamMaxNumber = (byte)Nx4MaxValues.RegCamera;
                    m_bNasDstMaxNum = 2;
                    m_bNasScheduleNum = 2;
                    m_bFailDstMaxNum = 5;
                    break;
                case (int)RecModelId.NX200:
                    m_bCamMaxNumber = (byte)Nx2MaxValues.RegCamera;
                    m_bNasDstMaxNum = 2;
                    m_bNasScheduleNum = 2;
                    m_bFailDstMaxNum = 5;
                    break;
                case (int)RecModelId.NX300:
                    m_bCamMaxNumber = (byte)Nx3MaxValues.RegCamera;
                    m_bNasDstMaxNum = 2;
                    m_bNasScheduleNum = 2;
                    m_bFailDstMaxNum = 5;
                    break;
                // An unrecognised model keeps whatever limits are current. Straight after the
                // constructor that means 32 cameras and zero-length destination, schedule and
                // failover arrays, so every index into those three arrays throws.
                default:
                    break;
            }

            // A new byte array is zero-filled, so every camera starts deselected (0). Because
            // m_bCamMaxNumber is a byte, this array never exceeds 255 entries.
            m_bNASBackupCam = new byte[m_bCamMaxNumber];

            m_bNASBackupBackUpDstInfo = new BackUpDstInfo[m_bNasDstMaxNum];
            // Fills each destination slot with a freshly constructed instance before any setter
            // writes to it; GetLength(0) equals the array length here because the array is
            // one-dimensional.
            for (int i = 0; i < m_bNASBackupBackUpDstInfo.GetLength(0); ++i)
            {
                m_bNASBackupBackUpDstInfo[i] = new BackUpDstInfo();
            }

            // Two schedule slots for every known model; the start and end hour and minute of slot
            // i are written through IDs 993 to 996 with index i.
            m_bNASBackupScheduleInfo = new Schedule[m_bNasScheduleNum];
            for (int i = 0; i<m_bNASBackupScheduleInfo.GetLength(0); ++i)
            {
                m_bNASBackupScheduleInfo[i] = new Schedule();
            }

            // Five failover slots for every known model; IDs 998, 999 and 1000 write the IP
            // address, user name and password into the slot picked by their index.
            m_bFailOverDstInfo = new FailOverDstInfo[m_bFailDstMaxNum];
            for (int i = 0; i < m_bFailOverDstInfo.GetLength(0); ++i)
            {
                m_bFailOverDstInfo[i] = new FailOverDstInfo();
            }
        }

        /// <summary>
        /// 機器情報設定用テーブルを生成する
        /// </summary>
        protected override void CreateSetValueTable()
        {
            // The base call comes first so the inherited IDs are registered before this class adds
            // 986 to 1000; subclasses follow the same order and add theirs on top.
            base.CreateSetValueTable();

            // Scalar settings use SetValInt. Per-entry settings use the _Idx delegate types, whose
            // index picks the camera, destination, schedule or failover slot in the arrays
            // Initialize created.
            m_fSetValue.Add(986, new SetValInt(this.SetValNASBackupModeNx4));
            m_fSetValue.Add(987, new SetValInt(this.SetValNASBackupFileFormatNx4));
            m_fSetValue.Add(988, new SetValInt(this.SetValNASBackupDayNx4));
            m_fSetValue.Add(989, new SetValInt_Idx(this.SetValNASBackupSelectCamNx4));
            m_fSetValue.Add(990, new SetValInt_Idx(this.SetValNASBackupDstUseNx4));
            // IDs 991 and 998 carry IP addresses as byte arrays, and 992, 999 and 1000 carry
            // strings. None of these five IDs gets an option or check entry in the tables below.
            m_fSetValue.Add(991, new SetValArrayByte_Idx(this.SetValNASBackupDstIpAdrNx4));
            m_fSetValue.Add(992, new SetValString_Idx(this.SetValNASBackupDstDirectoryNx4));
            m_fSetValue.Add(993, new SetValInt_Idx(this.SetValNASBackupSchStartHourNx4));
            m_fSetValue.Add(994, new SetValInt_Idx(this.SetValNASBackupSchStartMinutesNx4));
            m_fSetValue.Add(995, new SetValInt_Idx(this.SetValNASBackupSchEndHourNx4));
            m_fSetValue.Add(996, new SetValInt_Idx(this.SetValNASBackupSchEndMinutesNx4));
            m_fSetValue.Add(997, new SetValInt(this.SetValFailOverModeNx4));
            m_fSetValue.Add(998, new SetValArrayByte_Idx(this.SetValFailOverDstIpAdrNx4));
            m_fSetValue.Add(999, new SetValString_Idx(this.SetValFailOverDstUserNameNx4));
            m_fSetValue.Add(1000, new SetValString_Idx(this.SetValFailOverDstPasswordNx4));
        }

        /// <summary>
        /// 機器情報取得用テーブルを生成する
        /// </summary>
        protected override void CreateGetValueTable()
        {
            // Registers the read side for the same IDs 986 to 1000, so each setter above has a
            // getter reading the same field or array slot.
            base.CreateGetValueTable();

            // Getter delegates return their result through a ref parameter and a status code,
            // mirroring the scalar and _Idx split of the set table.
            m_fGetValue.Add(986, new GetValInt(this.GetValNASBackupModeNx4));
            m_fGetValue.Add(987, new GetValInt(this.GetValNASBackupFileFormatNx4));
            m_fGetValue.Add(988, new GetValInt(this.GetValNASBackupDayNx4));
            m_fGetValue.Add(989, new GetValInt_Idx(this.GetValNASBackupSelectCamNx4));
            m_fGetValue.Add(990, new GetValInt_Idx(this.GetValNASBackupDstUseNx4));
            m_fGetValue.Add(991, new GetValArrayByte_Idx(this.GetValNASBackupDstIpAdrNx4));
            m_fGetValue.Add(992, new GetValString_Idx(this.GetValNASBackupDstDirectoryNx4));
            m_fGetValue.Add(993, new GetValInt_Idx(this.GetValNASBackupSchStartHourNx4));
            m_fGetValue.Add(994, new GetValInt_Idx(this.GetValNASBackupSchStartMinutesNx4));
            m_fGetValue.Add(995, new GetValInt_Idx(this.GetValNASBackupSchEndHourNx4));
            m_fGetValue.Add(996, new GetValInt_Idx(this.GetValNASBackupSchEndMinutesNx4));
            m_fGetValue.Add(997, new GetValInt(this.GetValFailOverModeNx4));
            m_fGetValue.Add(998, new GetValArrayByte_Idx(this.GetValFailOverDstIpAdrNx4));
            m_fGetValue.Add(999, new GetValString_Idx(this.GetValFailOverDstUserNameNx4));
            m_fGetValue.Add(1000, new GetValString_Idx(this.GetValFailOverDstPasswordNx4));
        }

        /// <summary>
        /// 機器情報オプション取得用テーブルを生成する
        /// </summary>
        protected override void CreateGetOptionTable()
        {
            base.CreateGetOptionTable();

            // These three IDs are assigned through the indexer rather than Add, so the model-aware
            // overrides below become the providers whether or not the base table already held an
            // entry for the ID.
            m_fGetOption[537] = new GetOptNone(GetOptRECEvtTrmAlmAlmNoAlmOutNx4);
            m_fGetOption[544] = new GetOptNone(GetOptRECEvtSiteAlmAlmNoAlmOutNx4);
            m_fGetOption[551] = new GetOptNone(GetOptRECEvtCmdAlmAlmNoAlmOutNx4);

            // Only IDs with a fixed choice list get an option provider; 991, 992 and 998 to 1000
            // are free-form values and are left out.
            m_fGetOption.Add(986, new GetOptNone(GetOptNASBackupModeNx4));
            m_fGetOption.Add(987, new GetOptNone(GetOptNASBackupFileFormatNx4));
            m_fGetOption.Add(988, new GetOptNone(GetOptNASBackupDayNx4));
            m_fGetOption.Add(989, new GetOptNone(GetOptNASBackupSelectCamNx4));
            m_fGetOption.Add(990, new GetOptNone(GetOptNASBackupDstUseNx4));
            m_fGetOption.Add(993, new GetOptNone(GetOptNASBackupSchStartHourNx4));
            m_fGetOption.Add(994, new GetOptNone(GetOptNASBackupSchStartMinutesNx4));
            m_fGetOption.Add(995, new GetOptNone(GetOptNASBackupSchEndHourNx4));
            m_fGetOption.Add(996, new GetOptNone(GetOptNASBackupSchEndMinutesNx4));
            // 997 is the only failover ID with a choice list.
            m_fGetOption.Add(997, new GetOptNone(GetOptFailOverModeNx4));
        }

        /// <summary>
        /// 設定データチェック用テーブルを生成する
        /// </summary>
        protected override void CreateCheckValueTable()
        {
            base.CreateCheckValueTable();

            // The IDs checked here are exactly those given option providers above (986 to 990 and
            // 993 to 997), and all of them share ChkValCommons.
            m_fChkValue.Add(986, new ChkValIntEx(this.ChkValCommons));
            m_fChkValue.Add(987, new ChkValIntEx(this.ChkValCommons));
            m_fChkValue.Add(988, new ChkValIntEx(this.ChkValCommons));
            m_fChkValue.Add(989, new ChkValIntEx(this.ChkValCommons));
            m_fChkValue.Add(990, new ChkValIntEx(this.ChkValCommons));
            m_fChkValue.Add(993, new ChkValIntEx(this.ChkValCommons));
            m_fChkValue.Add(994, new ChkValIntEx(this.ChkValCommons));
            m_fChkValue.Add(995, new ChkValIntEx(this.ChkValCommons));
            m_fChkValue.Add(996, new ChkValIntEx(this.ChkValCommons));
            m_fChkValue.Add(997, new ChkValIntEx(this.ChkValCommons));
        }

        /// <summary>
        /// 値テキスト名取得用テーブルを生成する関数 
        /// </summary>
        /// <returns>なし</returns>
        protected override void CreateGetTextPropTable()
        {
            // Adds nothing of its own; the text table for these IDs is whatever the base builds.
            base.CreateGetTextPropTable();
        }
        #endregion

        #region #### 文字列取得機能関数　ID:300番台 ####
        /// <summary>
        /// 外部センサ警報発生時の警報出力設定(本体2)用テーブルの取得
        /// ID:537(0x219)用
        /// </summary>
        protected virtual Hashtable GetStrRECEvtTrmAlmAlmNoAlmOutNv3()
        {
            // Maps each alarm-output option value to its display word. The keys match the values
            // GetOptRECEvtTrmAlmAlmNoAlmOutNx4 returns for the same model, so the two switches
            // must be edited together. NX400 gets five entries (0 to 4), NX200 and NX300 two (0
            // and 1), and any other model an empty table.
            Hashtable hashWK = new Hashtable();
            switch (RecModel)
            {
                case (int)RecModelId.NX400:
                    // Key 0 uses the same word for all three models; only keys 1 onward differ by
                    // model.
                    hashWK.Add(0, m_wordCtrl.GetWord(6000299));
                    hashWK.Add(1, m_wordCtrl.GetWord(6040221));
                    hashWK.Add(2, m_wordCtrl.GetWord(6040222));
                    hashWK.Add(3, m_wordCtrl.GetWord(6040223));
                    hashWK.Add(4, m_wordCtrl.GetWord(6040224));
                    break;
                case (int)RecModelId.NX200:
                    hashWK.Add(0, m_wordCtrl.GetWord(6000299));
                    hashWK.Add(1, m_wordCtrl.GetWord(6000300));
                    break;
                case (int)RecModelId.NX300:
                    hashWK.Add(0, m_wordCtrl.GetWord(6000299));
                    hashWK.Add(1, m_wordCtrl.GetWord(6000300));
                    break;
            }
            return hashWK;
        }

        /// <summary>
        /// 端末警報発生時の警報出力設定(本体2)用テーブルの取得
        /// ID:544(0x220)用
        /// </summary>
        protected virtual Hashtable GetStrRECEvtSiteAlmAlmNoAlmOutNv3()
        {
            // Same key layout as the ID 537 table: five entries for NX400, two for NX200 and
            // NX300, none otherwise. The keys mirror GetOptRECEvtSiteAlmAlmNoAlmOutNx4.
            Hashtable hashWK = new Hashtable();
            switch (RecModel)
            {
                case (int)RecModelId.NX400:
                    hashWK.Add(0, m_wordCtrl.GetWord(6000299));
                    hashWK.Add(1, m_wordCtrl.GetWord(6040221));
                    hashWK.Add(2, m_wordCtrl.GetWord(6040222));
                    hashWK.Add(3, m_wordCtrl.GetWord(6040223));
                    hashWK.Add(4, m_wordCtrl.GetWord(6040224));
                    break;
                case (int)RecModelId.NX200:
                    hashWK.Add(0, m_wordCtrl.GetWord(6000299));
                    hashWK.Add(1, m_wordCtrl.GetWord(6000300));
                    break;
                case (int)RecModelId.NX300:
                    hashWK.Add(0, m_wordCtrl.GetWord(6000299));
                    hashWK.Add(1, m_wordCtrl.GetWord(6000300));
                    break;
            }
            return hashWK;
        }

        /// <summary>
        /// 外部装置警報発生時の警報出力設定(本体2)用テーブルの取得
        /// ID:551(0x227)用
        /// </summary>
        protected virtual Hashtable GetStrRECEvtCmdAlmAlmNoAlmOutNv3()
        {
            // Same layout again, with keys mirroring GetOptRECEvtCmdAlmAlmNoAlmOutNx4; an unknown
            // model yields an empty table rather than null.
            Hashtable hashWK = new Hashtable();
            switch (RecModel)
            {
                case (int)RecModelId.NX400:
                    hashWK.Add(0, m_wordCtrl.GetWord(6000299));
                    hashWK.Add(1, m_wordCtrl.GetWord(6040221));
                    hashWK.Add(2, m_wordCtrl.GetWord(6040222));
                    hashWK.Add(3, m_wordCtrl.GetWord(6040223));
                    hashWK.Add(4, m_wordCtrl.GetWord(6040224));
                    break;
                case (int)RecModelId.NX200:
                    hashWK.Add(0, m_wordCtrl.GetWord(6000299));
                    hashWK.Add(1, m_wordCtrl.GetWord(6000300));
                    break;
                case (int)RecModelId.NX300:
                    hashWK.Add(0, m_wordCtrl.GetWord(6000299));
                    hashWK.Add(1, m_wordCtrl.GetWord(6000300));
                    break;
            }
            return hashWK;
        }
        #endregion

        #region #### 設定値取得機能関数　ID:【4】番台 ####
        /// <summary>
        /// 外部記憶装置保存設定値
        /// ID:986
        /// </summary>
        /// <param name="value">バックアップ機能の有効/無効を設定</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValNASBackupModeNx4(int value)
        {
            // Stores only the low byte, so in the default unchecked context a value of 300 is kept
            // as 44. Nothing here checks the range, and the method always returns 0.
            m_bNASBackupMode = (byte)value;
            return 0;
        }

        /// <summary>
        /// 保存ファイル形式設定値
        /// ID:987
        /// </summary>
        /// <param name="value">バックアップストレージへ保存するファイルの形式を設定</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValNASBackupFileFormatNx4(int value)
        {
            // Truncated to a byte like the other scalar settings; the allowed values 1 and 2 come
            // from GetOptNASBackupFileFormatNx4, not from this method.
            m_bNASBackupFileFormat = (byte)value;
            return 0;
        }

        /// <summary>
        /// 保存繰り返し日設定値
        /// ID:988
        /// </summary>
        /// <param name="value">バックアップを実行する日にちを設定</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValNASBackupDayNx4(int value)
        {
            // Stored as a byte; the day choices offered for this ID are the inherited m_optDay
            // list.
            m_bNASBackupDay = (byte)value;
            return 0;
        }
        
        /// <summary>
        /// 保存カメラ選択設定値
        /// ID:989
        /// </summary>
        /// <param name="index">カメラ番号</param>
        /// <param name="value">バックアップ対象のカメラ</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValNASBackupSelectCamNx4(int index, int value)
        {
            // The index is a zero-based camera slot from 0 to m_bCamMaxNumber - 1, that is 0 to
            // 127 for NX400 and 0 to 31 for NX200 and NX300. Any index outside that range throws
            // IndexOutOfRangeException; the method itself only ever returns 0.
            m_bNASBackupCam[index] = (byte)value;
            return 0;
        }
        
        /// <summary>
        /// 保存先外部記憶装置設定 のBackUp先inuse設定値
        /// ID:990
        /// </summary>
        /// <param name="index">記憶装置番号</param>
        /// <param name="value">使用の有無</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValNASBackupDstUseNx4(int index, int value)
        {
            // The index runs from 0 to 1 over the two destinations Initialize allocates; an index
            // outside that range throws IndexOutOfRangeException.
            m_bNASBackupBackUpDstInfo[index].BackUpUse = (byte)value;
            return 0;
        }

        /// <summary>
        /// 保存先外部記憶装置設定 のBackUp先IPアドレス設定値
        /// ID:991
        /// </summary>
        /// <param name="index">記憶装置番号</param>
        /// <param name="value">IpAddr</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValNASBackupDstIpAdrNx4(int index, byte[] value)
        {
            // The IP address and the directory (ID 992) for the same index end up in the same
            // destination entry; this method itself checks neither the index nor the array length.
            m_bNASBackupBackUpDstInfo[index].BackUpIpAdr = value;
            return 0;
        }

        /// <summary>
        /// 保存先外部記憶装置設定 のBackUp先ディレクトリ設定値
        /// ID:992
        /// </summary>
        /// <param name="index">記憶装置番号</param>
        /// <param name="value">ディレクトリ名</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValNASBackupDstDirectoryNx4(int index, string value)
        {
            m_bNASBackupBackUpDstInfo[index].BackUpDir = value;
            return 0;
        }

        /// <summary>
        /// バックアップ時間帯 の開始時間(時)設定値
        /// ID:993
        /// </summary>
        /// <param name="index">NASバックアップ時間(時・分)番号</param>
        /// <param name="value">開始時刻(時・分)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValNASBackupSchStartHourNx4(int index, int value)
        {
            // Schedule index 0 or 1. The hour and minute live under separate IDs, so a full start
            // time such as 22:30 takes two calls: 993 with 22 and 994 with 30, in either order.
            m_bNASBackupScheduleInfo[index].StartHour = (byte)value;
            return 0;
        }

        /// <summary>
        /// バックアップ時間帯 の開始分設定値
        /// ID:994
        /// </summary>
        /// <param name="index">NASバックアップ時間(時・分)番号</param>
        /// <param name="value">開始時刻(時・分)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValNASBackupSchStartMinutesNx4(int index, int value)
        {
            m_bNASBackupScheduleInfo[index].StartMin = (byte)value;
            return 0;
        }

        /// <summary>
        /// バックアップ時間帯 の終了時間(時)設定値
        /// ID:995
        /// </summary>
        /// <param name="index">NASバックアップ時間(時・分)番号</param>
        /// <param name="value">終了時刻(時・分)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValNASBackupSchEndHourNx4(int index, int value)
        {
            // The end time is stored independently of the start; nothing here compares the two, so
            // an end earlier than the start is kept as given.
            m_bNASBackupScheduleInfo[index].EndHour = (byte)value;
            return 0;
        }

        /// <summary>
        /// バックアップ時間帯 の終了分設定値
        /// ID:996
        /// </summary>
        /// <param name="index">NASバックアップ時間(時・分)番号</param>
        /// <param name="value">終了時刻(時・分)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValNASBackupSchEndMinutesNx4(int index, int value)
        {
            m_bNASBackupScheduleInfo[index].EndMin = (byte)value;
            return 0;
        }

        /// <summary>
        /// 冗長化モード設定値
        /// ID:997
        /// </summary>
        /// <param name="value">冗長有効/無効を設定</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValFailOverModeNx4(int value)
        {
            // Truncated to a byte like the NAS mode; the on/off choices come from
            // GetOptFailOverModeNx4.
            m_bFailOverMode = (byte)value;
            return 0;
        }

        /// <summary>
        /// 冗長化接続先 のBackUp先IPアドレス先設定値
        /// ID:998
        /// </summary>
        /// <param name="index">接続先情報番号</param>
        /// <param name="value">IPアドレス</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValFailOverDstIpAdrNx4(int index, byte[] value)
        {
            // The index runs from 0 to 4 over the five failover entries Initialize allocates;
            // out-of-range indexes throw.
            m_bFailOverDstInfo[index].IpAdr = value;
            return 0;
        }

        /// <summary>
        /// 冗長化接続先 のBackUp先ユーザー名先設定値
        /// ID:999
        /// </summary>
        /// <param name="index">接続先情報番号</param>
        /// <param name="value">ユーザー名</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValFailOverDstUserNameNx4(int index, string value)
        {
            // Written into the same failover entry as the IP address and password that IDs 998 and
            // 1000 set for the same index.
            m_bFailOverDstInfo[index].UserName = value;
            return 0;
        }

        /// <summary>
        /// 冗長化接続先 のBackUp先パスワード先設定値
        /// ID:1000
        /// </summary>
        /// <param name="index">接続先情報番号</param>
        /// <param name="value">パスワード</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValFailOverDstPasswordNx4(int index, string value)
        {
            // The password is stored as passed in, with no transformation in this method.
            m_bFailOverDstInfo[index].Password = value;
            return 0;
        }

        /// <summary>
        /// 外部記憶装置保存設定値
        /// ID:986
        /// </summary>
        /// <param name="value">バックアップ機能の有効/無効を設定</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValNASBackupModeNx4(ref int value)
        {
            // The byte widens to int, so readers always see 0 to 255 whatever value was passed to
            // the setter; for example, 300 set earlier reads back as 44.
            value = m_bNASBackupMode;
            return 0;
        }

        /// <summary>
        /// 保存ファイル形式設定値
        /// ID:987
        /// </summary>
        /// <param name="value">バックアップストレージへ保存するファイルの形式を設定</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValNASBackupFileFormatNx4(ref int value)
        {
            value = m_bNASBackupFileFormat;
            return 0;
        }

        /// <summary>
        /// 保存繰り返し日設定値
        /// ID:988
        /// </summary>
        /// <param name="value">バックアップを実行する日にちを設定</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValNASBackupDayNx4(ref int value)
        {
            value = m_bNASBackupDay;
            return 0;
        }

        /// <summary>
        /// 保存カメラ選択設定値
        /// ID:989
        /// </summary>
        /// <param name="index">カメラ番号</param>
        /// <param name="value">バックアップ対象のカメラ</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValNASBackupSelectCamNx4(int index, ref int value)
        {
            // Same index range as the setter. A camera never written reads back as 0 because
            // Initialize zero-fills the array.
            value = m_bNASBackupCam[index];
            return 0;
        }

        /// <summary>
        /// 保存先外部記憶装置設定 のBackUp先inuse設定値
        /// ID:990
        /// </summary>
        /// <param name="index">記憶装置番号</param>
        /// <param name="value">使用の有無</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValNASBackupDstUseNx4(int index, ref int value)
        {
            // Reads the in-use flag of destination 0 or 1 that ID 990 wrote.
            value = m_bNASBackupBackUpDstInfo[index].BackUpUse;
            return 0;
        }

        /// <summary>
        /// 保存先外部記憶装置設定 のBackUp先IPアドレス設定値
        /// ID:991
        /// </summary>
        /// <param name="index">記憶装置番号</param>
        /// <param name="value">IpAddr</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValNASBackupDstIpAdrNx4(int index, ref byte[] value)
        {
            // Reads the IP address from the same destination slot that ID 991 writes; the index
            // range is 0 to 1.
            value = m_bNASBackupBackUpDstInfo[index].BackUpIpAdr;
            return 0;
        }

        /// <summary>
        /// 保存先外部記憶装置設定 のBackUp先ディレクトリ設定値
        /// ID:992
        /// </summary>
        /// <param name="index">記憶装置番号</param>
        /// <param name="value">ディレクトリ名</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValNASBackupDstDirectoryNx4(int index, ref string value)
        {
            value = m_bNASBackupBackUpDstInfo[index].BackUpDir;
            return 0;
        }

        /// <summary>
        /// バックアップ時間帯 の開始時間(時)設定値
        /// ID:993
        /// </summary>
        /// <param name="index">NASバックアップ時間(時・分)番号</param>
        /// <param name="value">開始時刻(時・分)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValNASBackupSchStartHourNx4(int index, ref int value)
        {
            // Reads slot index written by ID 993. Together with StartMin from ID 994 it gives the
            // start time, for example 22 and 30 for 22:30.
            value = m_bNASBackupScheduleInfo[index].StartHour;
            return 0;
        }

        /// <summary>
        /// バックアップ時間帯 の開始分設定値
        /// ID:994
        /// </summary>
        /// <param name="index">NASバックアップ時間(時・分)番号</param>
        /// <param name="value">開始時刻(時・分)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValNASBackupSchStartMinutesNx4(int index, ref int value)
        {
            value = m_bNASBackupScheduleInfo[index].StartMin;
            return 0;
        }

        /// <summary>
        /// バックアップ時間帯 の終了時間(時)設定値
        /// ID:995
        /// </summary>
        /// <param name="index">NASバックアップ時間(時・分)番号</param>
        /// <param name="value">終了時刻(時・分)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValNASBackupSchEndHourNx4(int index, ref int value)
        {
            // The end hour pairs with EndMin from ID 996 in the same slot.
            value = m_bNASBackupScheduleInfo[index].EndHour;
            return 0;
        }

        /// <summary>
        /// バックアップ時間帯 の終了分設定値
        /// ID:996
        /// </summary>
        /// <param name="index">NASバックアップ時間(時・分)番号</param>
        /// <param name="value">終了時刻(時・分)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValNASBackupSchEndMinutesNx4(int index, ref int value)
        {
            value = m_bNASBackupScheduleInfo[index].EndMin;
            return 0;
        }

        /// <summary>
        /// 冗長化モード設定値
        /// ID:997
        /// </summary>
        /// <param name="value">冗長有効/無効を設定</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValFailOverModeNx4(ref int value)
        {
            value = m_bFailOverMode;
            return 0;
        }

        /// <summary>
        /// 冗長化接続先 のBackUp先IPアドレス先設定値
        /// ID:998
        /// </summary>
        /// <param name="index">接続先情報番号</param>
        /// <param name="value">IPアドレス</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValFailOverDstIpAdrNx4(int index, ref byte[] value)
        {
            // Reads from the same failover slot, 0 to 4, that ID 998 writes.
            value = m_bFailOverDstInfo[index].IpAdr;
            return 0;
        }

        /// <summary>
        /// 冗長化接続先 のBackUp先ユーザー名先設定値
        /// ID:999
        /// </summary>
        /// <param name="index">接続先情報番号</param>
        /// <param name="value">ユーザー名</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValFailOverDstUserNameNx4(int index, ref string value)
        {
            value = m_bFailOverDstInfo[index].UserName;
            return 0;
        }

        /// <summary>
        /// 冗長化接続先 のBackUp先パスワード先設定値
        /// ID:1000
        /// </summary>
        /// <param name="index">接続先情報番号</param>
        /// <param name="value">パスワード</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValFailOverDstPasswordNx4(int index, ref string value)
        {
            // Returns the stored password of the chosen failover entry unchanged.
            value = m_bFailOverDstInfo[index].Password;
            return 0;
        }
        #endregion

        #region #### 選択肢取得機能関数　ID:3【番台 ####
        /// <summary>
        /// 外部センサ警報発生時の警報出力設定
        /// ID:537(0x219)用
        /// </summary>
        protected override int GetOptRECEvtTrmAlmAlmNoAlmOutNx4(ref int[] propOptions)
        {
            // Returns the alarm-output values allowed for the current model: 0 to 4 on NX400, 0
            // and 1 on NX200 and NX300. For any other RecModel the caller's array is left as it
            // was and 0 is still returned.
            switch (RecModel)
            {
                case (int)RecModelId.NX400:
                    // A new local array is built on each call, so one caller's changes to it never
                    // reach another caller.
                    int[] opNX400_0 = { 0, 1, 2, 3, 4 };
                    propOptions = opNX400_0;
                    break;
                case (int)RecModelId.NX200:
                    int[] opNX200_0 = { 0, 1 };
                    propOptions = opNX200_0;
                    break;
                case (int)RecModelId.NX300:
                    int[] opNX300_0 = { 0, 1 };
                    propOptions = opNX300_0;
                    break;
            }

            return 0;
        }

        /// <summary>
        /// 端末警報発生時の警報出力設定
        /// ID:544(0x220)用
        /// </summary>
        protected override int GetOptRECEvtSiteAlmAlmNoAlmOutNx4(ref int[] propOptions)
        {
            // Same model split as ID 537. The values must stay in step with the keys of
            // GetStrRECEvtSiteAlmAlmNoAlmOutNv3, since those keys name each option.
            switch (RecModel)
            {
                case (int)RecModelId.NX400:
                    int[] opNX400_1 = { 0, 1, 2, 3, 4 };
                    propOptions = opNX400_1;
                    break;
                case (int)RecModelId.NX200:
                    int[] opNX200_1 = { 0, 1 };
                    propOptions = opNX200_1;
                    break;
                case (int)RecModelId.NX300:
                    int[] opNX300_1 = { 0, 1 };
                    propOptions = opNX300_1;
                    break;
            }

            return 0;
        }

        /// <summary>
        /// 外部装置警報発生時の警報出力設定
        /// ID:551(0x227)用
        /// </summary>
        protected override int GetOptRECEvtCmdAlmAlmNoAlmOutNx4(ref int[] propOptions)
        {
            // Same model split again, kept in step with GetStrRECEvtCmdAlmAlmNoAlmOutNv3.
            switch (RecModel)
            {
                case (int)RecModelId.NX400:
                    int[] opNX400_2 = { 0, 1, 2, 3, 4 };
                    propOptions = opNX400_2;
                    break;
                case (int)RecModelId.NX200:
                    int[] opNX200_2 = { 0, 1 };
                    propOptions = opNX200_2;
                    break;
                case (int)RecModelId.NX300:
                    int[] opNX300_2 = { 0, 1 };
                    propOptions = opNX300_2;
                    break;
            }

            return 0;
        }

        /// <summary>
        /// 外部記憶装置保存設定 の選択肢取得
        /// ID:986
        /// </summary>
        /// <param name="propOptions">選択リスト(1:許可しない、2:許可する の2つを返却する)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetOptNASBackupModeNx4(ref int[] propOptions)
        {
            // Uses the inherited on/off list, the same one used by IDs 989, 990 and 997.
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// 保存ファイル形式設定 の選択肢取得
        /// ID:987
        /// </summary>
        /// <param name="propOptions">選択リスト(あり得る値<1または2>のリストを返却する)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetOptNASBackupFileFormatNx4(ref int[] propOptions)
        {
            // Built fresh on each call with exactly the two values 1 and 2, and independent of
            // RecModel.
            int[] optWk = {1, 2};
            propOptions = optWk;
            return 0;
        }

        /// <summary>
        /// 保存繰り返し日設定 の選択肢取得
        /// ID:988
        /// </summary>
        /// <param name="propOptions">選択リスト(日にちのリストを返却する)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetOptNASBackupDayNx4(ref int[] propOptions)
        {
            // The allowed repeat days are whatever the inherited m_optDay list holds.
            propOptions = m_optDay;
            return 0;
        }
        
        /// <summary>
        /// 保存カメラ選択設定 の選択肢取得
        /// ID:989
        /// </summary>
        /// <param name="propOptions">選択リスト(1:許可しない、2:許可する の2つを返却する)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetOptNASBackupSelectCamNx4(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// 保存先外部記憶装置設定のBackUp先inuse設定 の選択肢取得
        /// ID:990
        /// </summary>
        /// <param name="propOptions">選択リスト(1:許可しない、2:許可する の2つを返却する)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetOptNASBackupDstUseNx4(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// バックアップ時間帯の開始時間(時)設定 の選択肢取得
        /// ID:993
        /// </summary>
        /// <param name="propOptions">選択リスト(あり得る値のリストを返却する)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetOptNASBackupSchStartHourNx4(ref int[] propOptions)
        {
            // Start and end hour (IDs 993 and 995) both use m_optHour, so both ends of a schedule
            // offer the same hour choices.
            propOptions = m_optHour;
            return 0;
        }

        /// <summary>
        /// バックアップ時間帯の開始分設定 の選択肢取得
        /// ID:994
        /// </summary>
        /// <param name="propOptions">選択リスト(あり得る値のリストを返却する)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetOptNASBackupSchStartMinutesNx4(ref int[] propOptions)
        {
            // Start and end minute (IDs 994 and 996) both use m_optMinute.
            propOptions = m_optMinute;
            return 0;
        }

        /// <summary>
        /// バックアップ時間帯の終了時間(時)設定 の選択肢取得
        /// ID:995
        /// </summary>
        /// <param name="propOptions">選択リスト(あり得る値のリストを返却する)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetOptNASBackupSchEndHourNx4(ref int[] propOptions)
        {
            propOptions = m_optHour;
            return 0;
        }

        /// <summary>
        /// バックアップ時間帯の終了分設定 の選択肢取得
        /// ID:996
        /// </summary>
        /// <param name="propOptions">選択リスト(あり得る値のリストを返却する)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetOptNASBackupSchEndMinutesNx4(ref int[] propOptions)
        {
            propOptions = m_optMinute;
            return 0;
        }

        /// <summary>
        /// 冗長化モード設定 の選択肢取得
        /// ID:997
        /// </summary>
        /// <param name="propOptions">選択リスト(1:許可しない、2:許可する の2つを返却する)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetOptFailOverModeNx4(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }
        #endregion
    }
}
