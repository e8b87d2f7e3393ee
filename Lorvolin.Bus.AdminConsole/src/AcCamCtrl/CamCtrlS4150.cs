/*
 * Adapts the CamCtrlSUD638 camera control to model number 244. It lengthens the firmware and
 * reboot waits. It also turns downloaded setup data text into CGI POST requests for the camera
 * title and for two groups of H.264 settings. Setdata3ParamMergeFlgToUpload adds each request as
 * one entry in each of four parallel lists (HTTP method, CGI path, parameter string, reboot flag),
 * so entry n of every list describes the same request. A true flag in DeviceCtrl.UploadCam at
 * index 0 or 1 skips the title or the H.264 group.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    public class CamCtrlS4150 : CamCtrlSUD638
    {
        /// <summary>
        /// Reported model number; this replaces the 207 reported by CamCtrlSUD638.
        /// </summary>
        public override int ModelNo { get { return 244; } }

        public CamCtrlS4150() : base()
        {
        }

        /// <summary>
        /// ファームウェアのリセットが有効になるまで待ち(内部)(オーバーライド)
        /// </summary>
        /// <param name="iPAddress">カメラのIPアドレス</param>
        /// <param name="httpPortNo">カメラへの通信ポート</param>
        /// <param name="userName">カメラへのアクセスユーザ名</param>
        /// <param name="password">カメラへのアクセスパスワード</param>
        /// <returns>待ち応答 0(成功),Not 0(エラー)</returns>
        protected override int WaitForEndofUpdateFirmware(IPAddress iPAddress, int httpPortNo, string userName, string password, bool bHttps)
        {
            // Adds 8 minutes in front of CamCtrlSUD638's 17-minute sleep, so 25 minutes pass
            // before the inherited device check runs.
            System.Threading.Thread.Sleep(8 * 60 * 1000);
 
            return base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password, bHttps);
        }

        /// <summary>
        /// 再起動完了待ち(内部)(オーバーライド)
        /// </summary>
        /// <returns>待ち応答 0(成功),Not 0(エラー)</returns>
        protected override int WaitForReboot()
        {
            // Unlike the firmware wait, this does not call the base method: it sleeps a fixed 8
            // minutes and always reports success.
            System.Threading.Thread.Sleep(8 * 60 * 1000);

            return (DeviceCtrl.MakeDllRetCode(EcRet.DEV_SUCCESS, EcRetDetail.DEV_SUCCESS));
        }

        /// <summary>
        /// 設定データのCGI送信用パラメータを作る
        /// </summary>
        /// <param name="strSetData">カメラからダウンロードしたセットアップデータ</param>
        /// <param name="iCGIhttpMethodList">Httpメソッド</param>
        /// <param name="strCGINameList">CGI名</param>
        /// <param name="strCGIParmList">CGIパラメータ</param>
        /// <returns>リストに突っ込んだ要素数</returns>
        protected override int Setdata3ParamMergeFlgToUpload(string strSetData, List<Int32> iCGIhttpMethodList, List<string> strCGINameList, List<string> strCGIParmList, List<bool> brebootList, long mergeFlg)
        {
            int ret;

            // Collects name=value pairs for one H.264 request. It is cleared after each request is
            // built, so the second request does not repeat the first one's pairs.
            List<string> strCGIParmListPart = new List<string>();
            int i = 0;
            int iCgiCnt = 0;

            if (!(DeviceCtrl.UploadCam[0]))
            {
                string strCmpFlag = "CAMTITLE";
                int iStrPos, iStrStartPos, iStrLength;
                string strCamTitle;

                // カメラタイトル
                iStrPos = strSetData.IndexOf(strCmpFlag, 0);
                // The value starts two characters after the keyword and ends two characters before
                // the next newline. For example, CAMTITLE found at index 10 gives a start of 10 +
                // 8 + 2 = 20; a newline at 27 then gives a length of 27 - 2 - 20 = 5, so
                // characters 20 to 24 are taken.
                if (iStrPos >= 0)
                {
                    // 比較対象文字の長さ＋「は=」の2文字
                    iStrStartPos = (iStrPos) + strCmpFlag.Length + 2;

                    // 取得文字の終端位置を計算する
                    iStrLength = (strSetData.IndexOf("\n", iStrStartPos) - 2 - iStrStartPos);

                    // カメラタイトルを取得
                    if (iStrLength < 0)
                    {
                        // Reached when no newline follows the value, or when the newline lies
                        // within two characters of the start; the value then ends at the next
                        // double quote instead.
                        iStrLength = strSetData.IndexOf("\"", iStrStartPos) - iStrStartPos;
                    }
                    strCamTitle = strSetData.Substring(iStrStartPos, iStrLength);

                    // Counts the requests added; the final total, from 0 to 3, is the return
                    // value. Every request built here is marked as not needing a reboot.
                    iCgiCnt++;

                    // 送信要素追加
                    iCGIhttpMethodList.Add(ProtocolHttp.HTTP_METHOD_CGIPOST);
                    strCGINameList.Add(string.Format("/cgi-bin/set_basic"));
                    strCGIParmList.Add(string.Format("cam_title={0}", strCamTitle));
                    brebootList.Add(false);
                }
            }

            // H264
            if (!(DeviceCtrl.UploadCam[1]))
            {
                // Each key in the first table is paired by index with the parameter name
                // CGI_MULTI_ADDR_TBL[i], so both tables are read with the same i.
                for (i = 0; i < CamCtrl.SET_H264_MULTI_ADDR_ST1_TBL.Length; i++)
                {
                    int iStrPos, iStrStartPos, iStrLength;
                    string strRetVal;
                    int j;

                    // strCmpString[iCnt]の後に「,」が続いている物を探してそれ以外は笑い飛ばす
                    for (j = 0; j <= strSetData.Length; j++)
                    {
                        // j advances by only one per pass, so a skipped occurrence is found again
                        // until j moves past its index. The loop ends when no further occurrence
                        // exists, or at the first occurrence followed by a comma.
                        iStrPos = strSetData.IndexOf(CamCtrl.SET_H264_MULTI_ADDR_ST1_TBL[i], j);
                        if (iStrPos < 0)
                        {
                            break;
                        }

                        // Only occurrences whose next character is a comma are taken; a key
                        // followed by anything else, such as a longer keyword starting with the
                        // same text, is passed over.
                        string strTmp = strSetData.Substring((CamCtrl.SET_H264_MULTI_ADDR_ST1_TBL[i].Length) + iStrPos, 1);
                        if (strTmp == ",")
                        {
                            // 比較対象文字の長さ＋「は=」の2文字
                            iStrStartPos = (iStrPos) + CamCtrl.SET_H264_MULTI_ADDR_ST1_TBL[i].Length + 2;   

                            // 取得文字の終端位置を計算する
                            iStrLength = (strSetData.IndexOf("\n", iStrStartPos)) - 2 - iStrStartPos;

                            // 比較対象文字を発見、値を取得
                            if (iStrLength < 0)
                            {
                                iStrLength = strSetData.IndexOf("\"", iStrStartPos) - iStrStartPos;
                            }
                            strRetVal = strSetData.Substring(iStrStartPos, iStrLength);
                            strCGIParmListPart.Add(string.Format("{0}={1}", CamCtrl.CGI_MULTI_ADDR_TBL[i], strRetVal));

                            break;
                        }
                    }
                }

                if (strCGIParmListPart.Count > 0)
                {
                    iCgiCnt++;
                    iCGIhttpMethodList.Add(ProtocolHttp.HTTP_METHOD_CGIPOST);
                    strCGINameList.Add(string.Format("/cgi-bin/set_h264"));
                    // All pairs from the first table go out as a single set_h264 request, joined
                    // by CombineCGIParms.
                    strCGIParmList.Add(CombineCGIParms(strCGIParmListPart));
                    strCGIParmListPart.Clear();
                    brebootList.Add(false);
                }

                // The second table also takes its parameter names from CGI_MULTI_ADDR_TBL by the
                // same index, but it uses the first occurrence of each key with no comma check.
                for (i = 0; i < CamCtrl.SET_H264_MULTI_ADDR_ST2_TBL.Length; i++)
                {
                    int iStrPos, iStrStartPos, iStrLength;
                    string strRetVal;

                    // 比較対象文字列の位置取り
                    iStrPos = strSetData.IndexOf(CamCtrl.SET_H264_MULTI_ADDR_ST2_TBL[i], 0);
                    if (iStrPos >= 0)
                    {
                        // 比較対象文字の長さ＋「は=」の2文字
                        iStrStartPos = (iStrPos) + CamCtrl.SET_H264_MULTI_ADDR_ST2_TBL[i].Length + 2;

                        // 取得文字の終端位置を計算する
                        iStrLength = (strSetData.IndexOf("\n", iStrStartPos)) - 2 - iStrStartPos;

                        // 比較対象文字を発見、値を取得
                        if (iStrLength < 0)
                        {
                            iStrLength = strSetData.IndexOf("\"", iStrStartPos) - iStrStartPos;
                        }
                        strRetVal = strSetData.Substring(iStrStartPos, iStrLength);
                        strCGIParmListPart.Add(string.Format("{0}={1}", CamCtrl.CGI_MULTI_ADDR_TBL[i], strRetVal));
                    }
                }

                if (strCGIParmListPart.Count > 0)
                {
                    iCgiCnt++;
                    iCGIhttpMethodList.Add(ProtocolHttp.HTTP_METHOD_CGIPOST);
                    // Pairs from the second table form a separate set_h264_2 request, which is
                    // added only if at least one key was found.
                    strCGINameList.Add(string.Format("/cgi-bin/set_h264_2"));
                    strCGIParmList.Add(CombineCGIParms(strCGIParmListPart));
                    strCGIParmListPart.Clear();
                    brebootList.Add(false);
                }
            }

            ret = iCgiCnt;

            return (ret);
        }
    }
}
