/*
 * Supplies catalog data for an ASR500 unit. GetHdrInfo opens a UserEvAPI session using the
 * connection's host, port, user and decoded password. It then walks every camera, pairs each one
 * with the network device that has the same DeviceID, and builds one HdrInfoItem per listed camera
 * with its format, type, address, port, credentials and control flag. The other getters do not
 * query the unit and return Success with a default, null or absent payload. Every method throws
 * ArgumentNullException for a null connection.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using CALRIVEX.Lib.EvApi;
using CALRIVEX.Lib.VIApi;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// 端末情報データ取得インタフェースの実装クラス
    /// </summary>
    public class CatalogInfoComponent : ICatalogInfo, ICommand
    {
        /// <summary>
        /// HDR情報を取得する
        /// </summary>
        /// <param name="connection">HTTP接続情報</param>
        /// <param name="dispCatalogName">接続先カタログ名</param>
        /// <param name="baseCatalogName">FolderData.xmlの表示設定に対応するカタログ名</param>
        /// <param name="catalogName">技術コード</param>
        /// <param name="getSecureInfoData">閲覧権限情報</param>
        /// <param name="camName">カメラ名</param>
        /// <param name="isSec">独自セキュリティを使用しているか</param>
        /// <param name="mac">Mac</param>
        /// <returns>端末情報データ</returns>
        public HdrInfoData GetHdrInfo(
                                HttpConnection connection,
                                string dispCatalogName,
                                string baseCatalogName,
                                string catalogName,
                                GetSecureInfoData getSecureInfoData,
                                string camName,
                                 bool isSec,
                                string mac
                                )
        {
            //---------------------------------------------------
            APLog.Print("Asr500", APLog.LogLevel.Trace, "CatalogInfoComponent.GetHdrInfo()");
            //---------------------------------------------------
            if (connection == null)
            {
                // The null check runs before the try, so the exception reaches the caller instead
                // of becoming an IllegalResult.
                throw new ArgumentNullException("connection");
            }
            // Only WebException is caught, so any other exception from UserEvAPI or the item
            // constructors propagates to the caller.
            try
            {
                // 戻り値データ
                Collection<HdrInfoItem> hdrInfoItems = new Collection<HdrInfoItem>();

                CameraInfo camInfo;
                DeviceInfo devInfo;

                // A new UserEvAPI is created on each call, so no session is shared between calls.
                UserEvAPI evAPI = new UserEvAPI();
                evAPI.IPAddr = connection.HostName;         // アドレス
                evAPI.Port = (ushort) connection.Port;      // ポート
                evAPI.UserName = connection.UserId;
                // The stored password is decoded just before use and handed to the API as an
                // ordinary string.
                evAPI.Password = SecureStringConverter.Decode(connection.Password);
                // If Open does not return 0 nothing is read and the failed connection is reported.
                if ( evAPI.Open() == 0 )
                {
                    // These locals are declared outside the loop but reassigned for every camera:
                    // the device fields and type are reset below, and format and userCtrlFlag are
                    // set on every branch, so no value carries from one camera to the next.
                    int numCam = 0;
                    int numDev = 0;
                    string format = "JPEG";
                    // Type is reset per camera, so a camera without a device name gets "--".
                    string type = "--";
                    string devName = "";
                    string ipAddress = "";
                    UInt32 portNumber = 0;

                    string userId = "";
                    string pwd = "";
                    bool dvrapiHitFlg = false;
                    int userCtrlFlag = 1;

                    // A camera count of 0 leaves the loop empty, and the method then returns
                    // Success with an empty item collection.
                    numCam = evAPI.GetNumCamera();
                    for ( uint totalIndex = 0; totalIndex < numCam; totalIndex++ )
                    {
                        // These resets keep a camera with no matching device from taking the
                        // previous camera's address, port and credentials.
                        dvrapiHitFlg = false;
                        devName = "";
                        ipAddress = "";
                        portNumber = 0;
                        userId = "";
                        pwd = "";
                        type = "--";

                        // カメラ情報取得
                        camInfo = evAPI.GetCameraInfo( totalIndex );
                        // A null camera info adds no item while totalIndex still advances, so item
                        // numbers can skip values.
                        if ( camInfo != null )
                        {
                            // ネット機器情報の数を取得
                            numDev = evAPI.GetNumDevice();
                            // The device count is re-read for every camera, and the inner loop
                            // stops at the first device whose DeviceID equals the camera's.
                            for ( uint devIndex = 0; devIndex < numDev; devIndex++ )
                            {
                                // ネット機器情報取得
                                devInfo = evAPI.GetDeviceInfo( devIndex );
                                if ( (devInfo != null) && (camInfo.DeviceID == devInfo.DeviceID) )
                                {
                                    // カメラ情報が一致している機器情報から必要情報をコピー
                                    devName = devInfo.DeviceName;
                                    ipAddress = devInfo.IPA;
                                    portNumber = devInfo.Port;
                                    userId = devInfo.UserID;
                                    pwd = devInfo.Password;
                                    dvrapiHitFlg = true;
                                    break;
                                }
                            }

                            // 見つからなかった場合
                            if ( !dvrapiHitFlg )
                            {
                                // An unmatched camera whose Type equals this literal is dropped
                                // entirely, leaving a gap in the item numbers; any other unmatched
                                // camera is still listed.
                                if ( camInfo.Type == "Lorvolin" )
                                {
                                    continue;
                                }
                                if ( ipAddress == "" )
                                {
                                    // IPアドレスの指定が無いとき
                                    ipAddress = "0.0.0.0";
                                }
                            }

                            // フォーマットの種類を代入
                            switch (camInfo.Format)
                            {
                                // Worked example: Format 4 gives MPEG4, 5 gives H264, and 0 or any
                                // other value, such as 3, gives JPEG.
                                case 0:
                                    format = "JPEG";
                                    break;
                                case 4:
                                    format = "MPEG4";
                                    break;
                                case 5:
                                    format = "H264";
                                    break;
                                default:
                                    format = "JPEG";
                                    break;
                            }

                            // タイプの指定があるとき
                            if ( devName != "" )
                            {
                                // The type is the text after the first space in the device name;
                                // for a device name with no space the type stays "--".
                                int i = devName.IndexOf( " " );
                                if ( i >= 0 )
                                {
                                    type = devName.Substring( i + 1 );
                                }
                            }
                            //----------------------
                            //  ＧＸ－ＥＲ判定、チャネル表示用
                            //----------------------
                            if ( (type.IndexOf( "GXE500" ) != -1) || (type.IndexOf( "NT304" ) != -1) || (type.IndexOf( "NT314" ) != -1) || (type.IndexOf( "GXE100" ) != -1) )
                            {
                                // When type contains one of the listed strings, the zero-based Ch
                                // is made one-based and appended after a hyphen; for example, type
                                // X with Ch 0 becomes X-1. A type of "--" never matches, so
                                // unmatched cameras keep "--".
                                uint ch = camInfo.Ch + 1;
                                type = type + "-";
                                type = type + ch.ToString();
                            }

                            // ユーザー制御権限 GXを持つ場合は権限を渡す(1:なし、2:あり)
                            if ( camInfo.PTZ == 1 )
                            {
                                // Only a PTZ value of exactly 1 gives flag 2; any other value,
                                // including 0, gives flag 1.
                                userCtrlFlag = 2;
                            }
                            else
                            {
                                userCtrlFlag = 1;
                            }

                            // The item number is totalIndex + 1, so the first camera is 1.
                            // Framerate and port are formatted with the current culture, and the
                            // fixed trailing values are the same for every camera.
                            hdrInfoItems.Add(
                                 new HdrInfoItem((Int16)( totalIndex + 1 ),
                                                 camInfo.Framerate.ToString( System.Globalization.CultureInfo.CurrentCulture ),
                                                 format,
                                                 userCtrlFlag.ToString(System.Globalization.CultureInfo.CurrentCulture),
                                                 camInfo.CameraName,
                                                 type,
                                                 ipAddress,
                                                 portNumber.ToString( System.Globalization.CultureInfo.CurrentCulture ),
                                                 userId,
                                                 pwd,
                                                 "32",
                                                 "40",
                                                 "0",
                                                 "",
                                                 (Int16)0,
                                                 (Int16)0
                                                )
                             );
                        }
                    }
                    // Close is called only on the branch where Open returned 0; the failed-open
                    // branch returns without it.
                    evAPI.Close();
                }
                else
                {
                    return new HdrInfoData(CatalogInfoCallCgiResult.IllegalResult, null, false);
                }

                // After a successful open the result is Success even when no camera produced an
                // item.
                return new HdrInfoData(CatalogInfoCallCgiResult.Success, hdrInfoItems, false);
            }
            catch (WebException e)
            {
                //---------------------------------------------------
                APLog.Print("Asr500", APLog.LogLevel.Trace,
                                "CatalogInfoComponent.GetHdrInfo() ★WebException ex=" + e.Message);
                //---------------------------------------------------
                return new HdrInfoData(CatalogInfoCallCgiResult.IllegalResult, null, false);
            }
        }

        /// <summary>
        /// サマー情報を取得する
        /// </summary>
        /// <param name="connection">HTTP接続情報</param>
        /// <returns>端末情報データ</returns>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            //---------------------------------------------------
            APLog.Print("Asr500", APLog.LogLevel.Trace, "CatalogInfoComponent.GetSummerInfo()");
            //---------------------------------------------------
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            try
            {
                // 戻り値データ
                SummerInfoItem summerInfoItems = new SummerInfoItem();

                // No request is made to the unit; the result is Success carrying a
                // default-constructed SummerInfoItem.
                return new SummerInfoData(CatalogInfoCallCgiResult.Success, summerInfoItems);
            }
            catch (WebException e)
            {
                //---------------------------------------------------
                APLog.Print("Asr500", APLog.LogLevel.Trace,
                                "CatalogInfoComponent.GetSummerInfo() ★WebException ex=" + e.Message);
                //---------------------------------------------------
                return new SummerInfoData(CatalogInfoCallCgiResult.IllegalResult, null);
            }
        }

        /// <summary>
        /// 端末情報を取得する
        /// </summary>
        /// <param name="connection">HTTP接続情報</param>
        /// <returns>端末情報データ</returns>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            //---------------------------------------------------
            APLog.Print("Asr500", APLog.LogLevel.Trace, "CatalogInfoComponent.GetTerminalInfo()");
            //---------------------------------------------------
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            // The connection is only checked for null, and the terminal data is always null.
            return new TerminalInfoData(CatalogInfoCallCgiResult.Success, null);
        }

        /// <summary>
        /// NodeIP情報を取得する
        /// </summary>
        /// <param name="connection">HTTP接続情報</param>
        /// <returns>端末情報データ</returns>
        public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
        {
            //---------------------------------------------------
                        APLog.Print("Asr500", APLog.LogLevel.Trace, "CatalogInfoComponent.GetNodeInfo()");
            //---------------------------------------------------
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }//if (connection == null)

            // Node info carries only the result code, which is Success once the connection is
            // non-null.
            return new ServerNodeInfoData(CatalogInfoCallCgiResult.Success);
        }


        /// <summary>
        /// NetworkMic情報を取得する
        /// </summary>
        /// <param name="connection">HTTP接続情報</param>
        /// <param name="getSecureInfoData">閲覧権限データ</param>
        /// <param name="isSec">独自セキュリティを使用しているか</param>
        /// <param name="mac">Mac</param>
        /// <returns>NetworkMic情報データ</returns>
        public NetworkMicInfoData GetNetworkMicInfo(
                                                        HttpConnection connection,
                                                        GetSecureInfoData getSecureInfoData,
                                                        bool isSec,
                                                        string mac
                                                   )
        {
            //---------------------------------------------------
                        APLog.Print("Asr500", APLog.LogLevel.Trace, "CatalogInfoComponent.GetNetworkMicInfo()");
            //---------------------------------------------------
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }//if (connection == null)

            // Once the connection is non-null, the result is Success with null mic data whatever
            // getSecureInfoData, isSec and mac hold.
            return new NetworkMicInfoData(CatalogInfoCallCgiResult.Success, null);
        }


        /// <summary>
        /// フェイルオーバ情報を取得する
        /// </summary>
        /// <param name="connection">HTTP接続情報</param>
        /// <returns>フェイルオーバ情報データ</returns>
        public FailOverInfoData GetFailOverInfo(HttpConnection connection)
        {
            //---------------------------------------------------
                        APLog.Print("Asr500", APLog.LogLevel.Trace, "CatalogInfoComponent.GetFailOverInfo()");
            //---------------------------------------------------

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }//if (connection == null)

            // Fail-over data is always null here, with a Success result.
            return new FailOverInfoData(CatalogInfoCallCgiResult.Success, null);
        }
    }
}
