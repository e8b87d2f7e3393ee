/*
 * Checks a constant in two steps: the key must exist, then its string value must pass
 * int.TryParse. A missing key or text such as "abc" gives false without throwing.
 */
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    /// <summary>
    /// 定数定義（aplxml\constants.xml）の読み取り補助
    /// </summary>
    public static class XmlAssistant
    {
        /// <summary>
        /// 定数定義にキーがあり、その値が整数として読めるか
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>GetAsInt で読める場合 true</returns>
        public static bool CheckXMLIntDataExist(string key)
        {
            if (!ConstantManager.Instance.CheckKey(key))
            {
                return false;
            }
            int value;
            return int.TryParse(ConstantManager.Instance.GetAsString(key), out value);
        }
    }
}
