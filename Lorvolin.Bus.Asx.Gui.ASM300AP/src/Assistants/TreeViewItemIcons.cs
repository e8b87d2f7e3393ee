/*
 * Four folder-icon states: the open states are 2 and 3, and the selected states are the odd
 * values.
 */
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    /// <summary>
    /// フォルダアイコンの種類（ResourceAssistant.GetFolderIcon の type：閉、閉・選択、開、開・選択）
    /// </summary>
    public enum TreeViewItemIcons
    {
        Close = 0,
        CloseSelect = 1,
        Open = 2,
        OpenSelect = 3,
    }
}
