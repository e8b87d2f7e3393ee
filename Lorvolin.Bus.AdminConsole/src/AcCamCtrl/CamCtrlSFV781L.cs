/*
 * Uploads a settings file to one camera model and turns saved settings text into queued CGI
 * requests. UploadPropertyS2 reads the camera's current settings. When user authentication is off,
 * it posts user=1 to reg_user. It then runs UpdateSetdataS2 with the .dat file and reads the
 * settings back into m_SetDataAfter. Finally it hands the settings read before the update to
 * UploadSetdata3 with merge flag 1. Setdata3ParamMergeFlgToUpload parses lines of the form
 * key,"value": the title and multicast values come from the text it is given, while the image
 * selection that picks which set_h264 CGIs to queue comes from m_SetDataAfter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// Overrides the model number, the S2 property upload and the three-point merge step of
    /// CamCtrlSFV631L, and adds SetDataAfter to carry the read-back settings from the upload into
    /// the merge.
    /// </summary>
    public class CamCtrlSFV781L : CamCtrlSFV631L
    {
        ///
        /// H264マルチキャスト設定のCGI発行パラメータ
        /// set_h264_3 ターン3 画像選択=4M(既設定)
        /// 
        private static string[] SET_H264_MULTI_ADDR_ST3_TBL =
        {
            "H264MLADD_3",
            "H264MLPORT_3"
        };
        /// 
        /// H264マルチキャスト設定のCGI発行パラメータ
        /// set_h264_4 ターン4 画像選択=4M以外(既設定)
        /// 
        private static string[] SET_H264_MULTI_ADDR_ST4_TBL =
        {
            "H264MLADD_4,",
            "H264MLPORT_4,"
        };

        ///
        /// 画像選択　8m30
        /// 
        private static string Image8MegaPixel_16_9_30fps = "8m_30";
        ///
        /// 画像選択　8m15
        /// 
        private static string Image8MegaPixel_16_9_15fps = "8m_15";
        ///
        /// 画像選択　12m
        /// 
        private static string Image12MegaPixel_4_3_15fps = "12m";
        ///
        /// 画像選択　5m
        /// 
        private static string Image5MegaPixel_4_3_30fps = "5m";
        ///
        /// 画像選択　4m
        /// 
        private static string Image4MegaPixel_16_9_30fps = "4m";
        ///
        /// 画像選択　切り出し
        /// 
        private static string ImageCropping_16_9_30fps = "crop";


        // 認証方式、認証形式
        private static string AUTH_TYPE = "UAUTH";
        /// <summary>
        /// UAUTH is read as the authentication switch, and only the value 1 counts as on; UAUTHMTD
        /// decides the nonAuthAccount flag passed to UpdateSetdataS2.
        /// </summary>
        private static string AUTH_METHOD = "UAUTHMTD";


        #region プロパティ
        public override int ModelNo
        {
            get
            {
                return 168;
            }
        }

        ///
        /// 更新後セットデータ プロパティ
        /// 
        protected string m_SetDataAfter;
        /// <summary>
        /// Settings text read back after UpdateSetdataS2. UploadPropertyS2 resets it to an empty
        /// string first, so it stays empty when the upload stops before the read-back, and the
        /// merge then finds no IMAGESELECT.
        /// </summary>
        public string SetDataAfter
        {
            get
            {
                return m_SetDataAfter;
            }
            set
            {
                m_SetDataAfter = value;
            }
        }



        #endregion
        #region コンストラクタ
        public CamCtrlSFV781L()
        {
        }
        #endregion


        /// <summary>
        /// プロパティアップロード
        /// </summary>
        /// <param name="iPAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">HTTPポート番号</param>
        /// <param name="strUserName">カメラにログインするユーザー名</param>
        /// <param name="strPassword">カメラにログインするパスワード</param>
        /// <param name="strExtentionFile">msf/settingfile</param>
        /// <param name="modelName">機種名</param>
        protected override int UploadPropertyS2(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strExtentionFile, string modelName, bool bHttps)
        {
            // If user authentication was switched on here and no exception was caught, the finally
            // block overwrites this, so the method then returns MakeDllRetCode(DLL_OK, DLL_OK).
            int errorCode;

            // Kept in instance fields; they are set even when the extension check below throws.
            m_strAdminUserName = strUserName;
            m_strAdminPassword = strPassword;
            m_nHttpPortNo = nHttpPortNo;

            string sAddrValue = string.Empty;

            byte[] responseSetdata = null;

            // Cleared at the start so a read-back left from an earlier upload cannot drive the
            // image-selection logic of this one.
            m_SetDataAfter = sAddrValue;


            // isAuth stays true unless UAUTH reads as something other than 1; nonAuthAccount stays
            // true unless UAUTHMTD is 2 or empty.
            bool isAuth = true;
            bool nonAuthAccount = true;
            string sttPath;
            string sttValue;

            ProtocolHttp prot;

            AdminConsoleException ex = null;
            Exception ex2 = null;

            string sthhData = null;
            sttPath = Path.GetExtension(strExtentionFile);
            // The comparison ignores case, so settings.DAT passes. Any other extension throws
            // before the try, so neither the catch blocks nor the finally run for it.
            if (0 != String.Compare(sttPath, ".dat", true, System.Globalization.CultureInfo.CurrentCulture))
            {
                errorCode = DeviceCtrl.MakeDllRetCode(7064, 5052);
                throw new AdminConsoleException(errorCode);
            }
            string sHostIP = ConvertIp.ToString(iPAddr.GetAddressBytes());

            try
            {
                responseSetdata = null;
                // Snapshot of the settings before the update. It is reused at the end as the data
                // given to UploadSetdata3, so these pre-update values are the ones merged back.
                errorCode = GetSetdata(iPAddr, ref responseSetdata, bHttps);
                if (!DeviceCtrl.IsSuccess(errorCode))
                {
                    return errorCode;
                }

                var sResponseSetdata = Encoding.UTF8.GetString(responseSetdata);

                sttValue = string.Empty;
                string sCertifications = string.Empty;

                sttPath = AUTH_TYPE;

                sttValue = this.GetKeywordString2(sttPath, sResponseSetdata);

                // Any value other than exactly 1, an empty one included, counts as authentication
                // off.
                if (sttValue != "1")
                    isAuth = false;
                sttPath = AUTH_METHOD;
                sCertifications = this.GetKeywordString2(sttPath, sResponseSetdata);
                // Method 2 or no value turns nonAuthAccount off; for example, a UAUTHMTD of 1
                // leaves it true.
                if ((sCertifications == "2") || (sCertifications == string.Empty))
                {
                    nonAuthAccount = false;
                }

                // With authentication off, user=1 is posted before the update and the finally
                // block posts user=0 afterwards, so the switch is turned back after exceptions and
                // early returns too.
                if (false == isAuth)
                {
                    prot = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);

                    ProtocolHttp pH = prot;
                    if (bHttps)
                    {
                        prot.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
                    }
                    int nResponseStatus = -1;
                    sthhData = String.Empty;
                    sttValue = "user=1";
                    errorCode = pH.HttpPost("/cgi-bin/reg_user", "application/x-www-form-urlencoded", sttValue, ref nResponseStatus, ref sthhData, bHttps);
                    // The reg_user result is not used: errorCode is set to OK here whatever the
                    // post returned, and the GetInfo result below is not checked either.
                    errorCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
                    DeviceCtrl.StGetInfo baseinf = null;
                    DeviceCtrl.GetInfo(iPAddr, nHttpPortNo, strUserName, strPassword, modelName, ref baseinf, bHttps);
                }

                errorCode = UpdateSetdataS2(iPAddr, nHttpPortNo, strUserName, strPassword, strExtentionFile, modelName, bHttps, nonAuthAccount);

                if (!DeviceCtrl.IsSuccess(errorCode))
                {
                    return errorCode;
                }

                byte[] responseSetdataAfter = null;
                // Second read, after the update. This text becomes m_SetDataAfter, which the merge
                // step uses for IMAGESELECT.
                errorCode = GetSetdata(iPAddr, ref responseSetdataAfter, bHttps);
                if (!DeviceCtrl.IsSuccess(errorCode))
                {
                    return errorCode;
                }

                var sResponseSetdataAfter = Encoding.UTF8.GetString(responseSetdataAfter);
                m_SetDataAfter = sResponseSetdataAfter;

                CamNetworkInfo inf = null;

                sthhData = string.Empty;
                long mergeFlgToUpload = 1L;

                // The pre-update snapshot, not the read-back, is what is uploaded here, with no
                // network info and merge flag 1.
                var sToUploadData = Encoding.UTF8.GetString(responseSetdata);

                errorCode = UploadSetdata3(iPAddr, sToUploadData, inf, mergeFlgToUpload, bHttps);
                
                if (!DeviceCtrl.IsSuccess(errorCode))
                {
                    return errorCode;
                }
            }
            catch (AdminConsoleException ex3)
            {
                ex = ex3;
                // The exception's own error code becomes the result, while any other exception
                // maps to 7064/5002 below.
                errorCode = ex.ErrorCode;
                Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPics:{1}", sHostIP, ex.ToString()));

                SharedInstance.AppLog.Write(ex.ToString());
            }
            catch (Exception ex4)
            {
                ex2 = ex4;
                errorCode = DeviceCtrl.MakeDllRetCode(7064, 5002);
                Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPicsError:{1}", sHostIP, ex2.ToString()));
                SharedInstance.AppLog.Write(ex2.ToString());
            }
            finally
            {
                // Runs on every path that entered the try, so the account switch is restored
                // whether the body returned early, threw or finished.
                if (false == isAuth)
                {
                    prot = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);

                    if (bHttps)
                    {
                        prot.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
                    }
                    int nResponseStatus = -1;
                    sthhData = String.Empty;
                    sttValue = "user=0";
                    prot.HttpPost("/cgi-bin/reg_user", "application/x-www-form-urlencoded", sttValue, ref nResponseStatus, ref sthhData, bHttps);
                    // The result is forced to OK only when no exception was caught. A return
                    // inside the try has already fixed its value before this block runs, so a
                    // failure code from GetSetdata or UpdateSetdataS2 still reaches the caller.
                    if (ex == null && ex2 == null)
                        errorCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
                }
            }
            return errorCode;
        }


        /// <summary>
        /// 3点セットデータマージフラグ処理(解析結果→送信リスト)
        /// </summary>
        /// <param name="strSetData">CGI送信内容</param>
        /// <param name="iCGIhttpMethodList">CGIメソッド送信リスト</param>
        /// <param name="strCGINameList">CGIパス送信リスト</param>
        /// <param name="strCGIParmList">CGIパラメータ送信リスト</param>
        /// <param name="brebootList">CGI再起動フラグリスト</param>
        /// <param name="mergeFlg">マージフラグ</param>
        /// <returns>送信リスト数 or エラーコード</returns>
        protected override int Setdata3ParamMergeFlgToUpload(
            string strSetData,
            List<int> iCGIhttpMethodList,
            List<string> strCGINameList,
            List<string> strCGIParmList,
            List<bool> brebootList,
            long mergeFlg)
        {
            int index;
            List<string> toSend = new List<string>();
            string imageSelect = null;

            // no counts the requests appended and is the return value. Each append adds one entry
            // to each of the four lists, which keeps them aligned by index.
            int no = 0;

            // CAMTITLE ※update内容を上書き
            if (!DeviceCtrl.UploadCam[0])
            {
                // Runs only when UploadCam[0] is false, and takes the title from strSetData.
                const string _Path = "CAMTITLE";
                index = strSetData.IndexOf(_Path, 0);
                if (0 <= index)
                {
                    // Skips the key, the comma and the opening quote. For CAMTITLE,"Gate" followed
                    // by CRLF at index 0, po1 = 0+8+2 = 10, the newline is at 16, and po2 =
                    // 16-2-10 = 4, which gives Gate.
                    int po1 = index + _Path.Length + 2;
                    int po2 = strSetData.IndexOf("\n", po1) - 2 - po1; // カメラ側の改行コードはCRLF
                    // A negative width means no newline follows, which happens on the last line,
                    // so the value ends at the next quote instead.
                    if (po2 < 0)
                    {
                        po2 = strSetData.IndexOf("\"", po1) - po1;
                    }
                    string param = strSetData.Substring(po1, po2);
                    no++;
                    iCGIhttpMethodList.Add(1);
                    strCGINameList.Add(String.Format("/cgi-bin/set_basic"));
                    strCGIParmList.Add(String.Format("cam_title={0}", param));
                    brebootList.Add(false);
                }
            }

            // 画素数とフレームレート
            if (!DeviceCtrl.UploadCam[1])
            {
                const string _Path = "IMAGESELECT";
                // IMAGESELECT is read from m_SetDataAfter, not strSetData, so the selection
                // reflects the camera after the update; the field must be non-null here.
                index = m_SetDataAfter.IndexOf(_Path, 0);
                if (0 <= index)
                {
                    int po1 = index + _Path.Length + 2;
                    int po2 = m_SetDataAfter.IndexOf("\n", po1) - 2 - po1;
                    if (po2 < 0)
                    {
                        po2 = m_SetDataAfter.IndexOf("\"", po1) - po1;
                    }
                    imageSelect = m_SetDataAfter.Substring(po1, po2);
                }
                // If IMAGESELECT is absent, imageSelect stays null and all four H264 blocks are
                // skipped, leaving at most the title request.
                if (!String.IsNullOrEmpty(imageSelect))
                {
                    // Only the six known selections queue set_h264. An unknown non-empty value
                    // still reaches the set_h264_2 and set_h264_4 blocks, because those compare
                    // only against 8m_30 and 4m.
                    if (imageSelect.CompareTo(Image8MegaPixel_16_9_30fps) == 0
                        || imageSelect.CompareTo(Image8MegaPixel_16_9_15fps) == 0
                        || imageSelect.CompareTo(Image12MegaPixel_4_3_15fps) == 0
                        || imageSelect.CompareTo(Image5MegaPixel_4_3_30fps) == 0
                        || imageSelect.CompareTo(Image4MegaPixel_16_9_30fps) == 0
                        || imageSelect.CompareTo(ImageCropping_16_9_30fps) == 0)
                    {
                        index = 0;
                        for (; index < CamCtrl.SET_H264_MULTI_ADDR_ST1_TBL.Length; index++)
                        {
                            // When a match is not followed by a comma, the loop's p++ resumes the
                            // search one character later. A key that is only the front of a longer
                            // key name is therefore skipped.
                            for (int p = 0; p <= strSetData.Length; p++)
                            {
                                int ptn_width = 0;
                                p = strSetData.IndexOf(CamCtrl.SET_H264_MULTI_ADDR_ST1_TBL[index], p);
                                if (p < 0)
                                {
                                    break;
                                }
                                else if (strSetData.Substring(CamCtrl.SET_H264_MULTI_ADDR_ST1_TBL[index].Length + p, 1) == ",")
                                {
                                    // The offset of 2 skips the comma and the opening quote, as
                                    // for the title.
                                    ptn_width = p + CamCtrl.SET_H264_MULTI_ADDR_ST1_TBL[index].Length + 2;
                                    int width1 = strSetData.IndexOf("\n", ptn_width) - 2 - ptn_width;
                                    if (width1 < 0)
                                    {
                                        width1 = strSetData.IndexOf("\"", ptn_width) - ptn_width;
                                    }
                                    string param = strSetData.Substring(ptn_width, width1);
                                    // The name comes from CGI_MULTI_ADDR_TBL at the same index as
                                    // the key table, so the two tables must list their entries in
                                    // the same order.
                                    toSend.Add(String.Format("{0}={1}", CamCtrl.CGI_MULTI_ADDR_TBL[index], param));
                                    // Only the first comma-terminated occurrence of each key is
                                    // used.
                                    break;
                                }
                            }
                        }
                        // Queued only if at least one key was found; toSend is cleared so the next
                        // block starts empty.
                        if(toSend.Count > 0)
                        {
                            no++;
                            iCGIhttpMethodList.Add(1);
                            strCGINameList.Add(String.Format("/cgi-bin/set_h264"));
                            strCGIParmList.Add(CombineCGIParms(toSend));
                            toSend.Clear();
                            brebootList.Add(false);
                        }
                    }
                }

                // 画像選択が8m30以外
                if (!String.IsNullOrEmpty(imageSelect) && imageSelect.CompareTo(Image8MegaPixel_16_9_30fps) != 0)
                {
                    // For example, 4m queues set_h264, set_h264_2 and set_h264_3, while 8m_30
                    // queues set_h264 and set_h264_4.
                    index = 0;
                    for (; index < CamCtrl.SET_H264_MULTI_ADDR_ST2_TBL.Length; index++)
                    {
                        // Unlike the set_h264 loop, this takes the first occurrence of each key
                        // without checking for a following comma.
                        int po1 = strSetData.IndexOf(CamCtrl.SET_H264_MULTI_ADDR_ST2_TBL[index], 0);
                        if (po1 >= 0)
                        {
                            po1 = po1 + CamCtrl.SET_H264_MULTI_ADDR_ST2_TBL[index].Length + 2;
                            int po2 = strSetData.IndexOf("\n", po1) - 2 - po1;
                            if (po2 < 0)
                            {
                                po2 = strSetData.IndexOf("\"", po1) - po1;
                            }
                            string param = strSetData.Substring(po1, po2);
                            toSend.Add(String.Format("{0}={1}", CamCtrl.CGI_MULTI_ADDR_TBL[index], param));
                        }
                    }
                    if (toSend.Count > 0)
                    {
                        no++;
                        iCGIhttpMethodList.Add(1);
                        strCGINameList.Add(String.Format("/cgi-bin/set_h264_2"));
                        strCGIParmList.Add(CombineCGIParms(toSend));
                        toSend.Clear();
                        brebootList.Add(false);
                    }
                }

                // 画像選択が4m30fpsのとき
                if (!String.IsNullOrEmpty(imageSelect) && imageSelect.CompareTo(Image4MegaPixel_16_9_30fps) == 0)
                {
                    index = 0;
                    for (; index < SET_H264_MULTI_ADDR_ST3_TBL.Length; index++)
                    {
                        // ST3 keys have no trailing comma, so the same offset of 2 skips the comma
                        // and the quote.
                        int po1 = strSetData.IndexOf(SET_H264_MULTI_ADDR_ST3_TBL[index], 0);
                        if (po1 >= 0)
                        {
                            po1 = po1 + SET_H264_MULTI_ADDR_ST3_TBL[index].Length + 2;
                            int po2 = strSetData.IndexOf("\n", po1) - 2 - po1;
                            if (po2 < 0)
                            {
                                po2 = strSetData.IndexOf("\"", po1) - po1;
                            }
                            string param = strSetData.Substring(po1, po2);
                            // Stream 3 reuses the same CGI_MULTI_ADDR_TBL names; only the CGI path
                            // differs.
                            toSend.Add(String.Format("{0}={1}", CamCtrl.CGI_MULTI_ADDR_TBL[index], param));
                        }
                    }
                    if (toSend.Count > 0)
                    {
                        no++;
                        iCGIhttpMethodList.Add(1);
                        strCGINameList.Add(String.Format("/cgi-bin/set_h264_3"));
                        strCGIParmList.Add(CombineCGIParms(toSend));
                        toSend.Clear();
                        brebootList.Add(false);
                    }
                }

                // 画像選択が4m以外のとき
                if (!String.IsNullOrEmpty(imageSelect) && imageSelect.CompareTo(Image4MegaPixel_16_9_30fps) != 0)
                {
                    index = 0;
                    for (; index < SET_H264_MULTI_ADDR_ST4_TBL.Length; index++)
                    {
                        int po1 = strSetData.IndexOf(SET_H264_MULTI_ADDR_ST4_TBL[index], 0);
                        if (po1 >= 0)
                        {
                            // ST4 keys already end in the comma, so only the quote is skipped. For
                            // H264MLPORT_4,"554" at index 0, po1 = 0+13+1 = 14, the newline is at
                            // 19, and po2 = 19-2-14 = 3, which gives 554.
                            po1 = po1 + SET_H264_MULTI_ADDR_ST4_TBL[index].Length + 1;
                            int po2 = strSetData.IndexOf("\n", po1) - 2 - po1;
                            if (po2 < 0)
                            {
                                po2 = strSetData.IndexOf("\"", po1) - po1;
                            }
                            string param = strSetData.Substring(po1, po2);
                            toSend.Add(String.Format("{0}={1}", CamCtrl.CGI_MULTI_ADDR_TBL[index], param));
                        }
                    }
                    if (toSend.Count > 0)
                    {
                        no++;
                        iCGIhttpMethodList.Add(1);
                        strCGINameList.Add(String.Format("/cgi-bin/set_h264_4"));
                        strCGIParmList.Add(CombineCGIParms(toSend));
                        toSend.Clear();
                        brebootList.Add(false);
                    }
                }
            }

            // Returns only the number of requests appended by this call; no path here returns an
            // error code.
            return no;     
        }
    }
}
