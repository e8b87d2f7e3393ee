using System;
using System.Xml.Serialization;
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	public partial class RecPropertiesHd600v10x : RecPropertiesHd600
	{
        #region フィールド
        /// <summary>
        /// 連動録画カメラ
        /// </summary>
        public enum AssociateCamera
        {
            /// <summary>
            /// 連動録画しない
            /// </summary>
            SetupOff = 0,
            /// <summary>
            /// SETUP カメラ 1
            /// </summary>
            SetupCam1 = 1,
            /// <summary>
            /// SETUP カメラ 2
            /// </summary>
			SetupCam2 = 2,
            /// <summary>
            /// SETUP カメラ 3
            /// </summary>
            SetupCam3 = 3,
            /// <summary>
            /// SETUP カメラ 4
            /// </summary>
            SetupCam4 = 4,
            /// <summary>
            /// SETUP カメラ 5
            /// </summary>
            SetupCam5 = 5,
            /// <summary>
            /// SETUP カメラ 6
            /// </summary>
            SetupCam6 = 6,
            /// <summary>
            /// SETUP カメラ 7
            /// </summary>
            SetupCam7 = 7,
            /// <summary>
            /// SETUP カメラ 8
            /// </summary>
            SetupCam8 = 8,
            /// <summary>
            /// SETUP カメラ 9
            /// </summary>
            SetupCam9 = 9,
            /// <summary>
            /// SETUP カメラ 10
            /// </summary>
            SetupCam10 = 10,
            /// <summary>
            /// SETUP カメラ 11
            /// </summary>
            SetupCam11 = 11,
            /// <summary>
            /// SETUP カメラ 12
            /// </summary>
            SetupCam12 = 12,
            /// <summary>
            /// SETUP カメラ 13
            /// </summary>
            SetupCam13 = 13,
            /// <summary>
            /// SETUP カメラ 14
            /// </summary>
            SetupCam14 = 14,
            /// <summary>
            /// SETUP カメラ 15
            /// </summary>
            SetupCam15 = 15,
            /// <summary>
            /// SETUP カメラ 16
            /// </summary>
            SetupCam16 = 16,
        }
        /// <summary>
        /// AUDIO受信バッファ時間
        /// </summary>
        public enum AudioRcvIntForPC
        {
            /// <summary>
            /// SETUP 120ms
            /// </summary>
            Setup120ms = 0,
            /// <summary>
            /// SETUP 240ms
            /// </summary>
            Setup240ms = 1,
            /// <summary>
            /// SETUP 360ms
            /// </summary>
            Setup360ms = 2
        }
        /// <summary>
        /// エマージェンシー録画カメラ
        /// </summary>
        public enum EveRecrdingCamera
        {
            /// <summary>
            /// 録画しない
            /// </summary>
            SetupOff = 0,
            /// <summary>
            /// SETUP カメラ 1
            /// </summary>
            Setup1 = 1,
            /// <summary>
            /// SETUP カメラ 2
            /// </summary>
            Setup2 = 2,
            /// <summary>
            /// SETUP カメラ 3
            /// </summary>
            Setup3 = 3,
            /// <summary>
            /// SETUP カメラ 4
            /// </summary>
            Setup4 = 4,
            /// <summary>
            /// SETUP カメラ 5
            /// </summary>
            Setup5 = 5,
            /// <summary>
            /// SETUP カメラ 6
            /// </summary>
            Setup6 = 6,
            /// <summary>
            /// SETUP カメラ 7
            /// </summary>
            Setup7 = 7,
            /// <summary>
            /// SETUP カメラ 8
            /// </summary>
            Setup8 = 8,
            /// <summary>
            /// SETUP カメラ 9
            /// </summary>
            Setup9 = 9,
            /// <summary>
            /// SETUP カメラ 10
            /// </summary>
            Setup10 = 10,
            /// <summary>
            /// SETUP カメラ 11
            /// </summary>
            Setup11 = 11,
            /// <summary>
            /// SETUP カメラ 12
            /// </summary>
            Setup12 = 12,
            /// <summary>
            /// SETUP カメラ 13
            /// </summary>
            Setup13 = 13,
            /// <summary>
            /// SETUP カメラ 14
            /// </summary>
            Setup14 = 14,
            /// <summary>
            /// SETUP カメラ 15
            /// </summary>
            Setup15 = 15,
            /// <summary>
            /// SETUP カメラ 16
            /// </summary>
            Setup16 = 16,
        }
        /// <summary>
        /// BITレート(HD600)
        /// </summary>
		public enum RecBitRate
        {
            /// <summary>
            /// SETUP BIT：無制限
            /// </summary>
            SetupBitNoLimit = 0,
            /// <summary>
            /// SETUP BIT：512Kbps
            /// </summary>
            SetupBit512kbps = 1,
            /// <summary>
            /// SETUP BIT：1Mbps
            /// </summary>
            SetupBit1024kbps = 2,
            /// <summary>
            /// SETUP BIT：2Mbps
            /// </summary>
            SetupBit2Mbps = 3,
            /// <summary>
            /// SETUP BIT：3Mbps
            /// </summary>
            SetupBit3Mbps = 4,
            /// <summary>
            /// SETUP BIT：5Mbps
            /// </summary>
            SetupBit5Mbps = 5,
            /// <summary>
            /// SETUP BIT：8Mbps
            /// </summary>
            SetupBit8Mbps = 6,
        }
        /// <summary>
        /// 表示モード
        /// </summary>
        public enum RecDispBlackBelt
        {
            /// <summary>
            /// 非表示
            /// </summary>
            Off = 0,
            /// <summary>
            /// グレー
            /// </summary>
            Gray = 1,
            /// <summary>
            /// 黒
            /// </summary>
            Black = 2,
        }
        /// <summary>
        /// ボーダー
        /// </summary>
        public enum RecDispBoarderMode
        {
            /// <summary>
            /// 白
            /// </summary>
            White = 0,
            /// <summary>
            /// グレー
            /// </summary>
            Gray = 1,
            /// <summary>
            /// 黒
            /// </summary>
            Black = 2,
        }
        /// <summary>
        /// カメラ時刻位置
        /// </summary>
        public enum RecDispCamTimePosition
        {
            /// <summary>
            /// 左上部
            /// </summary>
            LUpper = 0,
            /// <summary>
            /// 左下部
            /// </summary>
            LLower = 1,
            /// <summary>
            /// 右上部
            /// </summary>
            RUpper = 2,
            /// <summary>
            /// 右下部
            /// </summary>
            RLower = 3,
        }
        /// <summary>
        /// DWELL時間
        /// </summary>
        public enum RecDispDwellTime
        {
            /// <summary>
            /// PNL:SETUP OFF
            /// </summary>
            Dummy = 0,
            /// <summary>
            /// SETUP DWELL 2秒
            /// </summary>
            Setup2s = 2,
            /// <summary>
            /// SETUP DWELL 3秒
            /// </summary>
            Setup3s = 3,
            /// <summary>
            /// SETUP DWELL 5秒
            /// </summary>
            Setup5s = 5,
            /// <summary>
            /// SETUP DWELL 10秒
            /// </summary>
            Setup10s = 10,
            /// <summary>
            /// SETUP DWELL 20秒
            /// </summary>
            Setup20s = 20
        }
        /// <summary>
        /// MON2ステータス表示
        /// </summary>
        public enum RecDispMon2StatusDisplay
        {
            /// <summary>
            /// 表示する (上半分)
            /// </summary>
            SetupUpper = 0,
            /// <summary>
            /// 表示する (下半分)
            /// </summary>
            SetupLower = 1,
        }
        /// <summary>
        /// リモート側画面分割構造
        /// </summary>
        public enum RecDispNetLiveSeqScreen
        {
            /// <summary>
            /// None
            /// </summary>
            SetupNone = 0,
            /// <summary>
            /// SETUP CAM1
            /// </summary>
            SetupCam1 = 1,
            /// <summary>
            /// SETUP CAM2
            /// </summary>
            SetupCam2 = 2,
            /// <summary>
            /// SETUP CAM3
            /// </summary>
            SetupCam3 = 3,
            /// <summary>
            /// SETUP CAM4
            /// </summary>
            SetupCam4 = 4,
            /// <summary>
            /// SETUP CAM5
            /// </summary>
            SetupCam5 = 5,
            /// <summary>
            /// SETUP CAM6
            /// </summary>
            SetupCam6 = 6,
            /// <summary>
            /// SETUP CAM7
            /// </summary>
            SetupCam7 = 7,
            /// <summary>
            /// SETUP CAM8
            /// </summary>
            SetupCam8 = 8,
            /// <summary>
            /// SETUP CAM9
            /// </summary>
            SetupCam9 = 9,
            /// <summary>
            /// SETUP CAM10
            /// </summary>
            SetupCam10 = 10,
            /// <summary>
            /// SETUP CAM11
            /// </summary>
            SetupCam11 = 11,
            /// <summary>
            /// SETUP CAM12
            /// </summary>
            SetupCam12 = 12,
            /// <summary>
            /// SETUP CAM13
            /// </summary>
            SetupCam13 = 13,
            /// <summary>
            /// SETUP CAM14
            /// </summary>
            SetupCam14 = 14,
            /// <summary>
            /// SETUP CAM15
            /// </summary>
            SetupCam15 = 15,
            /// <summary>
            /// SETUP CAM16
            /// </summary>
            SetupCam16 = 16,
            /// <summary>
            /// SETUP 1～4
            /// </summary>
            SetupQuad1_4 = 17,
            /// <summary>
            /// SETUP 5～8
            /// </summary>
            SetupQuad5_8 = 18,
            /// <summary>
            /// SETUP 9～12
            /// </summary>
            SetupQuad9_12 = 19,
            /// <summary>
            /// SETUP 13～16
            /// </summary>
            SetupQuad13_16 = 20,
        }
        /// <summary>
        /// リモート側画面分割方式
        /// </summary>
        public enum RecDispNetMethodSequence
        {
            /// <summary>
            /// SETUP 1 SCREEN
            /// </summary>
            Setup1Screen = 0,
            /// <summary>
            /// SETUP 4 SCREEN
            /// </summary>
            Setup4Screen = 1,
        }
        /// <summary>
        /// 画面分割
        /// </summary>
        public enum RecDispScreen
        {
            /// <summary>
            /// SETUP NONE
            /// </summary>
            SetupNone = 0,
            /// <summary>
            /// SETUP CAM1
            /// </summary>
            SetupCam1 = 1,
            /// <summary>
            /// SETUP CAM2
            /// </summary>
            SetupCam2 = 2,
            /// <summary>
            /// SETUP CAM3
            /// </summary>
            SetupCam3 = 3,
            /// <summary>
            /// SETUP CAM4
            /// </summary>
            SetupCam4 = 4,
            /// <summary>
            /// SETUP CAM5
            /// </summary>
            SetupCam5 = 5,
            /// <summary>
            /// SETUP CAM6
            /// </summary>
            SetupCam6 = 6,
            /// <summary>
            /// SETUP CAM7
            /// </summary>
            SetupCam7 = 7,
            /// <summary>
            /// SETUP CAM8
            /// </summary>
            SetupCam8 = 8,
            /// <summary>
            /// SETUP CAM9
            /// </summary>
            SetupCam9 = 9,
            /// <summary>
            /// SETUP CAM10
            /// </summary>
            SetupCam10 = 10,
            /// <summary>
            /// SETUP CAM11
            /// </summary>
            SetupCam11 = 11,
            /// <summary>
            /// SETUP CAM12
            /// </summary>
            SetupCam12 = 12,
            /// <summary>
            /// SETUP CAM13
            /// </summary>
            SetupCam13 = 13,
            /// <summary>
            /// SETUP CAM14
            /// </summary>
            SetupCam14 = 14,
            /// <summary>
            /// SETUP CAM15
            /// </summary>
            SetupCam15 = 15,
            /// <summary>
            /// SETUP CAM16
            /// </summary>
            SetupCam16 = 16,
            /// <summary>
            /// SETUP 4SCRN A
            /// </summary>
            Setup4ScrnA = 17,
            /// <summary>
            /// SETUP 4SCRN B
            /// </summary>
            Setup4ScrnB = 18,
            /// <summary>
            /// SETUP 4SCRN C
            /// </summary>
            Setup4ScrnC = 19,
            /// <summary>
            /// SETUP 4SCRN D
            /// </summary>
            Setup4ScrnD = 20,
            /// <summary>
            /// SETUP 4SCRN WD
            /// </summary>
            Setup4ScrnWD = 26,
            /// <summary>
            /// SETUP 7SCRN WD
            /// </summary>
            Setup7ScrnWD = 27,
            /// <summary>
            /// SETUP 8SCRN
            /// </summary>
            Setup8Scrn = 22,
            /// <summary>
            /// SETUP 9SCRN A
            /// </summary>
            Setup9ScrnA = 23,
            /// <summary>
            /// SETUP 9SCRN B
            /// </summary>
            Setup9ScrnB = 24,
            /// <summary>
            /// SETUP 9SCRN WD
            /// </summary>
            Setup9ScrnWD = 28,
            /// <summary>
            /// SETUP 12SCRN WDA
            /// </summary>
            Setup12ScrnWDA = 29,
            /// <summary>
            /// SETUP 12SCRN WDB
            /// </summary>
            Setup12ScrnWDB = 30,
            /// <summary>
            /// SETUP 16SCRN
            /// </summary>
            Setup16Scrn = 25,
            /// <summary>
            /// SETUP SEQ
            /// </summary>
            SetupSeq = 31,
        }
        /// <summary>
        /// SEQ進行タイミング
        /// </summary>
        public enum RecDispSeqTiming
        {
            /// <summary>
            /// SETUP 内部
            /// </summary>
            SetupInt = 0,
            /// <summary>
            /// SETUP 外部
            /// </summary>
            SetupExt = 1,
            /// <summary>
            /// SETUP MON2
            /// </summary>
            SetupMon2 = 2
        }
        /// <summary>
        /// HOUR METER(ハードディスク動作積算時間)
        /// </summary>
        public enum RecHourMeter
        {
            /// <summary>
            /// 使用しない
            /// </summary>
            SetupOff = 0,
            /// <summary>
            /// 1000時間
            /// </summary>
            Setup1000h = 1,
            /// <summary>
            /// 2000時間
            /// </summary>
            Setup2000h = 2,
            /// <summary>
            /// 3000時間
            /// </summary>
            Setup3000h = 3,
            /// <summary>
            /// 4000時間
            /// </summary>
            Setup4000h = 4,
            /// <summary>
            /// 5000時間
            /// </summary>
            Setup5000h = 5
        }
        /// <summary>
        /// ラインスピード
        /// </summary>
		public enum RecLineSpeed
        {
            /// <summary>
            /// SETUP AUTO
            /// </summary>
            SetupAuto = 0,
            /// <summary>
            /// SETUP 1000M FULL
            /// </summary>
            Setup1000Full = 1,
            /// <summary>
            /// SETUP 1000M HALF
            /// </summary>
            Setup1000Half = 2,
            /// <summary>
            /// SETUP 100M FULL
            /// </summary>
            Setup100Full = 3,
            /// <summary>
            /// SETUP 100M HALF
            /// </summary>
            Setup100Half = 4,
            /// <summary>
            /// SETUP 10M FULL
            /// </summary>
            Setup10Full = 5,
            /// <summary>
            /// SETUP 10M HALF
            /// </summary>
            Setup10Half = 6
        }
        /// <summary>
        /// アラーム外部出力データ保持時間
        /// </summary>
        public enum RecNetAlarmData
        {
            /// <summary>
            /// PNL:OFF
            /// </summary>
            Dummy = 0,
            /// <summary>
            /// SETUP 1 s
            /// </summary>
            Setup1s = 2
        }
        /// <summary>
        /// ボーレート
        /// </summary>
        public enum RecNetBaudRate
        {
            /// <summary>
            /// SETUP 2400
            /// </summary>
            Setup2400 = 0,
            /// <summary>
            /// SETUP 4800
            /// </summary>
            Setup4800 = 1,
            /// <summary>
            /// SETUP 9600
            /// </summary>
            Setup9600 = 2,
            /// <summary>
            /// SETUP 19200
            /// </summary>
            Setup19200 = 3,
            /// <summary>
            /// SETUP 38400
            /// </summary>
            Setup38400 = 4
        }
        /// <summary>
        /// RS485:コンバータ基板対応品番
        /// </summary>
        public enum RecNetCamCtrlComp
        {
            /// <summary>
            /// SETUP SE26/WV-LF3303
            /// </summary>
            SetupS = 0,
            /// <summary>
            /// SETUP FS700/BL-CA4320/BB-HCM371
            /// </summary>
            SetupM = 1,
            /// <summary>
            /// SETUP FS101/WV-QCA1800/BB-HCM381/WV-Q111/WV-CW960
            /// </summary>
            SetupL = 2,
        }
        /// <summary>
        /// カメラ接続方式
        /// </summary>
        public enum RecNetCamCtrlType
        {
            /// <summary>
            /// 接続していない。
            /// </summary>
            SetupOff = 0,
            /// <summary>
            /// SETUP COAX
            /// </summary>
            SetupCOAX = 1,
            /// <summary>
            /// SETUP RS485
            /// </summary>
            SetupRS485 = 2,
            /// <summary>
            /// SETUP PSD
            /// </summary>
            SetupPSD = 3
        }
        /// <summary>
        /// RS485:データ桁数
        /// </summary>
        public enum RecNetDataBit
        {
            /// <summary>
            /// SETUP 7 bit
            /// </summary>
            Setup7bit = 0,
            /// <summary>
            /// SETUP 8 bit
            /// </summary>
            Setup8bit = 1
        }

        #endregion

        #region メソッド


        /// <summary>
        /// SMTP：ユーザーID(管理者)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropSrvMailAuthUserName(ref TextProperty properties)
        {
            // The user name and password rules differ only in the third argument. The DDNS pair
            // below uses the same two argument sets.
            properties = new TextProperty(0, 32, false, false, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }

        /// <summary>
        /// SMTP：パスワード(管理者)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropSrvMailAuthPassword(ref TextProperty properties)
        {
            properties = new TextProperty(0, 32, true, false, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }

        /// <summary>
        /// SMTP：宛先メールアドレス(ドメイン名)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropSrvMailToAddress(ref TextProperty properties)
        {
            properties = new TextProperty(0, 255, false, true, true, 3, "-.@_");
            return 0;
        }

        /// <summary>
        /// SMTP：送信元メールアドレス(ドメイン名)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropSrvMailFromAddress(ref TextProperty properties)
        {
            // The sender address uses 1 as its first argument, where the destination uses 0. Its
            // second argument is 127.
            properties = new TextProperty(1, 127, false, true, true, 3, "-.@_");
            return 0;
        }

        /// <summary>
        /// SMTP：プロキシサーバードメイン名の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropSrvProxySrvAddress(ref TextProperty properties)
        {
            properties = new TextProperty(0, 255, false, true, true, 3, "-.");
            return 0;
        }

        /// <summary>
        /// SMTP：プロキシサーバーポートの TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropSrvProxyPort(ref TextProperty properties)
        {
            // The same argument pattern as the HTTP, FTP, camera and PC-NET port rules, with the
            // range 1 to 65535.
            properties = new TextProperty(1, 5, 1, 65535, false, true, true, 2);
            return 0;
        }

        /// <summary>
        /// SMTP：プロキシ非使用アドレスの TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropSrvProxyExceptAdr(ref TextProperty properties)
        {
            properties = new TextProperty(0, 128, false, true, true, 3, "*.;");
            return 0;
        }

        /// <summary>
        /// D-SUB 入力使用時に通信を行うカメラ番号の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetTxtPropNetPSDataCameraNumberSetup(ref TextProperty properties)
        {
            // The same pattern as the port rules, but with the range 1 to 999.
            properties = new TextProperty(1, 3, 1, 999, false, true, true, 2);
            return 0;
        }

        /// <summary>
        /// HTTPポートの TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetHttpProt(ref TextProperty properties)
        {
            properties = new TextProperty(1, 5, 1, 65535, false, true, true, 2);
            return 0;
        }

        /// <summary>
        /// FTPポートの TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetFtpProt(ref TextProperty properties)
        {
            properties = new TextProperty(1, 5, 1, 65535, false, true, true, 2);
            return 0;
        }
        /// <summary>
        /// IPアドレス(カメラ)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetIpv4CamIpAdr(ref TextProperty properties)
        {
            // All IPv4 octet fields, for camera, PC, mounter, DNS and host, share this argument
            // set with the range 0 to 255.
            properties = new TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        /// <summary>
        /// サブネットマスク(カメラ)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetIpv4CamMask(ref TextProperty properties)
        {
            properties = new TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        /// <summary>
        /// ゲートウェイ(カメラ)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetIpv4CamGateway(ref TextProperty properties)
        {
            properties = new TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        /// <summary>
        /// IPアドレス(PC)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetIpv4PcIpAdr(ref TextProperty properties)
        {
            properties = new TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        /// <summary>
        /// サブネットマスク(PC)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetIpv4PcMask(ref TextProperty properties)
        {
            properties = new TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        /// <summary>
        /// ゲートウェイ(PC)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetIpv4PcGateway(ref TextProperty properties)
        {
            properties = new TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        /// <summary>
        /// IPアドレス(マウンタ)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetIpv4MntIpAdr(ref TextProperty properties)
        {
            properties = new TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        /// <summary>
        /// サブネットマスク(マウンタ)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetIpv4MntMask(ref TextProperty properties)
        {
            properties = new TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        /// <summary>
        /// ゲートウェイ(マウンタ)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetIpv4MntGateway(ref TextProperty properties)
        {
            properties = new TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        /// <summary>
        /// 優先DNSサーバー(IPアドレス)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetDnsPrimary(ref TextProperty properties)
        {
            properties = new TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        /// <summary>
        /// 副DNSサーバー(IPアドレス)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetDnsSecondary(ref TextProperty properties)
        {
            properties = new TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        /// <summary>
        /// ドメイン名の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetDnsDomainName(ref TextProperty properties)
        {
            properties = new TextProperty(1, 255, false, true, true, 3, "-.");
            return 0;
        }
        /// <summary>
        /// カメラに設定されているポート番号の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetPortNumCam(ref TextProperty properties)
        {
            properties = new TextProperty(1, 5, 1, 65535, false, true, true, 2);
            return 0;
        }
        /// <summary>
        /// ユーザー名(ID)(DDNS)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetDdnsUserName(ref TextProperty properties)
        {
            properties = new TextProperty(0, 32, false, false, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        /// <summary>
        /// パスワード(DDNS)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetDdnsPassword(ref TextProperty properties)
        {
            properties = new TextProperty(0, 32, true, false, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        /// <summary>
        /// ホスト名の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetDdnsHostName(ref TextProperty properties)
        {
            properties = new TextProperty(1, 255, false, true, true, 3, "-.");
            return 0;
        }
        /// <summary>
        /// コミュニティ名の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetSnmpCommunity(ref TextProperty properties)
        {
            // The SNMP rules allow "&", which the SMTP and DDNS account rules leave out of their
            // extra characters.
            properties = new TextProperty(0, 32, false, true, true, 3, "!#$%&'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        /// <summary>
        /// 連絡先(文字列)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetSnmpContact(ref TextProperty properties)
        {
            properties = new TextProperty(0, 255, false, true, true, 3, "!#$%&'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        /// <summary>
        /// 名称(システム)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetSnmpSystemName(ref TextProperty properties)
        {
            properties = new TextProperty(0, 255, false, true, true, 3, "!#$%&'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        /// <summary>
        /// 場所(文字列)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetSnmpLocation(ref TextProperty properties)
        {
            properties = new TextProperty(0, 255, false, true, true, 3, "!#$%&'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        /// <summary>
        /// PC-NET UDPポートの TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetPanpPort(ref TextProperty properties)
        {
            properties = new TextProperty(1, 5, 1, 65535, false, true, true, 2);
            return 0;
        }
        /// <summary>
        /// 個別ドメイン名の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetPanpAddress(ref TextProperty properties)
        {
            properties = new TextProperty(0, 255, false, true, true, 3, "-.");
            return 0;
        }
        /// <summary>
        /// 管理者アカウント(接続ユーザ名)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropUsrAdminName(ref TextProperty properties)
        {
            // Admin and user names share these arguments. The password rules below differ in the
            // second and third arguments. None of these pass an extra-character string.
            properties = new TextProperty(5, 14, false, false, true, 3);
            return 0;
        }
        /// <summary>
        /// 管理者アカウント(管理者パスワード)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropUsrAdminPassword(ref TextProperty properties)
        {
            properties = new TextProperty(5, 8, true, false, true, 3);
            return 0;
        }
        /// <summary>
        /// ユーザーアカウント(接続ユーザ名)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropUsrUserName(ref TextProperty properties)
        {
            properties = new TextProperty(5, 14, false, false, true, 3);
            return 0;
        }
        /// <summary>
        /// ユーザーアカウント(ユーザパスワード)の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropUsrUserPassword(ref TextProperty properties)
        {
            properties = new TextProperty(5, 8, true, false, true, 3);
            return 0;
        }
        /// <summary>
        /// ホストアカウント(IPアドレス(％対応))の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropUsrHostIpAdr(ref TextProperty properties)
        {
            // The same numeric arguments as the single-octet rule below, plus "*" as an extra
            // allowed character.
            properties = new TextProperty(1, 3, 0, 255, false, true, true, 2, "*");
            return 0;
        }
        /// <summary>
        /// ホストアカウント(IPアドレス)の TextProperty を取得(IP1オクテット対応)
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropUsrHostIpAdr1Oct(ref TextProperty properties)
        {
            properties = new TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        /// <summary>
        /// ホストアカウント(IPアドレス)の TextProperty を取得(IP4オクテット対応)
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropUsrHostIpAdr4Oct(ref TextProperty properties)
        {
            // Differs from the one-octet rule in its third argument, 1 instead of 0, and in also
            // allowing "*".
            properties = new TextProperty(1, 3, 1, 255, false, true, true, 2, "*");
            return 0;
        }
        /// <summary>
        /// ホストIDのIPｱﾄﾞﾚｽ 正当性をチェックする: ND400's check with the octet rules above
        /// </summary>
        protected override int ChkValUsrHostIpAdr(string value)
        {
            return RecPropertiesV10.ChkHostIpAdr(ChkStrings, value);
        }
        /// <summary>
        /// 更新時のホスト名の TextProperty を取得
        /// </summary>
        /// <param name="properties">TextProperty を格納する TextProperty クラス の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetTxtPropNetDdnsUpdateHostName(ref TextProperty properties)
        {
            properties = new TextProperty(1, 255, false, true, true, 3, "-.");
            return 0;
        }

        /// <summary>
        /// モードイベント時刻表(日付）の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenSimpleTimeTableDateStart(ref int value)
        {
            value = 4;
            return 0;
        }

        /// <summary>
        /// モードイベント時刻表(日付）の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenSimpleTimeTableDateEnd(ref int value)
        {
            // The end date shares the start date's size. Changing GetLenSimpleTimeTableDateStart
            // also changes this size and those of week, rate and quality.
            return GetLenSimpleTimeTableDateStart(ref value);
        }

        /// <summary>
        /// モードイベント時刻表(曜日）の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenSimpleTimeTableWeek(ref int value)
        {
            // Shares the start date's size, which is 4 unless overridden.
            return GetLenSimpleTimeTableDateStart(ref value);
        }

        /// <summary>
        /// モードイベント時刻表(記録レート）の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenSimpleTimeTableRecRate(ref int value)
        {
            // Shares the start date's size.
            return GetLenSimpleTimeTableDateStart(ref value);
        }

        /// <summary>
        /// モードイベント時刻表(記録画質）の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenSimpleTimeTableRecQuality(ref int value)
        {
            // Shares the start date's size.
            return GetLenSimpleTimeTableDateStart(ref value);
        }

        /// <summary>
        /// 夏時刻設定配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenSysDateSummerTimeTbl(ref int value)
        {
            // The full row count is the array length. The display size is the fixed 10 in the next
            // method, so the two values can differ.
            value = m_sysSummerTimes.Length;
            return 0;
        }

        /// <summary>
        /// 夏時刻設定配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenSysDateSummerTimeTblDisp(ref int value)
        {
            value = 10;
            return 0;
        }

        /// <summary>
        /// エマージェンシー録画カメラテーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenEmeCamRecTbl(ref int value)
        {
            value = m_emeRecCam.Length;
            return 0;
        }

        /// <summary>
        /// 端子入力/定周期コマンドイベント配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenEveTermTrmTbl(ref int value)
        {
            // Uses m_eveAlarmTrmCmd, the same array as GetLenEveCmdCamTbl, so both tables report
            // the same length.
            value = (m_eveAlarmTrmCmd.Length);
            return 0;
        }

        /// <summary>
        /// 端子入力/定周期コマンドイベント配列のON時の動作カメラの Length の値を取得
        /// </summary>
        /// <param name="value">Length を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenEveTermTrmMonitorAction(ref int value)
        {
            // A fixed 2 monitor actions per event row.
            value = 2;
            return 0;
        }

        /// <summary>
        /// サイト間連動イベント配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenEveSiteCamTbl(ref int value)
        {
            value = (m_eveAlarmSite.Length);
            return 0;
        }

        /// <summary>
        /// ビデオロスイベント配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenEveVideoCamTbl(ref int value)
        {
            value = (m_eveAlarmVideo.Length);
            return 0;
        }

        /// <summary>
        /// VMDイベント配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenEveVmdCamTbl(ref int value)
        {
            value = m_eveAlarmVmd.Length;
            return 0;
        }

        /// <summary>
        /// カメラ(VMD)配列の DisplaySize と ReadLength の値を取得
        /// </summary>
        /// <param name="value">DisplaySize、ReadLength を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenEveCmdCamTbl(ref int value)
        {
            // Same source array as GetLenEveTermTrmTbl.
            value = (m_eveAlarmTrmCmd.Length);
            return 0;
        }

        /// <summary>
        /// モードイベント時刻表(日付)の配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenSchTimeDateTbl(ref int value)
        {
            // The first dimension of the 2-D time table gives the number of date rows. Its display
            // size is the fixed 9 below.
            value = m_schTimeTable.GetLength(0);
            return 0;
        }

        /// <summary>
        /// モードイベント時刻表(日付)配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenSchTimeDateTblDisp(ref int value)
        {
            value = 9;
            return 0;
        }


        /// <summary>
        /// モードイベント時刻表の配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenSchTimePeriodTbl(ref int value)
        {
            // The second dimension gives the number of periods per date. Its display size is the
            // fixed 6 below.
            value = m_schTimeTable.GetLength(1);
            return 0;
        }

        /// <summary>
        /// モードイベント時刻表配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenSchTimePeriodTblDisp(ref int value)
        {
            value = 6;
            return 0;
        }

        /// <summary>
        /// モード配列の配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenSchProgramTbl(ref int value)
        {
            // The first dimension of m_schRecCam gives the number of modes.
            value = m_schRecCam.GetLength(0);
            return 0;
        }

        /// <summary>
        /// モード配列配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenSchProgramTblDisp(ref int value)
        {
            value = 8;
            return 0;
        }

        /// <summary>
        /// モード配列配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenSchCamTbl(ref int value)
        {
            // The second dimension of m_schRecCam gives the number of cameras per mode.
            value = m_schRecCam.GetLength(1);
            return 0;
        }

        /// <summary>
        /// モード配列配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenSchSpecialTbl(ref int value)
        {
            value = m_schSpDay.Length;
            return 0;
        }

        /// <summary>
        /// カメラグループ配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenCamGroupTbl(ref int value)
        {
            value = m_camGroupTitle.Length;
            return 0;
        }

        /// <summary>
        /// カメラグループテーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenCamGroupTblDisp(ref int value)
        {
            value = 8;
            return 0;
        }

        /// <summary>
        /// SEQ(ST1)配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenCamStep1seqTbl(ref int value)
        {
            value = m_cam1Sequence.Length;
            return 0;
        }

        /// <summary>
        /// SEQ(ST4)配列の DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenCamStep4seqTbl(ref int value)
        {
            value = m_cam4Sequence.Length;
            return 0;
        }

        /// <summary>
        /// メール送信メールアドレス配列テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenSrvMailToAdrTbl(ref int value)
        {
            value = m_srvMailToAddress.Length;
            return 0;
        }

        /// <summary>
        /// ポート変換配列テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenNetPortFwCamTbl(ref int value)
        {
            value = m_netPortFw.Length;
            return 0;
        }

        /// <summary>
        /// 個別ドメイン名配列テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenNetPanpAddressTbl(ref int value)
        {
            value = m_netPanpAddress.Length;
            return 0;
        }

        /// <summary>
        /// 管理者アカウントテーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenUsrAdminTbl(ref int value)
        {
            // There is always exactly one admin row.
            value = 1;
            return 0;
        }

        /// <summary>
        /// 管理者アカウント配列テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenUsrAdminCamTbl(ref int value)
        {
            // The admin is a single row, as GetLenUsrAdminTbl reports 1. Its camera count is taken
            // from that row.
            value = m_athAdmin.PartitionCam.Length;
            return 0;
        }

        /// <summary>
        /// ユーザーアカウントテーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenUsrUserTbl(ref int value)
        {
            value = m_athUser.Length;
            return 0;
        }

        /// <summary>
        /// ユーザーアカウント配列テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenUsrUserCamTbl(ref int value)
        {
            // The camera count is read from row 0 and stands for every user row. This needs at
            // least one row, and all rows must have the same number of cameras.
            value = m_athUser[0].PartitionCam.Length;
            return 0;
        }

        /// <summary>
        /// ホストアカウントテーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenUsrHostTbl(ref int value)
        {
            value = m_athHost.Length;
            return 0;
        }

        /// <summary>
        /// ホストアカウント配列テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenUsrHostCamTbl(ref int value)
        {
            // The camera count is read from host row 0. This needs at least one row, and every
            // host row must have the same count.
            value = m_athHost[0].PartitionCam.Length;
            return 0;
        }

        /// <summary>
        /// ユーザーアカウントレベル配列テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int GetLenUsrLevelTbl(ref int value)
        {
            value = m_athLevel.Length;
            return 0;
        }

        /// <summary>
        /// RS485:コンバータ基板対応品番テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenNetCamCtrlComp(ref int value)
        {
            value = m_NetCamCtrlComp.Length;
            return 0;
        }

        /// <summary>
        /// カメラ接続方式配列テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenNetCamCtrlType(ref int value)
        {
            value = m_NetCamCtrlType.Length;
            return 0;
        }

        /// <summary>
        /// D-SUBコントロールカメラ番号テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenNetPSDataCameraNumberSetup(ref int value)
        {
            value = m_NetPSDataCameraNumberSetup.Length;
            return 0;
        }

        /// <summary>
        /// D-SUBコントロールカメラ接続ポートテーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenNetRS485ControlCameraCh(ref int value)
        {
            value = m_NetRS485ControlCameraCh.Length;
            return 0;
        }

        /// <summary>
        /// VMDエリアテーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenEveVmdAreaRectangle(ref int value)
        {
            // A fixed 4 areas per VMD entry. IsEmptyEveVmdAreaRectangle and
            // EraseEveVmdAreaRectangle index VmdArea within this range.
            value = 4;
            return 0;
        }

        /// <summary>
        /// 表示設定配列テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenDispSetScreenEnable(ref int value)
        {
            value = m_DispSetScreen.Length;
            return 0;
        }

        /// <summary>
        /// 画面分割内表示配列テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenDispSetScreenCamDisp(ref int value)
        {
            // A fixed 16 per screen, the same as the sequence and title tables below, and the same
            // as the 16 cameras in the camera enums.
            value = 16;
            return 0;
        }

        /// <summary>
        /// SEQモニター(MON1)配列テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenDispMon1LiveSequence(ref int value)
        {
            value = 16;
            return 0;
        }

        /// <summary>
        /// SEQモニター(MON2)配列テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenDispMon2LiveSequence(ref int value)
        {
            value = 16;
            return 0;
        }

        /// <summary>
        /// カメラ時刻位置配列テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenDispCamtitleDisplay(ref int value)
        {
            value = 16;
            return 0;
        }

        /// <summary>
        /// カメラ時刻位置配列テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenDispCamtitleEmbeddedRec(ref int value)
        {
            value = 16;
            return 0;
        }

        /// <summary>
        /// リモート側SEQモニター(1SCREEN)配列テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenDispNetLiveSeq1Screen(ref int value)
        {
            value = 16;
            return 0;
        }

        /// <summary>
        /// リモート側SEQモニター(4SCREEN)配列テーブルの DisplaySize の値を取得
        /// </summary>
        /// <param name="value">DisplaySize を格納する int 型の参照</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int GetLenDispNetLiveSeq4Screen(ref int value)
        {
            // The 4-screen sequence shares the 1-screen size, 16, so overriding the 1-screen
            // method changes both.
            return GetLenDispNetLiveSeq1Screen(ref value);
        }

        /// <summary>
        /// 夏時刻設定配列テーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int IsEmptySysDateSummerTimeTblDisp(int index, ref bool empty)
        {
            // A row counts as empty only when all four SummerIn fields (year, month, day, hour)
            // are 99. SummerIn minute and every SummerOut field are not checked.
            // EraseSysDateSummerTimeTblDisp sets all ten fields, which meets this test.
            if ((99 == m_sysSummerTimes[index].SummerIn.TimeYear)
                && (99 == m_sysSummerTimes[index].SummerIn.TimeMonth)
                && (99 == m_sysSummerTimes[index].SummerIn.TimeDay)
                && (99 == m_sysSummerTimes[index].SummerIn.TimeHour))
            {
                empty = true;
            }
            else
            {
                empty = false;
            }

            return 0;
        }

        /// <summary>
        /// エマージェンシー録画カメラテーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int IsEmptyEmeCamRecTbl(int index, ref bool empty)
        {
            // Emptiness here is taken from the network camera table at the same index, not from
            // m_emeRecCam. Its result code is ignored, and this method always returns 0.
            IsEmptyCamNetworkTbl(index, ref empty);
            return 0;
        }

        /// <summary>
        /// 端子入力/定周期コマンドイベント配列テーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int IsEmptyEveTermTrmTbl(int index, ref bool empty)
        {
            // Emptiness depends only on RecChannel being 0. EraseEveTermTrmTbl zeroes RecChannel,
            // so an erased row always reads as empty.
            empty = (0 == m_eveTrmAlm[index].RecChannel);
            return 0;
        }

        /// <summary>
        /// モードイベントへリンクテーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int IsEmptyEveSiteCamTbl(int index, ref bool empty)
        {
            // Same rule as the terminal table: RecChannel 0 means empty, and EraseEveSiteCamTbl
            // sets it.
            empty = (0 == m_eveSiteAlm[index].RecChannel);
            return 0;
        }

        /// <summary>
        /// カメラ(VMD)配列テーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int IsEmptyEveCmdCamTbl(int index, ref bool empty)
        {
            // RecChannel 0 means empty, which matches what EraseEveCmdCamTbl writes.
            empty = (0 == m_eveAlarmTrmCmd[index].RecChannel);
            return 0;
        }

        /// <summary>
        /// モードイベント時刻表配列テーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="index2">対象のインデックス2</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int IsEmptySchTimePeriodTblDisp(int index, int index2, ref bool empty)
        {
            // All four times must be 99 for the period to be empty. A period with only some fields
            // at 99 still counts as in use. EraseSchTimePeriodTblDisp sets all four.
            if (
                (99 == m_schTimeTable[index, index2].StartHour) &&
                (99 == m_schTimeTable[index, index2].StartMin) &&
                (99 == m_schTimeTable[index, index2].StopHour) &&
                (99 == m_schTimeTable[index, index2].StopMin))
            {
                empty = true;
            }
            else
            {
                empty = false;
            }

            return 0;
        }

        /// <summary>
        /// モード配列配列テーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="index2">対象のインデックス2</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int IsEmptySchCamTbl(int index, int index2, ref bool empty)
        {
            // Only index2 is used. It selects the camera in the network camera table, so the same
            // camera reads as empty for every value of index.
            IsEmptyCamNetworkTbl(index2, ref empty);
            return 0;
        }

        /// <summary>
        /// モード配列配列テーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int IsEmptySchSpecialTbl(int index, ref bool empty)
        {
            // A special day is kept only when both Month and Day differ from 99. If either one is
            // 99, the row reads as empty. EraseSchSpecialTbl sets both, along with Date.
            if ((99 != m_schSpDay[index].Month) &&
                (99 != m_schSpDay[index].Day))
            {
                empty = false;
            }
            else
            {
                empty = true;
            }
            return 0;
        }

        /// <summary>
        /// カメラ設定配列テーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int IsEmptyCamNetworkTbl(int index, ref bool empty)
        {
            // The local only names the true result of IsNullOrEmpty. The test reads as: the
            // address is null or empty.

            // A camera is empty when its model is 0 or its address is null or empty. The model is
            // tested first, so a camera with a model but no address is still empty.
            if ((0 == NetworkCameras[index].CamModel) ||
                (string.IsNullOrEmpty(NetworkCameras[index].Address)))
            {
                empty = true;
            }
            else
            {
                empty = false;
            }

            return 0;
        }

        /// <summary>
        /// SEQ(ST1)配列テーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int IsEmptyCamStep1seqTbl(int index, ref bool empty)
        {
            // Channel 0 marks an unused sequence step.
            empty = (0 == m_cam1Sequence[index].CamChannel);
            return 0;
        }

        /// <summary>
        /// SEQ(ST4)配列テーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int IsEmptyCamStep4seqTbl(int index, ref bool empty)
        {
            // Channel 0 marks an unused sequence step, as in the ST1 table.
            empty = (0 == m_cam4Sequence[index].CamChannel);
            return 0;
        }

        /// <summary>
        /// メール宛先アドレステーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int IsEmptySrvMailToAdrTbl(int index, ref bool empty)
        {
            // Both null and the empty string count as empty. Erasing writes string.Empty.
            empty = string.IsNullOrEmpty(m_srvMailToAddress[index].MailAddress);

            return 0;
        }

        /// <summary>
        /// ポート変換テーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int IsEmptyNetPortFwCamTbl(int index, ref bool empty)
        {
            // Zero marks an unused port-forward entry. EraseNetPortFwCamTbl writes that zero.
            empty = (0 == m_netPortFw[index]);
            return 0;
        }

        /// <summary>
        /// 個別ドメイン名テーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int IsEmptyNetPanpAddressTbl(int index, ref bool empty)
        {
            // Both null and the empty string count as empty.
            empty = string.IsNullOrEmpty(m_netPanpAddress[index]);
            return 0;
        }

        /// <summary>
        /// ユーザーアカウントテーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int IsEmptyUsrUserTbl(int index, ref bool empty)
        {
            // Regist 0 marks an unused user row. EraseUsrUserTbl leaves the last row in this
            // state.
            empty = (0 == m_athUser[index].Regist);
            return 0;
        }

        /// <summary>
        /// ホストアカウントテーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int IsEmptyUsrHostTbl(int index, ref bool empty)
        {
            // Regist 0 marks an unused host row.
            empty = (0 == m_athHost[index].Regist);
            return 0;
        }

        /// <summary>
        /// VMDエリアテーブルの指定したインデックスが追加禁止の時 true をセット
        /// </summary>
        /// <param name="vmdIndex">VMD配列のインデックス</param>
        /// <param name="vmdAreaIndex">vmdAreaIndexインデックス</param>
        /// <param name="empty">true：追加禁止</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int IsEmptyEveVmdAreaRectangle(int vmdIndex, int vmdAreaIndex, ref bool empty)
        {
            // Emptiness is Rectangle.IsEmpty, which is true only when X, Y, Width and Height are
            // all zero. EraseEveVmdAreaRectangle writes exactly that rectangle.
            empty = m_eveAlarmVmd[vmdIndex].VmdArea[vmdAreaIndex].IsEmpty;
            return 0;
        }
        #endregion

        #region 共通メソッドで呼び出されるメソッド


        /// <summary>
        /// 夏時刻設定配列テーブルの指定したインデックスを削除状態にする
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int EraseSysDateSummerTimeTblDisp(int index)
        {
            // All ten fields get 99, a superset of the four that IsEmptySysDateSummerTimeTblDisp
            // checks.
            m_sysSummerTimes[index].SummerIn.TimeYear = 99;
            m_sysSummerTimes[index].SummerIn.TimeMonth = 99;
            m_sysSummerTimes[index].SummerIn.TimeDay = 99;
            m_sysSummerTimes[index].SummerIn.TimeHour = 99;
            m_sysSummerTimes[index].SummerIn.TimeMinute = 99;
            m_sysSummerTimes[index].SummerOut.TimeYear = 99;
            m_sysSummerTimes[index].SummerOut.TimeMonth = 99;
            m_sysSummerTimes[index].SummerOut.TimeDay = 99;
            m_sysSummerTimes[index].SummerOut.TimeHour = 99;
            m_sysSummerTimes[index].SummerOut.TimeMinute = 99;
            return 0;
        }

        /// <summary>
        /// エマージェンシー録画カメラテーブルの指定したインデックスを削除状態にする
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int EraseEmeCamRecTbl(int index)
        {
            // Only RecRate is reset. The emptiness check for this table reads the network camera
            // table, so this write does not change what that check reports.
            m_emeRecCam[index].RecRate = 0;
            return 0;
        }

        /// <summary>
        /// 端子入力/定周期コマンドイベント配列テーブルの指定したインデックスを削除状態にする
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int EraseEveTermTrmTbl(int index)
        {
            // Zeroing RecChannel is what makes IsEmptyEveTermTrmTbl report the row as empty.
            // OutTrm is cleared as well.
            m_eveTrmAlm[index].RecChannel = 0;
            m_eveTrmAlm[index].OutTrm = 0;
            return 0;
        }

        /// <summary>
        /// モードイベントへリンクテーブルの指定したインデックスを削除状態にする
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int EraseEveSiteCamTbl(int index)
        {
            // Zeroing RecChannel makes IsEmptyEveSiteCamTbl report the row as empty.
            m_eveSiteAlm[index].RecChannel = 0;
            m_eveSiteAlm[index].OutTrm = 0;
            return 0;
        }



        /// <summary>
        /// カメラ(VMD)配列テーブルの指定したインデックスを削除状態にする
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int EraseEveCmdCamTbl(int index)
        {
            // Zeroing RecChannel makes IsEmptyEveCmdCamTbl report the row as empty.
            m_eveAlarmTrmCmd[index].RecChannel = 0;
            m_eveAlarmTrmCmd[index].OutTrm = 0;
            return 0;
        }

        /// <summary>
        /// VMDエリアテーブルの指定したインデックスを削除状態にする
        /// </summary>
        /// <param name="vmdIndex">VMD配列のインデックス</param>
        /// <param name="vmdAreaIndex">VMD配列配列のインデックス</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected virtual int EraseEveVmdAreaRectangle(int vmdIndex, int vmdAreaIndex)
        {
            // Clears one VMD area to the zero rectangle. It then writes a flag for the whole VMD
            // entry: 1 if any of its areas equals the option value for setting 100, and 0 if none
            // does.

            int NO_HIT_INDEX;
            int arrayCount;
            Rectangle eveVmdArrayInitValue;
            Rectangle eveVmdArrayTempValue;


            // Setting the area first means the scan below already sees the cleared area.
            eveVmdArrayInitValue = System.Drawing.Rectangle.FromLTRB(0, 0, 0, 0);
            m_eveAlarmVmd[vmdIndex].VmdArea[vmdAreaIndex] = eveVmdArrayInitValue;

            ////判定処理
            eveVmdArrayInitValue = new System.Drawing.Rectangle();
            // The comparison value is the option of setting 100. It replaces the zero rectangle
            // held just above in the same variable, so the scan compares against the option, not
            // against zero.
            GetOption(100, ref eveVmdArrayInitValue);

            arrayCount = 0;
            // If the length lookup reports 0, the loop is skipped and the flag is written as 0.
            GetArrayLength(100, ref arrayCount);

            NO_HIT_INDEX = 0;

            //全てのVMDで、検索
            eveVmdArrayTempValue = new System.Drawing.Rectangle();

            if (0 < arrayCount)
            {
                for (int i = 0; i < arrayCount; i++)
                {
                    // Each area is read through GetValue for the same vmdIndex, not straight from
                    // m_eveAlarmVmd, so the result follows whatever that accessor returns.
                    GetValue(100, vmdIndex, i, ref eveVmdArrayTempValue);

                    // Rectangle equality compares X, Y, Width and Height. The first match is
                    // enough to set the flag, so the scan stops there.
                    if (eveVmdArrayInitValue.Equals(eveVmdArrayTempValue))
                    {
                        NO_HIT_INDEX = 1;
                        break;
                    }
                }
            }


            // The flag is written on every call, including when no area matched. So it always
            // reflects the state after this area was cleared.
            SetValue(101, vmdIndex, NO_HIT_INDEX);

            return 0;
        }

        /// <summary>
        /// モードイベント時刻表配列テーブルの指定したインデックスを削除状態にする
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <param name="index2">対象のインデックス2</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int EraseSchTimePeriodTblDisp(int index, int index2)
        {
            // The four time fields get 99, which marks the period empty. The mode and send flags
            // below go to 0 instead.
            m_schTimeTable[index, index2].StartHour = 99;
            m_schTimeTable[index, index2].StartMin = 99;
            m_schTimeTable[index, index2].StopHour = 99;
            m_schTimeTable[index, index2].StopMin = 99;
            m_schTimeTable[index, index2].ScheduleMode = 0;
            m_schTimeTable[index, index2].EventMode = 0;
            m_schTimeTable[index, index2].FtpIntSend = 0;
            m_schTimeTable[index, index2].FtpAlmSend = 0;
            m_schTimeTable[index, index2].AlmPopup = 0;
            m_schTimeTable[index, index2].PANPSend = 0;
            m_schTimeTable[index, index2].AlmMail = 0;
            return 0;
        }

        /// <summary>
        /// モード配列配列テーブルの指定したインデックスを削除状態にする
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int EraseSchSpecialTbl(int index)
        {
            // Month and Day get 99, which marks the row empty. Date is set to 99 as well.
            m_schSpDay[index].Month = 99;
            m_schSpDay[index].Day = 99;
            m_schSpDay[index].Date = 99;
            return 0;
        }

        /// <summary>
        /// SEQ(ST1)配列テーブルの指定したインデックスを削除状態にする
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int EraseCamStep1seqTbl(int index)
        {
            m_cam1Sequence[index].CamChannel = 0;
            return 0;
        }

        /// <summary>
        /// SEQ(ST4)配列テーブルの指定したインデックスを削除状態にする
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int EraseCamStep4seqTbl(int index)
        {
            m_cam4Sequence[index].CamChannel = 0;
            return 0;
        }

        /// <summary>
        /// メール送信メールアドレス配列テーブルの指定したインデックスを削除状態にする
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int EraseSrvMailToAdrTbl(int index)
        {
            // Writes string.Empty rather than null. Both read as empty.
            m_srvMailToAddress[index].MailAddress = string.Empty;
            return 0;
        }

        /// <summary>
        /// ポート変換配列テーブルの指定したインデックスを削除状態にする
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int EraseNetPortFwCamTbl(int index)
        {
            m_netPortFw[index] = 0;
            return 0;
        }

        /// <summary>
        /// 個別ドメイン名配列テーブルの指定したインデックスを削除状態にする
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int EraseNetPanpAddressTbl(int index)
        {
            // Writes string.Empty rather than null. Both read as empty.
            m_netPanpAddress[index] = string.Empty;
            return 0;
        }

        /// <summary>
        /// ユーザーアカウント配列テーブルの指定したインデックスを削除状態にする
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int EraseUsrUserTbl(int index)
        {
            // Removes one user row and closes the gap. Rows below the removed one move up by one,
            // and the last row is reset to the values of an unused row. Before any row moves, two
            // stored names are checked against the name being removed, and whichever matches is
            // replaced.

            int arrayLength;
            int j, k, matchIndex;

            string valueStr = null;
            string firstRefName = null;
            string secondRefName = null;
            string replaceName = null;

            //インデックスの行のユーザー名を取得
            valueStr = string.Empty;

            // Reads the user name of the row being removed. This must happen before the shift
            // below, because the shift overwrites this row with the next one. On any non-zero
            // result the method returns that code and leaves the table and the stored names
            // unchanged.
            j = GetValue(349, index, ref valueStr);
            if (0 != j)
            {
                return j;
            }

            firstRefName = string.Empty;

            // Reads the first stored name that may refer to this user.
            j = GetValue(334, ref firstRefName);
            if (0 != j)
            {
                return j;
            }

            secondRefName = string.Empty;

            // Reads the second stored name that may refer to this user.
            j = GetValue(338, ref secondRefName);
            if (0 != j)
            {
                return j;
            }

            replaceName = string.Empty;

            // Reads the name to put in place of a reference to the removed user. Every read
            // happens before any write, so a failed read leaves nothing half-changed.
            j = GetValue(339, ref replaceName);
            if (0 != j)
            {
                return j;
            }

            // The two checks are independent. If both stored names equal the removed name, both
            // are replaced. The comparison is ordinal and case-sensitive.
            if (valueStr.Equals(firstRefName))
            {
                SetValue(334, replaceName);
            }

            if (valueStr.Equals(secondRefName))
            {
                SetValue(338, replaceName);
            }

            //テーブル要素数取得
            arrayLength = 0;

            // The row count comes from the shared array-length lookup, not from m_athUser.Length.
            // It must not exceed m_athUser.Length, or the copy reads past the end. A count of zero
            // makes the reset below index -1.
            GetArrayLength(360, ref arrayLength);

            //削除済み行以降でループ　　
            for (j = index; j < arrayLength - 1; j++)
            {
                //次の行の情報を移動
                k = j + 1;

                // Fields are copied one by one into the existing row object, so row j keeps its
                // own PartitionCam array and only its values change.
                m_athUser[j].Regist = m_athUser[k].Regist;
                m_athUser[j].UserName = m_athUser[k].UserName;
                m_athUser[j].Password = m_athUser[k].Password;
                m_athUser[j].Level = m_athUser[k].Level;
                m_athUser[j].Priority = m_athUser[k].Priority;
                m_athUser[j].StartMonitor = m_athUser[k].StartMonitor;

                // The per-camera copy uses row j's camera count. Row k must have at least as many
                // entries.
                for (matchIndex = 0; matchIndex < m_athUser[j].PartitionCam.Length; matchIndex++)
                {
                    m_athUser[j].PartitionCam[matchIndex].Display = m_athUser[k].PartitionCam[matchIndex].Display;
                    m_athUser[j].PartitionCam[matchIndex].Ctrl = m_athUser[k].PartitionCam[matchIndex].Ctrl;
                }
            }

            // The freed last row gets the same defaults that EraseUsrHostTbl writes for a host
            // row: not registered, empty name and password, level and priority 0, StartMonitor 1.
            // Because Regist is 0, IsEmptyUsrUserTbl reports this row as empty.
            m_athUser[arrayLength - 1].Regist = 0;
            m_athUser[arrayLength - 1].UserName = string.Empty;
            m_athUser[arrayLength - 1].Password = string.Empty;
            m_athUser[arrayLength - 1].Level = 0;
            m_athUser[arrayLength - 1].Priority = 0;
            m_athUser[arrayLength - 1].StartMonitor = 1;

            for (matchIndex = 0; matchIndex < m_athUser[arrayLength - 1].PartitionCam.Length; matchIndex++)
            {
                // Each camera in an unused row defaults to Display 1 and Ctrl 1, not 0.
                m_athUser[arrayLength - 1].PartitionCam[matchIndex].Display = 1;
                m_athUser[arrayLength - 1].PartitionCam[matchIndex].Ctrl = 1;
            }

            return 0;
        }

        /// <summary>
        /// ホストアカウント配列テーブルの指定したインデックスを削除状態にする
        /// </summary>
        /// <param name="index">対象のインデックス</param>
        /// <returns>0:成功， 1以上:失敗</returns>
        protected override int EraseUsrHostTbl(int index)
        {
            // Host rows are reset in place, with no shifting, unlike user rows. The defaults match
            // those of a freed user row.
            m_athHost[index].Regist = 0;
            m_athHost[index].HostAddress = string.Empty;
            m_athHost[index].Level = 0;
            m_athHost[index].Priority = 0;
            m_athHost[index].StartMonitor = 1;

            int i = 0;
            // The guard keeps the do-while from touching index 0 of an empty camera array. With
            // one or more cameras, every entry gets Display 1 and Ctrl 1.
            if (0 < m_athHost[index].PartitionCam.Length)
            {
                do
                {
                    m_athHost[index].PartitionCam[i].Display = 1;
                    m_athHost[index].PartitionCam[i].Ctrl = 1;
                    i = i + 1;
                } while (i < m_athHost[index].PartitionCam.Length);

            }

            return 0;
        }
        #endregion
    }
}
