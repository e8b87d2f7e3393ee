/*
 * Builds the form fields for a decoder firmware upload in which the password is sent encoded
 * rather than as entered. It first fetches the update CGI page through the registered HTTP
 * transfer and takes a key from the value attribute of the input whose name begins with KEY,
 * falling back to a fixed key when none is found. The password is XORed character by character
 * with that key, with the key repeating, and each result is written as two uppercase hex digits.
 * The base class is then called for its own checks, and its content list is replaced by the fields
 * built here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web;              // HttpUtiltyを利用するために追加
using System.Threading;        // Sleepを利用するために追加
using System.Globalization;    // AssemblyDescriptionを利用するために追加
using System.Security.Cryptography;
using System.IO;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
    // デコーダコントローラクラス
    public class DecoderCtrlGXD400Latest : DecoderCtrlGXD400v10x
    {
        // コンストラクタ
        public DecoderCtrlGXD400Latest() : base()
        {
            // なし
        }

        // バージョンアップを行う際に送信する内容を生成する(オーバーライドメソッド)
        protected override Int32 CreateVersionUpInformationForSystem(string strUserName, string strPassword, string strFirmDataFile, ref String verUpCgiName, ref List<HttpContent> httpContents)
        {
            bool bRet = true;

            string strHashKey = string.Empty;
            string strPassEnc = String.Empty;
            int nKeyCount = 0;
            char chEndRes;
            int nRes;
            char chTmp;

            // ユーザアカウント情報を暗号化する際に使用するオフセットデータを取得する {

            // デコーダのオフセットデータ取得処理を行う為、DLLに登録されているプロトコルトランスファを取得する
            ProtocolHttp clientHttp = this.MyProtocolTransfer;
            // Without a transfer object no HTTP request can be made, so the method stops before
            // any network access and returns a logical-error code.
            if(null == clientHttp)
            {
                return DeviceCtrl.MakeDllRetCode((int)STD_IO_ERRORS_BASE.ERR_LOGICAL, (int)LCL_EMSG_CMN.CANT_GET_DLL_PROTOCOL_TRANSFER);    // DLL内でソケット通信の送受信を行わない場合
            }

            // ログイン画面の先頭ページ(CGIパス)へアクセスし、オフセットデータを取得する [VJT-2412]
            WebResult webResult = clientHttp.HttpGet("/cgi-bin/update.cgi", StdProtocolCommon.ResponseTypes.String);

            // Web結果が不正な場合は遷移処理を行わない
            if (false == this.MyProtocolTransfer.IsSuccess(webResult.StatusCode))
            {
                // The HTTP status itself is carried as the detail code, so callers can see which
                // status the device returned.
                return DeviceCtrl.MakeDllRetCode((int)STD_IO_ERRORS_BASE.ERR_LOGICAL, webResult.StatusCode);
            }
            else if (true == string.IsNullOrEmpty(webResult.ResponseString))
            {
                // A successful status with an empty body still leaves nothing to parse for the
                // key.
                return DeviceCtrl.MakeDllRetCode((int)STD_IO_ERRORS_BASE.ERR_LOGICAL, (int)PROTOCOL_HTTPSTATUS.NO_DATA_RECV);
            }

            //parse command name to trees nodes. get server-random key string from hidden input

            // DLL内部で使用するキーワードを初期化する
            strHashKey = string.Empty;

            // The search ignores case, and a match at index 0 is treated the same as no match: the
            // key stays empty and the fallback key is chosen below.
            int nKeyStrIdxStart = webResult.ResponseString.IndexOf("name=\"KEY", StringComparison.CurrentCultureIgnoreCase);
            if (0 < nKeyStrIdxStart)
            {
                // "name="KEY"以降のinput要素の終了を表す">" or "/>"の直前までの文字列を切り出し、value属性値を取得する
                String inputValueStrFrom_name_eq_KEY_To_elementEnd = String.Empty;
                // The input element is taken to end at the first line break after the match; both
                // LF and CR are searched so CRLF, LF-only and CR-only bodies all work.
                int inputElementEndIdx = webResult.ResponseString.IndexOf("\n", nKeyStrIdxStart, StringComparison.CurrentCultureIgnoreCase);
                int inputElementEndIdx2 = webResult.ResponseString.IndexOf("\r", nKeyStrIdxStart, StringComparison.CurrentCultureIgnoreCase);
                if(0 > inputElementEndIdx && 0 > inputElementEndIdx2)
                {
                    // With no line break the slice runs up to the last index, so the final
                    // character of the body is left out.
                    inputElementEndIdx = webResult.ResponseString.Length - 1;    // 改行コードによる区切りが出来なかった場合は、受信データ全てをinput要素の切り出しに使用する
                }
                else if(0 > inputElementEndIdx || 0 > inputElementEndIdx2)
                {
                    inputElementEndIdx = Math.Max(inputElementEndIdx, inputElementEndIdx2);    // 片方の改行コードのみ見つかった場合はそちらを使用する
                }
                else
                {
                    // When both are found the nearer one wins; for a CRLF ending that is the CR.
                    inputElementEndIdx = (inputElementEndIdx < inputElementEndIdx2) ? inputElementEndIdx : inputElementEndIdx2;
                }
                // Stops before the Substring call when the end index is zero.
                if(0 >= inputElementEndIdx)
                {
                    return DeviceCtrl.MakeDllRetCode((int)STD_IO_ERRORS_BASE.ERR_LOGICAL, (int)PROTOCOL_HTTPSTATUS.NO_DATA_RECV);
                }
                
                // The slice starts at the last line break at or before the match, taking the later
                // of LF and CR, so it covers the whole line holding the KEY input.
                int inputElementStartIdx = webResult.ResponseString.LastIndexOf("\n", nKeyStrIdxStart, StringComparison.CurrentCultureIgnoreCase);
                int inputElementStartIdx2 = webResult.ResponseString.LastIndexOf("\r", nKeyStrIdxStart, StringComparison.CurrentCultureIgnoreCase);
                if(0 > inputElementStartIdx && 0 > inputElementStartIdx2)
                {
                    inputElementStartIdx = 0;     // 改行コードによる区切りが出来なかった場合は、受信データの最初から使用する
                }
                else
                {
                    inputElementStartIdx = (inputElementStartIdx > inputElementStartIdx2) ? inputElementStartIdx : inputElementStartIdx2;
                }

                // input要素のvalue属性値の開始位置を検索する
                inputValueStrFrom_name_eq_KEY_To_elementEnd = webResult.ResponseString.Substring(inputElementStartIdx, inputElementEndIdx - inputElementStartIdx);
                String keywordStr = "value=\"";
                int nKeyWordIdxStart = inputValueStrFrom_name_eq_KEY_To_elementEnd.IndexOf(keywordStr, StringComparison.CurrentCultureIgnoreCase);
                // When value=" is not found after the start of the slice, the key stays empty.
                if (0 < nKeyWordIdxStart)
                {
                    // value属性値の開始位置を開始文字から数えた正しいインデックスに修正する
                    nKeyWordIdxStart = keywordStr.Length + nKeyWordIdxStart;
                    // value属性値の終了位置を検索する
                    int nKeyEnd = inputValueStrFrom_name_eq_KEY_To_elementEnd.IndexOf("\"", nKeyWordIdxStart);

                    //exchange key name
                    strHashKey = string.Empty;
                    // With no closing quote the key stays empty; for a line such as name="KEY"
                    // value="ab12" the key becomes ab12.
                    if (0 < nKeyEnd)
                    {
                        strHashKey = inputValueStrFrom_name_eq_KEY_To_elementEnd.Substring(nKeyWordIdxStart, nKeyEnd - nKeyWordIdxStart);
                    }
                }
            }

            if (true == String.IsNullOrEmpty(strHashKey))
            {
                // Used whenever the page gave no usable key, so the encoding below always has at
                // least one key character to index.
                strHashKey = "KeYc0dE";  // PGへ供給済のSDKサンプルコードを元にデバイス種別に依らず使われるキーワードとして再定義
            }

            // } ユーザアカウント情報を暗号化する際に使用するオフセットデータを取得する

            // ユーザアカウント情報を暗号化する
            int nKeyNameLength = strHashKey.Length;
            nKeyCount = 0;
            strPassEnc = String.Empty;
            int i = 0;
            // An empty password gives an empty encoded string; the do-while would otherwise read
            // index 0 of an empty string.
            if (0 < strPassword.Length)
            {
                do
                {
                    chEndRes = strPassword[i];
                    // Each password character is XORed with the current key character; for example
                    // 'a' (0x61) with 'K' (0x4B) gives 0x2A, which is written below as "2A".
                    chEndRes = (char)(((int)strHashKey[nKeyCount]) ^ ((int)chEndRes));
                    nKeyCount++;

                    // High nibble first, then low; values 10 to 15 become A to F by adding 55, so
                    // each XOR result turns into two hex digits.
                    chTmp = (char)(chEndRes >> 4);
                    if (chTmp < 10)
                    {
                        strPassEnc = strPassEnc + string.Format("{0:s}", (char)(chTmp + '0'));
                    }
                    else
                    {
                        strPassEnc = strPassEnc + string.Format("{0:s}", (char)(chTmp + 55 /* 'A': 10 */));
                    }

                    chTmp = (char)(chEndRes & 0x0F);
                    if (chTmp < 10)
                    {
                        strPassEnc = strPassEnc + string.Format("{0:s}", (char)(chTmp + '0'));
                    }
                    else
                    {
                        strPassEnc = strPassEnc + string.Format("{0:s}", (char)(chTmp + 55 /* 'A': 10 */));
                    }
                    // The key index wraps to 0 after the last key character, so with a 7-character
                    // key the 8th password character uses the first key character again.
                    nKeyCount = (nKeyCount < nKeyNameLength) ? nKeyCount : 0;

                    i++;

                } while (i < strPassword.Length);
            }
            // } ユーザアカウント情報を暗号化する

            nRes = base.CreateVersionUpInformationForSystem(strUserName, strPassword, strFirmDataFile, ref verUpCgiName, ref httpContents);
            // A failure from the base builder is passed through unchanged; on success only its
            // return code and whatever it left in verUpCgiName are kept, because the content list
            // is rebuilt below.
            if (false == DeviceCtrl.IsSuccess(nRes))
            {
                return nRes;
            }

            // 戻り値設定
            httpContents = new List<HttpContent>();

            // CGI画面に表示したHTMLソース上のname値を設定する
            String strName = "AUTH";
            // The AUTH field carries its own name as its value.
            httpContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, strName, strName, ProtocolHttp.EncryptType.None));
            httpContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "USER", strUserName, ProtocolHttp.EncryptType.None));      // ユーザ名
            // A fixed mask of sixteen asterisks is sent whatever the password length; the real
            // credential travels in PASS.
            httpContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "PASSVIEW", "****************", ProtocolHttp.EncryptType.None));            // パスワード(CGI画面表示用[8*8の表示])
            // Sent with EncryptType.None because the value is already the hex-encoded XOR result.
            httpContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "PASS", strPassEnc, ProtocolHttp.EncryptType.None));                // 暗号化されたパスワード
            // Only the file name goes into the field value, since Path.GetFileName strips the
            // directory.
            httpContents.Add(new HttpContent(ProtocolHttp.ContentType.File, "FILE", Path.GetFileName(strFirmDataFile), ProtocolHttp.EncryptType.None));                  // ファームウェアファイル名
            httpContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "HTML", "INIT", ProtocolHttp.EncryptType.None));

            return DeviceCtrl.MakeDllRetCode((int)DllRetBase.OK, (int)DllHttpStatus.OK);
        }
   }
}
