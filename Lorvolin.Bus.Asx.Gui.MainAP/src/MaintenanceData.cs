/*
 * Holds the GUI's remembered window layout and operator selections in one shared object that is
 * created on first use. The values are stored as integers and strings under the key
 * "ASM200_MainMonitor" of RegistryFolder. ReadMaintenanceData fills every field from that key,
 * putting computed defaults in for the main form position, the main form size and the report entry
 * position when those values are absent or out of range. WriteMaintenanceData stores the fields
 * back under the same value names. Between the two calls, forms use properties that turn the
 * stored integers into bool, FormWindowState, Point and Size. Read has to run before the
 * properties are relied on, because until then every field holds zero or null, and the fixed main
 * form size is empty.
 */
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// MaintenanceDataクラス
    /// </summary>
    internal class MaintenanceData
    {

        /// <summary>
        /// The one shared object. It is created on the first read of Instance, and nothing in this
        /// class sets it back to null, so every caller sees the same fields for the rest of the
        /// process.
        /// </summary>
        private static MaintenanceData instance = null;

        /// <summary>
        /// Base main form height in pixels. The constructor makes it 1600 when the display size
        /// setting is Double. It sets the fixed MainFormWindowSize and the form size used when
        /// centring the main form and the report entry form.
        /// </summary>
        private int MAINFORM_HEIGHT = 800;
        /// <summary>
        /// Base main form width in pixels. The constructor makes it 2560 when the display size
        /// setting is Double. Changing this value moves the computed centre position, because the
        /// centring subtracts half of this width from the middle of the screen.
        /// </summary>
        private int MAINFORM_WIDTH = 1280;

        /// <summary>
        /// Holds 0 for a maximised window and 1 for any other state. ReadMaintenanceData and
        /// WriteMaintenanceData copy this number to and from the value OpeMonitorSize without
        /// converting it.
        /// </summary>
        private int _mainFormWindowState;				    //ウィンドウ状態
        /// <summary>
        /// Zero means hidden and any other value means shown. The property writes only 0 or 1, but
        /// a value read from storage is kept exactly as it was read.
        /// </summary>
        private int _mainFormCtrPanelVisible;				//制御パネル表示状態
        /// <summary>
        /// Uses the same 0/1 encoding as the control panel flag, and is persisted as
        /// OpePanelDisplay.
        /// </summary>
        private int _mainFormOpePanelVisible;				//運用パネル表示状態
        /// <summary>
        /// Selection index from SeqSelectMenu. It is stored and returned as read, and no range
        /// check is made here, so callers that index a menu with it must check it themselves.
        /// </summary>
        private int _sequenceInterval;			            //シーケンスインターバル
        /// <summary>
        /// Index from AutoSelectMenu. Like the other menu indexes, it goes to and from storage
        /// without validation.
        /// </summary>
        private int _autoPanIndex;					        //オートパンインターバル
        /// <summary>
        /// Index from WiperSelectMenu, passed through without validation.
        /// </summary>
        private int _wiperIndex;					        //ワイパーインターバル
        /// <summary>
        /// Index from AuxSelectMenu, passed through without validation.
        /// </summary>
        private int _auxIndex;					            //補助機能インターバル
        /// <summary>
        /// Index from JumpSelectMenu. The SD search and the POS viewer each keep their own separate
        /// jump index.
        /// </summary>
        private int _jumpIntervalIndex;                     //ジャンプインターバルインデックス
        /// <summary>
        /// Stored as 0/1 and exposed as the bool InformationBar; it is persisted as OpeInfoDisplay.
        /// </summary>
        private int _informationBar;                        //ライブメッセージ表示状態
        /// <summary>
        /// Left edge of the main form. If storage lacks either OpeMonitorDisplayX or
        /// OpeMonitorDisplayY, ReadMaintenanceData fills this with the primary screen centre
        /// position instead.
        /// </summary>
        private int _mainFormPointX;			            //表示X座標
        /// <summary>
        /// Top edge of the main form, filled the same way as the X coordinate. X and Y are always
        /// taken together, either both from storage or both from the computed centre.
        /// </summary>
        private int _mainFormPointY;			            //表示Y座標
        /// <summary>
        /// Width taken from OpeMonitorSizeWidth. ReadMaintenanceData forces it into 1280 to 3840,
        /// or 2560 to 3840 in Double mode; if it cannot be read, the minimum for the mode is used.
        /// </summary>
        private int _mainFormWidth;                         //画面幅(インストールしたPCの解像度によって使用する画面サイズ)
        /// <summary>
        /// Height taken from OpeMonitorSizeHeight. It is limited to 800 to 3840, or 1600 to 3840 in
        /// Double mode; a value outside the range resets both width and height.
        /// </summary>
        private int _mainFormHeight;                        //画面高さ(インストールしたPCの解像度によって使用する画面サイズ)
        /// <summary>
        /// Set only by ReadMaintenanceData, from MAINFORM_WIDTH. It has no setter and is never
        /// written to storage, so it is 0 until the first read.
        /// </summary>
        private int _mainFormSizeWidth;                     //画面幅(常に同じ)
        /// <summary>
        /// Height counterpart of the fixed width. It is also set only during read and is never
        /// persisted.
        /// </summary>
        private int _mainFormSizeHeight;                    //画面高さ(常に同じ)

        /// <summary>
        /// 0/1 flag behind the CameraSelectDisplayMode property, persisted as CamDisplayMode.
        /// </summary>
        private int _cameraSelectDisplayMode;

        /// <summary>
        /// Integer mode value, stored and returned as read, and persisted as HsMode.
        /// </summary>
        private int _hsMode;                                //検索HS 運用再生の時間軸移動のモード
        /// <summary>
        /// 0/1 flag exposed as the bool HsOpeFullScreenState.
        /// </summary>
        private int _hsOpeFullScreenState;                  //映像ウィンドウ表示モード(フル・ノーマル)
        /// <summary>
        /// Raw integer play state. It is not converted, so its meaning is fixed by the callers that
        /// set it.
        /// </summary>
        private int _hsOpePlayState;                        //再生状態
        /// <summary>
        /// Raw integer persisted as HsOpeAreaMode.
        /// </summary>
        private int _hsOpeAreaMode;                         //再生モード
        /// <summary>
        /// Raw integer persisted as HsOpeSequenceNumber.
        /// </summary>
        private int _hsOpeSequenceNumber;                   //エリアシーケンス順序
        /// <summary>
        /// Raw integer persisted as HsOpeSelectAreaNumber.
        /// </summary>
        private int _hsOpeSelectAreaNumber;                 //選択エリア
        /// <summary>
        /// 0/1 flag exposed as a bool, persisted as HsOpeSearchRecorderExecute.
        /// </summary>
        private int _hsOpeSearchRecorderExecute;            //対象録画機検索実施有無
        /// <summary>
        /// String read with GetStringValue and written back with SetStringValue. This class never
        /// parses or checks its content.
        /// </summary>
        private string _hsOpeAreaInfo;                      //エリア、マップ情報
        /// <summary>
        /// String kept exactly as read and written back under HsOpeSearchRecorderKey.
        /// </summary>
        private string _hsOpeSearchRecorderKey;             //対象録画機の復元キー
        /// <summary>
        /// Time kept as a string, not as a date type. Any parsing happens in the code that uses the
        /// HsOpePlayTime property.
        /// </summary>
        private string _hsOpePlayTime;                      //映像表示時刻

        /// <summary>
        /// 0/1 visibility flag, persisted as MapMonitor.
        /// </summary>
        private int _mapFormWindowVisible;				    //表示状態
        /// <summary>
        /// Uses the same 0 = maximised, 1 = other encoding as the main form window state, persisted
        /// as MapMonitorStatus.
        /// </summary>
        private int _mapFormWindowState;				    //ウィンドウ状態
        /// <summary>
        /// Width read from MapMonitorSizeWidth with no presence check or range limit, unlike the
        /// main form width.
        /// </summary>
        private int _mapFormSizeWidth;				        //表示サイズW座標
        /// <summary>
        /// Height read from MapMonitorSizeHeight, also without limits.
        /// </summary>
        private int _mapFormSizeHeight;				        //表示サイズH座標
        /// <summary>
        /// Left position read as stored. There is no centring fallback for the map form.
        /// </summary>
        private int _mapFormPointX;				            //表示X座標
        /// <summary>
        /// Top position read as stored.
        /// </summary>
        private int _mapFormPointY;				            //表示Y座標

        /// <summary>
        /// 0/1 flag persisted as LiveMonitor.
        /// </summary>
        private int _liveFormWindowVisible;				    //表示状態 共通
        /// <summary>
        /// 0/1 flag persisted as LiveMonitor1.
        /// </summary>
        private int _liveForm1WindowVisible;				//表示状態 1画面
        /// <summary>
        /// 0/1 flag persisted as LiveMonitor2.
        /// </summary>
        private int _liveForm2WindowVisible;				//表示状態 2画面
        /// <summary>
        /// 0/1 flag persisted as LiveMonitor3.
        /// </summary>
        private int _liveForm3WindowVisible;				//表示状態 3画面

        /// <summary>
        /// Raw integer persisted as DecoderMonitorEquipmentId.
        /// </summary>
        private int _decoderFormEquipmentId;
        /// <summary>
        /// Raw integer persisted under the value name DecoderMonitorSelectPositon, spelt as in the
        /// code; renaming either the value name or the property breaks existing callers or stored
        /// data.
        /// </summary>
        private int _decoderFormSelectPosition;
        /// <summary>
        /// Left position of the decoder form, read with no fallback.
        /// </summary>
        private int _decoderFormPointX;
        /// <summary>
        /// Top position of the decoder form, read with no fallback.
        /// </summary>
        private int _decoderFormPointY;

        /// <summary>
        /// Raw integer, not turned into a bool, so values other than 0 and 1 survive unchanged.
        /// </summary>
        private int _opeFrameDisplay;
        /// <summary>
        /// Raw integer persisted as OpeTraceDisplay.
        /// </summary>
        private int _opeTraceDisplay;
        /// <summary>
        /// Raw integer persisted as OpeFaceFrameDisplay.
        /// </summary>
        private int _opeFaceFrameDisplay;
        /// <summary>
        /// Raw integer persisted as OpeEvModeDisplay.
        /// </summary>
        private int _opeEvModeDisplay;

        /// <summary>
        /// The initial 0 lasts only until ReadMaintenanceData, which overwrites it from
        /// SdLogListType.
        /// </summary>
        private int _sdlogListType = 0;                     // SD記録動画一覧の絞込み状態

        /// <summary>
        /// Left position of the report entry form. When either stored coordinate is missing, read
        /// uses the main form centre position.
        /// </summary>
        private int _reportEntryFormPointX;
        /// <summary>
        /// Top position of the report entry form, filled together with the left position.
        /// </summary>
        private int _reportEntryFormPointY;

        /// <summary>
        /// Read from FSMonitorDisplayY. The FSMonitorPoiont property uses it as the Y of its Point.
        /// </summary>
        private int _fsMonitorTop; //FS画面のY座標
        /// <summary>
        /// Read from FSMonitorDisplayX and used as the Point's X.
        /// </summary>
        private int _fsMonitorLeft; //FS画面のX座標
        /// <summary>
        /// Held as an integer although the property exposes a double. Any fraction is dropped when
        /// the property is set.
        /// </summary>
        private int _fsMonitorWidth; //FS画面の幅
        /// <summary>
        /// Held as an integer behind a double property, in the same way as the width.
        /// </summary>
        private int _fsMonitorHeight; //FS画面の高さ
        /// <summary>
        /// Raw integer. Unlike the main and map window states, it does not go through the
        /// FormWindowState conversion.
        /// </summary>
        private int _fsMonitorStatus; //FS画面のWindow状態
        /// <summary>
        /// 0/1 flag exposed as the bool FSMonitorVisible.
        /// </summary>
        private int _fsMonitorVisible; //FS画面の表示状態
        /// <summary>
        /// Raw count, stored and returned without a range check.
        /// </summary>
        private int _fsThumbSlideValue; //ファイルサーバサムネイル表示数
        /// <summary>
        /// Raw integer, not turned into a bool, persisted as FSCompletedDelete.
        /// </summary>
        private int _fsCompletedDelete;  //監視完了フォルダ再生終了時削除実施有無

        /// <summary>
        /// Raw integer persisted as VisibilityEnhancementPrevSelect.
        /// </summary>
        private int _enhancementPrevSelect; //視認性向上処理の前回選択エリア
        /// <summary>
        /// Raw integer level, one of four kept separately so that each area remembers its own
        /// level.
        /// </summary>
        private int _enhancementSnowAndRainPrevLevel;   //視認性向上処理の前回選択エリアが雪雨だった場合の選択タブレベル
        /// <summary>
        /// Raw integer level persisted as VisibilityEnhancementMistPrevLevel.
        /// </summary>
        private int _enhancementMistPrevLevel;          //視認性向上処理の前回選択エリアが霧だった場合の選択タブレベル
        /// <summary>
        /// Raw integer level persisted as VisibilityEnhancementBacklightPrevLevel.
        /// </summary>
        private int _enhancementBacklightPrevLevel;     //視認性向上処理の前回選択エリアが逆光だった場合の選択タブレベル
        /// <summary>
        /// Raw integer level persisted as VisibilityEnhancementDarknessPrevLevel.
        /// </summary>
        private int _enhancementDarknessPrevLevel;      //視認性向上処理の前回選択エリアが暗所だった場合の選択タブレベル

        /// <summary>
        /// Kept apart from the main jump index and persisted as SDJumpSelectMenu.
        /// </summary>
        private int _sdJumpIntervalIndex;                     //ジャンプインターバルインデックス SD画像検索用

        /// <summary>
        /// 0/1 flag exposed as the bool ExtractionAudioIconMode.
        /// </summary>
        private int _extractionAudioIconMode;         // 音声抽出アプリ起動ボタンのアイコンDLモード
        /// <summary>
        /// 0/1 flag persisted as POS_SearchConditionPanelDisplay.
        /// </summary>
        private int _posSearchConditionPanelVisible;  // POSビューアの検索条件パネルの表示状態
        /// <summary>
        /// 0/1 flag persisted as POS_PlayControlPanelDisplay.
        /// </summary>
        private int _posPlayControlPanelVisible;      // POSビューアのプレイパネルの表示状態
        /// <summary>
        /// Raw index persisted as JumpSelectMenuForPOS, separate from the main and SD jump indexes.
        /// </summary>
        private int _jumpIntervalIndexForPOS;         // POSビューア ジャンプインターバルインデックス

        /// <summary>
        /// 0/1 flag exposed as the bool CroppingRectDisplayMode.
        /// </summary>
        private int _croppingRectDisplayMode;         // D.I.C切り出し枠表示状態

        /// <summary>
        /// 0/1 flag persisted as ControlPanelCloseFlag.
        /// </summary>
        private int _controlPanelCloseFlag;           //制御パネルフラグ　
        /// <summary>
        /// 0/1 flag persisted as OperationPanelCloseFlag.
        /// </summary>
        private int _operationPanelCloseFlag;         //運用パネルフラグ　

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private MaintenanceData()
        {
            // 解像度設定で倍率が指定された場合はフォームサイズを変更する
            if (SettingData.Instance.UseDisplaySize == SettingData.UseDisplaySizeType.Double)
            {
                // Doubling here, before any read, makes the fixed size, the centring and the
                // fallback all work with 2560 by 1600. The constructor runs only once per process,
                // so a later change to UseDisplaySize does not reach these two fields.
                MAINFORM_WIDTH = 2 * MAINFORM_WIDTH;
                MAINFORM_HEIGHT = 2 * MAINFORM_HEIGHT;
            }
        }

        #region プロパティ
        /// <summary>
        /// MaintenanceDataクラスのインスタンスを取得します
        /// </summary>
        /// <returns>MaintenanceDataクラスのインスタンス</returns>
        public static MaintenanceData Instance
        {
            // The first access runs the private constructor, which reads SettingData.Instance, so
            // that setting must be usable by the time anything touches this property.
            get
            {
                // Lazy creation: the object exists only after the first get, and later gets return
                // the same reference.
                if (instance == null)
                {
                    instance = new MaintenanceData();
                }
                return instance;
            }
        }


        /// <summary>
        /// マルチ ウィンドウ状態
        /// </summary>
        public FormWindowState MainFormWindowState
        {
            // Stored 0 becomes Maximized, and any other number becomes Normal. A state saved as
            // Minimized therefore comes back as Normal.
            get { return this.ChangeIntToFormWindowState(_mainFormWindowState); }
            // Maximized is stored as 0, while Normal and Minimized are both stored as 1, so the
            // difference between those two is lost.
            set { this._mainFormWindowState = this.ChangeFormWindowStateToInt(value); }
        }

        /// <summary>
        /// 制御パネルの表示 真：表示状態
        /// </summary>
        public bool MainFormPanelVisible
        {
            // Any nonzero stored value reads as true, so a stored 2 also shows the panel; setting
            // the property then writes 1.
            get { return this.ChangeIntToBool(_mainFormCtrPanelVisible); }
            // Writes 1 for true and 0 for false, the form WriteMaintenanceData saves.
            set { this._mainFormCtrPanelVisible = this.ChangeBoolToInt(value); }
        }

        /// <summary>
        /// 運用パネルの表示 真：表示状態
        /// </summary>
        public bool MainFormOperationPanelVisible
        {
            // Nonzero reads as visible, in the same way as the control panel flag.
            get { return this.ChangeIntToBool(_mainFormOpePanelVisible); }
            // Writes 1 or 0 through ChangeBoolToInt.
            set { this._mainFormOpePanelVisible = this.ChangeBoolToInt(value); }
        }

        /// <summary>
        /// カメラ選択 モード
        /// </summary>
        public bool CameraSelectDisplayMode
        {
            // Exposes the stored integer as a bool, with nonzero meaning true.
            get { return this.ChangeIntToBool(_cameraSelectDisplayMode); }
            // Stores the bool as 1 or 0.
            set { this._cameraSelectDisplayMode = this.ChangeBoolToInt(value); }
        }

        /// <summary>
        /// シーケンスSM インターバル
        /// </summary>
        public int SequenceInterval
        {
            // Returned without conversion or range check.
            get { return _sequenceInterval; }
            // Any integer is accepted, including negative values.
            set { _sequenceInterval = value; }
        }

        /// <summary>
        /// オートパンSM インターバル
        /// </summary>
        public int AutoPan
        {
            // Returned as stored.
            get { return _autoPanIndex; }
            set { _autoPanIndex = value; }
        }

        /// <summary>
        /// 補助機能 インターバル
        /// </summary>
        public int Aux
        {
            // Returned as stored.
            get { return _auxIndex; }
            set { _auxIndex = value; }
        }

        /// <summary>
        /// ジャンプ インターバル
        /// </summary>
        public int JumpInterval
        {
            // Main screen jump index, not the SD or POS one.
            get { return _jumpIntervalIndex; }
            set { _jumpIntervalIndex = value; }
        }

        /// <summary>
        /// ライブメッセージ表示 真：表示状態
        /// </summary>
        public bool InformationBar
        {
            // Nonzero reads as true.
            get { return this.ChangeIntToBool(_informationBar); }
            set { this._informationBar = this.ChangeBoolToInt(value); }
        }

        /// <summary>
        /// ワイパー時間
        /// </summary>
        public int Wiper
        {
            // Returned as stored.
            get { return _wiperIndex; }
            set { _wiperIndex = value; }
        }

        /// <summary>
        /// 運用モニタ 表示位置
        /// </summary>
        public Point MainFormWindowPoint
        {
            // Builds a new Point on each get. Point is a value type, so changing the returned copy
            // does not move the stored position; assign the property to change it.
            get { return new Point(this._mainFormPointX, this._mainFormPointY); }
            // Splits the point into the two fields that WriteMaintenanceData saves as
            // OpeMonitorDisplayX and OpeMonitorDisplayY.
            set { this._mainFormPointX = value.X; this._mainFormPointY = value.Y; }
        }

        /// <summary>
        /// 運用モニタ 表示サイズ
        /// </summary>
        public Size MainFormWindowSize
        {
            // Read only: returns 1280 by 800, or 2560 by 1600 in Double mode, after
            // ReadMaintenanceData has run, and 0 by 0 before. The adjustable size is in
            // MainFormWidth and MainFormHeight.
            get { return new Size(this._mainFormSizeWidth, this._mainFormSizeHeight); }
        }

        /// <summary>
        /// HS 検索用再生・運用再生の時間軸移動のモード
        /// </summary>
        public int HsMode
        {
            // Raw integer, returned as stored.
            get { return _hsMode; }
            set { _hsMode = value; }
        }

        /// <summary>
        /// HS 運用用再生状態
        /// </summary>
        public int HsOpePlayState
        {
            // Raw integer, returned as stored.
            get { return _hsOpePlayState; }
            set { _hsOpePlayState = value; }
        }

        /// <summary>
        /// HS 運用画面 アクションパネル(左制御パネル)
        /// </summary>
        public bool HsOpeFullScreenState
        {
            // Bool view of the stored 0/1 value.
            get { return this.ChangeIntToBool(_hsOpeFullScreenState); }
            set { this._hsOpeFullScreenState = this.ChangeBoolToInt(value); }
        }

        /// <summary>
        /// HS 運用画面 対象録画機検索表示
        /// </summary>
        public bool HsOpeSearchRecorderExecute
        {
            // Nonzero reads as true.
            get { return this.ChangeIntToBool(_hsOpeSearchRecorderExecute); }
            set { this._hsOpeSearchRecorderExecute = this.ChangeBoolToInt(value); }
        }

        /// <summary>
        /// HSモード
        /// </summary>
        public int HsOpeAreaMode
        {
            // Raw integer, returned as stored.
            get { return _hsOpeAreaMode; }
            set { _hsOpeAreaMode = value; }
        }

        /// <summary>
        /// エリアシーケンス順序
        /// </summary>
        public int HsOpeSequenceNumber
        {
            // Raw integer, returned as stored.
            get { return _hsOpeSequenceNumber; }
            set { _hsOpeSequenceNumber = value; }
        }

        /// <summary>
        /// 選択エリア
        /// </summary>
        public int HsOpeSelectAreaNumber
        {
            // Raw integer, returned as stored.
            get { return _hsOpeSelectAreaNumber; }
            set { _hsOpeSelectAreaNumber = value; }
        }

        /// <summary>
        /// エリア、マップ情報
        /// </summary>
        public string HsOpeAreaInfo
        {
            // Returns the string as held, which is whatever GetStringValue gave or the caller last
            // set.
            get { return _hsOpeAreaInfo; }
            set { _hsOpeAreaInfo = value; }
        }

        /// <summary>
        /// 対象録画機の復元キー
        /// </summary>
        public string HsOpeSearchRecorderKey
        {
            // Returns the string as held.
            get { return _hsOpeSearchRecorderKey; }
            set { _hsOpeSearchRecorderKey = value; }
        }

        /// <summary>
        /// 映像表示時刻
        /// </summary>
        public string HsOpePlayTime
        {
            // Returns the time string as held, with no formatting.
            get { return _hsOpePlayTime; }
            set { _hsOpePlayTime = value; }
        }

        /// <summary>
        /// MAP 表示状態 真：表示状態
        /// </summary>
        public bool MapFormWindowVisible
        {
            // Nonzero reads as visible.
            get { return this.ChangeIntToBool(_mapFormWindowVisible); }
            set { this._mapFormWindowVisible = this.ChangeBoolToInt(value); }
        }

        /// <summary>
        /// MAP ウィンドウ状態
        /// </summary>
        public FormWindowState MapFormWindowState
        {
            // 0 gives Maximized, and every other value gives Normal.
            get { return this.ChangeIntToFormWindowState(_mapFormWindowState); }
            set { this._mapFormWindowState = this.ChangeFormWindowStateToInt(value); }
        }

        /// <summary>
        /// MAP 表示位置
        /// </summary>
        public Point MapFormWindowPoint
        {
            // New Point built from the separate fields on each get.
            get { return new Point(this._mapFormPointX, this._mapFormPointY); }
            set { this._mapFormPointX = value.X; this._mapFormPointY = value.Y; }
        }

        /// <summary>
        /// MAP 表示サイズ
        /// </summary>
        public Size MapFormWindowSize
        {
            // Returns the stored size as read, which can be 0 by 0 if storage held zeros.
            get { return new Size(this._mapFormSizeWidth, this._mapFormSizeHeight); }
            // Copies width and height into separate fields and makes no range check.
            set { this._mapFormSizeWidth = value.Width; this._mapFormSizeHeight = value.Height; }
        }

        /// <summary>
        /// ライブ 表示状態 真：表示状態
        /// </summary>
        public bool LiveFormWindowVisible
        {
            // Nonzero reads as visible.
            get { return this.ChangeIntToBool(_liveFormWindowVisible); }
            set { this._liveFormWindowVisible = this.ChangeBoolToInt(value); }
        }

        /// <summary>
        /// ライブ 表示状態 1画面 真：表示状態
        /// </summary>
        public bool LiveForm1WindowVisible
        {
            // Nonzero reads as visible.
            get { return this.ChangeIntToBool(_liveForm1WindowVisible); }
            set { this._liveForm1WindowVisible = this.ChangeBoolToInt(value); }
        }

        /// <summary>
        /// ライブ 表示状態 2画面 真：表示状態
        /// </summary>
        public bool LiveForm2WindowVisible
        {
            // Nonzero reads as visible.
            get { return this.ChangeIntToBool(_liveForm2WindowVisible); }
            set { this._liveForm2WindowVisible = this.ChangeBoolToInt(value); }
        }

        /// <summary>
        /// ライブ 表示状態 3画面 真：表示状態
        /// </summary>
        public bool LiveForm3WindowVisible
        {
            // Nonzero reads as visible.
            get { return this.ChangeIntToBool(_liveForm3WindowVisible); }
            set { this._liveForm3WindowVisible = this.ChangeBoolToInt(value); }
        }

        /// <summary>
        /// ライブ 機器ID
        /// </summary>
        public int DecoderFormEquipmentId
        {
            // Raw integer, returned as stored.
            get { return _decoderFormEquipmentId; }
            set { _decoderFormEquipmentId = value; }
        }

        /// <summary>
        /// ライブ 選択ポジション
        /// </summary>
        public int DecoderFormSelectPositon
        {
            // Raw integer, returned as stored.
            get { return _decoderFormSelectPosition; }
            set { _decoderFormSelectPosition = value; }
        }

        /// <summary>
        /// ライブ表示位置
        /// </summary>
        public Point DecoderFormWindowPoint
        {
            // New Point built on each get.
            get { return new Point(this._decoderFormPointX, this._decoderFormPointY); }
            set { this._decoderFormPointX = value.X; this._decoderFormPointY = value.Y; }
        }

        /// <summary>
        /// フレーム 表示状態
        /// </summary>
        public int OpeFrameDisplay
        {
            // Returned as a raw integer rather than a bool.
            get { return _opeFrameDisplay; }
            set { _opeFrameDisplay = value; }
        }

        /// <summary>
        /// トレース 表示状態
        /// </summary>
        public int OpeTraceDisplay
        {
            // Returned as a raw integer.
            get { return _opeTraceDisplay; }
            set { _opeTraceDisplay = value; }
        }

        /// <summary>
        /// 顔枠 表示状態
        /// </summary>
        public int OpeFaceFrameDisplay
        {
            // Returned as a raw integer.
            get { return _opeFaceFrameDisplay; }
            set { _opeFaceFrameDisplay = value; }
        }

        /// <summary>
        /// EVモード状態 表示状態
        /// </summary>
        public int OpeEvModeDisplay
        {
            // Returned as a raw integer.
            get { return _opeEvModeDisplay; }
            set { _opeEvModeDisplay = value; }
        }

        /// <summary>
        /// SD記録動画一覧の絞込み状態
        /// </summary>
        public int SdlogListType
        {
            // Raw integer, returned as stored.
            get { return _sdlogListType ; }
            set { _sdlogListType = value ; }
        }

        /// <summary>
        /// 報告入力表示位置
        /// </summary>
        public Point ReportEntryFormWindowPoint
        {
            // New Point built on each get, from stored or centred coordinates.
            get { return new Point(this._reportEntryFormPointX, this._reportEntryFormPointY); }
            set { this._reportEntryFormPointX = value.X; this._reportEntryFormPointY = value.Y; }
        }

        /// <summary>
        /// FS表示サイズ 位置
        /// </summary>
        public Point FSMonitorPoiont
        {
            get
            {
                // X comes from the left field and Y from the top field; the order of the Point
                // constructor arguments matters here.
                return new Point(this._fsMonitorLeft, this._fsMonitorTop);
            }
            set
            {
                // Y goes to the top field and X goes to the left field.
                this._fsMonitorTop = value.Y;
                this._fsMonitorLeft = value.X;
            }
        }

        /// <summary>
        /// FS表示サイズ 幅
        /// </summary>
        public double FSMonitorSizeWidth
        {
            // The integer widens to a double with no loss.
            get { return this._fsMonitorWidth; }
            // The cast truncates toward zero, so 1023.7 is stored as 1023 and -0.5 as 0.
            set { this._fsMonitorWidth = (int)value; }
        }

        /// <summary>
        /// FS表示サイズ 高さ
        /// </summary>
        public double FSMonitorSizeHeight
        {
            // The integer widens to a double.
            get { return this._fsMonitorHeight; }
            // Truncated toward zero by the cast, as for the width.
            set { this._fsMonitorHeight = (int)value; }
        }

        /// <summary>
        /// FS ウィンドウ状態
        /// </summary>
        public int FSMonitorStatus
        {
            // Raw window state number. It is not mapped to FormWindowState.
            get { return this._fsMonitorStatus; }
            set { this._fsMonitorStatus = value; }
        }

        /// <summary>
        /// FS 表示状態 真：表示状態
        /// </summary>
        public bool FSMonitorVisible
        {
            // Nonzero reads as visible.
            get { return this.ChangeIntToBool(_fsMonitorVisible); }
            set { this._fsMonitorVisible = this.ChangeBoolToInt(value); }
        }

        /// <summary>
        /// FS 表示状態 ファイルサーバサムネイル表示数
        /// </summary>
        public int FSThumbSlideValue
        {
            // Raw count, returned as stored.
            get { return this._fsThumbSlideValue; }
            set { this._fsThumbSlideValue = value; }
        }

        /// <summary>
        /// FS表示状態 監視完了フォルダ再生終了時削除
        /// </summary>
        public int FSCompletedDelete
        {
            // Returned as a raw integer rather than a bool.
            get { return this._fsCompletedDelete; }
            set { this._fsCompletedDelete = value; }
        }

        /// <summary>
        /// 視認性向上処理の前回選択エリア
        /// </summary>
        public int VisibilityEnhancementPrevSelect
        {
            // Raw integer, returned as stored.
            get { return this._enhancementPrevSelect; }
            set { this._enhancementPrevSelect = value; }
        }

        /// <summary>
        /// 視認性向上処理の前回選択エリアが雪雨だった場合の選択タブレベル
        /// </summary>
        public int VisibilityEnhancementSnowAndRainPrevLevel
        {
            // Raw integer, returned as stored.
            get { return this._enhancementSnowAndRainPrevLevel; }
            set { this._enhancementSnowAndRainPrevLevel = value; }
        }

        /// <summary>
        /// 視認性向上処理の前回選択エリアが霧だった場合の選択タブレベル
        /// </summary>
        public int VisibilityEnhancementMistPrevLevel
        {
            // Raw integer, returned as stored.
            get { return this._enhancementMistPrevLevel; }
            set { this._enhancementMistPrevLevel = value; }
        }

        /// <summary>
        /// 視認性向上処理の前回選択エリアが逆光だった場合の選択タブレベル
        /// </summary>
        public int VisibilityEnhancementBacklightPrevLevel
        {
            // Raw integer, returned as stored.
            get { return this._enhancementBacklightPrevLevel; }
            set { this._enhancementBacklightPrevLevel = value; }
        }

        /// <summary>
        /// 視認性向上処理の前回選択エリアが暗所だった場合の選択タブレベル
        /// </summary>
        public int VisibilityEnhancementDarknessPrevLevel
        {
            // Raw integer, returned as stored.
            get { return this._enhancementDarknessPrevLevel; }
            set { this._enhancementDarknessPrevLevel = value; }
        }

        /// <summary>
        /// SDジャンプ インターバル
        /// </summary>
        public int SDJumpInterval
        {
            // SD search jump index, returned as stored.
            get { return _sdJumpIntervalIndex; }
            set { _sdJumpIntervalIndex = value; }
        }

        /// <summary>
        /// 音声抽出アプリのアイコンDLモード
        /// </summary>
        public bool ExtractionAudioIconMode
        {
            // Nonzero reads as true.
            get { return this.ChangeIntToBool(this._extractionAudioIconMode); }
            set { this._extractionAudioIconMode = this.ChangeBoolToInt(value); }
        }

        #region POSビューア

        /// <summary>
        /// POSビューアの検索条件パネルの表示 真：表示状態
        /// </summary>
        public bool POS_SearchConditionPanelVisible
        {
            // Nonzero reads as visible.
            get { return this.ChangeIntToBool(_posSearchConditionPanelVisible); }
            set { this._posSearchConditionPanelVisible = this.ChangeBoolToInt(value); }
        }

        /// <summary>
        /// POSビューアのプレイパネルの表示 真：表示状態
        /// </summary>
        public bool POS_PlayControlPanelVisible
        {
            // Nonzero reads as visible.
            get { return this.ChangeIntToBool(_posPlayControlPanelVisible); }
            set { this._posPlayControlPanelVisible = this.ChangeBoolToInt(value); }
        }

        /// <summary>
        /// POSビューア用のジャンプ インターバル
        /// </summary>
        public int JumpIntervalForPOS
        {
            // POS viewer jump index, returned as stored.
            get { return _jumpIntervalIndexForPOS; }
            set { _jumpIntervalIndexForPOS = value; }
        }

        #endregion

        /// <summary>
        /// D.I.C切り出し枠表示状態
        /// </summary>
        public bool CroppingRectDisplayMode
        {
            // Nonzero reads as true.
            get { return this.ChangeIntToBool(_croppingRectDisplayMode); }
            set { this._croppingRectDisplayMode = this.ChangeBoolToInt(value); }
        }

        /// <summary>
        /// 制御パネルフラグ
        /// </summary>
        public bool ControlPanelCloseFlag
        {
            // Nonzero reads as true.
            get { return ChangeIntToBool(_controlPanelCloseFlag); }
            set { _controlPanelCloseFlag = ChangeBoolToInt(value); }
        }
        /// <summary>
        /// 運用パネルフラグ
        /// </summary>      
        public bool OperationPanelCloseFlag
        {
            // Nonzero reads as true.
            get { return ChangeIntToBool(_operationPanelCloseFlag); }
            set { _operationPanelCloseFlag = ChangeBoolToInt(value); }
        }
        /// <summary>
        /// 画面幅
        /// </summary>
        public int MainFormWidth
        {
            // Returns the width after ReadMaintenanceData has limited it. Values set through this
            // property are not limited until the next read.
            get { return this._mainFormWidth; }
            set { this._mainFormWidth = value; }
        }
        /// <summary>
        /// 画面高さ
        /// </summary>
        public int MainFormHeight
        {
            // Returns the height as held; the setter below does no range check.
            get { return this._mainFormHeight; }
            set { this._mainFormHeight = value; }
        }
        #endregion


        /// <summary>
        /// 保守情報格納テーブル 読み込み
        /// </summary>
        public void ReadMaintenanceData()
        {
            // Trace entry only. Every read that follows opens the same key through
            // RegistryFolder.Instance.GetKey.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "MaintenanceData.ReadMaintenanceData()");

            // Raw 0/1 window state. The meaning is given by ChangeIntToFormWindowState when the
            // property is read.
            _mainFormWindowState = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("OpeMonitorSize");
            _mainFormCtrPanelVisible = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("CtrlPanelDisplay");
            _mainFormOpePanelVisible = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("OpePanelDisplay");
            _sequenceInterval = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("SeqSelectMenu");
            _autoPanIndex = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("AutoSelectMenu");
            _auxIndex = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("AuxSelectMenu");
            _jumpIntervalIndex = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("JumpSelectMenu");
            _informationBar = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("OpeInfoDisplay");
            _wiperIndex = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("WiperSelectMenu");

            //表示サイズの値は固定のものに差し替えし、どの環境でも同じサイズで画面が開くようにする
            _mainFormSizeWidth = MAINFORM_WIDTH;                                      
            // The fixed size always comes from the constants, never from storage, so it is the
            // same on every machine for a given display size setting.
            _mainFormSizeHeight = MAINFORM_HEIGHT;

            // Both coordinates must pass ConfirmRegistryUsage. If only the X value exists, both
            // coordinates come from the centre computation.
            if (RegistryFolder.Instance.GetKey("ASM200_MainMonitor").ConfirmRegistryUsage("OpeMonitorDisplayX")
                && RegistryFolder.Instance.GetKey("ASM200_MainMonitor").ConfirmRegistryUsage("OpeMonitorDisplayY"))
            {
                _mainFormPointX = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("OpeMonitorDisplayX");
                _mainFormPointY = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("OpeMonitorDisplayY");
            }
            else
            {
                // The primary screen centre is computed once for X and again for Y. With a 1920 by
                // 1040 working area at the origin and a 1280 by 800 form, this gives (320, 120).
                _mainFormPointX = this.CalculatesCenterPositionOfMainForm().X;
                _mainFormPointY = this.CalculatesCenterPositionOfMainForm().Y;
            }
            //指定画面サイズを読み込む
            if (RegistryFolder.Instance.GetKey("ASM200_MainMonitor").ConfirmRegistryUsage("OpeMonitorSizeWidth")
                && RegistryFolder.Instance.GetKey("ASM200_MainMonitor").ConfirmRegistryUsage("OpeMonitorSizeHeight"))
            {
                // The stored width and height are read together and then checked together below.
                _mainFormWidth = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("OpeMonitorSizeWidth");
                _mainFormHeight = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("OpeMonitorSizeHeight");

                // The limits depend on the display size setting. They are checked only when both
                // values exist in storage.
                switch (SettingData.Instance.UseDisplaySize)
                {
                    // Normal and any unlisted value of the setting share the 1280 by 800 minimum.
                    case SettingData.UseDisplaySizeType.Normal:
                    default:
                        // 画面サイズの上限は3840 * 3840とする
                        if (_mainFormWidth < 1280 || _mainFormWidth > 3840 ||
                            _mainFormHeight < 800 || _mainFormHeight > 3840)
                        {
                            // Both dimensions are reset even when only one is out of range. For
                            // example, a stored 1920 by 700 fails the 800 height minimum and
                            // becomes 1280 by 800.
                            _mainFormWidth = 1280;
                            _mainFormHeight = 800;
                        }
                        break;
                    // Double mode raises the minimums to twice the base size while keeping the
                    // 3840 maximum.
                    case SettingData.UseDisplaySizeType.Double:
                        // 画面サイズの上限は3840 * 3840とし、2倍の設定であることから最小値を2560 * 1600とする
                        if (_mainFormWidth < 2560 || _mainFormWidth > 3840 ||
                            _mainFormHeight < 1600 || _mainFormHeight > 3840)
                        {
                            // A stored 1920 by 1080 is below the Double minimum and so becomes
                            // 2560 by 1600.
                            _mainFormWidth = 2560;
                            _mainFormHeight = 1600;
                        }
                        break;
                }
            }
            else
            {
                // When either value is missing, the size is set to the minimum for the current
                // display size setting.
                switch (SettingData.Instance.UseDisplaySize)
                {
                    case SettingData.UseDisplaySizeType.Normal:
                    default:
                        // Default for Normal and any unlisted setting.
                        _mainFormWidth = 1280;
                        _mainFormHeight = 800;
                        break;
                    case SettingData.UseDisplaySizeType.Double:
                        // Default for Double, twice the Normal size.
                        _mainFormWidth = 2560;
                        _mainFormHeight = 1600;
                        break;
                }
                
            }

            // From here on, each value is read directly, with no presence check or range limit.
            _cameraSelectDisplayMode = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("CamDisplayMode");

            // HS values follow, with the last three read as strings.
            _hsMode = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("HsMode");
            _hsOpeAreaMode = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("HsOpeAreaMode");
            _hsOpeFullScreenState = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("HsOpeFullScreenState");
            _hsOpeSearchRecorderExecute = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("HsOpeSearchRecorderExecute");
            _hsOpePlayState = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("HsOpePlayState");
            _hsOpeSequenceNumber = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("HsOpeSequenceNumber");
            _hsOpeSelectAreaNumber = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("HsOpeSelectAreaNumber");
            // String values use GetStringValue and are kept as returned, with no trimming or
            // check.
            _hsOpeAreaInfo = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetStringValue("HsOpeAreaInfo");
            _hsOpeSearchRecorderKey = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetStringValue("HsOpeSearchRecorderKey");
            _hsOpePlayTime = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetStringValue("HsOpePlayTime");

            // Map form values have no centring fallback, so missing values come back as whatever
            // GetIntValue gives.
            _mapFormWindowVisible = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("MapMonitor");
            _mapFormPointX = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("MapMonitorDisplayX");
            _mapFormPointY = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("MapMonitorDisplayY");
            _mapFormSizeWidth = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("MapMonitorSizeWidth");
            _mapFormSizeHeight = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("MapMonitorSizeHeight");
            _mapFormWindowState = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("MapMonitorStatus");

            // Four live monitor visibility flags, one shared and three per screen.
            _liveFormWindowVisible = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("LiveMonitor");
            _liveForm1WindowVisible = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("LiveMonitor1");
            _liveForm2WindowVisible = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("LiveMonitor2");
            _liveForm3WindowVisible = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("LiveMonitor3");

            // Decoder form values; the position value name keeps the spelling Positon.
            _decoderFormEquipmentId = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("DecoderMonitorEquipmentId");
            _decoderFormSelectPosition = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("DecoderMonitorSelectPositon");
            _decoderFormPointX = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("DecoderMonitorDisplayX");
            _decoderFormPointY = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("DecoderMonitorDisplayY");

            // The four display flags are read in this order, and each lands in its own field, so
            // the order has no effect.
            _opeEvModeDisplay = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("OpeEvModeDisplay");
            _opeFrameDisplay = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("OpeFrameDisplay");
            _opeTraceDisplay = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("OpeTraceDisplay");
            _opeFaceFrameDisplay = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("OpeFaceFrameDisplay");

            // FSMonitorDisplayX fills the left field and FSMonitorDisplayY fills the top field.
            _fsMonitorLeft = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("FSMonitorDisplayX");
            _fsMonitorTop = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("FSMonitorDisplayY");
            _fsMonitorWidth = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("FSMonitorSizeWidth");
            _fsMonitorHeight = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("FSMonitorSizeHeight");
            _fsMonitorStatus = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("FSMonitorStatus");
            _fsMonitorVisible = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("FSMonitor");
            _fsThumbSlideValue = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("FSThumbSlideValue");
            _fsCompletedDelete = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("FSCompletedDelete");

            // The previously selected area and one remembered level for each of the four areas.
            _enhancementPrevSelect = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("VisibilityEnhancementPrevSelect");
            _enhancementSnowAndRainPrevLevel = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("VisibilityEnhancementSnowAndRainPrevLevel");
            _enhancementMistPrevLevel = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("VisibilityEnhancementMistPrevLevel");
            _enhancementBacklightPrevLevel = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("VisibilityEnhancementBacklightPrevLevel");
            _enhancementDarknessPrevLevel = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("VisibilityEnhancementDarknessPrevLevel");

            // Overwrites the initial 0 from the field declaration.
            _sdlogListType = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("SdLogListType");

            // SD search jump index, separate from the main one.
            _sdJumpIntervalIndex = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("SDJumpSelectMenu");

            // Raw 0/1 value behind the ExtractionAudioIconMode property.
            _extractionAudioIconMode = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("ExtractionAudioIconMode");

            // The report entry position follows the same both-or-neither rule as the main form
            // position.
            if (RegistryFolder.Instance.GetKey("ASM200_MainMonitor").ConfirmRegistryUsage("ReportingDisplayX")
                && RegistryFolder.Instance.GetKey("ASM200_MainMonitor").ConfirmRegistryUsage("ReportingDisplayY"))
            {
                _reportEntryFormPointX = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("ReportingDisplayX");
                _reportEntryFormPointY = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("ReportingDisplayY");
            }
            else
            {
                // The fallback centres a form of the main form's fixed size, so the report entry
                // form starts at the same point as a main form that has no stored position.
                _reportEntryFormPointX = this.CalculatesCenterPositionOfMainForm().X;
                _reportEntryFormPointY = this.CalculatesCenterPositionOfMainForm().Y;
            }

            #region POSビューア

            // POS viewer panel flags and jump index.
            _posSearchConditionPanelVisible = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("POS_SearchConditionPanelDisplay");
            _posPlayControlPanelVisible = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("POS_PlayControlPanelDisplay");
            _jumpIntervalIndexForPOS = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("JumpSelectMenuForPOS");

            #endregion

            // The last three values complete the read; there is no return value or error report
            // from this method.
            _croppingRectDisplayMode	= RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("CroppingRectDisplayMode");
            _controlPanelCloseFlag = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("ControlPanelCloseFlag");
            _operationPanelCloseFlag = RegistryFolder.Instance.GetKey("ASM200_MainMonitor").GetIntValue("OperationPanelCloseFlag");
        }

        /// <summary>
        /// 保守情報格納テーブル 書き込み
        /// </summary>
        public void WriteMaintenanceData()
        {
            // Trace entry. Every write that follows goes to the same key that ReadMaintenanceData
            // uses.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "MaintenanceData.WriteMaintenanceData()");

            // Writes the raw 0/1 window state as held.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpeMonitorSize", _mainFormWindowState);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("CtrlPanelDisplay", _mainFormCtrPanelVisible);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpePanelDisplay", _mainFormOpePanelVisible);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("SeqSelectMenu", _sequenceInterval);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("AutoSelectMenu", _autoPanIndex);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("AuxSelectMenu", _auxIndex);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("JumpSelectMenu", _jumpIntervalIndex);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpeInfoDisplay", _informationBar);
            // The position is written even when it came from the centring fallback, so the next
            // read finds both coordinates and skips the fallback.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpeMonitorDisplayX", _mainFormPointX);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpeMonitorDisplayY", _mainFormPointY);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("WiperSelectMenu", _wiperIndex);
            // Writes the width and height as held. These were limited at read time, but any value
            // set since then through MainFormWidth or MainFormHeight is saved as it is; the fixed
            // size fields are not written.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpeMonitorSizeWidth", _mainFormWidth);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpeMonitorSizeHeight", _mainFormHeight);
            // Camera display mode flag, written as 0/1 or as it was read.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("CamDisplayMode", _cameraSelectDisplayMode);

            // HS values, with the last three written as strings.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("HsMode", _hsMode);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("HsOpeAreaMode", _hsOpeAreaMode);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("HsOpeFullScreenState", _hsOpeFullScreenState);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("HsOpeSearchRecorderExecute", _hsOpeSearchRecorderExecute);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("HsOpePlayState", _hsOpePlayState);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("HsOpeSequenceNumber", _hsOpeSequenceNumber);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("HsOpeSelectAreaNumber", _hsOpeSelectAreaNumber);
            // Strings are passed to SetStringValue as held, which may be whatever GetStringValue
            // returned earlier.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetStringValue("HsOpeAreaInfo", _hsOpeAreaInfo);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetStringValue("HsOpeSearchRecorderKey", _hsOpeSearchRecorderKey);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetStringValue("HsOpePlayTime", _hsOpePlayTime);

            // Map form values are written back as held, including any zeros read from storage.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("MapMonitor", _mapFormWindowVisible);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("MapMonitorDisplayX", _mapFormPointX);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("MapMonitorDisplayY", _mapFormPointY);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("MapMonitorSizeWidth", _mapFormSizeWidth);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("MapMonitorSizeHeight", _mapFormSizeHeight);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("MapMonitorStatus", _mapFormWindowState);

            // Live monitor visibility flags.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("LiveMonitor", _liveFormWindowVisible);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("LiveMonitor1", _liveForm1WindowVisible);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("LiveMonitor2", _liveForm2WindowVisible);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("LiveMonitor3", _liveForm3WindowVisible);

            // The decoder value names match the ones used in read, including Positon.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("DecoderMonitorEquipmentId", _decoderFormEquipmentId);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("DecoderMonitorSelectPositon", _decoderFormSelectPosition);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("DecoderMonitorDisplayX", _decoderFormPointX);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("DecoderMonitorDisplayY", _decoderFormPointY);

            // Display flags written as raw integers.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpeEvModeDisplay", _opeEvModeDisplay);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpeFrameDisplay", _opeFrameDisplay);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpeTraceDisplay", _opeTraceDisplay);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OpeFaceFrameDisplay", _opeFaceFrameDisplay);

            // The left field goes to FSMonitorDisplayX and the top field to FSMonitorDisplayY,
            // mirroring the read.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("FSMonitorDisplayX", _fsMonitorLeft);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("FSMonitorDisplayY", _fsMonitorTop);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("FSMonitorSizeWidth", _fsMonitorWidth);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("FSMonitorSizeHeight", _fsMonitorHeight);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("FSMonitorStatus", _fsMonitorStatus);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("FSMonitor", _fsMonitorVisible);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("FSThumbSlideValue", _fsThumbSlideValue);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("FSCompletedDelete", _fsCompletedDelete);

            // Visibility enhancement selection and the four remembered levels.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("VisibilityEnhancementPrevSelect", _enhancementPrevSelect);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("VisibilityEnhancementSnowAndRainPrevLevel", _enhancementSnowAndRainPrevLevel);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("VisibilityEnhancementMistPrevLevel", _enhancementMistPrevLevel);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("VisibilityEnhancementBacklightPrevLevel", _enhancementBacklightPrevLevel);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("VisibilityEnhancementDarknessPrevLevel", _enhancementDarknessPrevLevel);

            // Sequence-list filter type.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("SdLogListType", _sdlogListType);

            // SD jump index.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("SDJumpSelectMenu", _sdJumpIntervalIndex);

            // Extraction audio icon flag.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("ExtractionAudioIconMode", _extractionAudioIconMode);

            // Writing the report entry position means later reads take the stored coordinates
            // instead of the centre fallback.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("ReportingDisplayX", _reportEntryFormPointX);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("ReportingDisplayY", _reportEntryFormPointY);

            #region POSビューア

            // POS viewer values.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("POS_SearchConditionPanelDisplay", _posSearchConditionPanelVisible);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("POS_PlayControlPanelDisplay", _posPlayControlPanelVisible);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("JumpSelectMenuForPOS", _jumpIntervalIndexForPOS);

            #endregion

            // Cropping frame display flag.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("CroppingRectDisplayMode", _croppingRectDisplayMode);

            // The two close flags finish the write.
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("ControlPanelCloseFlag", _controlPanelCloseFlag);
            RegistryFolder.Instance.GetKey("ASM200_MainMonitor").SetIntValue("OperationPanelCloseFlag", _operationPanelCloseFlag);

        }

        #region privateメソッド
        /// <summary>
        /// int型への変換
        /// </summary>
        /// <param name="var">値</param>
        /// <returns>変換結果</returns>
        private int ChangeBoolToInt(bool var)
        {
            // true becomes 1 and false becomes 0, the only two values the bool properties ever
            // store.
            if (var)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// bool型への変換
        /// </summary>
        /// <param name="var">値</param>
        /// <returns>変換結果</returns>
        private bool ChangeIntToBool(int var)
        {
            // Every nonzero value, including negatives such as -1, counts as true; only 0 is
            // false.
            if (var != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// int型への変換
        /// </summary>
        /// <param name="var">値</param>
        /// <returns>変換結果</returns>
        private int ChangeFormWindowStateToInt(FormWindowState var)
        {
            // Only Maximized maps to 0. Normal and Minimized both map to 1, and
            // ChangeIntToFormWindowState turns 1 back into Normal.
            if (var == FormWindowState.Maximized)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// FormWindowState型への変換
        /// </summary>
        /// <param name="var">値</param>
        /// <returns>変換結果</returns>
        private FormWindowState ChangeIntToFormWindowState(int var)
        {
            // Only 0 maps to Maximized. Every other number, such as 1 or 2, maps to Normal.
            if (var == 0)
            {
                return FormWindowState.Maximized;
            }
            else
            {
                return FormWindowState.Normal;
            }
        }

        /// <summary>
        /// 運用モニタ表示画面のセンター表示位置を算出
        /// </summary>
        /// <returns>運用モニタ表示位置</returns>
        private Point CalculatesCenterPositionOfMainForm()
        {
            // If no screen reports itself as primary, this origin is returned.
            Point returnPoint = new Point(0, 0);
            // Screens are checked in order, and the first one whose Primary is true decides the
            // result.
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.Primary)
                {
                    // Uses the fixed main form size, which is 2560 by 1600 in Double mode.
                    Size formSize = new Size(MAINFORM_WIDTH, MAINFORM_HEIGHT);
                    // The break stops the loop at the first primary screen.
                    returnPoint = this.CalculatesCenterPositionOfForm(screen, formSize);
                    break;
                }
            }
            return returnPoint;
        }

        /// <summary>
        /// フォームのセンター表示位置を算出
        /// </summary>
        /// <param name="screen">フォームを表示する画面領域が格納されているScreenオブジェクト</param>
        /// <param name="fromSize">フォームの大きさ</param>
        /// <returns>センター表示位置</returns>
        private Point CalculatesCenterPositionOfForm(Screen screen, Size fromSize)
        {
            try
            {
                Point point = new Point();
                // Integer division drops remainders. A 1920 wide working area and a 1280 wide form
                // give 960 - 640 = 320. A form wider than the area gives a negative offset; for
                // example, 2560 on 1920 gives -320.
                point.X = screen.WorkingArea.Width / 2 - fromSize.Width / 2;
                // A 1040 high working area and an 800 high form give 520 - 400 = 120.
                point.Y = screen.WorkingArea.Height / 2 - fromSize.Height / 2;
                // Adding the working area origin places the result in desktop coordinates. A
                // working area starting at X 40 moves the form right by 40.
                point.X = point.X + screen.WorkingArea.X;
                // The same offset is applied vertically for a working area that does not start at
                // Y 0.
                point.Y = point.Y + screen.WorkingArea.Y;
                // Returns the top-left corner that centres the form in the working area.
                return point;
            }
            catch
            {
                // Any exception is logged at trace level and hidden, and the caller gets the
                // origin instead.
                APLog.Print("TRACE", APLog.LogLevel.Trace, "MaintenanceData.CalculatesCenterPositionOfForm() フォームの中央表示位置の算出でエラーが発生");
                // Callers cannot tell this origin apart from a real result of (0, 0).
                return new Point(0, 0);
            }
        }

        /// <summary>
        /// メインフォームのセンター表示位置を算出
        /// </summary>
        /// <param name="fromSize">フォームの大きさ</param>
        /// <returns>センター表示位置</returns>
        public Point CalculatesPrimaryCenterPositionOfForm(Size fromSize)
        {
            // Public version of the centring that takes the caller's form size rather than the
            // fixed main form size.
            try
            {
                // If no primary screen is found, the loop leaves this origin unchanged and it is
                // returned.
                Point point = new Point(0, 0);
                foreach (Screen screen in Screen.AllScreens)
                {
                    if (screen.Primary)
                    {
                        // Uses the same arithmetic as CalculatesCenterPositionOfForm. A 400 by 300
                        // form on a 1920 by 1040 working area at the origin gives X = 960 - 200 =
                        // 760.
                        point.X = screen.WorkingArea.Width / 2 - fromSize.Width / 2;
                        // In that example, Y = 520 - 150 = 370.
                        point.Y = screen.WorkingArea.Height / 2 - fromSize.Height / 2;
                        // Shifts the result by the working area origin so the point is in desktop
                        // coordinates.
                        point.X = point.X + screen.WorkingArea.X;
                        point.Y = point.Y + screen.WorkingArea.Y;
                        // Only the first primary screen is used.
                        break;
                    }
                }
                return point;
            }
            catch
            {
                // Any exception is logged at trace level, and the origin is returned instead.
                APLog.Print("TRACE", APLog.LogLevel.Trace, "MaintenanceData.CalculatesPrimaryCenterPositionOfForm() フォームの中央表示位置の算出でエラーが発生");
                return new Point(0, 0);
            }
        }

        #endregion
    }
}
