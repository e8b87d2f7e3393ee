using System;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
	/// <summary>
	/// 性能：モデルによって異なる
	/// 19、23、27
	/// </summary>
	public partial class CamCtrl : DeviceCtrl
	{
		/// <summary>
		/// Direction of a camera exchange: 0 for sending, 1 for receiving.
		/// </summary>
		protected enum eCommTyps
		{
			Send = 0,
			Recv = 1,
		}

		/// <summary>
		/// カメラのパラメータ種別
		/// </summary>
		public enum eCamParamKinds
		{
			/// <summary>
			/// Explicit values run from 0 with no gaps, so a kind can index a per-kind array;
			/// removing or reordering entries shifts every later value.
			/// </summary>
			CamParmNetworkLineSpeed = 0,			//Network_LineSpeed
			CamParmNetworkBandwidth = 1,			//Network_PreferredBand

			CamParmAlmEnable = 2,					//ALM_EntryFlag boolean
			/// <summary>
			/// Allowed range skips 9; the ranges here are notes only and are not enforced by this
			/// enum.
			/// </summary>
			CamParmAlmPortNo = 3,					//ALM_PortNo 動作確認要 3 – 8 ＆ 10 – 9999
			/// <summary>
			/// 0 turns retrying off; otherwise the count lies between 3 and 20.
			/// </summary>
			CamParmAlmRetry = 4,					//ALM_RetryCount 0(Not retry) or 3 - 20
			CamParmAlmNoticeAddr = 5,				//ALM_Address Dot 数 ≦ 253(FQDN) or 255(IPv4)
			CamParmAlmNoticeEnable = 6,				//ALM_NOTICE_ENABLE_DIGITAL_IO
			CamParmAlmNoticeSelfEnable = 7,			//ALM_NOTICE_SELF_ENABLE 0: No notice 1:notice only camera 2:notice only recorder 3:all notice

			CamParmCamTitle = 8,					//SYS_CamTitle

			CamParmImgCmnMaxImageSize = 9,			//Camera_MaxImageSize

			CamParmJpegImageCaptureMode = 10,		// VIDEOINPUT_OperationMode
			CamParmJpegInterval = 11,				// FRAMERATE_JPGFrameRate
			CamParmJpegResolution = 12,				// JPEG_ResolutionSize
			CamParmJpegQuality = 13,				// JPEG_Quality
			CamParmMpegVideoEncodingFormat = 14,	// JPEG_VideoEncodingFormat

			CamParmMpegRtspMode = 15,				// RTSP
			CamParmMpegRtspMode2 = 16,				// RTSP_MPEG4_1
			CamParmMpegRtspPort = 17,				// RTSP_ServerPort
			CamParmMpegTransmit = 18,				// MPEG_TransMit

			/// <summary>
			/// Range is 1 to 8192000.
			/// </summary>
			CamParmMpegBandwidth = 19,				// Mpeg 1 – 8192000
			CamParmMpegTransmissionPriority = 20,	// MPEG_TransmissionPriority

			CamParmMpegFrameRate = 21,				// MPEG_MPEGFrameRate
			CamParmMpegResolution = 22,				// MPEG_ResolutionSize
			CamParmMpegQuality = 23,				// MPEG_Quality
			CamParmMpegIvop = 24,					// MPEG_IBPPattern

			CamParmMpegDeliveryType = 25,			// MPEG_MPEGDeliveryType

			CamParmMpegUnicastImagePort = 26,		// MPEG_UnicastImagePort
			CamParmMpegUnicastAudioPort = 27,		// MPEG_UnicastAudioPort
			CamParmMpegMulticastAddr = 28,			// MPEG_MulticastAddress
			CamParmMpegMulticastPort = 29,			// MPEG_MulticastPort
			CamParmMpegMulticastTtl = 30,			// MPEG_MulticastTtl

			CamParmAudioMode = 31,					// AUDIO_Mode
			CamParmAudioBitrate = 32,				// AUDIO_Bitrate
			CamParmAudioSens = 33,					// AUDIO_PlayParam
			CamParmAudioInterval = 34,				// AUDIO_Interval

			CamParmVmdAlarm = 35,					//VMD_AlarmFlag
			CamParmVmdCamSiteAlarm = 36,			//VMD_AlarmOutput2
			CamParmVmdAreaUlx = 37,					//VMD_AreaUlx
			CamParmVmdAreaUly = 38,					//VMD_AreaUly
			CamParmVmdAreaBrx = 39,					//VMD_AreaBrx
			CamParmVmdAreaBry = 40,					//VMD_AreaBry
			CamParmVmdState = 41,					//VMD_State
			CamParmVmdKind = 42,					//VMD_Kind

			CamParmVmdDetectSensitive = 43,			// VMD_DetectSensitive
			CamParmVmdAddInfo = 44,                   //VMD_VMD_INFO_ADD
			CamParmVmdNoticeType = 45,                 //VMD_VMD_MAIL_NOTICE_TYPE

			CamParmSdMemEnable = 46,				//SD Memory Operation enable flag
			CamParmSdMemRemainNotice = 47,			// 記録長設定、上記はTX6010の式。TXG直接確認したところ別の式

			CamParmDateNtpSvrAddr = 48,				// NTP server address
			/// <summary>
			/// Polling time is in seconds.
			/// </summary>
			CamParmDateNtpPollingTime = 49,			// NTP polling time (unit : second) when using NTP server
			CamParmDateTimeZone = 50,				// system time zone
			CamParmDateAdjustTime = 51,				// local time adjusting for the system using the automanual
			CamParmDateNtpPortNo = 52,				// NTP port number
			CamParmDateFmtTime = 53,				// time format type transmitted via RS-232C
			CamParmDateFmtDate = 54,				// date format type transmitted via RS-232C

			/// <summary>
			/// The three admin account kinds and the access level sit together as one block at 55
			/// to 58.
			/// </summary>
			CamParmUserAdminName = 55,				// アドミン
			CamParmUserAdminPassword = 56,
			CamParmUserAdminRepassword = 57,
			CamParmUserAccessLevel = 58,			// アクセスレベル

			CamParmBasicIpEasyValidTime = 59,		//Basic_IPEasyValidTime

			/// <summary>
			/// Count of parameter kinds, equal to the highest kind value plus one; it stays correct
			/// only while new kinds are added above it with contiguous values.
			/// </summary>
			KindCnt
		}

		/// <summary>
		/// ファームウェアのアップデートモード
		/// </summary>
		public enum eFirmUpdateMode
		{
			/// <summary>
			/// 変更なし
			/// </summary>
			NoInit = 0,

			/// <summary>
			/// 初期化して実施
			/// </summary>
			Init
		}

		/// <summary>
		/// 数値の最大値
		/// </summary>
		public enum eMaxValue
		{
			/// <summary>
			/// Placeholder zero member, so no timing or retry limit has the enum default of 0.
			/// </summary>
			Dummy = 0,
			/// <summary>
			/// ファーム送信タイムアウト値
			/// </summary>
			HttpSendTimeout = 60 * 1000, // [ms]
			/// <summary>
			/// 受信タイムアウト値
			/// </summary>
			HttpRecvTimeout = 60 * 1000, // [ms]
			/// <summary>
			/// 設定情報取得リトライ回数
			/// </summary>
			RetryCntGetinfo = 3,
			/// <summary>
			/// 設定情報取得リトライ間隔
			/// </summary>
			RetryIntervalGetinfo = 10 * 1000,	// [ms]
			/// <summary>
			/// 最初のリトライ間隔(ファームアップデート)
			/// </summary>
			RetryIntervalInitial = 5 * 1000, // [ms]
			/// <summary>
			/// ファーム取得後のレコーダ待機時間
			/// </summary>
			WaitRebootAfterUpdateFirm = 10 * 1000, // [ms]
			/// <summary>
			/// CGIアップロードのリトライ間隔
			/// </summary>
			RetryIntervalUploadCgi = 1000, // [ms]
			/// <summary>
			/// CGIアップロードのリトライ回数
			/// </summary>
			RetryCntUploadCgi = 10,
			/// <summary>
			/// モデル番号確認の最大リトライ回数
			/// </summary>
			RetryCntGetinfoCheckModel = 3,
			/// <summary>
			/// モデル番号確認のリトライ間隔
			/// </summary>
			RetryIntervalGetinfoCheckModel = 1000,
			/// <summary>
			/// ファーム送信タイムアウト値
			/// </summary>
			SendTimeoutFirmFile = 6 * 60 * 1000,
			/// <summary>
			/// IPアドレス変更後のカメラの待機時間
			/// </summary>
			WaitTimeAfterChangeIPAddress = 90
		}
	}
}
