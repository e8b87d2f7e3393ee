/*
 * Holds one static flag shared across the application domain; the reset method only sets it back
 * to false.
 */
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    /// <summary>
    /// デバッグ中断フラグ（装置検出の完了時に装置追加画面がリセットする）
    /// </summary>
    public static class DebugAssistant
    {
        /// <summary>デバッグ中断フラグ</summary>
        public static bool DebugCancelFlag { get; set; }

        /// <summary>デバッグ中断フラグをリセットする</summary>
        public static void ResetDebugCancelFlag()
        {
            DebugCancelFlag = false;
        }
    }
}
