/*
 * Specializes the HD700v10x controller for the HD700v22x model. It keeps the HD700v10x setup file
 * names, since the constructor assigns the same two values again. It also supplies the HD700v22x
 * data-file handler and adds three HTTP downloads on top of the inherited Telnet and FTP log
 * entries.
 */
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>
    /// バス録機制御クラス(機種：HD700v22x系)
    /// </summary>
    public class RecCtrlHD700v22x : RecCtrlHD700v10x
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecCtrlHD700v22x()
            : base()
        {
            // 現在の設定ファイルの名称を、機種ごとに必要な値（HD700v22x系では"hd700set.bin"）に変更する
            m_CurSetupFileName = "hd700set.bin";

            // 次の設定ファイルとして保存する時の名称を、機種ごとに必要な値（HD700v22x系では"hd700save.bin"）に変更する
            m_NewSetupFileName = "hd700save.bin";
        }

        /// <summary>
        /// 配止ファイルコントロールを作成する。
        /// </summary>
        /// <returns>配止ファイルコントロールのインスタンスを返す。</returns>
        protected override DataFileCtrl CreateDataFileControl()
        {
            // Returns a new DataFileCtrlHd700v22x, which replaces the HD700v10x handler for this
            // model.
            return new DataFileCtrlHd700v22x();
        }

        /// <summary>
        /// 機種ごとに必要なログ情報リストを作成する（派生先でオーバーライドして下位用のログ情報を作成する）
        /// </summary>
        protected override void CreateLogInformation()
        {
            // Runs the HD700v10x version first, which in turn runs the HD600v10x one, so the HTTP
            // entries come after both inherited sets.
            base.CreateLogInformation();

            // as_getinfo.cgiを要求してas_getinfo.htmlに受信データを保存する情報
            m_LogInfoList.Add(new LogInfoHttp(
                     LogInfoHttp.CGITypes.Fixed,
                     "/cgi-bin/as_getinfo.cgi?FILE=2",
                     0,
                     "as_getinfo.html",
                     DeviceCtrl.eErrClasses.ErrClsDownloadStreamID
                     ));

            // recordedtime.cgiを要求してrecordedtime.htmlに受信データを保存する
            m_LogInfoList.Add(new LogInfoHttp(
                     LogInfoHttp.CGITypes.Fixed,
                     "/cgi-bin/recordedtime.cgi",
                     0,
                     "recordedtime.html",
                     DeviceCtrl.eErrClasses.ErrClsDownloadRecordedTime
                     ));

            // maininfo.cgiを要求してversion.htmlに受信データを保存する
            string dummyAttr = StdProtocolCommon.CreateRandString(6);
            // UID={0:s} stays a placeholder here. The TEMP suffix from CreateRandString(6) is
            // fixed once when the list is built and is reused for every download from this entry.
            m_LogInfoList.Add(new LogInfoHttp(
                     LogInfoHttp.CGITypes.Fixed,
                     "/cgi-bin/maininfo.cgi?UID={0:s}&HTML=version.html&TEMP=" + dummyAttr,
                     0,
                     "version.html",
                     DeviceCtrl.eErrClasses.ErrClsDownloadVersionHtml
                     ));
        }

    }

}
