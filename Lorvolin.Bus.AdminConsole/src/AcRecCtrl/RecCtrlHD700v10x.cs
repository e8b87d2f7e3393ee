/*
 * Specializes the HD600v10x controller for the HD700v10x model. The constructor replaces the setup
 * file names after the base constructor has run, and CreateDataFileControl hands out the HD700v10x
 * data-file handler. CreateLogInformation adds a Telnet command script and a set of FTP folder and
 * file downloads after the inherited log entries. Both are only built here as data objects in
 * m_LogInfoList.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System.IO;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>
    /// バス録機制御クラス(機種：HD700v10x系)
    /// </summary>
    public class RecCtrlHD700v10x : RecCtrlHD600v10x
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecCtrlHD700v10x()
            : base()
        {
            // 現在の設定ファイルの名称を、機種ごとに必要な値（HD700v10x系では"hd700set.bin"）に変更する
            m_CurSetupFileName = "hd700set.bin";

            // 次の設定ファイルとして保存する時の名称を、機種ごとに必要な値（HD700v10x系では"hd700save.bin"）に変更する
            m_NewSetupFileName = "hd700save.bin";
        }

        /// <summary>
        /// 配止ファイルコントロールを作成する。
        /// </summary>
        /// <returns>配止ファイルコントロールのインスタンスを返す。</returns>
        protected override DataFileCtrl CreateDataFileControl()
        {
            // Returns a fresh DataFileCtrlHd700v10x on each call. RecCtrlHD700v22x overrides this
            // again with its own handler.
            return new DataFileCtrlHd700v10x();
        }

        /// <summary>
        /// 機種ごとに必要なログ情報リストを作成する（派生先でオーバーライドして下位用のログ情報を作成する）
        /// </summary>
        protected override void CreateLogInformation()
        {
            // Base entries come first, so the HD600v10x log items keep their place ahead of the
            // HD700v10x items added below.
            base.CreateLogInformation();

            // These constants serve more commands than their names suggest. dmesg, cd and exit
            // reuse TimeOutOfKillCvExe, and the three mv commands use TimeOutOfKillCvExe + 1000,
            // which is 6000.
            const int TimeOutOfKillCvExe = 5000;
            const int TimeOutOfGetTaskMgrStatus = 5000;
            const int TimeOutOfExecuteCvCommand = 35000;

            // The array order is the order in which the commands are handed to LogInfoTelnet. The
            // cd must come before the mv lines, because those use bare file names relative to
            // /mnt/patch/etc_files. mv -f overwrites any cv_*_old.tgz left by an earlier run, so
            // only one previous copy is kept. The three tgz files are renamed before cv dec, enc1
            // and enc2 run, and exit comes last so that every earlier command runs in the same
            // session.
            TelnetUnixCommandInformation[] commandArray = new TelnetUnixCommandInformation[] {
                // プロセス終了
                new TelnetUnixCommandInformation(
                    "killall cv\r\n"
                    , TimeOutOfKillCvExe
                    ),

                // カーネルログ取得
                new TelnetUnixCommandInformation(
                    "dmesg\r\n"
                    , TimeOutOfKillCvExe
                    ),

                // プロセス状態取得
                new TelnetUnixCommandInformation(
                    "ps -alx\r\n"
                    , TimeOutOfGetTaskMgrStatus
                    ),

                // ダンプログ取得
                new TelnetUnixCommandInformation(
                    "cv dump\r\n"
                    , TimeOutOfExecuteCvCommand
                    ),

                // 変換用ファイルの名称を旧ファイルの名称として退避
                new TelnetUnixCommandInformation(
                    "cd /mnt/patch/etc_files\r\n"
                    , TimeOutOfKillCvExe
                    ),
                new TelnetUnixCommandInformation(
                    "mv -f cv_dec.tgz cv_dec_old.tgz\r\n"
                    , TimeOutOfKillCvExe + 1000
                    ),
                new TelnetUnixCommandInformation(
                    "mv -f cv_enc1.tgz cv_enc1_old.tgz\r\n"
                    , TimeOutOfKillCvExe + 1000
                    ),
                new TelnetUnixCommandInformation(
                    "mv -f cv_enc2.tgz cv_enc2_old.tgz\r\n"
                    , TimeOutOfKillCvExe + 1000
                    ),
            
                // cv dec / enc1 / enc2 コマンド実行
                new TelnetUnixCommandInformation(
                    "cv dec\r\n"
                    , TimeOutOfExecuteCvCommand
                    ),
                new TelnetUnixCommandInformation(
                    "cv enc1\r\n"
                    , TimeOutOfExecuteCvCommand
                    ),
                new TelnetUnixCommandInformation(
                    "cv enc2\r\n"
                    , TimeOutOfExecuteCvCommand
                    ),

                // Telnetセッションを終了する
                new TelnetUnixCommandInformation(
                    "exit\r\n"
                    , TimeOutOfKillCvExe
                    )
            };

            // Telnetコマンドを実行して、応答文字列を保存する情報
            m_LogInfoList.Add(new LogInfoTelnet(
                    ProtocolTelnet.OptionCharset.UTF8,
                    commandArray,
                    "Command.txt"
            ));

            // One user-name value is passed to every FTP entry below, so changing it here changes
            // them all. Folder entries take a remote path and a local folder name. File entries
            // take a remote folder, a file name and a local folder, so fmx_svdmp, m4p and m4p_spl
            // from /proc all go to the same local proc folder.
            string AcFtpUserName = string.Empty;

            // patchフォルダをファイル取得する情報
            m_LogInfoList.Add(new LogInfoFtp(
                    LogInfoFtp.UnitTypes.Folder,
                    AcFtpUserName,
                    "/mnt/patch/", "mntPatch"
                    ));

            // setupフォルダをファイル取得する情報
            m_LogInfoList.Add(new LogInfoFtp(
                    LogInfoFtp.UnitTypes.Folder,
                    AcFtpUserName,
                    "/mnt/setup/", "mntSetup"
                    ));

            // /var/logフォルダをファイル取得する情報
            m_LogInfoList.Add(new LogInfoFtp(
                    LogInfoFtp.UnitTypes.Folder,
                    AcFtpUserName,
                    "/var/log/", "varLog"
                    ));

            // /var/pflogフォルダをファイル取得する情報
            m_LogInfoList.Add(new LogInfoFtp(
                    LogInfoFtp.UnitTypes.Folder,
                    AcFtpUserName,
                    "/var/pflog", "varPflog"
                    ));

            // /tmp/decdataフォルダをファイル取得する情報
            m_LogInfoList.Add(new LogInfoFtp(
                    LogInfoFtp.UnitTypes.Folder,
                    AcFtpUserName,
                    "/tmp/decdata", "tmpDecdata"
                    ));

            // /procフォルダのfmx_svdmpをファイル取得する情報
            m_LogInfoList.Add(new LogInfoFtp(
                    LogInfoFtp.UnitTypes.File,
                    AcFtpUserName,
                    "/proc", "fmx_svdmp", "proc"
                    ));

            // /mnt/sramフォルダをファイル取得する情報
            m_LogInfoList.Add(new LogInfoFtp(
                    LogInfoFtp.UnitTypes.Folder,
                    AcFtpUserName,
                    "/mnt/sram", "mntSram"
                    ));

            // /procフォルダのm4pとm4p_splをファイル取得する情報
            m_LogInfoList.Add(new LogInfoFtp(
                    LogInfoFtp.UnitTypes.File,
                    AcFtpUserName,
                    "/proc", "m4p", "proc"
                    ));
            // m4p_spl is added as a separate File entry next to m4p. Both use the same remote
            // /proc folder and the same local proc folder, so their file names must stay distinct.
            m_LogInfoList.Add(new LogInfoFtp(
                    LogInfoFtp.UnitTypes.File,
                    AcFtpUserName,
                    "/proc", "m4p_spl", "proc"
                    ));
        }

    }
}
