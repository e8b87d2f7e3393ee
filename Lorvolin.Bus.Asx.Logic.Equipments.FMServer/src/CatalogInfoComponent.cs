/*
 * Answers catalog queries for a face-matching server through the ICatalogInfo methods, and each
 * method first rejects a null connection. Only the HDR and server-node queries contact the device.
 * They call CameraInfo with the connection's host name and port, turn the dictionary it returns
 * into a collection of items, and map the outcome to a CatalogInfoCallCgiResult. A WebException
 * from either call becomes CGI_TIMEOUT, while other exceptions reach the caller. The summer,
 * terminal, network-mic and fail-over queries make no request and report OK with a default item or
 * null items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using PersonRegist;
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FMServer
{
    /// <summary>
    /// カタログ情報取得コンポーネント
    /// </summary>
    public class CatalogInfoComponent : ICatalogInfo, ICommand
    {
        /// <summary>
        /// 映像入力ボード（HDR）カタログ情報取得
        /// </summary>
        /// <param name="connection">HTTP通信担当クラス</param>
        /// <param name="dispCatalogName">カタログ名</param>
        /// <param name="baseCatalogName">ベースカタログ名</param>
        /// <param name="catalogName">処理用カタログ名</param>
        /// <param name="getSecureInfoData">セキュア情報</param>
        /// <param name="camName">カメラ名</param>
        /// <param name="isSec">セカンダリ要求であるか</param>
        /// <param name="mac">MAC</param>
        /// <returns>戻り値 HDRカタログ情報</returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection,string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
        {
            APLog.Print("FMServer", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetHdrInfo()");

            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            try
            {
                System.Collections.Generic.Dictionary<System.Guid, int> facematchinginfolist;
                // CameraInfo fills the Guid-keyed dictionary and returns 0 on success. The codes
                // -2 to -5 map to specific results below, and any other code falls through to
                // INNER_OTHER_ERR.
                int retCd = CameraInfo.GetCameraInfo(connection.HostName, connection.Port.ToString(), out facematchinginfolist);
                if (retCd == 0)
                {
                    Collection<HdrInfoItem> items = new Collection<HdrInfoItem>();
                    foreach (KeyValuePair<System.Guid, int> fminfo in facematchinginfolist)
                    {
                        // Each dictionary entry becomes one item, so three Guids give three items.
                        // Only the Guid, as its string form, and the int, as decimal text, vary
                        // between items; every other argument is the same constant each time.
                        HdrInfoItem item = new HdrInfoItem((short)1, "ALL", "", "0", "", "", fminfo.Key.ToString(), fminfo.Value.ToString (), "", "", "", "", "0", "", (short)0, (short)0);
                        items.Add(item);
                    }
                    
                    // An empty dictionary still gives OK, with an empty collection.
                    return new HdrInfoData(CatalogInfoCallCgiResult.OK, items, false);
                }
                else if (retCd == -2)
                {
                    // Result-code errors carry an empty, non-null collection and false as the
                    // third argument, as the success path does.
                    return new HdrInfoData(CatalogInfoCallCgiResult.CAMERA_INFO_GET_ERR, new Collection<HdrInfoItem>(), false);
                }
                else if (retCd == -3)
                {
                    return new HdrInfoData(CatalogInfoCallCgiResult.NW_ERR, new Collection<HdrInfoItem>(), false);
                }
                else if (retCd == -4)
                {
                    return new HdrInfoData(CatalogInfoCallCgiResult.PARAM_ERR, new Collection<HdrInfoItem>(), false);
                }
                else if (retCd == -5)
                {
                    return new HdrInfoData(CatalogInfoCallCgiResult.CONNECTION_REFUSED, new Collection<HdrInfoItem>(), false);
                }
                else
                {
                    return new HdrInfoData(CatalogInfoCallCgiResult.INNER_OTHER_ERR,  new Collection<HdrInfoItem>(), false);
                }
            }
            catch (WebException ex)
            {
                APLog.Print("FMServer", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetHdrInfo() ★WebException ex=" + ex.Message);
                // Unlike the result-code error paths, this path passes null for the items, so
                // callers reading items after CGI_TIMEOUT must allow for null.
                return new HdrInfoData(CatalogInfoCallCgiResult.CGI_TIMEOUT, null, false);
            }
        }

        /// <summary>
        /// 映像入力ボード（サマー）カタログ情報取得
        /// </summary>
        /// <param name="connection">HTTP通信担当クラス</param>
        /// <returns>戻り値 サマー情報カタログ情報</returns>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            APLog.Print("FMServer", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetSummerInfo()");

            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            // No device request is made, so the result is OK with a newly constructed default
            // item.
            SummerInfoItem item = new SummerInfoItem();

            return new SummerInfoData(CatalogInfoCallCgiResult.OK, item);
        }

        /// <summary>
        /// ターミナルカタログ情報取得
        /// </summary>
        /// <param name="connection">HTTP通信担当クラス</param>
        /// <returns>戻り値 ターミナルカタログ情報</returns>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            APLog.Print("FMServer", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetTerminalInfo()");
            
            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }
            
            // Reports OK with null items and no network request, so callers get a success code but
            // no terminal entries.
            return new TerminalInfoData(CatalogInfoCallCgiResult.OK, null);
        }

        /// <summary>
        /// サーバノード情報取得
        /// </summary>
        /// <param name="connection">HTTP通信担当クラス</param>
        /// <returns>戻り値 サーバノードカタログ情報</returns>
        public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
        {
            APLog.Print("FMServer", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetNodeInfo()");

            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            // Starts as null; CameraInfo.GetNodeInfo fills it through ref, along with the other
            // outputs.
            Dictionary<int,string> fault = null;

            try
            {
                String resultCode = "";
                // The ref outputs start at -1 or empty and are overwritten by the call below. They
                // are passed on only when the call returns true.
                int ret = -1;
                int faultCount = -1;
                int nodeId = -1;
                string taskid = string.Empty;

                if (CameraInfo.GetNodeInfo(connection.HostName, connection.Port.ToString(), ref fault, ref resultCode, ref ret, ref faultCount, ref nodeId, ref taskid))
                {
                    Collection<ServerNodeInfoItem> items = new Collection<ServerNodeInfoItem>();
                    // Each key/value pair in fault becomes one ServerNodeInfoItem, so two entries
                    // give two items.
                    foreach(KeyValuePair<int,string> fm in fault)
                    {
                        ServerNodeInfoItem item = new ServerNodeInfoItem(fm.Key, fm.Value.ToString());
                        items.Add(item);
                    }

                    // A second request to the same host and port supplies the interface version.
                    // The IFVersion initializer sets it on the result after construction.
                    int ifversion = CommonUtil.GetServerVersion(connection.HostName, connection.Port.ToString());
                    int nodeidfor3 = nodeId;

                    return new ServerNodeInfoData(CatalogInfoCallCgiResult.OK, items, resultCode, ret, faultCount, "",nodeidfor3,taskid) { IFVersion = ifversion };
                }
                else
                {
                    // A false return gives INNER_OTHER_ERR with an empty collection, zero counts
                    // and node id -1. The result code and task id from the call are not passed on.
                    return new ServerNodeInfoData(CatalogInfoCallCgiResult.INNER_OTHER_ERR, new Collection<ServerNodeInfoItem>(), "", 0, 0, "", -1, "");
                }
            }
            catch (WebException ex)
            {
                APLog.Print("FMServer", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetNodeInfo() ★WebException ex=" + ex.Message);
                // Only WebException becomes CGI_TIMEOUT, through the single-argument constructor;
                // any other exception leaves the method.
                return new ServerNodeInfoData(CatalogInfoCallCgiResult.CGI_TIMEOUT);
            }
        }
        /// <summary>
        /// 収音マイク情報取得
        /// </summary>
        /// <param name="connection">HTTP通信担当クラス</param>
        /// <param name="getSecureInfoData">セキュア情報</param>
        /// <param name="isSec">セカンダリ要求であるか</param>
        /// <param name="mac">MAC</param>
        /// <returns>戻り値 収音マイク情報</returns>
        public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
        {
            APLog.Print("FMServer", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetNetworkMicInfo()");
            
            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }
            
            // Reports OK with null items without contacting the device.
            return new NetworkMicInfoData(CatalogInfoCallCgiResult.OK, null);
        }

        /// <summary>
        /// Failover情報取得
        /// </summary>
        /// <param name="connection">HTTP通信担当クラス</param>
        /// <returns>戻り値 フェールオーバ情報</returns>
        public FailOverInfoData GetFailOverInfo(HttpConnection connection)
        {
            APLog.Print("FMServer", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetFailOverInfo()");
            
            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            return new FailOverInfoData(CatalogInfoCallCgiResult.OK, null);
        }
    }
}
