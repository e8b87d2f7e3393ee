/*
 * Numbers the shared-memory blocks and maps each one to the name of its memory-mapped file. Many
 * members are aliases that share a value, so they address the same block under another name.
 * DisplayName turns any member into its mapping name by using the numeric value as an array index.
 */
namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// 名前付きメモリの名前（共有メモリ識別名）
    /// The names of the former second copy (Common/Enums.cs) stand as aliases of the same values;
    /// DisplayName gives the mapping name for every member.
    /// </summary>
    public enum SharedMemoryName
    {
        #region 共有メモリ名称

        /// <summary>
        /// なし
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Each of these aliases equals Undefined (0). They compare equal to it, and DisplayName
        /// gives them the first array entry.
        /// </summary>
        None = Undefined,
        SharedMemoryNameNone = Undefined,
        NONE = Undefined,
        SHARED_MEMORY_ASSIGNMENT_NEW = Undefined,
        MAX = Undefined,

        /// <summary>
        /// ライブ画面（メイン）　共有メモリブロック
        /// </summary>
        LiveSharedMem = 1,

        /// <summary>
        /// ライブ画面一画面目　共有メモリブロック
        /// </summary>
        Live1SharedMem = 2,

        /// <summary>
        /// ライブ画面二画面目　共有メモリブロック
        /// </summary>
        Live2SharedMem = 3,

        /// <summary>
        /// ライブ画面三画面目　共有メモリブロック
        /// </summary>
        Live3SharedMem = 4,

        /// <summary>
        /// ASM300メイン画面　共有メモリブロック
        /// </summary>
        MainSharedMem = 5,

        /// <summary>
        /// フル画面　共有メモリブロック
        /// </summary>
        FullSharedMem = 6,

        /// <summary>
        /// HSMode  URI初期化　共有メモリブロック
        /// </summary>
        ASMWindowHandle = 7,
        /// <summary>
        /// This alias has the value 7, so it yields the same mapping name as ASMWindowHandle.
        /// </summary>
        ASM200D9A0C118099C4586B891F1359C3699C1 = ASMWindowHandle,

        /// <summary>
        /// DragDrop用の共有メモリ
        /// </summary>
        DragDropManager = 8,
        /// <summary>
        /// ASM_DragDrop equals DragDropManager (8), so either member opens the block named by entry
        /// 8.
        /// </summary>
        ASM_DragDrop = DragDropManager,

        /// <summary>
        /// ASM　ダウンロードQueue　共有メモリブロック
        /// </summary>
        DownloadQueueSharedMem = 9,
        ASMDownloadQueueSharedMem = DownloadQueueSharedMem,
        // The console (017) reads the download queue's WCF port from this block, which the queue (019) writes.
        EXC_DOWNLOADQUEUE_PORT = DownloadQueueSharedMem, ASMDownloadQueue = DownloadQueueSharedMem,

        /// <summary>
        /// シーケンス図用の共有メモリ
        /// </summary>
        SequenceLogDateTime = 10,
        // Names the LiveMonitorIP viewer (016) uses, after its monitor kinds (the same mutex names).
        Live = LiveSharedMem, Live1 = Live1SharedMem, Live2 = Live2SharedMem, Live3 = Live3SharedMem,
        /// <summary>
        /// These reuse values 5 and 6. ParticularPerson and MainSharedMem name the same block, and
        /// so do Play and FullSharedMem.
        /// </summary>
        ParticularPerson = MainSharedMem, Play = FullSharedMem,

        /// <summary>
        /// 通知閲覧情報格納エリア（コンソール 017）
        /// </summary>
        EVENT_INFO = 11,
        // The console's (017) face-matching live monitor block: a block of its own.
        FM = 12,
        // The console's (017) alarm control writes the equipment wait flags into the main application's block (the plug-ins' status components read them there).
        SM_MainServerStateShare = MainSharedMem,

        #endregion
    }

    /// <summary>
    /// Holds the mapping from enum values to the names that SharedMemoryManager passes to the
    /// memory-mapped file API.
    /// </summary>
    public static class SharedMemoryNameExt
    {
        /// <summary>
        /// 表示名
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string DisplayName(this SharedMemoryName name)
        {
            // Entry i of the array is the name for value i, so the order must follow the numeric
            // values; aliases need no entries of their own. For example, SM_MainServerStateShare
            // is 5, and index 5 gives "MainSharedMem". A negative value, or one past the last
            // entry, throws IndexOutOfRangeException.
            return (new string[]
            {
                "",
                "LiveSharedMem",
                "Live1SharedMem",
                "Live2SharedMem",
                "Live3SharedMem",
                "MainSharedMem",
                "FullSharedMem",
                "ASM200D9A0C118099C4586B891F1359C3699C1",
                "ASM_DragDrop",
                "ASMDownloadQueueSharedMem",
                "SequenceLogDateTime",
                "EVENT_INFO"
            })[(int)name];
        }
    }
}
