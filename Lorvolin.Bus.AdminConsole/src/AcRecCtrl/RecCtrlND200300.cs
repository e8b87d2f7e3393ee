/*
 * Adapts the general recorder controller to one device's firmware update CGI. It judges the update
 * response by searching its text, parses the current system version from a CGI page, and builds
 * the upload form with the user name, password and file fields sent as entered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web;              // HttpUtiltyを利用するために追加
using System.Threading;        // Sleepを利用するために追加
using System.Globalization;    // AssemblyDescriptionを利用するために追加
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.IO;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    // 録画装置コントローラクラス
    public class RecCtrlND200300 : RecCtrl
    {
        // コンストラクタ
        public RecCtrlND200300() : base()
        {
            // なし
        }

        // システムソフトウェアのバージョンアップが成功した場合はTrueを返し且つ再接続を行うように、そうでなければFalseを返し且つ再接続を行わないように処理する(オーバーライドメソッド)
        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool IsSuccessVersionUpSystemSoftware(string strHttpRes)
        {
            if(null == strHttpRes)
            {
                // A null response counts as a failed update, so no reconnect follows.
                return false;    // HTTPレスポンスが未設定だった場合は処理を行わない
            }
            else if(0 <= strHttpRes.IndexOf("error"))
            {
                // Any occurrence of the lowercase word error fails the check; the search is
                // case-sensitive.
                return false;     // ファームウェア異常時は処理を行わない
            }
            else if(0 > strHttpRes.IndexOf("Retry"))
            {
                // Success needs a body with no error and no Retry; a body containing Retry falls
                // through to false.
                return true;    // OK
            }
            return false;
        }

        // CGI処理の結果を元に現在のシステムソフトウェアのバージョンを設定する(オーバーライドメソッド)
        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool GetCurrentFirmwareSystemVersion(string httpCgiResponse, ref string firmwareVersion)
        {
            if(true == String.IsNullOrEmpty(httpCgiResponse))
            {
                // Null or empty input returns false and leaves firmwareVersion untouched, while
                // the not-found paths below set it to null.
                return false;    // HTTPレスポンスが未設定だった場合は処理を行わない
            }

            int nStartIdx;
            int nEndIdx;
            int nEndIdx1;
            string strResult;
            string strWord = "SYSTEM:";

            nStartIdx = httpCgiResponse.IndexOf(strWord);
            if(0 > nStartIdx)
            {
                firmwareVersion = null;
                return false;
            }
            // Moves past the marker so the slice starts at the version text.
            nStartIdx = strWord.Length + nStartIdx;         // 先頭を現在のバージョン文字列の先頭に修正する

            nEndIdx = httpCgiResponse.IndexOf("&", nStartIdx);
            nEndIdx1 = httpCgiResponse.IndexOf("<", nStartIdx);
            if(0 > nEndIdx && 0 > nEndIdx1)
            {
                firmwareVersion = null;
                return false;
            }
            if(0 > nEndIdx || 0 > nEndIdx1)
            {
                nEndIdx = Math.Max(nEndIdx, nEndIdx1);    // 片方のみ見つかった場合はそちらを末尾のインデクスとする
            }
            else
            {
                // The version ends at whichever of & or < comes first; for example
                // SYSTEM:Ver1.20&x gives Ver1.20.
                nEndIdx = (nEndIdx > nEndIdx1) ? nEndIdx1 : nEndIdx;    // どちらか小さいインデクスを末尾のインデクスとする
            }

            strResult = httpCgiResponse.Substring(nStartIdx, nEndIdx - nStartIdx);
            firmwareVersion = strResult;

            // バージョン情報から"Ver"をとる
            String dstStr = strResult.Replace("Ver", "");
            // Ver is removed before V, because removing V first would turn Ver1.20 into er1.20; in
            // this order both Ver1.20 and V1.20 become 1.20.
            firmwareVersion = dstStr.ToString();

            // バージョン情報からVをとる
            dstStr = dstStr.Replace("V", "");
            // Every remaining V is removed, wherever it appears in the text.
            firmwareVersion = dstStr.ToString();

            return true;
        }

        // バージョンアップを行う際に送信する内容を生成する(オーバーライドメソッド)
        protected override int CreateVersionUpInformationForSystem(string strUserName, string strPassword, string strFirmDataFile, ref String verUpCgiName, ref List<HttpContent> httpContents)
        {
            // バージョンアップ用CGIファイルをセットする
            verUpCgiName = "/cgi-bin/update.cgi";

            // 戻り値設定
            httpContents = new List<HttpContent>();

            // CGI画面に表示したHTMLソース上のname値を設定する
            httpContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "USER", strUserName, ProtocolHttp.EncryptType.None));    // ユーザー名
            // The password is sent as entered, unlike the XOR-encoded PASS field built by the
            // decoder controller.
            httpContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "PASS", strPassword, ProtocolHttp.EncryptType.None));    // パスワード
            // Only the file name goes into the field value, since Path.GetFileName strips the
            // directory.
            httpContents.Add(new HttpContent(ProtocolHttp.ContentType.File, "SYS_FILE", Path.GetFileName(strFirmDataFile), ProtocolHttp.EncryptType.None));    // ファームウェアファイル

            return DeviceCtrl.MakeDllRetCode((int)DllRetBase.OK, (int)DllHttpStatus.OK);
        }
   }
}
