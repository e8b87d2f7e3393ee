namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// 名前付きメモリの名前
    /// </summary>
    public enum SharedMemoryName
    {
        Undefined = 0,
        LiveSharedMem = 1,
        Live1SharedMem = 2,
        Live2SharedMem = 3,
        Live3SharedMem = 4,
        MainSharedMem = 5,
        FullSharedMem = 6,
        ASMWindowHandle = 7,
        DragDropManager = 8,
        DownloadQueueSharedMem = 9,
        SequenceLogDateTime = 10,
    }

    public static class SharedMemoryNameExt
    {
        /// <summary>
        /// 表示名
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string DisplayName(this SharedMemoryName name)
        {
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
                "SequenceLogDateTime"
            })[(int)name];
        }
    }
}
