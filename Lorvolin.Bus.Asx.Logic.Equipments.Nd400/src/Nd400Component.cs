/*
 * Wraps one recorder as an ExistingRecorder. Load reads equipment, system and per-camera settings
 * into dictionaries keyed by camera id. The video controls built by NewVideoActiveX report numeric
 * error codes back through activeX_Err, which turns each code into a log line, a fisheye crop
 * reset, or an event raised through FireNetworkErrorEvent; that method also writes network or
 * system error log rows. Log-on gets a recorder UID over CGI, and log-off releases it, with
 * StatusComponent polling in between. Load must run before any camera-keyed call, because those
 * calls index dictionaries filled there.
 */
using AxWEBMEDIALib;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using LogOnResult = Lorvolin.Bus.Asx.Logic.Equipments.Common.LogOnResult;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	public class Nd400Component : ExistingRecorder, IDisposable
	{
		public const int RecorderDelivery = 1;

		public const int CameraOrMicDelivery = 2;

		public const int ActiveXRetryTime = 10;

		public const int ActiveXRetryCount = -1;

		public const int ImageFormatJpeg = 1;

		public const int ImageFormatMpeg = 2;

		public const int ImageFormatH264 = 3;

		/// <summary>
		/// This and the following private and public codes are the errCode values that activeX_Err
		/// switches on; each listed code has its own case there.
		/// </summary>
		private const int RESOLUTION_CHANGE = 901;

		private const int RESOLUTION_CHANGE_FROM_FISHEYE = 902;

		private const int ERR_HTTP_START = 2013;

		private const int ERR_VIDEO_LOSS = 2021;

		private const int ERR_VOICE_FORMAT_CHANGE_G726 = 2601;

		private const int ERR_VOICE_FORMAT_CHANGE_AAC = 2602;

		private const int ERR_VOICE_FORMAT_CHANGE_MCDA = 2603;

		private const int ERR_FISHEYE_7100 = 7100;

		private const int ERR_FISHEYE_7101 = 7101;

		private const int ERR_FISHEYE_7102 = 7102;

		private const int ERR_FISHEYE_7108 = 7108;

		private const int ERR_FISHEYE_7110 = 7110;

		private const int ERR_FISHEYE_7111 = 7111;

		private const int ERR_FISHEYE_7120 = 7120;

		private const int ERR_FISHEYE_7151 = 7151;

		private const int ERR_FISHEYE_7600 = 7600;

		private const int ERR_FISHEYE_7601 = 7601;

		private const int ERR_ELE_ZOOM_9021 = 9021;

		private const int ERR_ELE_ZOOM_9022 = 9022;

		private const int ERR_NETWORK_MIC_8001 = 8001;

		private const int ERR_NETWORK_MIC_8051 = 8051;

		/// <summary>
		/// The public codes from here on are also visible to other classes; in activeX_Err the
		/// decode and buffer codes are only logged.
		/// </summary>
		public const int DECODE_ERR_5001 = 5001;

		public const int DECODE_ERR_5002 = 5002;

		public const int DECODE_ERR_5003 = 5003;

		public const int DECODE_ERR_5004 = 5004;

		public const int BUFFER_UNDERFLOW = 5106;

		public const int CHANGE_QSVtoIPP = 5107;

		private const int ERR_NETWORK_MIC_8100 = 8100;

		/// <summary>
		/// The two PC_MOR codes make activeX_Err push a learning time into the control's
		/// PCMORLinestep before raising the event.
		/// </summary>
		private const int PC_MOR_FINISH_STUDY = 9010;

		private const int PC_MOR_INITIALIZE_STUDY = 9011;

		/// <summary>
		/// Only 13000 raises an event; 13001 through 13306 are just written to the standard log
		/// with the host name.
		/// </summary>
		public const int ACTIVEX_STATE_ERR = 13000;

		public const int ACTIVEX_CREATE_PIN_ERR = 13001;

		public const int ACTIVEX_FILTER_SET_ERR = 13002;

		public const int ACTIVEX_FILTER_CONF_ERR = 13003;

		public const int ACTIVEX_FILTER_CONNECT_ERR = 13004;

		public const int ACTIVEX_FILTER_RUN_ERR = 13005;

		public const int ACTIVEX_MEDIA_CONTROL_RUN_ERR = 13006;

		public const int ACTIVEX_FILTER_STOP_ERR = 13200;

		public const int ACTIVEX_MEDIA_CONTROL_STOP_ERR = 13201;

		public const int ACTIVEX_FILTER_RELEASE_ERR = 13202;

		public const int ACTIVEX_DISCONNECT_ERR_13203 = 13203;

		public const int ACTIVEX_DISCONNECT_ERR_13204 = 13204;

		public const int ACTIVEX_DISCONNECT_ERR_13205 = 13205;

		public const int ACTIVEX_DISCONNECT_ERR_13206 = 13206;

		public const int ACTIVEX_DISCONNECT_ERR_13207 = 13207;

		public const int ACTIVEX_DISCONNECT_ERR_13208 = 13208;

		public const int ACTIVEX_DISCONNECT_ERR_13209 = 13209;

		public const int ACTIVEX_DISCONNECT_ERR_13210 = 13210;

		public const int ACTIVEX_DISCONNECT_ERR_13211 = 13211;

		public const int ACTIVEX_DISCONNECT_ERR_13212 = 13212;

		public const int ACTIVEX_DISCONNECT_ERR_13213 = 13213;

		public const int ACTIVEX_DISCONNECT_ERR_13214 = 13214;

		public const int ACTIVEX_DISCONNECT_ERR_13215 = 13215;

		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13216 = 13216;

		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13217 = 13217;

		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13218 = 13218;

		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13219 = 13219;

		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13220 = 13220;

		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13221 = 13221;

		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13222 = 13222;

		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13223 = 13223;

		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13224 = 13224;

		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13225 = 13225;

		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13226 = 13226;

		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13227 = 13227;

		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13228 = 13228;

		public const int ACTIVEX_REMOVE_FILTER_ERR_13300 = 13300;

		public const int ACTIVEX_REMOVE_FILTER_ERR_13301 = 13301;

		public const int ACTIVEX_REMOVE_FILTER_ERR_13302 = 13302;

		public const int ACTIVEX_REMOVE_FILTER_ERR_13303 = 13303;

		public const int ACTIVEX_REMOVE_FILTER_ERR_13304 = 13304;

		public const int ACTIVEX_REMOVE_FILTER_ERR_13305 = 13305;

		public const int ACTIVEX_REMOVE_FILTER_ERR_13306 = 13306;

		/// <summary>
		/// Multiplier from degrees to radians, used when SetFishEyeCrop turns registry or panorama
		/// angles in degrees into control values.
		/// </summary>
		private readonly double DEGREE_TO_RAD = Math.PI / 180.0;

		/// <summary>
		/// Panorama start angle bounds, -π to π radians, clamped through FishEyeLimitAngle.
		/// </summary>
		private readonly double FISHEYE_PANORAMA_START_ANGLE_MIN = -Math.PI;

		private readonly double FISHEYE_PANORAMA_START_ANGLE_MAX = Math.PI;

		/// <summary>
		/// Has no initializer, so it holds 0.0; the double-panorama start angle is kept between 0
		/// and 2π.
		/// </summary>
		private readonly double FISHEYE_WPANORAMA_START_ANGLE_MIN;

		private readonly double FISHEYE_WPANORAMA_START_ANGLE_MAX = 2.0 * Math.PI;

		/// <summary>
		/// Panorama vertical offset is kept within ±20 degrees, in radians.
		/// </summary>
		private readonly double FISHEYE_PANORAMA_UPDOWN_MIN = -20.0 * Math.PI / 180.0;

		private readonly double FISHEYE_PANORAMA_UPDOWN_MAX = 20.0 * Math.PI / 180.0;

		/// <summary>
		/// Double-panorama vertical offset is kept between 10 and 80 degrees, in radians.
		/// </summary>
		private readonly double FISHEYE_WPANORAMA_UPDOWN_MIN = 10.0 * Math.PI / 180.0;

		private readonly double FISHEYE_WPANORAMA_UPDOWN_MAX = 80.0 * Math.PI / 180.0;

		private int _maxCameraCount;

		private StatusComponent _status;

		private bool _audioSetting;

		/// <summary>
		/// Live resolution values are read from the equipment record in SetRecorderInfo and can be
		/// overwritten through the public setters.
		/// </summary>
		private int _liveResolutionScreen1;

		private int _liveResolutionScreen4;

		private int _SmoothFastPlayCount;

		/// <summary>
		/// Registry value read in Load; when above zero, resolution-change notices are checked for
		/// the reduced-drawing case in activeX_Err.
		/// </summary>
		private int _performanceLimitMessage;

		private int _elZoomNoPermissionCheck;

		private bool _security;

		/// <summary>
		/// Every camera dictionary below is keyed by camera id and filled once in SetRecorderInfo
		/// with Add, so a duplicate camera id throws, and so does a second Load on the same
		/// instance.
		/// </summary>
		private Dictionary<int, int> _imageFormat = new Dictionary<int, int>();

		private Dictionary<int, int> _displayImage = new Dictionary<int, int>();

		private Dictionary<int, int> _audioBitrate = new Dictionary<int, int>();

		private Dictionary<int, int> _audioInterval = new Dictionary<int, int>();

		private Dictionary<int, string> _cameraDispCatalogName = new Dictionary<int, string>();

		private Dictionary<int, string> _cameraBaseCatalogName = new Dictionary<int, string>();

		private Dictionary<int, string> _cameraCatalogName = new Dictionary<int, string>();

		private Dictionary<int, MicComponent> _micInfo = new Dictionary<int, MicComponent>();

		/// <summary>
		/// Set only by the four-argument Load overload, before the shared Load path runs.
		/// </summary>
		private string _connection = "";

		/// <summary>
		/// Time of the last video-loss error per camera, read and updated by
		/// CheckFirstVideoLossError.
		/// </summary>
		private Dictionary<int, DateTime> _activexVideoLossErrorTime = new Dictionary<int, DateTime>();

		/// <summary>
		/// Last larger image side seen per camera on a resolution change; NewVideoActiveX removes
		/// the entry so a fresh control starts with no remembered size.
		/// </summary>
		private Dictionary<int, int> _resolutionChangeSizeList = new Dictionary<int, int>();

		public int MaxCameraCount
		{
			get
			{
				return _maxCameraCount;
			}
		}

		public StatusComponent Status
		{
			get
			{
				return _status;
			}
		}

		/// <summary>
		/// These getters return the live dictionaries, not copies, so a caller's change alters what
		/// this component reads.
		/// </summary>
		public Dictionary<int, int> ImageFormat
		{
			get
			{
				return _imageFormat;
			}
		}

		public Dictionary<int, int> DisplayImage
		{
			get
			{
				return _displayImage;
			}
		}

		public Dictionary<int, int> AudioBitrate
		{
			get
			{
				return _audioBitrate;
			}
		}

		public Dictionary<int, int> AudioInterval
		{
			get
			{
				return _audioInterval;
			}
		}

		public Dictionary<int, string> CameraDispCatalogName
		{
			get
			{
				return _cameraDispCatalogName;
			}
		}

		public Dictionary<int, string> CameraCatalogName
		{
			get
			{
				return _cameraCatalogName;
			}
		}

		public EquipmentType EquipmentType
		{
			get
			{
				return _equipmentType;
			}
		}

		public bool AudioSetting
		{
			get
			{
				return _audioSetting;
			}
		}

		public int liveResolutionScreen1
		{
			get
			{
				return _liveResolutionScreen1;
			}
			set
			{
				_liveResolutionScreen1 = value;
			}
		}

		public int liveResolutionScreen4
		{
			get
			{
				return _liveResolutionScreen4;
			}
			set
			{
				_liveResolutionScreen4 = value;
			}
		}

		public int SmoothFastPlayCount
		{
			get
			{
				return _SmoothFastPlayCount;
			}
		}

		/// <summary>
		/// Maps the string _uid to a number: an empty string reads as 0 and setting 0 stores an
		/// empty string. Any other content goes through long.Parse, which throws if it is not a
		/// valid integer.
		/// </summary>
		public long UID
		{
			get
			{
				if (_uid.Length == 0)
				{
					return 0L;
				}
				return long.Parse(_uid);
			}
			set
			{
				if (value == 0L)
				{
					_uid = "";
				}
				else
				{
					_uid = value.ToString();
				}
			}
		}

		public Dictionary<int, MicComponent> MicInfo
		{
			get
			{
				return _micInfo;
			}
		}

		public int ElZoomNoPermissionCheck
		{
			get
			{
				return _elZoomNoPermissionCheck;
			}
		}

		public bool Security
		{
			get
			{
				return _security;
			}
		}

		/// <summary>
		/// Base fields are loaded first, then SetRecorderInfo fills host, credentials and camera
		/// dictionaries, and only then is StatusComponent created. int.Parse throws if
		/// MaxCameraConnection is missing or not numeric.
		/// </summary>
		public override void Load(int id, EquipmentType equipmentType, string version)
		{
			base.Load(id, equipmentType, version);
			SetRecorderInfo(id);
			_status = new StatusComponent(this);
			_audioSetting = Convert.ToBoolean(RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "AudioLivePlay"));
			_maxCameraCount = int.Parse(equipmentType.GetInfo("MaxCameraConnection"), CultureInfo.CurrentCulture);
			_SmoothFastPlayCount = ConstantManager.Instance.GetAsInt("SmoothFastPlayMode");
			_performanceLimitMessage = RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "PerformanceLimitMessage");
			_elZoomNoPermissionCheck = RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "ElZoomNoPermissionCheck");
		}

		/// <summary>
		/// Stores the connection string, then runs the shared three-argument Load.
		/// </summary>
		public override void Load(int id, EquipmentType equipmentType, string version, string connection)
		{
			_connection = connection;
			Load(id, equipmentType, version);
		}

		/// <summary>
		/// When the camera's display target is 2 and the camera id is not this equipment's id,
		/// creation is handed to EquipmentManager, with the camera id passed as both ids. Otherwise
		/// a control is built here and wired to activeX_Err. The dictionary lookups throw
		/// KeyNotFoundException for a camera id that Load did not see.
		/// </summary>
		public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
		{
			WebMediaActiveX webMediaActiveX;
			if (_displayImage[cameraId] == 2 && base.EquipmentId != cameraId)
			{
				webMediaActiveX = (WebMediaActiveX)EquipmentManager.Instance.NewVideoActiveX(cameraId, cameraId, type, dewarpCheckResult);
			}
			else
			{
				webMediaActiveX = (WebMediaActiveX)_equipmentType.NewControl(type);
				// Debug mode 2 overrides the registry display settings for the stream status
				// overlay.
				if (ConstantManager.Instance.GetAsInt("WebVideoDebugMode") == 2)
				{
					webMediaActiveX.ShowStreamStatus = ConstantManager.Instance.GetAsInt("WebVideoDebugMode");
					webMediaActiveX.StreamStatusColor = 51455;
				}
				else
				{
					webMediaActiveX.ShowStreamStatus = RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "ImageInfoDisplay");
					webMediaActiveX.StreamStatusColor = RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "ImageInfoDisplayColor");
				}
				webMediaActiveX.EquipmentId = base.EquipmentId;
				webMediaActiveX.CameraId = cameraId;
				webMediaActiveX.AutoTrackSetting = _autoTracking;
				webMediaActiveX.Err += activeX_Err;
				// 3D dewarp display is turned on only when all of these hold: the catalog name is
				// FISHEYE_CAMERA, the registry display method is 1, the OS version check returns 1
				// or more, the display or base catalog name supports dewarping, the camera is not
				// linked to a network mic, and the caller's dewarpCheckResult is true. Every other
				// path sets Fish3DVisible to false.
				if (_cameraCatalogName[cameraId] == "FISHEYE_CAMERA")
				{
					if (RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "FishEyeDisplayMethodSetting") == 1 && ConstantManager.Instance.CheckOSVersion(ConstantManager.Instance.GetAsString("3DControlEnableVersion")) >= 1)
					{
						if (FishEyeCameraManager.Instance.CheckDewarpEnableCamera(_cameraDispCatalogName[cameraId]) || FishEyeCameraManager.Instance.CheckDewarpEnableCamera(_cameraBaseCatalogName[cameraId]))
						{
							if (!MicInfo[webMediaActiveX.CameraId].CheckNetworkMicLinkageCamera() && dewarpCheckResult)
							{
								webMediaActiveX.Fish3DVisible = true;
								// The sub-control error event is subscribed only on the 3D path,
								// which is why DeleteActiveXEvent and AddActiveXEvent test
								// Fish3DVisible before touching it.
								webMediaActiveX._subActiveXErrEvent += activeX_Err;
							}
							else
							{
								webMediaActiveX.Fish3DVisible = false;
							}
						}
						else
						{
							webMediaActiveX.Fish3DVisible = false;
						}
					}
					else
					{
						webMediaActiveX.Fish3DVisible = false;
					}
				}
				else
				{
					webMediaActiveX.Fish3DVisible = false;
				}
			}
			// Forgets the last resolution size for this camera so that the next resolution change
			// on the new control can produce the reduced-drawing message.
			_resolutionChangeSizeList.Remove(cameraId);
			return webMediaActiveX;
		}

		/// <summary>
		/// Mirrors AddActiveXEvent: delegated controls are detached by EquipmentManager, local ones
		/// lose the Err handler and, if Fish3DVisible, the sub-control handler too.
		/// </summary>
		public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
		{
			if (_displayImage[cameraId] == 2 && base.EquipmentId != cameraId)
			{
				EquipmentManager.Instance.DeleteActiveXEvent(activeX, cameraId, cameraId);
				return;
			}
			((WebMediaActiveX)activeX).Err -= activeX_Err;
			if (activeX.Fish3DVisible)
			{
				((WebMediaActiveX)activeX)._subActiveXErrEvent -= activeX_Err;
			}
		}

		/// <summary>
		/// Re-attaches the same handlers NewVideoActiveX set up, with the same delegation rule for
		/// display target 2 on another camera id.
		/// </summary>
		public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
		{
			if (_displayImage[cameraId] == 2 && base.EquipmentId != cameraId)
			{
				EquipmentManager.Instance.AddActiveXEvent(activeX, cameraId, cameraId);
				return;
			}
			((WebMediaActiveX)activeX).Err += activeX_Err;
			if (activeX.Fish3DVisible)
			{
				((WebMediaActiveX)activeX)._subActiveXErrEvent += activeX_Err;
			}
		}

		/// <summary>
		/// Central error dispatcher for every control this component wires. Most codes map to an
		/// event, a control adjustment or a log line; codes with no case, and 7100 and 9021, only
		/// leave the start and end trace lines.
		/// </summary>
		private void activeX_Err(object sender, _DWebMediaEvents_ErrEvent e)
		{
			APLog.Print("Nd400", APLog.LogLevel.TRACE, "★★★Nd400Component.activeX_Err() Start ip=" + _hostName + ", equipmentId=" + ((WebMediaActiveX)sender).EquipmentId + ", cameraId=" + ((WebMediaActiveX)sender).CameraId + ", err=" + e.errCode);
			WebMediaActiveX webMediaActiveX = (WebMediaActiveX)sender;
			switch (e.errCode)
			{
			// The thinning codes -101 and -100 always ask for a message, so FireNetworkErrorEvent
			// writes a system error log row for them.
			case -101:
				FireNetworkErrorEvent(NetworkErrorStatus.THINNING_END, LogOnResult.THINNING_END, webMediaActiveX.CameraId, true);
				break;
			case -100:
				FireNetworkErrorEvent(NetworkErrorStatus.THINNING_START, LogOnResult.THINNING_START, webMediaActiveX.CameraId, true);
				break;
			case RESOLUTION_CHANGE:
			case RESOLUTION_CHANGE_FROM_FISHEYE:
			{
				NetworkErrorStatus networkErrorStatus = NetworkErrorStatus.RESOLUTION_CHANGE;
				LogOnResult logOnResult = LogOnResult.RESOLUTION_CHANGE;
				bool message = false;
				// Reduced drawing is reported only when the performance-limit setting is on. With
				// a 1920x1080 image maxSize is 1920. If FrameRateCalculation flags that size and
				// decode mode, the message is raised unless the control is in a fisheye receive
				// mode (0 or more) and 1920 was already recorded for this camera. The size is
				// stored either way, so a repeated fisheye notice at the same size stays silent.
				if (_performanceLimitMessage > 0)
				{
					int rawImageWidth = webMediaActiveX.RawImageWidth;
					int rawImageHeight = webMediaActiveX.RawImageHeight;
					int decodeMode = webMediaActiveX.MPEG4DecMode;
					int fishEyeReceiveMode = webMediaActiveX.FishEyeReceiveMode;
					int maxSize = (rawImageWidth > rawImageHeight) ? rawImageWidth : rawImageHeight;
					if (FrameRateCalculation.CheckResolutionChangeReduceDrawing(rawImageWidth, rawImageHeight, decodeMode) && (fishEyeReceiveMode < 0 || !_resolutionChangeSizeList.ContainsKey(webMediaActiveX.CameraId) || _resolutionChangeSizeList[webMediaActiveX.CameraId] != maxSize))
					{
						networkErrorStatus = NetworkErrorStatus.REDUCE_DRAWING;
						logOnResult = LogOnResult.REDUCE_DRAWING;
						message = true;
					}
					_resolutionChangeSizeList[webMediaActiveX.CameraId] = maxSize;
				}
				FireNetworkErrorEvent(networkErrorStatus, logOnResult, webMediaActiveX.CameraId, message);
				break;
			}
			// An HTTP start error turns off the last-image hold and clears the picture.
			case ERR_HTTP_START:
				webMediaActiveX.LeaveImageEnable = 0;
				webMediaActiveX.ClearVideoImage();
				break;
			case ERR_VIDEO_LOSS:
			{
				// Only the first video-loss error in a burst asks for a message; see
				// CheckFirstVideoLossError.
				bool first = CheckFirstVideoLossError(webMediaActiveX.CameraId);
				FireNetworkErrorEvent(NetworkErrorStatus.VIDEO_LOSS, LogOnResult.ACTIVEX_VIDEO_LOSS_ERR, webMediaActiveX.CameraId, first);
				break;
			}
			case ERR_VOICE_FORMAT_CHANGE_G726:
			case ERR_VOICE_FORMAT_CHANGE_AAC:
			case ERR_VOICE_FORMAT_CHANGE_MCDA:
				// Audio codec changes raise an event with LogOnResult.OK and no message, so
				// nothing is written to the error log.
				FireNetworkErrorEvent(NetworkErrorStatus.AUDIO_CODEC_CHANGE, LogOnResult.OK, webMediaActiveX.CameraId, false);
				break;
			case DECODE_ERR_5001:
			case DECODE_ERR_5002:
			case DECODE_ERR_5003:
			case DECODE_ERR_5004:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Decode Err:" + e.errCode);
				break;
			case BUFFER_UNDERFLOW:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "Buffer underflow in ActiveX");
				break;
			case CHANGE_QSVtoIPP:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "QSVからIPPへデコーダーの切り替わりが発生");
				break;
			case ERR_FISHEYE_7100:
				break;
			// These fisheye stream errors rebuild every crop from stored settings and reset
			// VMDAreaMax.
			case ERR_FISHEYE_7101:
			case ERR_FISHEYE_7102:
			case ERR_FISHEYE_7108:
			case ERR_FISHEYE_7110:
			case ERR_FISHEYE_7111:
				SetFishEyeCrop(webMediaActiveX, getCropPos: false, vmdAreaMaxIni: true);
				FireNetworkErrorEvent(NetworkErrorStatus.FISHEYE_STREAM_ERROR, LogOnResult.FISHEYE_STREAM_ERROR, webMediaActiveX.CameraId, false);
				break;
			// 7120 rebuilds crops from the control's current crop positions and keeps VMDAreaMax.
			case ERR_FISHEYE_7120:
				SetFishEyeCrop(webMediaActiveX, getCropPos: true, vmdAreaMaxIni: false);
				FireNetworkErrorEvent(NetworkErrorStatus.FISHEYE_STREAM_ERROR, LogOnResult.FISHEYE_STREAM_ERROR, webMediaActiveX.CameraId, false);
				break;
			case ERR_FISHEYE_7151:
				// 7151 forces crop type 0 before rebuilding, so SetFishEyeCrop takes the plain
				// fisheye branch.
				webMediaActiveX.FishCropType = 0;
				SetFishEyeCrop(webMediaActiveX, getCropPos: false, vmdAreaMaxIni: true);
				FireNetworkErrorEvent(NetworkErrorStatus.FISHEYE_STREAM_ERROR, LogOnResult.FISHEYE_STREAM_ERROR, webMediaActiveX.CameraId, false);
				break;
			case ERR_FISHEYE_7600:
				FireNetworkErrorEvent(NetworkErrorStatus.NOT_DECODE_MODE, LogOnResult.OK, webMediaActiveX.CameraId, false);
				break;
			case ERR_FISHEYE_7601:
				// The draw rate is set to 0 before the VMR resizing event; 9022 does the same
				// without raising an event.
				webMediaActiveX.SetMaxDrawRate(0);
				FireNetworkErrorEvent(NetworkErrorStatus.VMR_RESIZING, LogOnResult.OK, webMediaActiveX.CameraId, false);
				break;
			case ERR_ELE_ZOOM_9021:
				break;
			case ERR_ELE_ZOOM_9022:
				webMediaActiveX.SetMaxDrawRate(0);
				break;
			case ERR_NETWORK_MIC_8001:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "Nd400Component.activeX_Err() ip=" + _hostName + ", err=" + e.errCode);
				break;
			case ERR_NETWORK_MIC_8051:
				// The mic hardware error is raised only when the BFDecodeErrorEnable constant is
				// non-zero; MicInfo throws for an unknown camera id.
				if (ConstantManager.Instance.GetAsInt("BFDecodeErrorEnable") != 0)
				{
					MicInfo[webMediaActiveX.CameraId].FireHardwareErrorEvent("NW_LOG_NETWORK_MIC_INVALID_SOUND");
				}
				break;
			case ERR_NETWORK_MIC_8100:
				// The muting warning is raised with camera id 0, not the control's camera.
				FireNetworkErrorEvent(NetworkErrorStatus.NW_MIC_AUD_MUTING_WARNING, LogOnResult.NW_MIC_AUD_MUTING, 0, message: false);
				break;
			case PC_MOR_FINISH_STUDY:
			{
				// The per-camera learning time is used only when learning time comes from the
				// setting software (flag 1) and PC MOR is enabled for the camera. A result of 0,
				// including when those checks fail, falls back to the global after-learning time.
				int learningTime = 0;
				if (PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware == 1 && PCMORComponent.Instance.GetPCMOREnable(webMediaActiveX.CameraId))
				{
					learningTime = PCMORComponent.Instance.GetPCMORNormalLearn(webMediaActiveX.CameraId);
				}
				if (learningTime == 0)
				{
					webMediaActiveX.PCMORLinestep = PCMORComponent.Instance.PcMorAfterLearningTime;
				}
				else
				{
					webMediaActiveX.PCMORLinestep = learningTime;
				}
				FireNetworkErrorEvent(NetworkErrorStatus.PC_MOR_FINISH_STUDY, LogOnResult.OK, webMediaActiveX.CameraId, message: false);
				break;
			}
			case PC_MOR_INITIALIZE_STUDY:
			{
				// Same rule as the finish case, but with the initial-learning time and the global
				// before-learning fallback.
				int learningTime = 0;
				if (PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware == 1 && PCMORComponent.Instance.GetPCMOREnable(webMediaActiveX.CameraId))
				{
					learningTime = PCMORComponent.Instance.GetPCMORInitialLearn(webMediaActiveX.CameraId);
				}
				if (learningTime == 0)
				{
					webMediaActiveX.PCMORLinestep = PCMORComponent.Instance.PcMorBeforeLearningTime;
				}
				else
				{
					webMediaActiveX.PCMORLinestep = learningTime;
				}
				FireNetworkErrorEvent(NetworkErrorStatus.PC_MOR_INITIALIZE_STUDY, LogOnResult.OK, webMediaActiveX.CameraId, message: false);
				break;
			}
			case ACTIVEX_STATE_ERR:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13000: Status error (Not INITIALIZE) ,  IP =" + _hostName);
				FireNetworkErrorEvent(NetworkErrorStatus.ACTIVEX_STATE_ERROR, LogOnResult.ACTIVEX_STATE_ERR, webMediaActiveX.CameraId, message: false);
				break;
			case ACTIVEX_CREATE_PIN_ERR:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13001: CreatePin error ,  IP =" + _hostName);
				break;
			case ACTIVEX_FILTER_SET_ERR:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13002: FilterSet error ,  IP =" + _hostName);
				break;
			case ACTIVEX_FILTER_CONF_ERR:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13003: FilterConf error ,  IP =" + _hostName);
				break;
			case ACTIVEX_FILTER_CONNECT_ERR:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13004: FilterConnect error ,  IP =" + _hostName);
				break;
			case ACTIVEX_FILTER_RUN_ERR:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13005: FilterRun error ,  IP =" + _hostName);
				break;
			case ACTIVEX_MEDIA_CONTROL_RUN_ERR:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13006: m_pMediaControl->Run error ,  IP =" + _hostName);
				break;
			case ACTIVEX_FILTER_STOP_ERR:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13200: FilterStop error ,  IP =" + _hostName);
				break;
			case ACTIVEX_MEDIA_CONTROL_STOP_ERR:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13201: m_pMediaControl->Stop error ,  IP =" + _hostName);
				break;
			case ACTIVEX_FILTER_RELEASE_ERR:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13202: FilterRelease error ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_13203:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13203: Disconnect error E_FAIL (RTPReceiverOutputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_13204:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13204: Disconnect error E_FAIL (RTSPReceiverOutputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_13205:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13205: Disconnect error E_FAIL (H264RPHInputPin1) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_13206:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13206: Disconnect error E_FAIL (H264RPHOutputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_13207:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13207: Disconnect error E_FAIL (H264DecInputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_13208:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13208: Disconnect error E_FAIL (H264DecOutputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_13209:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13209: Disconnect error E_FAIL (H265DecInputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_13210:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13210: Disconnect error E_FAIL (H265DecOutputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_13211:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13211: Disconnect error E_FAIL (PlaybackInputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_13212:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13212: Disconnect error E_FAIL (PlaybackOutputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_13213:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13213: Disconnect error E_FAIL (SampleGrabberInputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_13214:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13214: Disconnect error E_FAIL (SampleGrabberOutputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_13215:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13215: Disconnect error E_FAIL (RenderInputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13216:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13216: Disconnect error Not Stopped (RTPReceiverOutputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13217:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13217: Disconnect error Not Stopped (RTSPReceiverOutputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13218:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13218: Disconnect error Not Stopped (H264RPHInputPin1) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13219:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13219: Disconnect error Not Stopped (H264RPHOutputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13220:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13220: Disconnect error Not Stopped (H264DecInputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13221:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13221: Disconnect error Not Stopped (H264DecOutputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13222:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13222: Disconnect error Not Stopped (H265DecInputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13223:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13223: Disconnect error Not Stopped (H265DecOutputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13224:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13224: Disconnect error Not Stopped (PlaybackInputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13225:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13225: Disconnect error Not Stopped (PlaybackOutputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13226:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13226: Disconnect error Not Stopped (SampleGrabberInputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13227:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13227: Disconnect error Not Stopped (SampleGrabberOutputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13228:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13228: Disconnect error Not Stopped (RenderInputPin) ,  IP =" + _hostName);
				break;
			case ACTIVEX_REMOVE_FILTER_ERR_13300:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13300: RemoveFilter error (RTPReceiver) ,  IP =" + _hostName);
				break;
			case ACTIVEX_REMOVE_FILTER_ERR_13301:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13301: RemoveFilter error (RTSPReceiver) ,  IP =" + _hostName);
				break;
			case ACTIVEX_REMOVE_FILTER_ERR_13302:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13302: RemoveFilter error (H264RTPRPH) ,  IP =" + _hostName);
				break;
			case ACTIVEX_REMOVE_FILTER_ERR_13303:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13303: RemoveFilter error (H264DecodeFilter) ,  IP =" + _hostName);
				break;
			case ACTIVEX_REMOVE_FILTER_ERR_13304:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13304: RemoveFilter error (H265DecodeFilter) ,  IP =" + _hostName);
				break;
			case ACTIVEX_REMOVE_FILTER_ERR_13305:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13305: RemoveFilter error (Playback) ,  IP =" + _hostName);
				break;
			case ACTIVEX_REMOVE_FILTER_ERR_13306:
				APLog.Print("Nd400", APLog.LogLevel.STANDARD, "ActiveX Notify = 13306: RemoveFilter error (SampleGrabber) ,  IP =" + _hostName);
				break;
			}
			APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.activeX_Err() End ip=" + _hostName + ", equipmentId=" + ((WebMediaActiveX)sender).EquipmentId + ", cameraId=" + ((WebMediaActiveX)sender).CameraId + ", err=" + e.errCode);
		}

		/// <summary>
		/// Returns true when no earlier loss is recorded for the camera, or when the last one is
		/// older than three VideoLossInterval periods. With an interval of 10, a loss 20 seconds
		/// after the previous one returns false, and one 40 seconds after returns true. The stored
		/// time is updated on every call, so a steady stream of losses keeps returning false.
		/// </summary>
		private bool CheckFirstVideoLossError(int cameraId)
		{
			bool result = true;
			if (_activexVideoLossErrorTime.ContainsKey(cameraId))
			{
				TimeSpan timeSpan = DateTime.Now - _activexVideoLossErrorTime[cameraId];
				long checkTime = ConstantManager.Instance.GetAsInt("VideoLossInterval") * 3;
				APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.CheckFirstVideoLossError() 計算時刻=" + checkTime.ToString(CultureInfo.CurrentCulture) + ", 発生時刻差=" + timeSpan.TotalSeconds.ToString(CultureInfo.CurrentCulture));
				if (timeSpan.TotalSeconds <= (double)checkTime)
				{
					result = false;
				}
				_activexVideoLossErrorTime[cameraId] = DateTime.Now;
			}
			else
			{
				_activexVideoLossErrorTime.Add(cameraId, DateTime.Now);
			}
			return result;
		}

		/// <summary>
		/// After the base log-on, the log-on user name and password are reused as the FTP
		/// credentials.
		/// </summary>
		public override void AfterLogOn(int allFrameRate)
		{
			base.AfterLogOn(allFrameRate);
			_ftpUserName = _userName;
			_ftpPassword = _password;
		}

		/// <summary>
		/// Shorthand for equipment-wide events: camera id 0 and message lookup on.
		/// </summary>
		public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result)
		{
			FireNetworkErrorEvent(networkErrorInfo, result, 0, true);
		}

		/// <summary>
		/// With message false the message id stays empty, so no log row is written and only the
		/// event carries the status. Thinning and smooth-fast-play ids go to the system error log
		/// with their SYS ids. Every other non-empty id except the reduced-drawing one goes to the
		/// network error log with GMT time, summer-time flag and time zone. The event is raised in
		/// every case.
		/// </summary>
		public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result, int cameraId, bool message)
		{
			string messageId = "";
			string sysMessageId = "";
			if (message)
			{
				messageId = SetMessageId(result, out sysMessageId);
			}
			AsDateTime asDateTime = AsDateTime.FromNow();
			APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.FireNetworkErrorEvent() ネットワーク障害ログ出力" + messageId);
			if (messageId != "" && messageId != "NW_LOG_CAMERA_RESOLUTION_CHANGE_REDUCE_DRAWING")
			{
				switch (messageId)
				{
				case "NW_LOG_THINNING_START":
				case "NW_LOG_THINNING_END":
				case "NW_LOG_SMOOTH_FAST_PLAY_SUPPRESSION":
					ASDBRemoteObjectWrapper.AddSystemErrorLog(sysMessageId, base.EquipmentId, cameraId, 0);
					break;
				default:
					ASDBRemoteObjectWrapper.AddNetworkErrorLog(asDateTime.Gmt, messageId, base.EquipmentId, cameraId, asDateTime.Summertime, asDateTime.TimeZone);
					break;
				}
			}
			NetworkErrorEventArgs e = new NetworkErrorEventArgs(base.EquipmentId, cameraId, messageId, networkErrorInfo, asDateTime, false);
			ErrorEventManager.Instance.FireNetworkErrorEvent(e);
		}

		/// <summary>
		/// Returns RESPONSE_ERR when health check is Nest and the condition is not 0. A UID is
		/// requested only when none is held and status polling is not alive; otherwise
		/// ALREADY_UID_ERR is returned. A failed host-name conversion skips the CGI call, and _uid
		/// is still overwritten, here with an empty string.
		/// </summary>
		public override LogOnResult RecorderLogOn(LogOnCondition condition)
		{
			APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.RecorderLogOn()");
			if (base.HealthCheckResult == HealthCheckStatus.Nest && condition != 0)
			{
				return LogOnResult.RESPONSE_ERR;
			}
			if (string.IsNullOrEmpty(_uid) && !_status.IsAlive)
			{
				string uid = string.Empty;
				LogOnResult result;
				if (ConvertHostNameToIpAddress() == true)
				{
					result = RecorderLogOnCgiSender.AcquireRecorderUId(base.HostName, base.HttpPort, base.UserName, base.Password, base.ProxySetting, base.ProxyName, base.ProxyPort, false, ref uid);
				}
				else
				{
					APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.RecorderLogOn() ★ホスト名変換失敗");
					result = LogOnResult.RESPONSE_ERR;
				}
				_uid = uid;
				return result;
			}
			return LogOnResult.ALREADY_UID_ERR;
		}

		/// <summary>
		/// Like RecorderLogOn, but Nest always yields RESPONSE_ERR whatever the condition, and an
		/// empty UID while status polling is alive yields FISHEYE_STREAM_ERROR instead of
		/// ALREADY_UID_ERR.
		/// </summary>
		public LogOnResult RetryContinueRecorderLogOn()
		{
			APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.RetryContinueRecorderLogOn()");
			if (base.HealthCheckResult != HealthCheckStatus.Nest)
			{
				if (string.IsNullOrEmpty(_uid))
				{
					if (!_status.IsAlive)
					{
						string uid = string.Empty;
						LogOnResult result;
						if (ConvertHostNameToIpAddress() == true)
						{
							result = RecorderLogOnCgiSender.AcquireRecorderUId(base.HostName, base.HttpPort, base.UserName, base.Password, base.ProxySetting, base.ProxyName, base.ProxyPort, false, ref uid);
						}
						else
						{
							APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.RetryContinueRecorderLogOn() ★ホスト名変換失敗");
							result = LogOnResult.RESPONSE_ERR;
						}
						_uid = uid;
						return result;
					}
					return LogOnResult.FISHEYE_STREAM_ERROR;
				}
				return LogOnResult.ALREADY_UID_ERR;
			}
			return LogOnResult.RESPONSE_ERR;
		}

		/// <summary>
		/// Stops status polling but keeps the UID. The four listed statuses leave polling running.
		/// </summary>
		public void RecorderLogOffNotReleaseUId(NetworkErrorStatus networkErrorStatus)
		{
			APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.RecorderLogOffNotReleaseUId()");
			switch (networkErrorStatus)
			{
			default:
				_status.StopStatusCgi();
				break;
			case NetworkErrorStatus.ERROR:
			case NetworkErrorStatus.SMOOTH_FAST_PLAY_SUPPRESSION:
			case NetworkErrorStatus.RECORDING:
			case NetworkErrorStatus.RECONNECTING:
				break;
			}
		}

		/// <summary>
		/// Any status other than the four listed performs the full log-off, releasing the UID;
		/// those four do nothing.
		/// </summary>
		public override void RecorderLogOff(NetworkErrorStatus networkErrorStatus)
		{
			APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.RecorderLogOff()");
			switch (networkErrorStatus)
			{
			default:
				RecorderLogOffCompleted(NetworkErrorStatus.COMPLETED);
				break;
			case NetworkErrorStatus.ERROR:
			case NetworkErrorStatus.SMOOTH_FAST_PLAY_SUPPRESSION:
			case NetworkErrorStatus.RECORDING:
			case NetworkErrorStatus.RECONNECTING:
				break;
			}
		}

		/// <summary>
		/// Status polling is stopped first. The UID is released over CGI only when one is held,
		/// health check is not Nest, and the shared-memory UID check passes; _uid is cleared in
		/// every case so the next log-on requests a new one.
		/// </summary>
		private void RecorderLogOffCompleted(NetworkErrorStatus networkErrorStatus)
		{
			_status.StopStatusCgi();
			if (!string.IsNullOrEmpty(_uid) && base.HealthCheckResult != HealthCheckStatus.Nest && SharedMemoryComponent.CheckUIDSearchMemory(_uid, base.EquipmentId))
			{
				RecorderLogOnCgiSender.ReleaseRecorderUId(base.HostName, base.HttpPort, base.ProxySetting, base.ProxyName, base.ProxyPort, _uid, _sslFlag);
			}
			_uid = string.Empty;
		}

		/// <summary>
		/// Both overloads only forward to StatusComponent, so Load must have created _status first.
		/// </summary>
		public void StartStatus(LogOnResult result, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
		{
			APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.StartStatus()");
			_status.StartStatusCgi(result, shareMemName, areaNo, memMutex);
		}

		public void StartStatus(LogOnResult result)
		{
			APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.StartStatus()");
			_status.StartStatusCgi(result);
		}

		/// <summary>
		/// Fills connection fields from the equipment record and system settings, then the
		/// per-camera dictionaries from the camera list. The password is stored through
		/// SecureStringConverter.Encode.
		/// </summary>
		private void SetRecorderInfo(int EquipmentId)
		{
			APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.SetRecorderInfo()");
			EquipmentModel equipmentInfo = null;
			ASDBRemoteObjectWrapper.GetEquipmentInfo(EquipmentId, ref equipmentInfo);
			_hostName = equipmentInfo.IPAddress;
			_convertedHostName = equipmentInfo.IPAddress;
			_httpPort = equipmentInfo.HttpPortNo;
			_ftpPort = equipmentInfo.FtpPortNo;
			_userName = equipmentInfo.EquipmentLoginId;
			_password = SecureStringConverter.Encode(equipmentInfo.EquipmentLoginPass);
			SystemSettingModel systemSetting = null;
			ASDBRemoteObjectWrapper.GetSystemSetting(ref systemSetting);
			_ftpActionMode = systemSetting.FtpMode;
			_proxySetting = equipmentInfo.UseHttpFlag;
			// Checked after _proxySetting is assigned; a null proxy address is stored as an empty
			// string.
			if (base.ProxySetting)
			{
				_proxyName = systemSetting.HttpProxyAddress;
				_convertedProxyName = systemSetting.HttpProxyAddress;
				if (_proxyName == null)
				{
					_proxyName = string.Empty;
					_convertedProxyName = string.Empty;
				}
				_proxyPort = systemSetting.HttpProxyPortNo;
			}
			_internetModeSetting = equipmentInfo.UseFtpFlag;
			_sslFlag = equipmentInfo.SslFlag;
			_authentication = equipmentInfo.Authentication;
			_autoTracking = 0;
			_mikami = MikamiType.Normal;
			_liveResolutionScreen1 = equipmentInfo.LiveResolutionScreen1;
			_liveResolutionScreen4 = equipmentInfo.LiveResolutionScreen4;
			_security = equipmentInfo.Security;
			Collection<CameraModel> collection = null;
			// A return value of 1 from GetCameraList stops here with every camera dictionary left
			// empty, so later camera lookups throw.
			if (ASDBRemoteObjectWrapper.GetCameraList(EquipmentId, ref collection) == 1)
			{
				return;
			}
			for (int i = 0; i < collection.Count; i++)
			{
				_displayImage.Add(collection[i].CameraId, collection[i].GetTarget);
				_imageFormat.Add(collection[i].CameraId, collection[i].CompressType);
				int audioBitrate;
				// An audio bitrate of 16 is stored as 1 and any other value as 0.
				if (collection[i].AudioBitrate == 16)
				{
					audioBitrate = 1;
				}
				else
				{
					audioBitrate = 0;
				}
				_audioBitrate.Add(collection[i].CameraId, audioBitrate);
				_audioInterval.Add(collection[i].CameraId, collection[i].AudionInterval);
				_cameraDispCatalogName.Add(collection[i].CameraId, collection[i].DispCatalogName);
				// The base catalog name is filled from BaseCatalogName, separate from the display
				// name.
				_cameraBaseCatalogName.Add(collection[i].CameraId, collection[i].BaseCatalogName);
				_cameraCatalogName.Add(collection[i].CameraId, collection[i].CatalogName);
				_micInfo.Add(collection[i].CameraId, new MicComponent(collection[i].CameraId, true));
			}
		}

		/// <summary>
		/// Maps a log-on result to a network log message id, and for thinning and smooth-fast-play
		/// also to a system log id. OK, RESPONSE_ERR and RESOLUTION_CHANGE give an empty id, which
		/// FireNetworkErrorEvent treats as nothing to log. FISHEYE_STREAM_ERROR and unlisted
		/// results map to NW_LOG_UID_NG.
		/// </summary>
		private static string SetMessageId(LogOnResult result, out string sysMessageID)
		{
			string messageId = "";
			sysMessageID = "";
			switch (result)
			{
			case LogOnResult.OK:
				messageId = "";
				break;
			case LogOnResult.EXCESS_ERR:
				messageId = "NW_LOG_EXCESS_ERR";
				break;
			case LogOnResult.USER_ERR:
				messageId = "NW_LOG_USER_ERR";
				break;
			case LogOnResult.HOST_ERR:
				messageId = "NW_LOG_HOST_ERR";
				break;
			case LogOnResult.NWIMPOSSIBLE_ERR:
				messageId = "NW_LOG_NWIMPOSSIBLE_ERR";
				break;
			case LogOnResult.CONFIG_ERR:
				messageId = "NW_LOG_CONFIG_ERR";
				break;
			case LogOnResult.MEASUREMENT_ERR:
				messageId = "NW_LOG_MEASUREMENT_ERR";
				break;
			case LogOnResult.CONFIGUSER_ERR:
				messageId = "NW_LOG_CONFIGUSER_ERR";
				break;
			case LogOnResult.REBOOTING_ERR:
				messageId = "NW_LOG_REBOOTING_ERR";
				break;
			case LogOnResult.SLEEP_ERR:
				messageId = "NW_LOG_SLEEP_ERR";
				break;
			case LogOnResult.PLAYONLY_ERR:
				messageId = "NW_LOG_PLAYONLY_ERR";
				break;
			case LogOnResult.NODISK_ERR:
				messageId = "NW_LOG_NODISK_ERR";
				break;
			case LogOnResult.IPEASYSETTING_ERR:
				messageId = "NW_LOG_IPEASYSETTING_ERR";
				break;
			case LogOnResult.CHANGESETTING_ERR:
				messageId = "NW_LOG_CHANGESETTING_ERR";
				break;
			case LogOnResult.BLACKOUT_ERR:
				messageId = "NW_LOG_BLACKOUT_ERR";
				break;
			case LogOnResult.UID_NG_ERR:
				messageId = "NW_LOG_UID_NG";
				break;
			case LogOnResult.NORESPONSE_ERR:
				messageId = "NW_LOG_NORESPONSE";
				break;
			case LogOnResult.ACTIVEX_VIDEO_LOSS_ERR:
				messageId = "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR";
				break;
			case LogOnResult.FISHEYE_STREAM_ERROR:
				messageId = "NW_LOG_UID_NG";
				break;
			case LogOnResult.RESPONSE_ERR:
				messageId = "";
				break;
			case LogOnResult.RESOLUTION_CHANGE:
				messageId = "";
				break;
			case LogOnResult.REDUCE_DRAWING:
				messageId = "NW_LOG_CAMERA_RESOLUTION_CHANGE_REDUCE_DRAWING";
				break;
			case LogOnResult.THINNING_START:
				messageId = "NW_LOG_THINNING_START";
				sysMessageID = "SYS_LOG_THINNING_START";
				break;
			case LogOnResult.THINNING_END:
				messageId = "NW_LOG_THINNING_END";
				sysMessageID = "SYS_LOG_THINNING_END";
				break;
			case LogOnResult.SMOOTH_FAST_PLAY_SUPPRESSION:
				messageId = "NW_LOG_SMOOTH_FAST_PLAY_SUPPRESSION";
				sysMessageID = "SYS_LOG_SMOOTH_FAST_PLAY_SUPPRESSION";
				break;
			default:
				messageId = "NW_LOG_UID_NG";
				break;
			}
			return messageId;
		}

		/// <summary>
		/// Nothing is changed beyond VMDAreaMax unless SetFishEyeCropSizeAll succeeds for the
		/// current crop type. Each of crops 1 to 4 then tries, in order, the stored pan/tilt/zoom,
		/// the stored roll/pitch/yaw preset, and fixed defaults, stopping at the first that the
		/// control accepts.
		/// </summary>
		public void SetFishEyeCrop(WebMediaActiveX activeX, bool getCropPos, bool vmdAreaMaxIni)
		{
			APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.SetFishEyeCrop() getCropPos=" + getCropPos + ", vmdAreaMaxIni=" + vmdAreaMaxIni);
			bool cropPos = false;
			if (vmdAreaMaxIni)
			{
				activeX.VMDAreaMax = 0;
			}
			if (activeX.SetFishEyeCropSizeAll(activeX.FishCropType))
			{
				activeX.FisyEyeCropMoveMode = 0;
				for (int i = 1; i <= 4; i++)
				{
					cropPos = SetFishEyeCropForRegistry(activeX, i, getCropPos);
					if (!cropPos)
					{
						cropPos = SetFishEyeCropForPitching(activeX, i);
					}
					if (!cropPos)
					{
						cropPos = SetFishEyeCropForDefault(activeX, i);
					}
				}
				// cropPos only reflects crop 4, the last one in the loop. Dewarped decoding is used
				// only when the decoded width is unknown (0 or less) or wider than 640, and
				// VMREnable is not 2. Otherwise the code falls back to the plain fisheye mode 0.
				if (cropPos && (activeX.FishEyeImageDecodeWidth <= 0 || activeX.FishEyeImageDecodeWidth > 640) && activeX.VMREnable != 2)
				{
					int fishCropType = activeX.FishCropType;
					int panoramaAngle = 0;
					int wPanoramaUpsideDown = 0;
					double wPanoramaAngle = 0.0;
					int fishEyeInstallationStyle = activeX.FishEyeInstallationStyle;
					double setValue = 0.0;
					PanoramaInfo fishEyePanoramaInfo = activeX.GetFishEyePanoramaInfo();
					if (fishEyePanoramaInfo != null)
					{
						panoramaAngle = fishEyePanoramaInfo.PanoramaAngle;
						wPanoramaUpsideDown = fishEyePanoramaInfo.WPanoramaUpsideDown;
						wPanoramaAngle = fishEyePanoramaInfo.WPanoramaAngle;
					}
					// Crop type selects the decode mode: 0 gives 0, 1 gives 1, 2 gives 7, 3 gives
					// 9 and 4 gives 10. Any other type only gets the max decode rate set and keeps
					// its current mode.
					activeX.SetFishEyeDecodeMaxRateForType(activeX.FishCropType);
					switch (fishCropType)
					{
					case 0:
						activeX.FishEyeDecodeMode = 0;
						APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.SetFishEyeCrop() 魚眼");
						break;
					case 1:
						activeX.VmdEnable = 1;
						activeX.FishEyeInstallationStyle2 = fishEyeInstallationStyle;
						activeX.FishEyeDecodeMode = 1;
						APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.SetFishEyeCrop() 1画PTZ(歪補正)");
						break;
					case 2:
						activeX.VmdEnable = 1;
						activeX.FishEyeInstallationStyle2 = fishEyeInstallationStyle;
						activeX.FishEyeDecodeMode = 7;
						APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.SetFishEyeCrop() 4画PTZ(歪補正)");
						break;
					case 3:
						activeX.VmdEnable = 1;
						activeX.FishEyeInstallationStyle2 = 90;
						// Worked example: a panorama angle of 200 degrees is 3.4907 radians and is
						// clamped to 3.14159; a vertical position of 30 degrees is 0.5236 radians
						// and is clamped to about 0.34906.
						setValue = (double)panoramaAngle * DEGREE_TO_RAD;
						setValue = FishEyeLimitAngle(setValue, FISHEYE_PANORAMA_START_ANGLE_MIN, FISHEYE_PANORAMA_START_ANGLE_MAX);
						activeX.FishEyePanoramaStartAngle = setValue;
						setValue = (double)FishEyeCameraManager.Instance.GetAsInt("FishEyeCorrection_VerticalPosition_Panorama") * DEGREE_TO_RAD;
						setValue = FishEyeLimitAngle(setValue, FISHEYE_PANORAMA_UPDOWN_MIN, FISHEYE_PANORAMA_UPDOWN_MAX);
						activeX.FishEyePanoramaCropPosUpDown = setValue;
						activeX.FishEyeDecodeMode = 9;
						APLog.Print("FishEyeCamera", APLog.LogLevel.TRACE, "Nx400Component.SetFishEyeCrop() パノラマ(歪補正)");
						break;
					case 4:
					{
						activeX.VmdEnable = 1;
						activeX.FishEyeDoublePanoramaUpsideDown = wPanoramaUpsideDown;
						int installationStyle = activeX.FishEyeInstallationStyle;
						// Installation style is reduced to 0 or 180, with any other value treated
						// as 0. When the panorama is upside down the style is flipped, 0 to 180
						// and 180 to 0.
						switch (installationStyle)
						{
						case 180:
						case 0:
							break;
						default:
							installationStyle = 0;
							break;
						}
						if (wPanoramaUpsideDown == 0)
						{
							activeX.FishEyeInstallationStyle2 = installationStyle;
						}
						else if (installationStyle == 0)
						{
							activeX.FishEyeInstallationStyle2 = 180;
						}
						else
						{
							activeX.FishEyeInstallationStyle2 = 0;
						}
						setValue = (double)FishEyeCameraManager.Instance.GetAsInt("FishEyeCorrection_VerticalPosition_WPanorama") * DEGREE_TO_RAD;
						setValue = FishEyeLimitAngle(setValue, FISHEYE_WPANORAMA_UPDOWN_MIN, FISHEYE_WPANORAMA_UPDOWN_MAX);
						activeX.FishEyeDoublePanoramaCropPosUpDown = setValue;
						// The double-panorama angle is passed on unconverted, with no
						// degree-to-radian step, then clamped to the range from 0 to 2π.
						setValue = wPanoramaAngle;
						setValue = FishEyeLimitAngle(setValue, FISHEYE_WPANORAMA_START_ANGLE_MIN, FISHEYE_WPANORAMA_START_ANGLE_MAX);
						activeX.FishEyeDoublePanoramaStartAngle = setValue;
						activeX.FishEyeDecodeMode = 10;
						APLog.Print("FishEyeCamera", APLog.LogLevel.TRACE, "Nx400Component.SetFishEyeCrop() ダブルパノラマ(歪補正)");
						break;
					}
					}
				}
				else
				{
					activeX.FishEyeDecodeMode = 0;
					activeX.SetFishEyeDecodeMaxRateForType(0);
					APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.SetFishEyeCrop() 魚眼 result=" + cropPos + ", FishEyeImageDecodeWidth=" + activeX.FishEyeImageDecodeWidth);
				}
			}
		}

		/// <summary>
		/// Returns false when there is no stored PTZ or pan, tilt and zoom are all 0. Pan and tilt
		/// are scaled by the view size, so pan 0.5 on a 640-wide view gives x 320. With getCropPos
		/// the control's current crop position replaces that result. Success needs both setters to
		/// return 0.
		/// </summary>
		private bool SetFishEyeCropForRegistry(IVideoActiveX activeX, int cropNumber, bool getCropPos)
		{
			PtzInfo fishEyePtzInfo = activeX.GetFishEyePtzInfo(cropNumber);
			if (fishEyePtzInfo == null || (fishEyePtzInfo.Pan == 0.0 && fishEyePtzInfo.Tilt == 0.0 && fishEyePtzInfo.Zoom == 0.0))
			{
				return false;
			}
			int viewWidth = activeX.ViewWidth;
			int viewHeight = activeX.ViewHeight;
			if (viewWidth > 0 && viewHeight > 0)
			{
				int x = (int)(fishEyePtzInfo.Pan * (double)activeX.ViewWidth);
				int y = (int)(fishEyePtzInfo.Tilt * (double)activeX.ViewHeight);
				double zoom = fishEyePtzInfo.Zoom;
				if (getCropPos)
				{
					x = activeX.GetFishEyeCropPos(cropNumber, 0, 0);
					y = activeX.GetFishEyeCropPos(cropNumber, 1, 0);
					APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.SetFishEyeCropForRegistry() GetFishEyeCropPos xy=(" + x + ", " + y + ")");
				}
				APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.SetFishEyeCropForRegistry() cropNo=" + cropNumber + ", xyz=(" + x + ", " + y + ", " + zoom + "), view=(" + viewWidth + ", " + viewHeight + "), mode=魚眼上指定");
				if (activeX.SetFishEyeCropPos(cropNumber, x, y, 0) == 0 && activeX.SetFishEyeZoomRatio(cropNumber, zoom) == 0)
				{
					return true;
				}
				APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.SetFishEyeCropForRegistry() ★★★座標設定エラー");
			}
			else
			{
				APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.SetFishEyeCropForRegistry() ★★★描画サイズエラー view=(" + viewWidth + ", " + viewHeight + ")");
			}
			return false;
		}

		/// <summary>
		/// Returns false when there is no preset or roll, pitch and yaw are all 0; zoom is not part
		/// of that test. Success needs both the pitching and zoom setters to return 0.
		/// </summary>
		private bool SetFishEyeCropForPitching(IVideoActiveX activeX, int cropNumber)
		{
			PresetInfo fishEyePresetInfo = activeX.GetFishEyePresetInfo(cropNumber);
			if (fishEyePresetInfo == null || (fishEyePresetInfo.Roll == 0.0 && fishEyePresetInfo.Pitch == 0.0 && fishEyePresetInfo.Yaw == 0.0))
			{
				return false;
			}
			APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.SetFishEyeCropForPitching() cropNo=" + cropNumber + ", rpyz=(" + fishEyePresetInfo.Roll + ", " + fishEyePresetInfo.Pitch + ", " + fishEyePresetInfo.Yaw + ", " + fishEyePresetInfo.Zoom + ")");
			if (activeX.SetFishEyeCropPitching(cropNumber, fishEyePresetInfo.Roll, fishEyePresetInfo.Pitch, fishEyePresetInfo.Yaw) == 0 && activeX.SetFishEyeZoomRatio(cropNumber, fishEyePresetInfo.Zoom) == 0)
			{
				return true;
			}
			APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.SetFishEyeCropForPitching() ★★★座標設定エラー");
			return false;
		}

		/// <summary>
		/// Fixed positions as fractions of the view. On 1280x720, crops 1 to 4 land at (640,180),
		/// (880,360), (640,540) and (400,360). A square 1000x1000 view puts crop 2 at x 700 and
		/// crop 4 at x 300. Any other crop number sends (0,0) with ratio 0.
		/// </summary>
		private bool SetFishEyeCropForDefault(IVideoActiveX activeX, int cropNumber)
		{
			int x = 0;
			int y = 0;
			double ratio = 0.0;
			int viewWidth = activeX.ViewWidth;
			int viewHeight = activeX.ViewHeight;
			if (viewWidth > 0 && viewHeight > 0)
			{
				switch (cropNumber)
				{
				case 1:
					x = (int)(0.5 * (double)viewWidth);
					y = (int)(0.25 * (double)viewHeight);
					ratio = 1.0;
					break;
				case 2:
					x = ((viewWidth != viewHeight) ? ((int)(0.6875 * (double)viewWidth)) : ((int)(0.7 * (double)viewWidth)));
					y = (int)(0.5 * (double)viewHeight);
					ratio = 1.0;
					break;
				case 3:
					x = (int)(0.5 * (double)viewWidth);
					y = (int)(0.75 * (double)viewHeight);
					ratio = 1.0;
					break;
				case 4:
					x = ((viewWidth != viewHeight) ? ((int)(0.3125 * (double)viewWidth)) : ((int)(0.3 * (double)viewWidth)));
					y = (int)(0.5 * (double)viewHeight);
					ratio = 1.0;
					break;
				}
				APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.SetFishEyeCropForDefault() cropNo=" + cropNumber + ", xyz=(" + x + ", " + y + ", " + ratio + "), view=(" + viewWidth + ", " + viewHeight + "), mode=魚眼上指定");
				if (activeX.SetFishEyeCropPos(cropNumber, x, y, 0) == 0 && activeX.SetFishEyeZoomRatio(cropNumber, ratio) == 0)
				{
					return true;
				}
				APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.SetFishEyeCropForDefault() ★★★座標設定エラー");
			}
			else
			{
				APLog.Print("Nd400", APLog.LogLevel.TRACE, "Nd400Component.SetFishEyeCropForDefault() ★★★描画サイズエラー view=(" + viewWidth + ", " + viewHeight + ")");
			}
			return false;
		}

		/// <summary>
		/// Bounds are cut to five decimals toward zero before clamping, so π becomes 3.14159 and -π
		/// becomes -3.14159, both slightly inside the true limit.
		/// </summary>
		private double FishEyeLimitAngle(double value, double min, double max)
		{
			double fishEyeMin = Math.Truncate(min * 100000.0) / 100000.0;
			double fishEyeMax = Math.Truncate(max * 100000.0) / 100000.0;
			if (value < fishEyeMin)
			{
				value = fishEyeMin;
			}
			if (value > fishEyeMax)
			{
				value = fishEyeMax;
			}
			return value;
		}

		/// <summary>
		/// Standard dispose pattern; finalization is suppressed after managed cleanup.
		/// </summary>
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The null checks let Dispose run twice safely. After disposal MicInfo returns null and
		/// Status returns null.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_status != null)
				{
					_status.Dispose();
					_status = null;
				}
				if (_micInfo != null)
				{
					_micInfo.Clear();
					_micInfo = null;
				}
			}
		}
	}
}
