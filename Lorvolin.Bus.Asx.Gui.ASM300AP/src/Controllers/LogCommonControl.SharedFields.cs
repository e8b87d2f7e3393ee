using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// The fields the log controllers (alarm, hardware error, network error) share: the operation
    /// screen they fill, the key table of display/log strings, the date format and the list limits.
    /// </summary>
    public partial class LogCommonControl
    {
        /// <summary>操作権限: アラームログ / ハードウェアエラーログ / ネットワークエラーログ / カメラ情報 / 再生カテゴリ</summary>
        protected const string COMMAND_TYPE_ALARMLOG = "AlarmLog";
        protected const string COMMAND_TYPE_HARDWAREERRORLOG = "HardwareErrorLog";
        protected const string COMMAND_TYPE_NETWORKERRORLOG = "NetworkErrorLog";
        protected const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        protected const string CATEGORY_TYPE_PLAY = "play";

        /// <summary>key -> [表示文字列, ログ文字列], filled once by the first instance</summary>
        private static readonly Dictionary<string, List<string>> _resources = new Dictionary<string, List<string>>();

        /// <summary>操作画面</summary>
        protected OperationContent _operationContent;

        protected AsDateFormatter _asDateformatter = new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation);

        /// <summary>一覧に表示する件数の上限</summary>
        protected int _maxDispAlarmLog = ConstantManager.Instance.GetAsInt("MaxDispAlarmLog");
        protected int _maxDispHardwareErrorLog = ConstantManager.Instance.GetAsInt("MaxDispHardwareErrorLog");
        protected int _maxDispNetworkErrorLog = ConstantManager.Instance.GetAsInt("MaxDispNetworkErrorLog");

        protected LogCommonControl()
        {
        }
    }
}
