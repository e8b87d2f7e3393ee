/*
 * Looks up key in the shared _resources dictionary and returns that entry's element at index
 * valueNo; an unknown key returns the fixed LogResource.SYS_LOG_GET_STRING_ERROR string instead.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    public partial class LogCommonControl
    {
        /// <summary>リソースデータ取得</summary>
        /// <param name="key">key</param>
        /// <param name="valueNo">リソースファイル1:表示文字列 2:ログ文字列</param>
        public string GetString(string key, int valueNo)
        {
            if (_resources.ContainsKey(key))
            {
                return _resources[key][valueNo];
            }
            return LogResource.SYS_LOG_GET_STRING_ERROR;
        }
    }
}
