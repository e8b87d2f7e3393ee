#region File Info
//******************************************************************************
//
//    AcForms: class PingControl
//
//    UpdateDate   
//=========================================
// 2013/06/17
//******************************************************************************
#endregion

using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    using AcCommon;
    using AcDocument;
    using AcProtocol;
    
    public class PingControl
    {
        /// <summary>
        /// Static, so it is shared by every PingControl in the process; only the first constructor
        /// call runs Init, and later instances skip the warm-up.
        /// </summary>
        private static bool _initializedFlag = false;
        private ProtocolIcmp m_Icmp = new ProtocolIcmp();

		/// <summary>
		/// Init
		/// </summary>
		public PingControl()
		{
			if (_initializedFlag == false)
			{
				Init();
				_initializedFlag = true;
			}
		}

		/// <summary>ICMP等が動作可能な状態になるまで時間がかかるため、事前にダミーのHTTPリクエストをバックグラウンドで実行する</summary>
		public void Init()
		{
			NetworkInterfaceInfo[] arrayNetInfo = null;
			// 200 is the success code here; on any other code, or when no adapter is reported, no
			// warm-up thread is started and the constructor still completes.
			int nRetCode = Network.GetNetworkCardInfo(ref arrayNetInfo);
			if (200 != nRetCode)
			{
				return;
			}
			if (arrayNetInfo.Length <= 0)
			{
				return;
			}
			// The thread gets the first adapter's info and is not joined, so construction returns
			// without waiting for the dummy request.
			Thread thread = new Thread(ThreadExecuteDummyHttpRequest);
            thread.Start(arrayNetInfo[0]);
		}
		/// <summary>ICMP等が動作可能な状態になるまで時間がかかるため、事前にダミーのHTTPリクエストをバックグラウンドで実行する</summary>
		protected void ThreadExecuteDummyHttpRequest(object parm)
		{
			NetworkInterfaceInfo _NetInfo = (NetworkInterfaceInfo)parm;
			// The GET targets the PC's own IPv4 address with a send timeout of 100; the status and
			// body it returns are discarded.
			ProtocolHttp protocolHttp	= new ProtocolHttp(_NetInfo.IPv4Address);
			protocolHttp.TimeoutSend	= 100;	//送信タイムアウト
			int nRetReq = -1;
			string strResBody = string.Empty;
			protocolHttp.HttpGet("helloworld", ref nRetReq, ref strResBody);   //ダミーのリクエストを実行する
		}

		/// <summary>
		/// PingDevice
		/// </summary>
        /// <param name="targetDevInfos">TargetDeviceInfo[]</param>
        public void PingDevices(TargetDeviceInfo[] targetDevInfos)
        {
            // A null array returns without touching anything; an empty one runs a ping over an
            // empty list.
            if (targetDevInfos == null)
                return;

            int deviceCount = targetDevInfos.Length;
            DeviceInform[] defInfos = new DeviceInform[targetDevInfos.Length];
            for (int idx = 0; idx < deviceCount; idx++)
            {
                defInfos[idx] = new DeviceInform();

                defInfos[idx].DeviceType = targetDevInfos[idx].DevType;

                // The address string goes through ConvertIp.ToInt into a new InfoIpAddr, replacing
                // the default one, and the HTTP port is then set on that new object.
                defInfos[idx].IpAddrInfo =
                    new InfoIpAddr(ConvertIp.ToInt(targetDevInfos[idx].IpAddress));
                defInfos[idx].IpAddrInfo.HttpPortNo = targetDevInfos[idx].HttpPort;
                defInfos[idx].UserName = targetDevInfos[idx].UserName;
                defInfos[idx].Password = targetDevInfos[idx].Password;
            }

            // Resolves to the private DeviceInform[] overload, which fills each
            // defInfos[idx].Result; the next loop copies those back by index, so both arrays must
            // keep the same length and order.
            PingDevices(defInfos);

            //結果を反映する
            for (int idx = 0; idx < deviceCount; idx++)
            {
                targetDevInfos[idx].Result = defInfos[idx].Result;
            }
            return;
        }

        /// <summary>
        /// Pingを実行します
        /// </summary>
        /// <param name="defInfos">DeviceInform[]</param>
        private void PingDevices(DeviceInform[] defInfos)
        {
            int dataCount = defInfos.Length;
			Hashtable hashNotRepeated = new System.Collections.Hashtable();
            int idx;

			PingData ping;
            List<PingData> iniData = new List<PingData>();
            for (idx = 0; idx < dataCount; ++idx)
            {
                // A non-zero return is treated as an invalid address: the device is not pinged,
                // gets ErrorPing status when it has a property object, and its Result becomes the
                // bad-parameter code.
                if (AcCommon.CheckParam.IpValid(defInfos[idx].IpAddrInfo.IpAddr, 0, 0, 1) != 0)
                {
                    if (defInfos[idx].DeviceType == ((int)AcCommon.NET_DEVICE_TYPE.COMMON))
                    {
                        // ping error
                        if (defInfos[idx].UserSetupProperty != null)
                        {
                            defInfos[idx].UserSetupProperty.DeviceStatus = SADeviceProperty.DeviceStates.ErrorPing;	// ネットワークエラー
                        }
                    }
                    else
                    {
                        // ping error
                        if (defInfos[idx].UserSetupProperty != null)
                        {
                            defInfos[idx].UserSetupProperty.DeviceStatus = SADeviceProperty.DeviceStates.ErrorPing;	// ネットワークエラー
                        }
                    }
                    defInfos[idx].Result = MakeDllRetCode((Int32)eErrClasses.ErrorPing, (Int32)eErrDetails.ErrorBadParameter);
                    continue;
                }

                // 同一アドレスは除外する
                if (hashNotRepeated.ContainsKey(defInfos[idx].IpAddrInfo.IpAddr) == true)
                {
                    continue;
                }

                ping = new PingData(defInfos[idx].IpAddrInfo.IpAddr);
                ping.Param = defInfos[idx];
                iniData.Add(ping);

                // PING 済みにしておく
                hashNotRepeated.Add(defInfos[idx].IpAddrInfo.IpAddr, defInfos[idx]);
            }
            //List を配列に変換
            PingData[] pingData = iniData.ToArray();
            // pingData is passed by ref and read afterwards, so whatever array Ping leaves there
            // is where the results come from; 3000 is passed as its second argument.
            m_Icmp.Ping(ref pingData, 3000);   // ICMPプロトコルで実行

            int nTmpRet;
            //----------------------------------------
            // PING コマンドの結果を各デバイスに設定する。

			Hashtable hash= new Hashtable();
			foreach (PingData data in pingData)
            {
                // 200 marks a reply; any other result becomes class ErrorPing with detail
                // ErrorTimeout, whatever the actual cause.
                if (200 == data.Result)
                {
                    nTmpRet = MakeDllRetCode((Int32)eErrClasses.Ok, (Int32)eErrDetails.Ok);
                }
                else
                {
                    nTmpRet = MakeDllRetCode((Int32)eErrClasses.ErrorPing, (Int32)eErrDetails.ErrorTimeout);
                }
				// Add throws on a repeated key; the queue was built holding each address once.
				hash.Add(data.IpAddr, nTmpRet);
            }

			// 結果を設定
			SADeviceProperty sadev = null;
			SADeviceProperty.DeviceStates state;
            foreach (DeviceInform defInfo in defInfos)
            {
				// 結果を設定
				// Only an address that failed validation has no ping result; it keeps its bad-parameter result.
				if (hash.ContainsKey(defInfo.IpAddrInfo.IpAddr) == false)
				{
					defInfo.Result = MakeDllRetCode((Int32)eErrClasses.ErrorPing, (Int32)eErrDetails.ErrorBadParameter);
					state = AcDocument.SADeviceProperty.DeviceStates.ErrorPing;
				}
				else
				{
					// The Hashtable stores boxed ints, so the value is unboxed back to the packed
					// code.
					defInfo.Result = (Int32)hash[defInfo.IpAddrInfo.IpAddr];
					// Only the class half decides success; the detail half is ignored here.
					if (IsSuccess(defInfo.Result))
					{
						state = SADeviceProperty.DeviceStates.Ok;
					}
					else
					{
						state = SADeviceProperty.DeviceStates.ErrorPing;
					}
				}
				if (null != defInfo.UserSetupProperty)
				{
					sadev = defInfo.UserSetupProperty;
					sadev.DeviceStatus = state;
				}
            }

			return;
        }

        /// <summary>
        /// DLL関数用のエラークラスとエラー詳細から、復帰値を作る
        /// </summary>
        /// <param name="nRetClass">エラークラス</param>
        /// <param name="nRetDetail">エラー詳細</param>
        /// <returns>復帰値</returns>
        private static int MakeDllRetCode(int nRetClass, int nRetDetail )
		{
			// Class goes in the upper 16 bits and detail in the lower 16; e.g. ErrorPing 18006
			// (0x4656) with ErrorTimeout 18004 (0x4654) gives 0x46564654 = 1180059220. Every enum
			// value is below 0x8000, so results stay positive.
			return ( (nRetClass<<16) | (nRetDetail<<0) );
		}

		/// <summary>エラークラスの確認</summary>
		/// <param name="nRetCode">エラー(下位16 bitがエラー詳細で上位16 bitがエラークラス)</param>
		/// <returns>成功の場合はtrueを返す</returns>
		public static bool IsSuccess( int nRetCode )
		{
			if( (int)eErrClasses.Ok == GetDllErrClass( nRetCode ) )
			{
				return true;
			}
			return false;
		}
		
		private static int GetDllErrClass( int nRetCode )
		{
			// The long mask keeps bits 16–31 even for negative codes, so the class is always
			// 0..65535; 0x46504650 gives 0x4650 = 18000 (Ok), while -1 gives 65535.
			return ( (int)((0xFFFF0000L & nRetCode) >> 16) );
		}

		/// <summary>
		/// パソコン自身のIPアドレスを取得する
		/// </summary>
		/// <returns>パソコン自身のIPアドレス</returns>
		public static string GetPCIPv4AddrString()
		{
			NetworkInterfaceInfo[] arrayNetInfo = null;
			int nRetCode = Network.GetNetworkCardInfo(ref arrayNetInfo);
			// On a non-200 code an empty string is returned; otherwise every adapter's address is
			// joined in reported order with " / ", e.g. two adapters give "first / second".
			if (200 != nRetCode)
			{
				return string.Empty;
			}
			int nCount = arrayNetInfo.Length;
			StringBuilder strIpList = new StringBuilder();
			if (1 <= nCount)
			{
				strIpList.Append(ConvertIp.ToString(arrayNetInfo[0].IPv4Address));
			}
			for (int i = 1; i < nCount; i++)
			{
				strIpList.Append(" / " + ConvertIp.ToString(arrayNetInfo[i].IPv4Address));
			}

			return strIpList.ToString();
		}

		/// <summary>
		/// エラークラス定義
		/// </summary>
		public enum eErrClasses : int
		{
			/// <summary>ダミー</summary>
			Dummy = 0,
			/// <summary>正常</summary>
			Ok = 18000,
			/// <summary>ユーザにより処理がキャンセルされた</summary>
			Canceled = 18001,
			/// <summary>不明</summary>
			ErrorUnknown = 18002,
			/// <summary>システムリソースエラー</summary>
			ErrorSystem = 18003,
			/// <summary>プロパティ取得失敗</summary>
			ErrorDownloadProperty = 18004,
			/// <summary>プロパティ設定失敗</summary>
			ErrorUploadProperty = 18005,
            /// <summary>Ping失敗</summary>
            ErrorPing = 18006,
            /// <summary>ファームウェア更新失敗</summary>
            ErrUpdateFirm = 18007,
		}

		/// <summary>
		/// エラー詳細定義
		/// </summary>
		public enum eErrDetails : int
		{
			/// <summary>ダミー</summary>
			Dummy = 0,
			/// <summary>正常</summary>
			Ok = 18000,
			/// <summary>不明</summary>
			ErrorUnknown = 18001,
			/// <summary>パラメータエラー</summary>
			ErrorBadParameter = 18002,
			/// <summary>通信を開始できなかった</summary>
			ErrorCouldNotStart = 18003,
			/// <summary>タイムアウト発生</summary>
			ErrorTimeout = 18004,
			/// <summary>端末が存在しない</summary>
			ErrorTargetNotFound = 18005,
		}
    }
}
