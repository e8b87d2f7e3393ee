/*
 * Holds the layout constants, colours and command names used by the image area UserControl,
 * together with the per-control display, motion-detection, audio and shared-memory settings, the
 * events it raises and the properties through which a host configures and queries it. Most
 * accessors write an Info-level APLog entry and then read or store a backing field. A few setters
 * do more: AreaMode saves the replay position before switching layout, SelectPositon raises
 * SelectAreaChanging and SelectAreaChanged around the change, and ImageInformation drives the
 * refresh timer, info-bar visibility and relayout. AlarmMode clears the info bar, and two
 * motion-detection setters reapply settings through ChangeAvmdSetting. The selected-area
 * properties resolve _selectPositon either to an entry of _area or to that area's video control.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
	/// <summary>実表示の枠を提供するクラスです。</summary>
	public partial class ImageAreaUC2 : System.Windows.Forms.UserControl
	{
		#region 定数

		// サイズ調整
		private const int SELECTLINE_WIDTH = 2;				// 選択枠の太さ
		private const int OUTLINE_WIDTH = 2;				// 背景枠の太さ
		private const int CELL_INTERVAL_X = 2;				// 全画面のカメラ画像間の横方向の余白
		private const int CELL_INTERVAL_Y = 2;				// 全画面のカメラ画像間の縦方向の余白
		private const int ADJUSTMENT_AREABLANK_TOP = 0;		// 全画面の上余白
		private const int ADJUSTMENT_AREABLANK_LEFT = 0;	// 全画面の左余白
		private const int ADJUSTMENT_AREABLANK_RIGHT = 0;	// 全画面の右余白
		private const int ADJUSTMENT_AREABLANK_BOTTOM = 0;	// 全画面の下余白
		private const int ADJUSTMENT_IMAGEUNDER = 0;		// 選択枠を表示しているイベント発生エリアのイメージの枠外下部
		private const int INFOBAR_HIGHT = 17;				// インフォメーションバーの高さ
		private const int INFOBAR_RENEWCOUNT = 500;			// 日付、時刻を更新する周期(単位ms)

		// 色設定
		private const uint COLOR_SELECTLINE = 0xFFFE9B00;			// 選択枠の外枠色　オレンジ
		private const uint COLOR_PANEL_BACK = 0xFF000000;			// PanelのBackgoundColor
		private const uint COLOR_INFOBAR_BACK = 0xFF000000;		// インフォメーションバーのバックの色
		private const uint COLOR_INFOBAR_FONT_SELECT = 0xFFFFD985;	// 選択時のインフォメーションバーの文字の色
		private const uint COLOR_INFOBAR_FONT_NORMAL = 0xFFFFFFFF;	// 選択時以外のインフォメーションバーの文字の色
		private const uint COLOR_CAMERATEXT_FONT = (uint)0xFFFFFF;		// カメラテキストの文字の色
		private const uint COLOR_CAMERATEXT_FONT_BORDER = (uint)0x00000000;// カメラテキストの文字の縁取り色
		private const uint COLOR_ALARMLINE = 0xFFFF0000;			// アラームラインの色
		private const int COLOR_ALARMLINE_ACTIVEX = 3;		// アラームラインの設定値

        // 文字列
        private const string CTRNAME_PANEL = "Panel";
		/// <summary>
		/// Compared against Control.Name in the ImageInformation setter to find the info bar, so
		/// the designer names of these controls must stay equal to these strings or the lookup
		/// silently matches nothing.
		/// </summary>
		private const string CTRNAME_INFO = "ImageInformationBar";
		private const string CTRNAME_VIDEO = "video";

		// コマンド名
		private const string COMMANDNAME_LIVE = "Live";						// ライブモードACTIVEXコマンド名
		private const string COMMANDNAME_PLAY = "Play";						// IPリプレイモードACTIVEXコマンド名
		private const string COMMANDNAME_STATUS = "Status";					// ステータスコマンド名
		private const string COMMANDNAME_CAMERAFOCUS = "CameraFocus";		// フォーカスコマンド名
		private const string COMMANDNAME_CAMERAZOOM = "CameraZoom";			// ズームコマンド名
		private const string COMMANDNAME_CAMERAAUTOPAN = "CameraAutoPan";	// オートパンコマンド名
		private const string COMMANDNAME_CAMERAPANTILT = "CameraPanTilt";	// パン・チルトコマンド名
		private const string COMMANDNAME_CAMERAIRIS = "CameraIris";			// アイリスコマンド名
		private const string COMMANDNAME_CAMERAPRESET = "CameraSet";		// プリセットコマンド名
		private const string COMMANDNAME_CAMERAPREENTRY = "CameraEntry";	// プリセットエントリーコマンド名
		private const string COMMANDNAME_CAMERAAUX = "CameraAux";			// 補助装置コントロールコマンド名
		private const string COMMANDNAME_TEXT = "Text";						// テキストコマンド名
		private const string COMMANDNAME_RECORD = "Record";					// レコードコマンド名
		private const string COMMANDNAME_ALARMRESET = "AlarmReset";			// アラームリセットコマンド名
		private const string COMMANDNAME_ERRRESET = "ErrorReset";			// エラーリセットコマンド名
		private const string COMMANDNAME_IMAGE = "Print";					// 印刷コマンド名
		private const string COMMANDNAME_SDBACKUP = "SdBackup";				// SDバックアップコマンド名
		private const string COMMANDNAME_ = "XXXX";							// 空コマンド名
		private const string COMMANDNAME_AUDIO = "Audio";					// AUDIOコマンド名
		private const string COMMANDNAME_CAMERADIRECTCTRL = "CameraDirectCtrl";

		// AUDIOコマンドの設定値
		private const int muteLevelOff = 0x0000;
		private const int muteLevelOn = 0x0001;

		/// <summary>
		/// Zero means off for the frame and trace flags; the AvmdFrameValid and TraceLineValid
		/// setters store whatever int they receive and then call ChangeAvmdSetting.
		/// </summary>
		private const int avmdFrameOff = 0x0000;	// 移動検知枠表示無効
		private const int avmdtraceLineOff = 0x0000;	// 移動検知トレース無効
		#endregion

		#region メンバ

		/// <summary>表示分割数</summary>
		private AreaModeType _areaMode;
		/// <summary>選択中のイメージ表示領域番号</summary>
		private int _selectPositon;
		/// <summary>インフォメーションバーを表示するかどうか</summary>
		private bool _imageInformation;
		/// <summary>再生状態</summary>
		private PlayStateType _playState;
		/// <summary>位置情報</summary>
		private AreaPositionType _areaPosition;
		/// <summary>再生時刻</summary>
		private Lorvolin.Bus.Asx.FW.DateLib.AsDateTime _playBackTime;
		/// <summary>Live＋型モード</summary>
		private bool _alarmMode;
		/// <summary>日付表示型</summary>
		private AsDateFormat _dateFormat;
		/// <summary>時刻表示型</summary>
		private bool _timeNotation;
		/// <summary>マウスドラッグで画像の変更を実施済みか</summary>
		private bool _panTiltClick;
		/// <summary>どこのアプリケーションか</summary>
		private AsLogicMain.AppType _monitor;
		/// <summary>シーケンスモードか</summary>
		private bool _sequence;
		/// <summary>カメラテキスト表示有無フラグ</summary>
		private bool _cameraTextVisible;
		/// <summary>カメラテキスト表示位置</summary>
		private CameraTextPositionType _cameraTextPosition;
		/// <summary>移動検知枠表示有無</summary>
		private int _avmdFrameValid;	// avmdFrameOff,avmdFrameOn
		/// <summary>移動検知トレース表示有無</summary>
		private int _traceLineValid;	// avmdtraceLineOff,avmdtraceLineOn
		/// <summary>移動検知グループモード</summary>
		private int _avmdAreaMode;	// avmdTargetArea,avmdRestoreArea
		/// <summary>トレース時間</summary>
		private int _traceLineTime;
		/// <summary>移動検知枠表示カテゴリーID</summary>
		private int _avmdFrameConfigIdCategory;
		/// <summary>枠表示中の色</summary>
		private int _avmdFrameColorBefore;
		/// <summary>枠表示後の色</summary>
		private int _avmdFrameColorAfter;
		/// <summary>枠表示線幅</summary>
		private int _avmdFrameSize;
		/// <summary>トレース線色</summary>
		private int _avmdTraceLineColor;
		/// <summary>トレース線幅</summary>
		private int _avmdTraceLineSize;

		// オーディオ
		/// <summary>音量</summary>
		private int _volume;
		/// <summary>ミュートの有無</summary>
		private int _mute;
		/// <summary>音声スタートストップ</summary>
		private int _audioAreaStop;

		/// <summary>画像描画方法</summary>
		private int _imageDisplayMethod;
		/// <summary>スムーズ再生/高速再生の制御方法</summary>
		private int _smoothFastPlayModeReg;
		/// <summary>魚眼デコードモード</summary>
		private int _fishEyeDecodeMode;

		/// <summary>共有メモリ名</summary>
		private SharedMemoryName _shareMemName;

		/// <summary>共有メモリ排他ミューテックス</summary>
		private System.Threading.Mutex _shareMemMutex;

		// [カメラタイトル(ライブ中の任意設定)]
		/// <summary>カメラタイトルの表示座標Ｘ１ [カメラタイトル(ライブ中の任意設定)](SWRD16183)</summary>
		private int _cameraTitleX1;
		/// <summary>カメラタイトルの表示座標Ｙ１ [カメラタイトル(ライブ中の任意設定)](SWRD16183)</summary>
		private int _cameraTitleY1;
		/// <summary>カメラタイトルの表示座標Ｘ２ [カメラタイトル(ライブ中の任意設定)](SWRD16183)</summary>
		private int _cameraTitleX2;
		/// <summary>カメラタイトルの表示任意設定 [カメラタイトル(ライブ中の任意設定)](SWRD16183)</summary>
		private bool _cameraTitleArbitrarySetup;
		/// <summary>カメラタイトルの表示有無(１行目) [カメラタイトル(ライブ中の任意設定)](SWRD16183)</summary>
		private bool _cameraTitleLine1Active;
		/// <summary>カメラタイトルの表示有無(２行目) [カメラタイトル(ライブ中の任意設定)](SWRD16183)</summary>
		private bool _cameraTitleLine2Active;
		/// <summary>カメラタイトルの表示サイズ(１行目) [カメラタイトル(ライブ中の任意設定)](SWRD16183)</summary>
		private bool _cameraTitleFontSize1Active;
		/// <summary>カメラタイトルの表示サイズ(２行目) [カメラタイトル(ライブ中の任意設定)](SWRD16183)</summary>
		private bool _cameraTitleFontSize2Active;

		/// <summary>デザイナ変数</summary>
		private System.ComponentModel.IContainer components;
		/// <summary>インフォメーションバー更新タイマー</summary>
		private System.Windows.Forms.Timer tmrInfoBarRenew;

		#endregion

		#region デリゲート/イベント
		/// <summary>Areaのボタンがクリックされた時の動作</summary>
		public event System.EventHandler AreaClick;
		/// <summary>Areaのボタンがタブルクリックされた時の動作</summary>
		public event System.EventHandler AreaDoubleClick;
		/// <summary>アクティブなウィンドウがドラックされた場合の動作</summary>
		public event NumberOfAreaChange AreaModeChange;
		/// <summary>選択領域が変わる時のイベント</summary>
		public event System.EventHandler SelectAreaChanging;
		/// <summary>選択領域が変わった時のイベント</summary>
		public event System.EventHandler SelectAreaChanged;
		/// <summary>Areaのボタンがクリックされた時の動作</summary>
		public event ImageClickEventHandler AreaPanTiltClick;
		/// <summary>ドラック＆ズーム実行イベント</summary>
		public event AreaDragAndZoomDelegate AreaDragAndZoom;
		#endregion

		#region プロパティ
		/// <summary>表示分割数の取得・設定プロパティ</summary>
		[System.ComponentModel.DefaultValue( AreaModeType.OneMode )]
		public	AreaModeType AreaMode
		{
			get
			{
				// Every get and set of this and most following properties logs at Info level under
				// the class name, so frequently polled getters produce one log line per read.
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AreaMode get" ); 
				return	_areaMode;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AreaMode set" ); 
				
				// Only in the two replay states (Play or PlaySD) is the current replay position
				// captured, and it is captured before _areaMode changes and before ChangesAreaMode
				// runs; a null result leaves the previously stored _playBackTime in place.
				if(_playState.Equals(PlayStateType.Play) || _playState.Equals(PlayStateType.PlaySD))
				{
					AsDateTime time = this.AcquiresReplayTime();
					if(time != null)
					{
						_playBackTime = time;
					}
				}
				// The field is assigned before ChangesAreaMode is called so that the rework
				// already sees the new mode.
				_areaMode=value;
				ChangesAreaMode();	// 領域の大きさを変更する処理
			}
		}
		/// <summary>選択枠を表示するかどうか取得・設定プロパティ</summary>
		[System.ComponentModel.DefaultValue( true )]
		public	bool	SelectFrame
			{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "SelectFrame get" ); 
				return	_selectFrame;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "SelectFrame set" ); 

				_selectFrame =value;
				// Control.Refresh invalidates and repaints synchronously, so the frame change is
				// drawn before the setter returns.
				this.Refresh();
			}
		}
		/// <summary>枠外を表示するかどうか取得・設定プロパティ</summary>
		[System.ComponentModel.DefaultValue( true )]
		public	bool	OutFrame
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "OutFrame get" ); 
				return	_outFrame;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "OutFrame set" ); 

				_outFrame =value;
				this.Refresh();
			}
		}
		/// <summary>選択中のイメージ表示領域番号の取得・設定プロパティ</summary>
		[System.ComponentModel.DefaultValue( 0 )]
		public	int		SelectPositon
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "SelectPositon get" ); 
				return	_selectPositon;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "SelectPositon set" ); 
				// Events fire only on a real change: SelectAreaChanging runs while _selectPositon
				// still holds the old index, so a handler reading SelectPositon sees the old
				// value, and SelectAreaChanged runs after the store and sees the new one. Both
				// pass null as the EventArgs.
				if (_selectPositon != value)
				{
					// The null check skips raising when nobody has subscribed; invoking a null
					// delegate would throw NullReferenceException.
					if (this.SelectAreaChanging != null)
					{
						// 選択領域変更イベント発生
						this.SelectAreaChanging( this, null);
					}
					_selectPositon = value;
					if (this.SelectAreaChanged != null)
					{
						// 選択領域が変わった後のイベント発生
						this.SelectAreaChanged( this, null);
					}
				}
				// Repaints even when the value is unchanged, so setting the same index still
				// redraws the control.
				this.Refresh();
			}
		}
		/// <summary>Videoアクティブコントロールの数を取得するプロパティ</summary>
		[System.ComponentModel.DefaultValue( 1 )]
		public	int	ImageCount
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "ImageCount get" ); 
				// Read-only; the count is held in _imageCount and cannot be set through this
				// property.
				return this._imageCount;
			}
		}
		/// <summary>インフォメーションバーを表示するかどうの取得・設定プロパティ</summary>
		[System.ComponentModel.DefaultValue( false )]
		public	bool	ImageInformation
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "ImageInformation get" ); 
				return	this._imageInformation;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "ImageInformation set" ); 
				_imageInformation = value;

				// The refresh timer runs only while the info bar is shown; setting false stops
				// further Tick events.
				this.tmrInfoBarRenew.Enabled = this._imageInformation;
				// Searches two levels: each top-level child named "Panel", then that panel's
				// children named "ImageInformationBar". Every match found is toggled, so with
				// several panels each bar changes; a bar nested deeper or under another name is
				// not reached.
				foreach(System.Windows.Forms.Control con in this.Controls)
				{
					if(con.Name.Equals(CTRNAME_PANEL))
					{
						foreach(System.Windows.Forms.Control conp in con.Controls)
						{
							if(conp.Name.Equals(CTRNAME_INFO))
							{
								conp.Visible =  this._imageInformation;
							}
						}
					}
				}
				// The order matters: bar visibility is set first, then the bar text is updated,
				// then ReSizeArea recalculates layout with the new visibility, and Refresh
				// repaints last.
				this.UpdatesInfoBar();			
				this.ReSizeArea();
				this.Refresh();
			}
		}

		/// <summary>
		/// 選択領域の装置情報を返す
		/// </summary>
		public ImageInfo SelectAreaInfo
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "SelectAreaInfo get" ); 
				// Builds a new ImageInfo and copies ten members from the selected entry of _area;
				// anything else in ImageInfo keeps the value a new instance starts with.
				// _selectPositon must be a valid index into _area, or the access throws
				// IndexOutOfRangeException.
				ImageInfo imageInfo = new ImageInfo();
				imageInfo.cameraCH			= this._area[this._selectPositon].imageInfo.cameraCH;
				imageInfo.cameraID			= this._area[this._selectPositon].imageInfo.cameraID;
				imageInfo.cameraName		= this._area[this._selectPositon].imageInfo.cameraName;
				imageInfo.equipmentID		= this._area[this._selectPositon].imageInfo.equipmentID;
				imageInfo.equipmentName 	= this._area[this._selectPositon].imageInfo.equipmentName;
				imageInfo.equipmentType		= this._area[this._selectPositon].imageInfo.equipmentType;
				imageInfo.type				= this._area[this._selectPositon].imageInfo.type;
				imageInfo.iconType			= this._area[this._selectPositon].imageInfo.iconType;
				imageInfo.additionImageInfo.alarmMessage	= this._area[this._selectPositon].imageInfo.additionImageInfo.alarmMessage;
				imageInfo.getTarget			= this._area[this._selectPositon].imageInfo.getTarget;

				return imageInfo;
			}
		}

		/// <summary>
		/// 選択領域の時刻情報を返す
		/// </summary>
		public Lorvolin.Bus.Asx.FW.DateLib.AsDateTime SelectAreaTime
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "SelectAreaTime get" );
				// Asks the selected area's video control for its frame time; when that area has no
				// such control, null is returned rather than a default time.
				IVideoActiveX videoControl = this.GetIVideoActiveXOfSpecifiedArea( this._selectPositon );
				if( videoControl != null )
				{
					return videoControl.FrameDate;
				}
				return null;
			}
		}

		/// <summary>
		/// 位置情報を取得・設定する。
		/// </summary>
		public	AreaPositionType	AreaPosition
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AreaPosition get" ); 
				return	this._areaPosition;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AreaPosition set" ); 
				this._areaPosition = value;
			}
		}

		/// <summary>
		/// 再生状態を表わす列挙型PlayStateTypeを取得・設定する。
		/// </summary>
		public	PlayStateType	PlayState
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "PlayState get" ); 
				return	this._playState;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "PlayState set" ); 
				this._playState = value;
			}
		}

		/// <summary>
		/// 再生時刻を取得・設定する。
		/// </summary>
		public	AsDateTime	Playtime
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "Playtime get" ); 

				AsDateTime acquiresReplayTime = this.AcquiresReplayTime();

				// Prefers the live replay position; when AcquiresReplayTime returns null, the last
				// stored _playBackTime is returned, which may be null if none was ever stored.
				return	(acquiresReplayTime == null ) ? _playBackTime : acquiresReplayTime;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "Playtime set" ); 
				// Null is ignored, so once a time is stored it can be replaced but never cleared
				// back to null through this setter.
				if (value != null)
				{
					_playBackTime = value;
				}
			}
		}

		/// <summary>
		/// 表示している画像の情報を取得する
		/// </summary>
		public ImageInfo[] DisplayedImageInfoInfo
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "DisplayedImageInfoInfo get" ); 
				// Each read calls GetImageInfo again, so the result reflects the areas at the
				// moment of the read.
				return this.GetImageInfo();
			}
		}

		/// <summary>
		/// ライブモードの通常領域１～４がクリックされた時にクリックして選択領域を変更するかどうかを取得・設定する。
		/// （デフォルト値は true:する　とする。）
		/// </summary>
		[System.ComponentModel.DefaultValue( true )]
		public	bool	ClickScreenChanges
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "ClickScreenChanges get" ); 
				return	this._clickScreenChanges;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "ClickScreenChanges set" ); 
				this._clickScreenChanges = value;
			}
		}

		/// <summary>
		/// イメージデータを取得・設定する。
		/// </summary>
		public	AreaInfo[]	AreaImageData
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AreaImageData get" ); 
				// Returns the array reference itself, not a copy; changing its elements changes
				// this control's area data directly.
				return	this._area;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AreaImageData set" ); 
				// Stores the caller's array reference without relayout or repaint, so later
				// changes the caller makes to that array are seen here too.
				_area = value;
			}
		}

		/// <summary>
		/// 選択領域のVIDEOActiveXの画像の電子ズーム情報を取得・設定する。
		/// </summary>
		public	ElectronicZoomType	SelectAreaElectronicZoom
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "SelectAreaElectronicZoom get" ); 
				IVideoActiveX videoControl = this.GetIVideoActiveXOfSpecifiedArea( this._selectPositon );
				if( videoControl != null )
				{
					// Maps the control's ElectronicZoomValue to ElectronicZoomType; any unlisted
					// value, or the absence of a video control for the selected area, reads as
					// OneTimes.
					switch( videoControl.ElectronicZoom )
					{
						case ElectronicZoomValue.OneTimes:		return	ElectronicZoomType.OneTimes;
						case ElectronicZoomValue.TwoTimes:		return	ElectronicZoomType.TwoTimes;
						case ElectronicZoomValue.FourTimes:		return	ElectronicZoomType.FourTimes;
						case ElectronicZoomValue.EightTimes:	return	ElectronicZoomType.EightTimes;
						default:				return	ElectronicZoomType.OneTimes;
					}
				}
				else
				{
					return	ElectronicZoomType.OneTimes;
				}
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "SelectAreaElectronicZoom set" ); 
				IVideoActiveX videoControl = this.GetIVideoActiveXOfSpecifiedArea( this._selectPositon );
				if( videoControl != null )
				{
					// Only the four listed zoom types are applied; any other value, or no video
					// control for the selected area, leaves the zoom as it was with no error.
					switch( value )
					{
						case ElectronicZoomType.OneTimes:		videoControl.ElectronicZoom = ElectronicZoomValue.OneTimes;		break;
						case ElectronicZoomType.TwoTimes:		videoControl.ElectronicZoom = ElectronicZoomValue.TwoTimes;		break;
						case ElectronicZoomType.FourTimes:		videoControl.ElectronicZoom = ElectronicZoomValue.FourTimes;	break;
						case ElectronicZoomType.EightTimes:		videoControl.ElectronicZoom = ElectronicZoomValue.EightTimes;	break;
					}
				}
			}
		}

		/// <summary>
		/// LiveアクティブXでLive＋型アクティブXを利用するかどうかを取得・設定する。
		/// ※falseの場合はLiveアクティブXを利用する。（デフォルト値は false:Live＋型を利用しない　とする。）
		/// </summary>
		[System.ComponentModel.DefaultValue( false )]
		public	bool	AlarmMode
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AlarmMode get" ); 
				return	this._alarmMode;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AlarmMode set" ); 
				_alarmMode = value;
				// Changing the mode clears the info bar whether or not the value actually changed.
				this.ClearInfoBar();
			}
		}

		/// <summary>
		/// LiveアクティブXのカメラテキスト表示の有無を取得・設定する。
		/// </summary>
		[System.ComponentModel.DefaultValue( false )]
		public	bool	CameraTextVisible
      {
         get
         {
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "CameraTextVisible get" ); 
            return  _cameraTextVisible;
         }
         set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "CameraTextVisible set" ); 
            // Only stores the flag; nothing here pushes it to the video controls or repaints.
            _cameraTextVisible = value;
			}
		}
		/// <summary>
		/// LiveアクティブXのカメラテキスト表示の位置を取得・設定する。
		/// </summary>
		[System.ComponentModel.DefaultValue( 0 )]
		public	CameraTextPositionType	CameraTextPosition
      {
         get
         {
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "CameraTextPosition get" ); 
            return  _cameraTextPosition;
         }
         set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "CameraTextPosition set" ); 
            _cameraTextPosition = value;
			}
		}

		/// <summary>
		/// LiveアクティブXのカメラテキストの表示サイズを取得・設定する。
		/// </summary>
		[System.ComponentModel.DefaultValue( 64 )]
		public	int	CameraTextSize
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "CameraTextSize get" ); 
				return	this._cameraTextSize;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "CameraTextSize set" ); 
				// Clamps to the range 8 to 128: for example 4 is stored as 8, 200 as 128, and 64
				// unchanged. The DefaultValue attribute only informs the designer and does not set
				// the initial field value.
				if (value < 8)
				{
					this._cameraTextSize = 8;
				}
				else if (value > 128)
				{
					this._cameraTextSize = 128;
				}
				else
				{
					this._cameraTextSize = value;
				}
			}

		}

		/// <summary>
		/// 日付表示型を取得・設定する。
		/// </summary>
		[System.ComponentModel.DefaultValue( 0 )]
		public	AsDateFormat	DateFormat
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "DateFormat get" ); 
				return	this._dateFormat;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "DateFormat set" ); 
				// Only stores the format; the info bar text changes only the next time it is
				// rebuilt.
				this._dateFormat = value;
			}
		}
		/// <summary>
		/// 時刻表示型を取得・設定する。
		/// </summary>
		[System.ComponentModel.DefaultValue( false )]
		public	bool	TimeNotation
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "TimeNotation get" ); 
				return	this._timeNotation;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "TimeNotation set" ); 
				this._timeNotation = value;
			}
		}

		/// <summary>
		/// オーディオ使用フラグを取得するプロパティ
		/// </summary>
		public bool AudioArea
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AudioArea get" ); 
				// Read-only view of _audioArea; no setter is exposed here.
				return this._audioArea;
			}
		}

		/// <summary>
		/// どこのアプリケーションかを保持する
		/// </summary>
		public AsLogicMain.AppType Monitor
		{
			set
			{
				// Monitor, Sequence, Volume, Mute and AudioAreaStop store and return their fields
				// without logging, unlike the surrounding properties.
				this._monitor = value;
            }
            get 
            {
                return this._monitor;
            }
		}

		/// <summary>
		/// シーケンスモードか保持する
		/// </summary>
		public bool Sequence
		{
			get
			{
				return this._sequence;
			}
			set
			{
                this._sequence = value;
			}
		}

		/// <summary>
		/// 音量を操作する。
		/// </summary>
		public int Volume
		{
			get
			{
				return this._volume;
			}
			set
			{
				// Stored without any range check; whatever int is given is kept as is.
				this._volume = value;
			}
		}

		/// <summary>
		/// ミュートのON/OFFを操作する。
		/// </summary>
		public int Mute
		{
			get
			{
				return this._mute;
			}
			set
			{
				this._mute = value;
			}
		}
		/// <summary>
		/// 音声スタートストップ情報を取得・設定する。
		/// </summary>
		public int AudioAreaStop
		{
			get
			{
				return this._audioAreaStop;
			}
			set
			{
				this._audioAreaStop = value;
			}
		}
		#region Set AVMD
		/// <summary>
		/// 移動検知の検知枠表示の有無を保持する
		/// </summary>
		public int AvmdFrameValid
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AvmdFrameValid get" ); 
				return this._avmdFrameValid;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AvmdFrameValid set" ); 
				this._avmdFrameValid = value;
                // Of the motion-detection properties, only this setter and TraceLineValid call
                // ChangeAvmdSetting after storing; the remaining ones below only store their
                // value.
                this.ChangeAvmdSetting();
			}
		}
		/// <summary>
		/// 移動検知のトレース表示の有無を保持する
		/// </summary>
		public int TraceLineValid
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "TraceLineValid get" ); 
				return this._traceLineValid;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "TraceLineValid set" ); 
				this._traceLineValid = value;
				// The flag is stored before ChangeAvmdSetting runs, so that call sees the new
				// trace setting.
				this.ChangeAvmdSetting();
			}
		}
		/// <summary>
		/// 移動検知のグループモードを保持する
		/// </summary>
		public int AvmdAreaMode
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AvmdAreaMode get" ); 
				return this._avmdAreaMode;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AvmdAreaMode set" ); 
				// Stores only; no ChangeAvmdSetting call follows, so this value is not reapplied
				// by this setter.
				this._avmdAreaMode = value;
			}
		}
		/// <summary>
		/// 移動検知のトレース時間を保持する
		/// </summary>
		public int TraceLineTime
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "TraceLineTime get" ); 
				return this._traceLineTime;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "TraceLineTime set" ); 
				this._traceLineTime = value;
			}
		}

		/// <summary>
		/// 移動検知の枠表示カテゴリーIDを保持する
		/// </summary>
		public int AvmdFrameConfigIdCategory
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AvmdFrameConfigIdCategory get" ); 
				return this._avmdFrameConfigIdCategory;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AvmdFrameConfigIdCategory set" ); 
				this._avmdFrameConfigIdCategory = value;
			}
		}
		/// <summary>
		/// 移動検知の枠表示の色（検知前）を保持する
		/// </summary>
		public int AvmdFrameColorBefore
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AvmdFrameColorBefore get" ); 
				return this._avmdFrameColorBefore;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AvmdFrameColorBefore set" ); 
				this._avmdFrameColorBefore = value;
			}
		}
		/// <summary>
		/// 移動検知の枠表示の色（検知後）を保持する
		/// </summary>
		public int AvmdFrameColorAfter
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AvmdFrameColorAfter get" ); 
				return this._avmdFrameColorAfter;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AvmdFrameColorAfter set" ); 
				this._avmdFrameColorAfter = value;
			}
		}
		/// <summary>
		/// 移動検知の枠表示のサイズを保持する
		/// </summary>
		public int AvmdFrameSize
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AvmdFrameSize get" ); 
				return this._avmdFrameSize;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AvmdFrameSize set" ); 
				this._avmdFrameSize = value;
			}
		}
		/// <summary>
		/// 移動検知のトレース時の線の色を保持する
		/// </summary>
		public int AvmdTraceLineColor
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AvmdTraceLineColor get" ); 
				return this._avmdTraceLineColor;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AvmdTraceLineColor set" ); 
				this._avmdTraceLineColor = value;
			}
		}
		/// <summary>
		/// 移動検知のトレース時の線のサイズを保持する
		/// </summary>
		public int AvmdTraceLineSize
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AvmdTraceLineSize get" ); 
				return this._avmdTraceLineSize;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "AvmdTraceLineSize set" ); 
				 this._avmdTraceLineSize =value;
			}
		}
		#endregion

		/// <summary>
		/// 画像描画方法を保持する
		/// </summary>
		public int ImageDisplayMethod
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "ImageDisplayMethod get" ); 
				return this._imageDisplayMethod;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "ImageDisplayMethod set" ); 
				// Stored without any side effect or range check.
				this._imageDisplayMethod = value; 
			}
		}

		/// <summary>
		/// スムーズ再生/高速再生の制御方法を保持する
		/// </summary>
		public int SmoothFastPlayModeReg
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "SmoothFastPlayModeReg get" ); 
				return this._smoothFastPlayModeReg;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "SmoothFastPlayModeReg set" ); 
				// Stored without any side effect or range check.
				this._smoothFastPlayModeReg = value; 
			}
		}

		/// <summary>
		/// 魚眼デコードモードを保持する
		/// </summary>
		public int FishEyeDecodeMode
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "FishEyeDecodeMode get" ); 
				return this._fishEyeDecodeMode;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "FishEyeDecodeMode set" ); 
				this._fishEyeDecodeMode = value; 
			}
		}

		/// <summary>
		/// 外枠色
		/// </summary>
		public  uint	ColorOutLine
		{
			get
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "ColorOutLine get" ); 
				return	COLOR_OUTLINE;
			}
			set
			{
				APLog.Print( "ImageAreaUC2", APLog.LogLevel.Info, "ColorOutLine set" ); 
				// COLOR_OUTLINE is written here, so despite its constant-style name it is an
				// assignable member rather than a const; the setter does not repaint, so the new
				// colour shows only on the next paint.
				COLOR_OUTLINE = value;
			}
		}

		public Lorvolin.Bus.Asx.FW.Common.SharedMemoryName ShareMemName
		{
			set
			{
				APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "ShareMemName set");
				// Only stores the name.
				this._shareMemName = value;
			}
			get
			{
				APLog.Print("ImageAreaUC2", APLog.LogLevel.Info, "ShareMemName get");
				return this._shareMemName;
			}
		}

		#endregion
	}
}
