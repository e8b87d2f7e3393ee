/*
 * Declares the constant codes, caller-assigned delegate fields, stored search state and child
 * controls of a Windows Forms search dialog; this part of the partial class has no method bodies.
 * The constants form separate numbering schemes: tag numbers for the unit selection, for ordinary
 * event kinds and for iVMD event kinds, screen-split codes with image-list indices, and
 * button-image colours. Search conditions, target collections and the last result list are kept in
 * fields, and two of them are exposed read-only through SearchInfo and SearchResult.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary;
using Lorvolin.Bus.Asx.Logic.Equipments;
using CALRIVEX.Lib.EvApi;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// Search Form
	/// </summary>
	public partial class SearchForm_4K : System.Windows.Forms.Form
	{
#region 定数
		/// <summary>
		/// Character code 13 is carriage return, the char a key-press handler receives when Enter
		/// is pressed.
		/// </summary>
		private const char ENTER_KEY = (char)13;
		private const string AM = "AM";
		private const string PM = "PM";
		/// <summary>
		/// Fields run from year down to second at fixed width, so ordinal string order matches time
		/// order, e.g. a value ending in 090500 sorts before one ending in 100000 on the same day.
		/// </summary>
		private const string SORT_DATE_FORMAT = "yyyyMMddHHmmss";
		private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";			//ノード番号取得
		private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";                //カメラ(SD)番号取得
		private const string COMMAND_TYPE_LIVE = "NW";								//ライブ映像NW配信用
		private const string ICON_TYPE = "IconType";                                //アイコン
		private const char CHANNEL_ENABLE = '1';
		private const char CHANNEL_DISABLE = '0';
		/// <summary>
		/// Slash-separated date with 24-hour time, a different layout from SORT_DATE_FORMAT, for
		/// date-time parameters of the EvAPI calls.
		/// </summary>
		private const string DATE_TIME_PARAM_FORMAT_EVAPI = "yyyy/MM/dd HH:mm:ss";
		/// <summary>
		/// A negative count stands for no limit on results, so it must never be used as a real
		/// count.
		/// </summary>
		private const int SEARCH_NUMBER_UNLIMITED = -1;
		//MODIFY 2012/03/15 ICON対応
		private const string RESOURCE_ICON_PASS = "/asm200ope;component/Resources/";
		private const string BMP = ".bmp";
		private const string PNG = ".png";

		//装置単位のタグ番号
		private const int RECORDER_UNIT = 0;
		/// <summary>
		/// Unit tags use 0 to 2, and the same values reappear in the event and iVMD tag sets, so a
		/// tag number only has meaning together with the set it came from.
		/// </summary>
		private const int GROUP_UNIT = 1;
		private const int MAP_UNIT = 2;

		//イベント検索の装置単位のタグ番号
		private const int EVENT_MANUAL_TAGNO = 0;
		/// <summary>
		/// Event kinds use tags 0 to 9 without gaps, one per event kind.
		/// </summary>
		private const int EVENT_SCHEDULE_TAGNO = 1;
		private const int EVENT_EMERGENCY_TAGNO = 2;
		private const int EVENT_SITEALARM_TAGNO = 3;
		private const int EVENT_TERMINALALARM_TAGNO = 4;
		private const int EVENT_COMMANDALARM_TAGNO = 5;
		private const int EVENT_VMD_TAGNO = 6;
		private const int EVENT_LOSS_TAGNO = 7;
		private const int EVENT_SDMEMORY_TAGNO = 8;
		private const int EVENT_EVT_TAGNO = 9;

		//イベント検索のiVMD装置単位のタグ番号
		private const int IVMD_EVENT_TERMINAL_ALARM_TAGNO = 0;
		/// <summary>
		/// iVMD tags restart at 0, so this value equals EVENT_MANUAL_TAGNO.
		/// </summary>
		private const int IVMD_EVENT_LEFT_DETECT_TAGNO = 1;
		private const int IVMD_EVENT_DIRECTION_DETECT_TAGNO = 2;
		private const int IVMD_EVENT_INTERFERENCE_DETECT_TAGNO = 3;
		private const int IVMD_EVENT_MOTION_DETECT_TAGNO = 4;
		private const int IVMD_EVENT_RETENTION_DETECT_TAGNO = 5;

		//再生7
		private const int ONE_SCREEN = 1;
		/// <summary>
		/// Most values equal the number of panes in the split.
		/// </summary>
		private const int FOUR_SCREEN = 4;
		private const int SIX_SCREEN = 6;
		private const int NINE_SCREEN = 9;
		private const int SIXTEEN_SCREEN = 16;
		private const int TWENTYFIVE_SCREEN = 25;
		private const int THRTYSIX_SCREEN = 36;
		private const int FORTYNINE_SCREEN = 49;
		private const int SIXTYFOUR_SCREEN = 64;
		/// <summary>
		/// The two three-pane layouts cannot both use 3, so they get 301 and 302, which lie outside
		/// every pane count.
		/// </summary>
		private const int THREE_A_SCREEN = 301;
		private const int THREE_B_SCREEN = 302;
		private const int SEVEN_SCREEN = 7;
		private const int TEN_SCREEN = 10;
        private const int THIRTEEN_SCREEN = 13;

		//再生7
		private const int ONE_SCREEN_IMAGE_INDEX = 0;
		/// <summary>
		/// Indices follow image-list order, not pane count: SIX_SCREEN takes 8 after SIXTYFOUR at
		/// 7, so screen codes must be mapped to indices name by name.
		/// </summary>
		private const int FOUR_SCREEN_IMAGE_INDEX = 1;
		private const int NINE_SCREEN_IMAGE_INDEX = 2;
		private const int SIXTEEN_SCREEN_IMAGE_INDEX = 3;
		private const int TWENTYFIVE_SCREEN_IMAGE_INDEX = 4;
		private const int THRTYSIX_SCREEN_IMAGE_INDEX = 5;
		private const int FORTYNINE_SCREEN_IMAGE_INDEX = 6;
		private const int SIXTYFOUR_SCREEN_IMAGE_INDEX = 7;
		private const int SIX_SCREEN_IMAGE_INDEX = 8;
		/// <summary>
		/// The two three-pane indices are public, unlike the rest of this table.
		/// </summary>
		public const int THREE_A_IMAGE_INDEX = 9;
		public const int THREE_B_IMAGE_INDEX = 10;
		private const int SEVEN_SCREEN_IMAGE_INDEX = 11;
		private const int TEN_SCREEN_IMAGE_INDEX = 12;
		private const int THIRTEEN_SCREEN_IMAGE_INDEX = 13;

		//VMD検出エリアチェックボックス数
		private const int VMD_AREA_COUNT = 4;

		//ボタンイメージ
		private const int WHITE = 0;
		/// <summary>
		/// Button-image colour indices, counting on from WHITE at 0.
		/// </summary>
		private const int BLUE = 1;
		private const int GREEN = 2;
		private const int RED = 3;
		#endregion 定数

		#region カスタムイベントハンドラ
        /// <summary>
        /// Public delegate fields assigned from outside; each stays null until something assigns
        /// it.
        /// </summary>
        public OneStrokePlay StartPlay;
        //---ADD 2014/05/26 ASTREPH-260 IE操作数増加に伴うリソース枯渇に関する対応 Start---
        public StopPlayAllArea StopPlay;
        //--ADD 2014/05/26 ASTREPH-260 IE操作数増加に伴うリソース枯渇に関する対応 End---
        //---ADD 2014/07/17 ASTREPH-265 PC処理能力向上に伴うオーバースペック対応 検証No.30 Start---
        public SetDisplaySdPlayMode ReleasesSdPlayMode;
        //---ADD 2014/07/17 ASTREPH-265 PC処理能力向上に伴うオーバースペック対応 検証No.30 End---
        //---ADD 2019/07/12 ASTREPH-4116 パスワードが変わる場合の処理修正_迁移 Start---
        public ClearImageArea ClearOperationMonitorImageArea;
        /// <summary>
        /// Holds the StopReportEntry delegate used alongside ClearOperationMonitorImageArea.
        /// </summary>
        public StopReportEntry StopElseImageArea;
        //---ADD 2019/07/12 ASTREPH-4116 パスワードが変わる場合の処理修正_迁移 End---
        #endregion 

		#region イベント検索リサーチ時に保持する情報
		/// <summary>
		/// 優先サイト情報
		/// </summary>
		private ResearchInfomation _researchInfo;

		/// <summary>
		/// 検索情報
		/// </summary>
		public ResearchInfomation SearchInfo
		{
			// No setter, so only code of this class can replace _researchInfo.
			get { return _researchInfo; }
		}

		/// <summary>
		/// イベント検索条件情報
		/// </summary>
		private SearchCondition _eventSearchCondition;

		/// <summary>
		/// VMD検索条件情報
		/// </summary>
		private SearchCondition _vmdSearchCondition;

		/// <summary>
		/// VMD検索条件情報
		/// </summary>
		private SearchCondition _vgaVmdSearchCondition;

		/// <summary>
		/// イベント検索条件機器情報
		/// </summary>
		private SearchTargetEquipmentInfoCollection _eventSearchTargetInfoCollection;

		/// <summary>
		/// VMD検索条件機器情報
		/// </summary>
		private SearchTargetEquipmentInfoCollection _vmdSearchTargetInfoCollection;
		#endregion リサーチ時に保持する情報

		#region 直近の検索結果を伝えるための情報
		/// <summary>
		/// 検索結果リストビュー
		/// </summary>
		private System.Windows.Forms.ListView _lvwLastSearchResult;

		/// <summary>
		/// 検索結果リストビュー
		/// </summary>
		public System.Windows.Forms.ListView SearchResult
		{
			// No setter, so outside code can read the ListView but not swap it.
			get { return _lvwLastSearchResult; }
		}


		#endregion 直近の検索結果を伝えるための情報

		#region 再生15
		/// <summary>
		/// ActiveX情報
		/// </summary>
		private IVideoActiveX _activeX;

		private bool _imageData;
		#endregion 再生15

		/// <summary>
		/// EvAPI
		/// </summary>
		private UserEvAPI _evAPI;

		/// <summary>
		/// ASR-500対応 Start
		/// </summary>
		private SearchTargetEquipmentInfo _ASR500_SearchTargetEquipmentInfo;
		/// <summary>
		/// ASR-500 search condition kept next to its target equipment info.
		/// </summary>
		private SearchCondition _ASR500_SearchCondition;

		/// <summary>
		/// Upper bound on the number of ASR-500 results.
		/// </summary>
		private int _ASR500_MaxSearchNums;

		/// <summary>
		/// Defaults to false until set.
		/// </summary>
		private bool hasASR500;
		// ASR-500対応 End

		#region ASRポート設定
		private int _HttpPort;
		/// <summary>
		/// 開いているかどうか
		/// </summary>
		private bool _Opened = false;

		/// <summary>
		/// 検索結果件数
		/// </summary>
		private int _searchMatchCount = 0;

		/// <summary>
		/// Initialised here so it is non-null from construction; record numbers are held as
		/// strings.
		/// </summary>
		private Collection<string> _resultItemRecordNoList = new Collection<string>();
		/// <summary>
		/// 直近の検索処理結果
		/// </summary>
		private SearchProcessStatus _outerStatus;

		/// <summary>
		/// 検索結果画面
		/// </summary>
		private SearchResultForm_4K _resultForm;
		#endregion ASRポート設定

		#region コントロール
		/// <summary>
		/// Component container field of the Windows Forms designer pattern.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Two pickers per search kind give separate from and to dates for event search and VMD
		/// search.
		/// </summary>
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.DatePickerControl.DatePickerControl dtpEventSearchToDate;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.DatePickerControl.DatePickerControl dtpEventSearchFromDate;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.DatePickerControl.DatePickerControl dtpVmdSearchToDate;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.DatePickerControl.DatePickerControl dtpVmdSearchFromDate;
		/// <summary>
		/// Event-kind check boxes, one for each kind in the EVENT_*_TAGNO set.
		/// </summary>
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkSchedule;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkManual;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkEmergency;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkCommandAlarm;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkTerminalAlarm;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkSiteAlarm;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkSdMemory;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkVmd;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkLoss;
		/// <summary>
		/// iVMD-kind check boxes, matching the six IVMD_EVENT_*_TAGNO values.
		/// </summary>
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkDirectionDetect;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkLeftDetect;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkiVMDTerminalAlarm;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkRetentionDetect;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkMotionDetect;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkInterferenceDetect;
		private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkEVL;
		#endregion コントロール
    }
}
