/*
 * Extends the SUD638 camera control for a four-channel model. Snapshots are fetched one channel at
 * a time and saved as separate JPEG files, and the waits after a firmware update and after a
 * reboot both start with a fixed eight-minute sleep. Settings are moved from a key/value text into
 * CGI requests by appending to four caller-owned lists that stay index-aligned, with one entry per
 * request. The DeviceCtrl.UploadCam flags decide which setting blocks are converted, and private
 * tables pair each settings key with its CGI parameter name by position.
 */
using System;
using System.Collections.Generic;
using System.Net;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// カメラコントロールクラス(X8570固有部分)
    /// </summary>
    public class CamCtrlX8570 : CamCtrlSUD638
    {
        /// ----------------------------------------------------
        /// <summary>機種型番(X8570)を返します。</summary>
        /// <value>機種型番(X8570)</value>
        /// ----------------------------------------------------
        public override int ModelNo
        {
            // A fixed model number that this subclass reports in place of the base class value.
            get { return 251; }
        }

        /// ----------------------------------------------------
        /// <summary>このクラスの初期化を行います。</summary>
        /// ----------------------------------------------------
        public CamCtrlX8570()
        {
        }

        //---------------------
        // 機種毎の処理部分 
        //---------------------

        /// ----------------------------------------------------
        /// <summary>カメラ画像を取得して保存します。</summary>
        /// <param name="iPAddr">アクセスするカメラのIPアドレス</param>
        /// <param name="nHttpPortNo">アクセスするカメラのポート番号</param>
        /// <param name="strUserName">管理者権限を持つユーザー名</param>
        /// <param name="strPassword">上記ユーザーのパスワード(パスワードの使用が無効の場合はnull)</param>
        /// <param name="getInfo">ユニット情報(name:ファイル名32文字まで)</param>
        /// <param name="rootSavePath">作成した画像ファイルのツリーのルートパス</param>
        /// <param name="bHttps">https通信か否か</param>
        /// <returns>処理結果</returns>
        /// ----------------------------------------------------
        public override int GetSnapshotCameraImage(IPAddress iPAddr, int nHttpPortNo,
                                       string strUserName, string strPassword,
                                       string rootSavePath, ref DeviceCtrl.StGetInfo getInfo, bool bHttps)
        {
            int nRet;
            // The arrays are indexed zero to three for channels one to four, and both the fetch
            // loop and the save loop rely on that order.
            System.Drawing.Bitmap[] objBitmap = new System.Drawing.Bitmap[4];
            string[] fullPathFileName = new string[4];

            // Each channel gets its own file name built from the unit name, so a name of "Bus01"
            // gives "Bus01_Ch1.jpg" through "Bus01_Ch4.jpg".
            fullPathFileName[0] = String.Format("{0}.jpg", getInfo.name + "_Ch1");
            fullPathFileName[1] = String.Format("{0}.jpg", getInfo.name + "_Ch2");
            fullPathFileName[2] = String.Format("{0}.jpg", getInfo.name + "_Ch3");
            fullPathFileName[3] = String.Format("{0}.jpg", getInfo.name + "_Ch4");

            // Path.Combine puts each file under rootSavePath, so a root of "C:\snap" turns
            // "Bus01_Ch1.jpg" into "C:\snap\Bus01_Ch1.jpg".
            fullPathFileName[0] = System.IO.Path.Combine(rootSavePath, fullPathFileName[0]);
            fullPathFileName[1] = System.IO.Path.Combine(rootSavePath, fullPathFileName[1]);
            fullPathFileName[2] = System.IO.Path.Combine(rootSavePath, fullPathFileName[2]);
            fullPathFileName[3] = System.IO.Path.Combine(rootSavePath, fullPathFileName[3]);
            // All four channels are fetched before any file is written, so a failed fetch on any
            // channel means no file is saved at all.
            for (int i = 0; i < 4; i++)
            {
                // Calls the per-channel overload with 640 and the zero-based channel index, which
                // fills objBitmap[i] through ref and returns a result code.
                nRet = GetSnapshotCameraImage(iPAddr, nHttpPortNo, strUserName, strPassword, 640, ref objBitmap[i], bHttps, i);

                if (!DeviceCtrl.IsSuccess(nRet))
                {
                    // The first failing channel's code is passed straight back, and the later
                    // channels are not fetched.
                    return (nRet);
                }
            }

            // A save can fail partway through the loop, and the files already written for earlier
            // channels stay on disk.
            try
            {
                for (int i = 0; i < 4; i++)
                {
                    objBitmap[i].Save(fullPathFileName[i], System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                // Success is reported as DLL_OK in both parts of the combined return code.
                nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (System.ArgumentNullException ex)
            {
                AcCommon.SharedInstance.AppLog.Write(ex.ToString());
                // This branch logs and returns the same code as the general branch below, so the
                // caller cannot tell a null argument apart from any other save failure.
                nRet = DeviceCtrl.MakeDllRetCode(7040, 5002);
            }
            catch (System.Exception ex)
            {
                AcCommon.SharedInstance.AppLog.Write(ex.ToString());
                nRet = DeviceCtrl.MakeDllRetCode(7040, 5002);
            }

            // The value returned is the success code or one of the save failure codes, because
            // every fetch failure has already returned inside the loop above.
            return (nRet);
        }

        /// ----------------------------------------------------
        /// <summary>ファームウェア反映の完了待ち</summary>
        /// <param name="iPAddress">IPAddress</param>
        /// <param name="httpPortNo">httpPortNo</param>
        /// <param name="userName">userName</param>
        /// <param name="password">password</param>
        /// <param name="bHttps">https通信か否か</param>
        /// <returns>処理結果</returns>
        /// ----------------------------------------------------
        protected override int WaitForEndofUpdateFirmware(IPAddress iPAddress, int httpPortNo, string userName, string password, bool bHttps)
        {
            // Blocks the calling thread for 480000 ms, which is eight minutes, before the base
            // class starts its own completion check.
            System.Threading.Thread.Sleep(480000);

            return base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password, bHttps);
        }

        /// ----------------------------------------------------
        /// <summary>再起動の完了待ち</summary>
        /// <returns>処理結果</returns>
        /// ----------------------------------------------------
        protected override int WaitForReboot()
        {
            // Unlike the firmware wait, this never contacts the camera: it sleeps eight minutes
            // and then reports success unconditionally.
            System.Threading.Thread.Sleep(480000);
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }

        /// ----------------------------------------------------
        /// <summary>ブロックタイトル設定コマンドの組み合わせ処理</summary>
        /// <param name="strSetData">設定用データ</param>
        /// <param name="iCGIhttpMethodList">リストしたiCGIhttpMethodを格納したリストを代入します。</param>
        /// <param name="strCGINameList">リストしたstrCGINameを格納したリストを代入します。</param>
        /// <param name="strCGIParmList">リストしたstrCGIParmを格納したリストを代入します。</param>
        /// <param name="brebootList">再読み込みフラグを格納したリスト</param>
        /// <param name="mergeFlg">GCI情報マージ有無のフラグ</param>
        /// <returns>CGIパラメータを格納したリストの数</returns>
        /// ----------------------------------------------------
        protected override int Setdata3ParamMergeFlgToUpload(string strSetData, List<int> iCGIhttpMethodList, List<string> strCGINameList, List<string> strCGIParmList, List<bool> brebootList, long mergeFlg)
        {
            // Counts the requests added by this call, from 0 to 2. Each request adds one item to
            // each of the four lists so that their positions stay aligned.
            int iCGIParmCnt = 0;

            // Collects the setdata parameters from both multicast tables so that they go out
            // together in a single request.
            List<string> strset_ch_cgiparam_list = new List<string>();

            // ブロックタイトルの設定コマンド
            if (!DeviceCtrl.UploadCam[0])
            {
                // The block title is converted only while UploadCam[0] is false. IndexOf finds the
                // first "CAMTITLE" anywhere in the text.
                string strCAMTITLE = "CAMTITLE";
                int tmpkeyitem = strSetData.IndexOf(strCAMTITLE, 0);
                if (tmpkeyitem >= 0)
                {
                    int iStart;
                    int iCount;
                    string strValue;

                    // The value starts two characters after the end of the key and stops two
                    // characters before the next newline. With the key at index 0 and the newline
                    // at index 20, iStart is 10 and iCount is 8, so the value is characters 10 to
                    // 17. If no newline follows, IndexOf returns -1, iCount turns negative and
                    // Substring throws ArgumentOutOfRangeException.
                    iStart = tmpkeyitem + strCAMTITLE.Length + 2;
                    iCount = strSetData.IndexOf("\n", iStart) - (2 + iStart);
                    strValue = strSetData.Substring(iStart, iCount);

                    iCGIParmCnt++;
                    // Method code, CGI path, parameter string and reboot flag are added in this
                    // order, one item per list. A false reboot flag marks that this request needs
                    // no restart.
                    iCGIhttpMethodList.Add(1);
                    // The title is sent on its own to set_basic as "cam_title=<value>", apart from
                    // the multicast request below.
                    strCGINameList.Add(string.Format("{0}", "/cgi-bin/set_basic"));
                    strCGIParmList.Add(string.Format("{0}={1}", "cam_title", strValue));
                    brebootList.Add(false);
                }
            }

            // Multicast addresses and ports are converted only while UploadCam[1] is false. Every
            // key found in either table is merged into one setdata call.
            if (!DeviceCtrl.UploadCam[1])
            {
                /*マルチ配信アドレス1*/
                for (int type = 0; type < SET_H264_MULTI_ADDR_CH_ST1_TBL.Length; type++)
                {
                    // The loop index links each settings key to the CGI parameter name at the same
                    // position. Because the paired tables hold identical strings, each parameter
                    // is sent under the key it was read from.
                    int tmpkeyitem = strSetData.IndexOf(SET_H264_MULTI_ADDR_CH_ST1_TBL[type], 0);
                    if (tmpkeyitem >= 0)
                    {
                        int iStart;
                        int iCount;
                        string strValue;

                        // The value is cut out with the same two-character offsets as the title,
                        // and the same rule on a missing newline applies.
                        iStart = tmpkeyitem + SET_H264_MULTI_ADDR_CH_ST1_TBL[type].Length + 2;
                        iCount = strSetData.IndexOf("\n", iStart) - (2 + iStart);
                        strValue = strSetData.Substring(iStart, iCount);

                        // For example, a found "H264MLPORT_CH2" key adds "H264MLPORT_CH2=<value>"
                        // to the merged list.
                        strset_ch_cgiparam_list.Add(string.Format("{0}={1}", CGI_MULTI_ADDR_CH_ST1_TBL[type], strValue));
                    }
                }
                /*マルチ配信アドレス2*/
                for (int type = 0; type < SET_H264_MULTI_ADDR_CH_ST2_TBL.Length; type++)
                {
                    // The second stream's keys are looked up in the same way and added to the same
                    // list, so both streams end up in one request.
                    int tmpkeyitem = strSetData.IndexOf(SET_H264_MULTI_ADDR_CH_ST2_TBL[type], 0);
                    if (tmpkeyitem >= 0)
                    {
                        int iStart;
                        int iCount;
                        string strValue;

                        iStart = tmpkeyitem + SET_H264_MULTI_ADDR_CH_ST2_TBL[type].Length + 2;
                        iCount = strSetData.IndexOf("\n", iStart) - (2 + iStart);
                        strValue = strSetData.Substring(iStart, iCount);

                        strset_ch_cgiparam_list.Add(string.Format("{0}={1}", CGI_MULTI_ADDR_CH_ST2_TBL[type], strValue));
                    }
                }

                // A setdata request is added only when at least one multicast key was found, which
                // prevents an empty request from being queued.
                if (strset_ch_cgiparam_list.Count > 0)
                {
                    iCGIParmCnt++;
                    iCGIhttpMethodList.Add(1);
                    strCGINameList.Add(string.Format("{0}", "/cgi-bin/setdata"));
                    // CombineCGIParms turns the collected name=value pairs into the single
                    // parameter string for this request.
                    strCGIParmList.Add(CombineCGIParms(strset_ch_cgiparam_list));
                    strset_ch_cgiparam_list.Clear();
                    brebootList.Add(false);
                }

            }

            // The caller can use this count to know how many entries at the end of each list this
            // call added.
            return iCGIParmCnt;
        }
        //---------------------
        // プライベート変数
        //---------------------
        /// <summary>
        /// 設定値の設定(設定対象チャンネル毎にマルチ配信アドレスをセットするCGIへ渡すパラメータ用)
        /// </summary>
        private static readonly string[] SET_H264_MULTI_ADDR_CH_ST1_TBL = {
                                                         "H264MLADD_1_CH1",
                                                         "H264MLADD_1_CH2",
                                                         "H264MLADD_1_CH3",
                                                         "H264MLADD_1_CH4",
                                                         "H264MLPORT_CH1",
                                                         "H264MLPORT_CH2",
                                                         "H264MLPORT_CH3",
                                                         "H264MLPORT_CH4",
                                                     };

        /// <summary>
        /// 設定値の設定(設定対象チャンネル毎にマルチ配信2アドレスをセットするCGIへ渡すパラメータ用)
        /// </summary>
        private static readonly string[] SET_H264_MULTI_ADDR_CH_ST2_TBL = {
                                                         "H264MLADD_2_CH1",
                                                         "H264MLADD_2_CH2",
                                                         "H264MLADD_2_CH3",
                                                         "H264MLADD_2_CH4",
                                                         "H264MLPORT_2_CH1",
                                                         "H264MLPORT_2_CH2",
                                                         "H264MLPORT_2_CH3",
                                                         "H264MLPORT_2_CH4",
                                                     };

        /// <summary>
        /// GCI情報からCGI情報への変換用テーブル(設定対象チャンネル毎にマルチ配信アドレスをセットするCGIへ渡すパラメータ用)
        /// </summary>
        private static readonly string[] CGI_MULTI_ADDR_CH_ST1_TBL = {
                                                         "H264MLADD_1_CH1",
                                                         "H264MLADD_1_CH2",
                                                         "H264MLADD_1_CH3",
                                                         "H264MLADD_1_CH4",
                                                         "H264MLPORT_CH1",
                                                         "H264MLPORT_CH2",
                                                         "H264MLPORT_CH3",
                                                         "H264MLPORT_CH4",
                                                     };

        /// <summary>
        /// GCI情報からCGI情報への変換用テーブル(設定対象チャンネル毎にマルチ配信2アドレスをセットするCGIへ渡すパラメータ用)
        /// </summary>
        private static readonly string[] CGI_MULTI_ADDR_CH_ST2_TBL = {
                                                         "H264MLADD_2_CH1",
                                                         "H264MLADD_2_CH2",
                                                         "H264MLADD_2_CH3",
                                                         "H264MLADD_2_CH4",
                                                         "H264MLPORT_2_CH1",
                                                         "H264MLPORT_2_CH2",
                                                         "H264MLPORT_2_CH3",
                                                         "H264MLPORT_2_CH4",
                                                     };

    }//end of class
}
