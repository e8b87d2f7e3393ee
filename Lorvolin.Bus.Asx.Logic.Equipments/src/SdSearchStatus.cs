namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	///  SDメモリーに記録された映像の検索状態（IVideoActiveX.SDStatus の値、IPlay の日時移動の指定）。
	/// </summary>
	public enum SdSearchStatus : int
	{
		/// <summary>SDメモリーを検索していない</summary>
		Stop = 0,
		/// <summary>SDメモリーに映像が見つかった</summary>
		Found = 1,
		/// <summary>指定日時以降の映像を探す</summary>
		After = 2,
		// 057's name for the search 022 does with After.
		Tolerance = After,
		IntoSd = After,
		// The LiveMonitorIP viewer's (016) names: plain playback without an SD search, and the SD search.
		None = Stop, SD_NOT_SEARCH = Stop, THROUGH = Stop, Disable = Stop, SdSearch = After, Search = After,
		// 016: playback from an SD marking: a value of its own.
		SD_MARKING = 10,
		// ImageAreaUC2's (016) names (and the console's POS play, Straight): play from the recorder (controller) without an SD search, and the SD play.
		通常 = Stop, Controler = Stop, NoError = Stop, Straight = Stop, SD = After, SdCard = After, Error = After, UnTime = After,
		// The console's (017) names: live or plain playback (no SD search), and the SD search.
		Live = Stop, Normal = Stop, SD_STATUS_LIVE = Stop, SD_STATUS_SEARCH = After,
		// The console's (017) search views: play without an SD search, with one (an "SD" hit), and a thumbnail hit the SD search has found.
		NotSdSearch = Stop, IsSdSearch = After, SucceedSdSearch = Found,
		// More of the console's names: not searching (live, recorder play) and the SD search (SD list,
		// SD available, scene search); the skip search is told apart from the scene search: a value of its own.
		NotSearchingSdCard = Stop, NONE = Stop, LIVE = Stop, NOT_AVAILABLE = Stop,
		SearchingSdCard = After, AVAILABLE = After, LIST = After, SdSearchScene = After,
		SdSearchSkip = 11,
		// The console's (017) SD log windows play a chosen log time or alarm entry through the SD list search.
		SD_STATUS_TIME_SLMODE_ASCENDING = After, Alarm = After,
		// The main operation application's (009) names: play and live without an SD search (its forms enable the split
		// layouts again), and the SD play or search (SD search results, the SD play check box).
		END = Stop, Init = Stop, Initial = Stop, LiveShot = Stop, NORMAL = Stop, NORMAL_SEARCH = Stop, NoPlayMode = Stop,
		NoSearch = Stop, Not = Stop, NotExitSdMode = Stop, OperationType_PlayerEvent = Stop, Playback = Stop, Recorder = Stop,
		SD_SEARCH_STATUS_DEFAULT = Stop, STARTING = Stop, SdExportSearch = Stop, SdSearchStatus_Normal = Stop, SearchStop = Stop,
		Start = Stop, WAIT = Stop, none = Stop, off = Stop,
		FullPlay = After, Play = After, SD_SEARCH = After, Sd = After, SearchStart = After, Searching = After, searching = After,
		// The ND300 play's (062) default: all recordings, no SD search.
		ALL = Stop,
		// The fish-eye camera's SD playback (055): its play from a frame searches the SD memory as 021's and 022's.
		webSyncLastFrame = After,
	}
}
