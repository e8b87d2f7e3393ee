/*
 * Specializes RecCtrlND200300 for the ND200 by returning its fixed values: FTP wait, keywords for
 * capacity, disk size and mode, config file path, Telnet break keyword and FTP port need. Reboot
 * sends the reset request over HTTP and treats only 4xx and 5xx statuses as failure. The
 * parameterless WaitForReboot simply sleeps, and CreateLogInformation appends the ND200 user
 * folder after the base entries.
 */
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System.Net;
using System.Threading;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>
    /// ND200を制御するクラス。
    /// </summary>
    public class RecCtrlND200 : RecCtrlND200300
    {

		/// <summary>
        /// FTPの待ち時間の調整パラメータ値を返す(ND200用)
        /// </summary>
		public override int WaitTimeExecuteAfterOpenFtpPort
		{
			get
			{
				return 2000;
			}
		}

        /// <summary>
        /// 録画容量取得で、容量取得のキーワードを返す(ND200用)
        /// </summary>
        protected override string[] KeywordsHddCapacity
		{
			get
			{
                // A new array is built on every read, so a caller that changes it does not affect
                // later reads; there is one keyword per HDD.
                return new string[]
				{
                    "HDD1 LV Size :",
                    "HDD2 LV Size :"
				};
			}
		}

		/// <summary>
        /// ディスク総容量取得で、容量取得のキーワードを返す(ND200用)
        /// </summary>
        protected override string[] KeywordsDiskSize
        {
            get
            {
                return new string[]
                {
                    "Disk Size :",
                };
            }
        }

        /// <summary>
        /// 動作モード取得で、取得のキーワードを返す(ND200用)
        /// </summary>
        protected override string[] KeywordsOperationMode
        {
            get
            {
                return new string[]
                {
                    "Mode :",
                };
            }
        }


        /// <summary>
        /// 設定ファイルのフルパス(ND200用)
        /// </summary>
        protected override string ConfigPathFileName
        {
            get
            {
                return @"/data/USER_DATA/configinf.txt";
            }
        }

       


        /// <summary>
        /// Telnetで設定ファイル情報採取するコマンドのレスポンスの最終キーワードを返す(ND200用)
        /// </summary>
        protected override string TelnetCommandCatalogConfigFileWaitResponseBreakKeyword
		{
			get
			{
				// The trailing space is part of the keyword the response read stops at.
				return "$ ";
			}
		}

		/// <summary>
        /// FTPサーバを開くためにポートを開ける必要があるか(ND200用)
        /// </summary>
		protected override bool NeedOpenFtpPort
		{
			get
			{
				// The opposite of RecCtrlHD300, which returns false.
				return true;
			}
		}


        /// <summary>
		/// リブート(ND200用)
		/// </summary>
		/// <param name="iPAddr"></param>
		/// <param name="httpPortNo"></param>
		/// <param name="userName"></param>
		/// <param name="password"></param>
		/// <returns></returns>
		public override int Reboot( IPAddress iPAddr, int httpPortNo, string userName, string password )
		{
			ProtocolHttp protHttp = new ProtocolHttp( iPAddr, httpPortNo, userName, password );
			// A fixed 60000 ms covers both send and receive.
			protHttp.TimeoutSend = 60000;
			protHttp.TimeoutRecv = protHttp.TimeoutSend;
			
			WebResult wrkRes = protHttp.HttpGet( "/cgi-bin/update.cgi?RESET=1", ProtocolHttp.ResponseTypes.String );
			if( !protHttp.IsSuccess( wrkRes.StatusCode ) )
			{
				int errStatusCode = wrkRes.StatusCode / 100;
				if( 4 == errStatusCode || 5 == errStatusCode)
				{
					// Only 4xx and 5xx fail, with cause 5020; for example 404 gives
					// MakeDllRetCode(5020, 404), while other non-success statuses fall through to
					// the completion code.
					return DeviceCtrl.MakeDllRetCode( 5020, wrkRes.StatusCode );
				}
            }

			return DeviceCtrl.MakeDllRetCode( DeviceCtrl.DLL_ERROR_CAUSE_END_OF_FUNCTION, DeviceCtrl.DLL_ERROR_DETAIL_END_OF_FUNCTION );
		}
        
        /// <summary>
        /// リブートを待つ(ND200用)
        /// </summary>
        /// <returns></returns>
        protected override int WaitForReboot()
        {
            // A fixed 75000 ms sleep with no polling; RecCtrlHD300 sleeps 270000 ms.
            System.Threading.Thread.Sleep(75000);
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_ERROR_CAUSE_END_OF_FUNCTION, DeviceCtrl.DLL_ERROR_DETAIL_END_OF_FUNCTION);
        }
	
        /// <summary>
        /// ログ情報Fileを作成(ND200用)
        /// </summary>
		protected override void CreateLogInformation()
		{
			// 共通の処理を実施
			base.CreateLogInformation();

			// 個機種のユーザーフォルダ 
			m_LogInfoList.Add( new LogInfoFtp( LogInfoFtp.UnitTypes.Folder, @"/user/ND200/USER_DATA/" ) );			
		}
    }    
}
