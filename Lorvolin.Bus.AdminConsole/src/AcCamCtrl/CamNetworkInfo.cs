/*
 * Fetches the camera's network setup page over HTTP or HTTPS and pulls two values out of its
 * script text: the FTP server setting and the link speed. The address-based DownloadNetworkInfo
 * overload builds a ProtocolHttp from the packed IPv4 integer and the credentials, then hands it
 * to the second overload, which sends the request and parses the reply. Results are kept in
 * protected fields read through CanAccessFtp and GetNetworkSpeed, so those properties only reflect
 * a download after DownloadNetworkInfo has returned success. Failures come back as codes built by
 * MakeDllRetCode rather than as exceptions.
 */
using System;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;

using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl {
    /// <summary>
    /// ネットワークの情報を取得して提供するクラスです
    /// </summary>
    public class CamNetworkInfo : DeviceCtrl {

        /// <summary>
        /// ネットワークの通信速度を設定/取得する為のメンバ変数。
        /// </summary>
        protected string m_NetworkSpeed;

        /// <summary>
        /// アクセス不可の情報を取得する為のメソッド。
        /// </summary>
        public bool CanAccessFtp {
            get {
                // True when the last parse found a nonzero iFtpServer value; false before any
                // download, since a bool field starts false.
                return this.m_bCanAccessFtp;
            }
        }

        /// <summary>
        /// ネットワークの通信速度を取得する為のメソッド。
        /// </summary>
        public String GetNetworkSpeed {
            get {
                // Stays null until a download finds a non-empty numeric speed, and keeps its
                // earlier value when a later page has none.
                return this.m_NetworkSpeed;
            }
        }

        #region 機能機種のみ

        /// <summary>
        /// アクセス不可設定（カメラに対しして、ファイル転送が可能かどうかの設定）
        /// </summary>
        protected bool m_bCanAccessFtp;
        #endregion

        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        public CamNetworkInfo() {
        }


        /// <summary>
        /// 情報の取得を行います。
        /// </summary>
        /// <param name="nIPv4Addr">IPアドレス</param>
        /// <param name="nHttpPortNo">ポート番号</param>
        /// <param name="strUser">ユーザ名</param>
        /// <param name="strPass">パスワード</param>
        /// <param name="bHttps">SSL(https) にするかのフラグ</param>
        /// <returns>	処理結果
        /// success = 1 : 成功
        /// error         ： 失敗</returns>
        public int DownloadNetworkInfo(int nIPv4Addr, int nHttpPortNo, string strUser, string strPass, bool bHttps) {
            // The integer address is turned into bytes for IPAddress, and the connection object
            // lives only for this one call.
            ProtocolHttp http = new ProtocolHttp(new System.Net.IPAddress(Network.IntIPv4AddrToByteArry(nIPv4Addr)), nHttpPortNo, strUser, strPass);
            return DownloadNetworkInfo(http, bHttps);
        }

        /// <summary>
        /// 情報の取得を行います。
        /// </summary>
        /// <param name="http">Httpオブジェクト</param>
        /// <param name="bHttps">SSL(https) にするかのフラグ</param>
        /// <returns>	処理結果
        /// success = 1 : 成功
        /// error         ： 失敗</returns>
        public int DownloadNetworkInfo(ProtocolHttp http, bool bHttps) {
            string line, speed;
            string strtmp = null;
            line = null;
            speed = null;

            if (null == http) {
                // A null connection is rejected up front with a fixed error detail instead of
                // throwing.
                return MakeDllRetCode(7047, 5001);
            }

            int ret;

            // ローカルの情報ドキュメントを取得する
            int resIndex = -1;
            strtmp = String.Empty;
            // resIndex and strtmp are passed by reference, and strtmp is the text that the parsing
            // below searches.
            ret = http.HttpGet("/admin/setup_network.html", ref resIndex, ref strtmp, bHttps);
            if (http.IsSuccess(ret) == false) {
                // A failed request maps the protocol result to a detail code with GetDllErrDetail,
                // and neither stored field is changed.
                return MakeDllRetCode(7047, GetDllErrDetail(ret));
            }

            try {
                // FTPサーバーの情報
                line = SaCamStdafx2.get_Item_ss2(strtmp, "var iFtpServer =");
                if (string.IsNullOrEmpty(line)) {
                    // The marker is tried with and without a space before the equals sign, so
                    // either spacing in the page script is found.
                    line = SaCamStdafx2.get_Item_ss2(strtmp, "var iFtpServer=");
                }
                line = DeviceInfoBasic.RemoveCharExceptForNumeric(line);
                // Any nonzero number counts as enabled; for example, 1 sets m_bCanAccessFtp to
                // true. An empty digit string makes Convert.ToInt32 throw, which the catch below
                // turns into an error code.
                if (Convert.ToInt32(line) == 0) {
                    m_bCanAccessFtp = false;
                } else {
                    m_bCanAccessFtp = true;
                }

                // ネットワークのスピード
                speed = SaCamStdafx2.get_Item_ss2(strtmp, "var giSpeed =");
                if (string.IsNullOrEmpty(speed)) {
                    speed = SaCamStdafx2.get_Item_ss2(strtmp, "var giSpeed=");
                }
                speed = DeviceInfoBasic.RemoveCharExceptForNumeric(speed);
                if (!string.IsNullOrEmpty(speed)) {
                    m_NetworkSpeed = speed;
                }
            } catch (Exception) {
                // Any parse failure returns this fixed error code. If only the speed step failed,
                // m_bCanAccessFtp may already hold its new value.
                return MakeDllRetCode(7047, 5025);
            }

            return MakeDllRetCode(DLL_OK, DLL_OK);
        }
    }
}
