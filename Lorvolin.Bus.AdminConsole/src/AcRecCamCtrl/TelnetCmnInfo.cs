/*
 * Describes Telnet log collection jobs. TelnetUnixCommandInformation holds one shell command, the
 * time to wait after sending it, and an optional result-check delegate. LogInfoTelnet bundles an
 * array of those commands with a character set option, an optional save folder and a file name,
 * which it passes to DeviceLogInfo under the Telnet scheme. A consumer reaches the commands
 * through GetCommand and reads each entry's Command and ExecuteAfterWaitTime. Every value is fixed
 * by the constructors and exposed read-only.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;

namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
    /// <summary>
    /// Telnet上で実行するUnixCommmandの情報クラスです。
    /// </summary>
    class TelnetUnixCommandInformation
    {
        /// <summary>
        /// UnixCommand実行後の結果を評価するメソッドのデリゲート宣言部分です
        /// </summary>
        public delegate int DelegateCheckResult(string commandResult);

        /// <summary>
        /// The command text to send; empty for the parameterless constructor.
        /// </summary>
        private string _unixCommand;
        /// <summary>
        /// Command
        /// </summary>
        public string Command
        {
            get
            {
                return _unixCommand;
            }
        }

        /// <summary>
        /// The time to wait after sending the command before reading its output; this class does
        /// not fix the unit. It is 0 for the parameterless constructor, which never assigns it.
        /// </summary>
        private int _ExecuteAfterWaitTime;
        /// <summary>
        /// 実行後、結果取得前のWait時間
        /// </summary>
        public int ExecuteAfterWaitTime
        {
            get
            {
                return _ExecuteAfterWaitTime;
            }
        }

        /// <summary>
        /// Callback that judges the command output and returns an int result. It is null when
        /// either shorter constructor is used, so anything that invokes it must check for null
        /// first.
        /// </summary>
        private DelegateCheckResult _checkResultFunc;

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="uniCommand">UnixCommand</param>
        /// <param name="executeAfterWaitTime">UnixCommandの実行完了を待つ時間</param>
        /// <param name="checkResult">実行結果を評価する為のメソッド</param>
        public TelnetUnixCommandInformation(string uniCommand, int executeAfterWaitTime, DelegateCheckResult checkResult)
        {
            this._unixCommand = uniCommand;
            this._ExecuteAfterWaitTime = executeAfterWaitTime;
            this._checkResultFunc = checkResult;
        }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="uniCommand">UnixCommand</param>
        /// <param name="executeAfterWaitTime">UnixCommandの実行完了を待つ時間</param>
        public TelnetUnixCommandInformation(string uniCommand, int executeAfterWaitTime)
        {
            this._unixCommand = uniCommand;
            this._ExecuteAfterWaitTime = executeAfterWaitTime;
            this._checkResultFunc = null;
        }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        public TelnetUnixCommandInformation()
        {
            this._unixCommand = string.Empty;
            this._checkResultFunc = null;
        }
    }


    /// <summary>
    /// Telnet情報取得専用はLogInfoを継承する派生クラスです
    /// </summary>
    class LogInfoTelnet : DeviceLogInfo
    {
        /// <summary>
        /// 文字コードを格納する為の列挙型です
        /// </summary>
        public enum OptionTypes
        {
            /// <summary>
            /// 文字コード
            /// </summary>
            CharacterCode,

            /// <summary>
            /// 端末タイプ
            /// </summary>
            TerminalType
        }

        /// <summary>
        /// 端末タイプを格納する為の列挙型です
        /// </summary>
        public enum TerminalTypes
        {
            /// <summary>
            /// VT100タイプ
            /// </summary>
            VT100
        }

        private ProtocolTelnet.OptionCharset _characterType;

        /// <summary>
        /// The caller's array reference itself is stored, not a copy, so later changes to that
        /// array show up through GetCommand.
        /// </summary>
        private TelnetUnixCommandInformation[] _unixCommandInformationArry;

        private string _saveFolderName;

        /// <summary>
        /// 保管先フォールダ名
        /// </summary>
        public string SaveFolderName
        {
            get
            {
                return _saveFolderName;
            }
        }

        /// <summary>
        /// 文字コードを表します
        /// </summary>
        public Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolTelnet.OptionCharset Charset
        {
            get { return _characterType; }
        }
        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        /// <param name="ct">文字コード</param>
        /// <param name="unixCommandInfos">UnixCommandArray</param>
        /// <param name="folderName">保管先フォールダ名</param>
        /// <param name="fileName">ファイル名</param>
        public LogInfoTelnet(Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolTelnet.OptionCharset ct, TelnetUnixCommandInformation[] unixCommandInfos, string folderName, string fileName)
            : base(DeviceCtrl.UriSchemes.Telnet, fileName)
        {
            // fileName goes to the base class, and folderName is kept here as the save folder.
            _characterType = ct;
            _unixCommandInformationArry = unixCommandInfos;
            _saveFolderName = folderName;
        }
        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        /// <param name="ct">文字コード</param>
        /// <param name="unixCommandInfos">UnixCommandArray</param>
        /// <param name="fileName">ファイル名</param>
        public LogInfoTelnet(Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolTelnet.OptionCharset ct, TelnetUnixCommandInformation[] unixCommandInfos, string fileName)
            : base(DeviceCtrl.UriSchemes.Telnet, fileName)
        {
            _characterType = ct;
            _unixCommandInformationArry = unixCommandInfos;
            // Set to empty here, whereas the two-argument constructor leaves it null.
            _saveFolderName = string.Empty;
        }

        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        /// <param name="ct">文字コード</param>
        /// <param name="unixCommandInfos">UnixCommandArray</param>
        public LogInfoTelnet(Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolTelnet.OptionCharset ct, TelnetUnixCommandInformation[] unixCommandInfos)
            : base(DeviceCtrl.UriSchemes.Telnet, string.Empty)
        {
            // The base class gets an empty file name and _saveFolderName is never assigned, so
            // SaveFolderName returns null for these instances.
            _characterType = ct;
            _unixCommandInformationArry = unixCommandInfos;
        }

        /// <summary>
        /// Unix Commandを取得する
        /// </summary>
        /// <returns>Unix Command</returns>
        public TelnetUnixCommandInformation[] GetCommand()
        {
            // Returns the stored array reference as is, which is null if a constructor was given
            // null.
            return _unixCommandInformationArry;
        }
    }
}
