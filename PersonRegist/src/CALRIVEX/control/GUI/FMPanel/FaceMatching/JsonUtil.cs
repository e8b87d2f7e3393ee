using System;
using System.Text;
using System.Net;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows;
using System.Diagnostics;
using System.Collections;
using System.Net.Cache;
using System.Reflection;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Codeplex.Data;

namespace PersonRegist
{
    /// <summary>
    /// JSON操作クラス
    /// </summary>
    public partial class JsonUtil
    {
        static Random rnd = new Random();
        private static string check_key = null;
        private static string sKey = "BLOWFISH_KEY_PLACEHOLDER";

        /// <summary>
        /// 顔検索セッションID
        /// </summary>
        private static string faceSearchSessionID;

        /// <summary>
        /// 顔検索画面用のJSON文字列作成処理
        /// </summary>
        /// <param name="page">検索件数</param>
        /// <param name="startDate">検索開始日時</param>
        /// <param name="endDate">検索終了日時</param>
        /// <param name="sex">性別</param>
        /// <param name="agelower">年齢（下限）</param>
        /// <param name="ageUpper">年齢（上限）</param>
        /// <param name="img1">検索画像１
        /// <param name="img2">検索画像２
        /// <param name="img1Uri">検索画像１（URI）
        /// <param name="img2Uri">検索画像２（URI）
        /// <param name="guidLIst"カメラGUIDリスト
        /// <param name="searchInfo">絞込みキー

        /// <returns></returns>
        public string CreateJsonForFaceSearch(
            string page,             //1ページあたりの検索件数
            string startDate,        //開始日時
            string endDate,          //終了日時
            string sex,              //性別
            string ageLower,         //年齢（下限）
            string ageUpper,         //年齢（上限）
            BitmapImage img1,        //検索画像1
            BitmapImage img2,         //検索画像2
            string img1Uri,          //検索画像1(URI)
            string img2Uri,           //検索画像2(URI)
            ArrayList guidList,       //カメラGUIDリスト
            string sort,              //並び替えキー
            string searchInfo        //絞込みキー
            )
        {
            try
            {
                dynamic jsonDynamic = new DynamicJson();
                jsonDynamic.check_key = GetCheckKey();
                if (!string.IsNullOrEmpty(searchInfo)) jsonDynamic.search_info_id = searchInfo;
                jsonDynamic.page=(int.Parse(page)*256-256).ToString();
                if (!string.IsNullOrEmpty(sort)) jsonDynamic.sort = sort;
                if (!string.IsNullOrEmpty(startDate)) jsonDynamic.start_date = startDate;
                if (!string.IsNullOrEmpty(endDate)) jsonDynamic.end_date = endDate;
                if (!string.IsNullOrEmpty(sex)) jsonDynamic.sex = sex;
                if (!string.IsNullOrEmpty(ageLower)) jsonDynamic.age_lower_limit = ageLower;
                if (!string.IsNullOrEmpty(ageUpper)) jsonDynamic.age_upper_limit = ageUpper;
                if (img1 != null)
                {
                    if (string.IsNullOrEmpty(img1Uri)) jsonDynamic.img_cond_1 = ConvImageToBase64(img1);
                    else jsonDynamic.img_cond_1 = ConvUriToBase64(img1Uri);
                }
                if (img2 != null)
                {
                    if (string.IsNullOrEmpty(img2Uri)) jsonDynamic.img_cond_2 = ConvImageToBase64(img2);
                    else jsonDynamic.img_cond_2 = ConvUriToBase64(img2Uri);
                }
                if (guidList != null && guidList.Count != 0)
                {
                    ArrayList sectorArrayList = new ArrayList();
                    foreach (string guid in guidList)
                    {
                        sectorArrayList.Add(new { camera_id = guid });
                    }

                    jsonDynamic.sect_camera = sectorArrayList.ToArray();
                }
                
                string retureString = jsonDynamic.ToString();
                return retureString;
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// サムネイル画像取得用のJSON文字列作成処理
        /// </summary>
        /// <param name="guid">カメラGUID</param>
        /// <param name="recStartDate分></param>
        /// <param name="playTime">録画時間（秒）</param>
        /// <returns></returns>
        public string CreateJsonForFaceThumb(
            string guid,                //映像GUID
            string recStartDate,        //録画開始日時（分）
            string playTime             //録画時間（秒）
            )
        {
            try
            {
                dynamic jsonDynamic = new DynamicJson();
                jsonDynamic.check_key = GetCheckKey();
                jsonDynamic.guid = guid;
                jsonDynamic.rec_start_date = recStartDate;
                jsonDynamic.play_time = playTime;
                
#if EARLIER_EDITION // repeated by src/PersonRegist/JsonUtil*.cs (newer JSON keys): built from there
                string retureString = jsonDynamic.ToString();
                return retureString;
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// リアルタイムアラーム画像取得用のJSON文字列作成処理
        /// </summary>
        /// <param name="page">検索件数</param>
        /// <param name="startDate">検索開始日時</param>
        /// <param name="endDate">検索終了日時</param>
        /// <param name="userId">ユーザーID</param>
        /// <param name="guidLIst"カメラGUIDリスト
        /// <returns></returns>
        public string CreateJsonForRTAlarm(
            string page,             //1ページあたりの検索件数
            string startDate,        //開始日時
            string endDate,          //終了日時
            string userId,           //ユーザーID
            ArrayList guidList       //カメラGUIDリスト
            )
        {
            try
            {
                dynamic jsonDynamic = new DynamicJson();
                jsonDynamic.page = (int.Parse(page) * 256 - 256).ToString();
                if (!string.IsNullOrEmpty(startDate)) jsonDynamic.start_date = startDate;
                if (!string.IsNullOrEmpty(endDate)) jsonDynamic.end_date = endDate;
                if (!string.IsNullOrEmpty(userId)) jsonDynamic.user_id = userId;
                if (guidList != null && guidList.Count != 0)
                {
                    ArrayList sectorArrayList = new ArrayList();
                    foreach (string guid in guidList)
                    {
                        sectorArrayList.Add(new { camera_id = guid });
                    }

                    jsonDynamic.sect_camera = sectorArrayList.ToArray();
                }
             
#endif
                string retureString = jsonDynamic.ToString();
                return retureString;
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// 登録カメラ情報一覧取得用のJSON文字列作成処理
        /// </summary>
        /// <param name="searchKind">検索リストの種別</param>
        /// <returns></returns>
        public string CreateJsonForRegistFaceList(string searchKind)
        {
            try
            {
                dynamic jsonDynamic = new DynamicJson();
                jsonDynamic.seach_kind = searchKind;
                jsonDynamic.check_key = GetCheckKey();
                
                string retureString = jsonDynamic.ToString();
                return retureString;
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        public string CreateJsonForRegistDetail(string person_id)
        {
            try
            {
                dynamic jsonDynamic = new DynamicJson();
                jsonDynamic.rt_alarm_matching_info_id = person_id;
                jsonDynamic.check_key = GetCheckKey();
                
                string retureString = jsonDynamic.ToString();
                return retureString;
            }
            catch (Exception ex)
            {
                
                Trace.WriteLine("Exception :JsonUtil CreateJsonForRegistDetail");
                throw new FaceMatchingException(ex);
            }
        }
        
        //顔登録画像取得 カメラ1,2の画像取得
        public string CreateJsonForRegistImg(string dataCount, ArrayList regImagCondList)
        {
            try
            {
                dynamic jsonDynamic = new DynamicJson();
                jsonDynamic.data_count = dataCount;
                ArrayList regArrayList = new ArrayList();
                foreach (RegImageCond regImg in regImagCondList)
                {
                    if (regImg.registeredImgBinary != null)
                    {
                        regArrayList.Add(new
                        {
                            rt_alarm_matching_info_id = regImg.rtAlearmMatchingInfoId,
                            last_name = regImg.lastName,
                            first_name = regImg.firstName,
                            age = regImg.age,
                            sex = regImg.sex,
                            remarks = regImg.remarks,
                            registration_status = regImg.registrationStatus,
                            matching_status = regImg.matchingStatus,
                            mugshot_block_image = ConvImageToBase64(regImg.registeredImgBinary),
                            mugshot_face_part_info_flag = regImg.sensitivity,
                        });
                    }
                    else
                    {
                        regArrayList.Add(new
                        {
                            rt_alarm_matching_info_id = regImg.rtAlearmMatchingInfoId,
                            last_name = regImg.lastName,
                            first_name = regImg.firstName,
                            age = regImg.age,
                            sex = regImg.sex,
                            remarks = regImg.remarks,
                            registration_status = regImg.registrationStatus,
                            matching_status = regImg.matchingStatus,
                            mugshot_face_part_info_flag = regImg.sensitivity,
                        });
                    }
                }

                jsonDynamic.sect_regist = regArrayList.ToArray();
          
                string retureString = jsonDynamic.ToString();
                return retureString;
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// 顔登録画像取得 カメラ1,2の画像取得
        /// </summary>
        /// <param name="dataCount"></param>
        /// <param name="regImagCondList"></param>
        /// <returns></returns>
        public string CreateJsonForRegistImg2(string dataCount, ArrayList regImagCondList)
        {
            try
            {
                dynamic jsonDynamic = new DynamicJson();
                jsonDynamic.data_count = dataCount;
                jsonDynamic.check_key = GetCheckKey();
                ArrayList regArrayList = new ArrayList();

                // 画像をJPEGで送るかどうか、及びJPEG品質
                int jpegRegist = CommonUtil.GetAsInt("JpegRegist");
                int jpegQuality = CommonUtil.GetAsInt("JpegQuality");

                foreach (RegImageCond regImg in regImagCondList)
                {
                    ArrayList regFacesArrayList = new ArrayList();
                    foreach (RegFaces regFaces in regImg.faces)
                    {
                        string mugshotImage = "";
                        if (regFaces.imgBinary != null)
                        {
                            if (jpegRegist == 0) mugshotImage = ConvImageToBase64(regFaces.imgBinary);
                            else mugshotImage = ConvImageToJpegBase64_2(regFaces.imgBinary, jpegQuality);
                        }

                        if (regFaces.eye.bEyeRegist)
                        {
                            regFacesArrayList.Add(new
                            {
                                rt_alarm_matching_info_id = regFaces.rtAlarmMatchingInfoId,
                                imgfmt_rgst_kind = regFaces.imgId,
                                mugshot_image = mugshotImage,
                                left_eye_x = regFaces.eye.rightX,
                                left_eye_y = regFaces.eye.rightY,
                                right_eye_x = regFaces.eye.leftX,
                                right_eye_y = regFaces.eye.leftY,
                            });
                        }
                        else
                        {
                            regFacesArrayList.Add(new
                            {
                                rt_alarm_matching_info_id = regFaces.rtAlarmMatchingInfoId,
                                imgfmt_rgst_kind = regFaces.imgId,
                                mugshot_image = mugshotImage,
                            });
                        }
                    }

                    regArrayList.Add(new
                    {
                        last_name = regImg.lastName,
                        first_name = regImg.firstName,
                        age = regImg.age,
                        sex = regImg.sex,
                        remarks = regImg.remarks,
                        registration_status = regImg.registrationStatus,
                        matching_status = regImg.matchingStatus,
                        mugshot_face_part_info_flag = regImg.sensitivity,
                        category = regImg.category,
                        matching_list_id = regImg.matching_list_id,
                        display_status = regImg.display_status,
                        faces = regFacesArrayList
                    });
                }

                jsonDynamic.sect_regist = regArrayList.ToArray();

                string retureString = jsonDynamic.ToString();
                return retureString;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception :JsonUtil CreateJsonForRegistImg2");
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// 顔登録内容登録用のJSON文字列作成処理
        /// </summary>
        /// <param name="regImg">登録イメージ情報</param>
        /// <returns></returns>
        public string CreateJsonForRegistAttr(string dataCount, ArrayList regImagCondList)
        {
            try
            {
                dynamic jsonDynamic = new DynamicJson();
                jsonDynamic.data_count = dataCount;
                jsonDynamic.check_key = GetCheckKey();
                ArrayList regArrayList = new ArrayList();
                foreach (RegImageCond regImg in regImagCondList)
                {
                    regArrayList.Add(new
                    {
                        last_name = regImg.lastName,
                        first_name = regImg.firstName,
                        age = regImg.age,
                        sex = regImg.sex,
                        remarks = regImg.remarks,
                        registration_status = regImg.registrationStatus,
                        matching_status = regImg.matchingStatus,
                        mugshot_face_part_info_flag = regImg.sensitivity,
                        category = regImg.category,
                        matching_list_id = regImg.matching_list_id,
                        display_status = regImg.display_status,
                    });
                }

                jsonDynamic.sect_regist = regArrayList.ToArray();

                string retureString = jsonDynamic.ToString();
                return retureString;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception :JsonUtil CreateJsonForRegistAttr");
                throw new FaceMatchingException(ex);
            }
        }

#if EARLIER_EDITION // repeated by src/PersonRegist/JsonUtil*.cs (newer JSON keys): built from there
        public string CreateJsonForWaitTime(
            string startDate, 
            string range,
            ArrayList guidList)
        {
            try
            {
                dynamic jsonDynamic = new DynamicJson();
                jsonDynamic.check_key = GetCheckKey();
                jsonDynamic.start_date = startDate;
                jsonDynamic.range = range;

                if (guidList != null && guidList.Count != 0)
                {
                    ArrayList sectorArrayList = new ArrayList();
                    foreach (string guid in guidList)
                    {
                        sectorArrayList.Add(new { camera_id = guid });
                    }
                    jsonDynamic.sect_camera = sectorArrayList.ToArray();
                }

                string returnString = jsonDynamic.ToString();
                return returnString;
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        public string CreateJsonForWaitTimeCameraName(ArrayList guidList)
        {
            try
            {
                dynamic jsonDynamic = new DynamicJson();
                ArrayList sectorArrayList = new ArrayList();
                foreach (string guid in guidList)
                {
                    sectorArrayList.Add(new { camera_id = guid });
                }
                jsonDynamic.sect_camera = sectorArrayList.ToArray();

                string returnString = jsonDynamic.ToString();
                return returnString;
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        //スクリーンショット取得要求発行
        public string CreateJsonForAnyNotice(string anyId, int ctrlId)
        {
            try
            {
                dynamic jsonDynamic = new DynamicJson();
                jsonDynamic.count = 1;
                
                ArrayList infoArrayList = new ArrayList();
                infoArrayList.Add(new { 
                    control_id = ctrlId.ToString(), 
                    any_id = anyId 
                });
                jsonDynamic.anydata_info = infoArrayList.ToArray();

                string retureString = jsonDynamic.ToString();
                return retureString;
            }
            catch
            {
                return null;
            }
        }
        public string CreateJsonOnlyAuth()
        {
            string check_key = GetCheckKey();
            dynamic jsonDynamic = new DynamicJson();
            jsonDynamic.check_key = check_key;
            string retureString = jsonDynamic.ToString();
            return retureString;
        }

        public string PostJson(string strUri, string strJsonData, InterfaceHeader header)
        {
            try
            {
                return PostJson(strUri, strJsonData, header, CommonUtil.GetSessionId());
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

#endif
        /// <summary>
        ///（顔検索用コネクション）で JSON を Post、 その戻り値を文字型で返す 
        /// </summary>
        /// <param name="strUri">URI</param>
        /// <param name="strJsonData">JSON文字列</param>
        /// <param name="header">インタフェースヘッダ情報</param>
        /// <returns></returns>
        public string PostJsonFaceSearch(string strUri, string strJsonData, InterfaceHeader header, string x_mddb_id)
        {
            try
            {
                //指定されたもの(0000000000000000)を使うようにする
                string sesId = x_mddb_id;

                //正常の場合、顔検索セッションIDをもらってくる
                string retValue = PostJson(strUri, strJsonData, header, sesId);
                faceSearchSessionID = header.XMddbSessionId[0];

                return retValue;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception :JsonUtil PostJsonFaceSearch");
                // それ以外のエクセプションは、呼び出し元に通知
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// JSON を Post、 その戻り値を文字型で返す 
        /// </summary>
        /// <param name="strUri">URI</param>
        /// <param name="strJsonData">JSON文字列</param>
        /// <param name="header">インタフェースヘッダ情報</param>
        /// <param name="sessionId">セッションID</param>
        private string PostJson(string strUri, string strJsonData, InterfaceHeader header, string sessionId)
        {
            try
            {
                // WebClient で HTTP POST 送信
                HttpWebRequest webClient = CreateWebClient(strUri, sessionId);

                byte[] posDataBytes = Encoding.UTF8.GetBytes(strJsonData);

                // 送信用データの取得用
                Stream reqStream = null;

                // 返却データの取得用
                Stream resStream = null;

                // レスポンスボディ受信用のReader
                StreamReader reader = null;

                string retValue = "";

                try
                {
                    // http送信データを書き出し
                    reqStream = webClient.GetRequestStream();
                    reqStream.Write(posDataBytes, 0, posDataBytes.Length);
                    reqStream.Close();
                    reqStream = null;

                    // HTTP 応答の取得
                    WebResponse webResponse = webClient.GetResponse();

                    // 応答ストリーム取得
                    resStream = webResponse.GetResponseStream();

                    // 応答ヘッダ取得
                    WebHeaderCollection headerCollection = webResponse.Headers;
                    header.Connection = headerCollection.GetValues(InterfaceHeader.KEY_CONNECTION);
                    header.ContentLength = headerCollection.GetValues(InterfaceHeader.KEY_CONTENT_LENGTH);
                    header.ContentType = headerCollection.GetValues(InterfaceHeader.KEY_CONTENT_TYPE);
                    header.XErrorCode = headerCollection.GetValues(InterfaceHeader.KEY_X_ERROR_CODE);
                    header.XMddbSessionId = headerCollection.GetValues(InterfaceHeader.KEY_X_MDDB_SESSION_ID);
                    header.XStatus = headerCollection.GetValues(InterfaceHeader.KEY_X_STATUS);
                    header.XIFVersion = headerCollection.GetValues(InterfaceHeader.KEY_X_IFVERSION);

                    // 応答ボディのJSON文字列を取得、返却用の文字列に格納
                    reader = new StreamReader(resStream, Encoding.UTF8);
                    retValue = reader.ReadToEnd();

                    // 応答ストリームを閉じる（解放）
                    reader.Close();
                    resStream.Close();
                    reader = null;
                    resStream=null;
                    webClient.Abort();
                    webClient = null;
                }
                catch (WebException wex)
                {
                    header.XStatus = new string[]{FaceMatchingConst.RES_NG};
                    // A connection refused by CertValidation reports which check failed.
                    if (wex.Status == WebExceptionStatus.TrustFailure || wex.Status == WebExceptionStatus.SecureChannelFailure)
                    {
                        header.XErrorCode = new string[] { CertValidation.Instanse.customSslPolicyError.ToString() };
                    }

                    if (reqStream != null) reqStream.Close();
                    if (reader != null) reader.Close();
                    if (resStream != null) resStream.Close();
                }

                // Httpエラーコード以外は正常として処理する
                return retValue;
            }
            catch (Exception ex)
            {
                // それ以外のエクセプションは、呼び出し元に通知
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// json文字列を動的型デシリアライズする 
        /// </summary>
        /// <param name="responseData">json文字列</param>
        /// <returns></returns>
        public dynamic JsonToDynamicData(string responseData)
        {
            try
            {
                if (string.IsNullOrEmpty(responseData))
                {
                    return null;
                }

                //nullがstringのnullで入ってるのでダブルクォーテーション取ってやる
                responseData = responseData.Replace("\"null\"", "\"\"");
                
                dynamic result = Codeplex.Data.DynamicJson.Parse(responseData);
                
                return result;
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// uri文字列から、BitmapImageを作成する 
        /// </summary>
        /// <param name="value">uri文字列</param>
        /// <returns></returns>
        public BitmapImage ConvUriToImage(string value)
        {
            System.Uri imageUri = null;
            BitmapImage bi = null;
            try
            {
                string rndVal = "?";
                if (value.Contains("?"))
                {
                    rndVal = "&";
                }
                rndVal += "thumb=" + DateTime.UtcNow.ToString("ssfff") + rnd.Next(100) + rnd.Next(100) + rnd.Next(100);
                imageUri = new Uri(value + rndVal);

                bi = new BitmapImage();

                // ThreadSleep による擬似スレッド待ち受けを解除するのに、
                // イベント定義が必要
                bi.DownloadFailed += ImageLoadFailed;
                bi.DownloadCompleted += DownloadCompleted;

                bi.BeginInit();
                bi.CacheOption = BitmapCacheOption.None;
                          
                // CreateOptionsは、これを指定しないと画像の更新（上書き）の時に表示がされない場合がある
                bi.CreateOptions = BitmapCreateOptions.IgnoreImageCache; 

                bi.UriCachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                bi.UriSource = imageUri;

                bi.EndInit();

                return bi;
            }
            catch (Exception ex)
            {
                string sRetry = "";
                sRetry = @DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fffff");
                sRetry += " ##### ConvUriToImage() Error:";
                if (bi != null)
                {
                    sRetry = sRetry + " bi.UriSource=" + bi.UriSource.ToString();
                }
                else if (imageUri != null)
                {
                    sRetry = sRetry + " imageUri=" + imageUri.ToString();
                }
                sRetry = sRetry + " Error=" + ex.Message;
                System.Diagnostics.Trace.WriteLine(sRetry);

                //出来るだけ画面をフリーズさせないようエクセプションでも生成画像を返す
                BitmapImage new_bi = new BitmapImage();
                return new_bi;
            }
        }

        /// <summary>
        /// uri文字列から、BitmapImageを作成する (顔登録画面用) 
        /// 顔登録画面では、URIのキャッシュを持つ必要が無いため
        /// </summary>
        /// <param name="value">uri文字列</param>
        /// <returns></returns>
        public BitmapImage ConvUriToImageForFaceReg(string value)
        {
            System.Uri imageUri = null;
            BitmapImage bi = null;
            try
            {
                imageUri = new Uri(value);
                bi = new BitmapImage();

                bi.BeginInit();
                bi.CacheOption = BitmapCacheOption.None;
                          
                // CreateOptionsは、これを指定しないと画像の更新（上書き）の時に表示がされない場合がある
                bi.CreateOptions = BitmapCreateOptions.DelayCreation;

                bi.UriCachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                bi.UriSource = imageUri;

                bi.EndInit();

                if (bi.CanFreeze)
                    bi.Freeze();

                return bi;
            }
            catch (Exception ex)
            {
                //出来るだけ画面をフリーズさせないようエクセプションでも生成画像を返す
                BitmapImage new_bi = new BitmapImage();

                string sRetry = "";
                sRetry = @DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fffff");
                sRetry += " ##### ConvUriToImageForFaceReg() Error:";
                if (bi != null)
                {
                    sRetry = sRetry + " bi.UriSource=" + bi.UriSource.ToString();
                }
                else if (imageUri != null)
                {
                    sRetry = sRetry + " imageUri=" + imageUri.ToString();
                }
                sRetry = sRetry + " Error=" + ex.Message;
                System.Diagnostics.Trace.WriteLine(sRetry);

                return new_bi;
            }
        }

        // スモールサイズの画像が存在しないカメラによる転送の代わりに随時リサイズを実施するように処理を変更するために実装
        public string GetSmallImageUri(string orgUri)
        {
            return orgUri;
        }

        // ImageLoad エラーのイベント
        public event EventHandler ImageLoadError;

        private static BitmapImage ToBitmapSource(Bitmap bitmap)
        {
            if (bitmap == null) return null;

            IntPtr HBitmap = bitmap.GetHbitmap();

            BitmapSizeOptions sizeOption = BitmapSizeOptions.FromEmptyOptions();
            BitmapSource bmpSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                    HBitmap,
                    IntPtr.Zero,
                    System.Windows.Int32Rect.Empty,
                    sizeOption);
            bmpSource.Freeze();


            // -- BitmapImageへ変換する
            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
            System.IO.MemoryStream mSource = new System.IO.MemoryStream();

            BitmapImage bmpOut = new BitmapImage();

            encoder.Frames.Add(BitmapFrame.Create(bmpSource));
            encoder.Save(mSource);

            bmpOut.BeginInit();
            bmpOut.StreamSource = new System.IO.MemoryStream(mSource.ToArray());
            bmpOut.EndInit();
            bmpOut.Freeze();

            return bmpOut;
        }

        private void DownloadCompleted(object sender, EventArgs e)
        {
            BitmapImage bmp = (BitmapImage)sender;
            if (bmp.CanFreeze)
                bmp.Freeze();
        }


        // ThreadSleep による擬似スレッド待ち受けを解除するのに、
        // イベント定義が必要
        private void ImageLoadFailed(object sender, ExceptionEventArgs e)
        {
            string tempStr = "";
            BitmapImage bmp = (BitmapImage)sender;

            tempStr = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fffff") + "  *****ImageReadError: " + bmp.UriSource +  " /message: " + e.ErrorException.Message;
            Trace.WriteLine(tempStr);

            // 画像が読めなかった場合は、モザイク画像が表示されるがそのままだと再読み出しが行われない
            // ここで、リトライイベントを発生させる。
            if (ImageLoadError != null)
            {
                Trace.WriteLine("ImageLoadErrorRetry");
                ImageLoadError(this, new EventArgs());
            }
        }

        /// <summary>
        /// base64文字列から、BitmapImageを作成する 
        /// </summary>
        /// <param name="value">base64文字列</param>
        /// <returns></returns>
        public BitmapImage ConvBase64ToImage(string value)
        {
            try
            {
                BitmapImage bi = new BitmapImage();
                bi.BeginInit();
                bi.StreamSource = new MemoryStream(Convert.FromBase64String(value));
                bi.EndInit();
                bi.Freeze();

                return bi;
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        public string ConvUriToBase64(string imgUri)
        {
            FileStream fs = null;
            try
            {
                WebClient webClient = new WebClient();
                byte[] data = webClient.DownloadData(imgUri);

                var base64Str = Convert.ToBase64String(data);

                return base64Str;
            }
            catch (Exception e)
            {
                throw new FaceMatchingException(e); ;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        public string ConvImageToBase64(BitmapImage bi)
        {
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                BmpBitmapEncoder encoder = new BmpBitmapEncoder();

                encoder.Frames.Add(BitmapFrame.Create(bi));
                encoder.Save(ms);
                byte[] imageBytes = ms.ToArray();

                var base64Str = Convert.ToBase64String(imageBytes);

                return base64Str;
            }
            catch (Exception e)
            {
                throw new FaceMatchingException(e); ;
            }
        }

        /// <summary>
        /// JPEG形式にして再度エンコード
        /// </summary>
        /// <param name="bi">画像データ</param>
        /// <returns></returns>
        public string ConvImageToJpegBase64(BitmapImage bi)
        {
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                JpegBitmapEncoder encoder = new JpegBitmapEncoder();

                encoder.Frames.Add(BitmapFrame.Create(bi));
                encoder.Save(ms);
                byte[] imageBytes = ms.ToArray();

                var base64Str = Convert.ToBase64String(imageBytes);

                return base64Str;
            }
            catch (Exception e)
            {
                throw new FaceMatchingException(e); ;
            }
        }
        /// <summary>
        /// JPEG形式にして品質を指定して再度エンコード
        /// </summary>
        /// <param name="bi">画像データ</param>
        /// <returns></returns>
        public string ConvImageToJpegBase64_2(BitmapImage bi, int quality)
        {
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                JpegBitmapEncoder encoder = new JpegBitmapEncoder();

                encoder.QualityLevel = quality;
                encoder.Frames.Add(BitmapFrame.Create(bi));
                encoder.Save(ms);
                byte[] imageBytes = ms.ToArray();

                ms.Close();   // メモリストリームクローズ処理
                ms.Dispose();
                ms = null;
                var base64Str = Convert.ToBase64String(imageBytes);

                return base64Str;
            }
            catch (Exception e)
            {
                throw new FaceMatchingException(e); ;
            }
        }




        /// <summary>
        /// ブローカから画像データを取得する
        /// </summary>
        /// <param name="imgId">サムネール画像ID</param>
        /// <returns>BitmapImage</returns>
        public BitmapImage GetImageFromBroker(string imgId)
        {
            try
            {
                dynamic jsonDynamic = new DynamicJson();
                jsonDynamic.kind = "2"; //"2"固定（ブローカーからのデータ）
                jsonDynamic.img_matching_id = imgId;
                jsonDynamic.check_key = GetCheckKey();

                string sendData = jsonDynamic.ToString();

                //ブローカ情報
                XmlConfig.ServerInfo broker = XmlConfig.GetBrokerNode();

                // ブローカのサムネイル画像取得用のURL
                string url = CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_THUMBNAIL_BROKER, broker.IpAddr, broker.Port);

                // WebClientを生成する
                HttpWebRequest webClient = CreateWebClient(url, null);

                // POSTメソッドを使用して通信を行う
                Stream sendStream = webClient.GetRequestStream();

                byte[] sendBytes = System.Text.Encoding.ASCII.GetBytes(sendData);

                // 指定した送信先に送信データを送る
                sendStream.Write(sendBytes, 0, sendBytes.Length);

                // ストリームを閉じる
                sendStream.Close();

                // サーバからの応答を受信するためのWebResponseを取得
                // GetResponse()メソッドを呼ぶことで送信したリクエストメッセージが実行される
                // 戻り値のWebResponseから応答データを取得できる
                WebResponse webResponse = webClient.GetResponse();


                //応答ストリームを取得
                //ここで応答データが取得できる
                Stream responseStream = webResponse.GetResponseStream();

                //応答ヘッダの取得
                WebHeaderCollection wc = webResponse.Headers;
                InterfaceHeader header = new InterfaceHeader();
                header.XStatus = wc.GetValues(InterfaceHeader.KEY_X_STATUS);

                

                BitmapImage bitmapImage = new BitmapImage();
                if (FaceMatchingConst.RES_NG != header.XStatus[0])
                {
                    // 画像の読み込み処理
                    using (var memoryStream = new System.IO.MemoryStream())
                    {
                        var buffer = new byte[32 * 1024];
                        while (true)
                        {
                            var read = responseStream.Read(buffer, 0, buffer.Length);
                            if (read <= 0)
                                break;
                            memoryStream.Write(buffer, 0, read);
                        }
                        memoryStream.Seek(0, System.IO.SeekOrigin.Begin);

                        bitmapImage.BeginInit();
                        bitmapImage.CacheOption = BitmapCacheOption.OnLoad;;
                        bitmapImage.StreamSource = memoryStream;

                        bitmapImage.EndInit();
                        bitmapImage.Freeze();
                         

                        memoryStream.Close();

                    }
                }
                else
                {
                    bitmapImage.BeginInit();
                    bitmapImage.UriSource = new Uri("gender_unknown_2.png", UriKind.Relative);
                    bitmapImage.EndInit();
                }

                // ストリームを閉じる
                responseStream.Close();
                webResponse.Close();
                webClient.Abort();
                webClient = null;

                return bitmapImage;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception :JsonUtil GetImageFromBroker");
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// FM-Nodeからメモリに保存してある画像データを取得する
        /// </summary>
        /// <param name="imgId">データID</param>
        /// <param name="kind">データ取得種別</param>
        /// <param name="serverAddr">FM-NodeのIP:ポート</param>
        /// <returns>BitmapImage</returns>
        public BitmapImage GetImageFromFMNodeById(string imgId, int kind, string serverAddr)
        {
            try
            {
                dynamic jsonDynamic = new DynamicJson();
                jsonDynamic.kind = kind.ToString();
                jsonDynamic.img_matching_id = imgId;
                jsonDynamic.check_key = GetCheckKey();
                string sendData = jsonDynamic.ToString();
                

                // FM-Nodeサムネイル画像取得用のURL
                string url = "http://" + serverAddr + ParameterInfo.GetParameterSelectKey(ParameterInfo.KEY1_IF_URL, ParameterInfo.KEY2_GET_THUMBNAIL_FMNODE);

                // WebClientを生成する
                HttpWebRequest webClient = CreateWebClient(url, null);

                // POSTメソッドを使用して通信を行う
                Stream sendStream = webClient.GetRequestStream();

                byte[] sendBytes = System.Text.Encoding.ASCII.GetBytes(sendData);

                // 指定した送信先に送信データを送る
                sendStream.Write(sendBytes, 0, sendBytes.Length);

                // ストリームを閉じる
                sendStream.Close();

                // サーバからの応答を受信するためのWebResponseを取得
                // GetResponse()メソッドを呼ぶことで送信したリクエストメッセージが実行される
                // 戻り値のWebResponseから応答データを取得できる
                WebResponse webResponse = webClient.GetResponse();

                //応答ストリームを取得
                //ここで応答データが取得できる
                Stream responseStream = webResponse.GetResponseStream();

                //応答ヘッダの取得
                WebHeaderCollection wc = webResponse.Headers;
                InterfaceHeader header = new InterfaceHeader();
                header.XStatus = wc.GetValues(InterfaceHeader.KEY_X_STATUS);

                BitmapImage bitmapImage = new BitmapImage();
                if (FaceMatchingConst.RES_NG != header.XStatus[0])
                {
                    // 画像の読み込み処理
                    using (var memoryStream = new System.IO.MemoryStream())
                    {
                        var buffer = new byte[32 * 1024];
                        while (true)
                        {
                            var read = responseStream.Read(buffer, 0, buffer.Length);
                            if (read <= 0)
                                break;
                            memoryStream.Write(buffer, 0, read);
                        }
                        memoryStream.Seek(0, System.IO.SeekOrigin.Begin);

                        bitmapImage.BeginInit();
                        bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                        bitmapImage.StreamSource = memoryStream;
                        
                        bitmapImage.EndInit();
                        bitmapImage.Freeze();
                    } //usingで抜ける
                }
                else
                {
                    bitmapImage.BeginInit();
                    bitmapImage.UriSource = new Uri("gender_unknown_2.png", UriKind.Relative);
                    bitmapImage.EndInit();
                }

                // ストリームを閉じる
                responseStream.Close();
                webResponse.Close();
                webClient.Abort();
                webClient = null;

                return bitmapImage;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception :JsonUtil GetImageFromFMNodeById");
                throw new FaceMatchingException(ex);
            }
        }

        private HttpWebRequest CreateWebClient(string url, string sessionId)
        {
            try
            {
                HttpWebRequest webClient = (HttpWebRequest)HttpWebRequest.Create(url);
                if (webClient.RequestUri.Scheme == Uri.UriSchemeHttps)
                {
                    // The server certificate is checked by CertValidation; its result is kept per request.
                    CertValidation.Instanse.customSslPolicyError = (int)CertValidation.SslPolicyErrorsJsonCustom.None;
                }
                webClient.Proxy = null;
                webClient.ServicePoint.Expect100Continue = false;
                webClient.Method = "POST";

                AssemblyName aseemblyName = Assembly.GetExecutingAssembly().GetName();
                string aseemblyVersion = aseemblyName.Version.ToString();
                webClient.UserAgent = XmlConfig.GetXmlConfigInfo(XmlConfig.REQ_USERAGENT) + "/" + aseemblyVersion;

                webClient.ContentType = "application/json; charset=UTF-8";
                webClient.KeepAlive = false;

                webClient.Headers.Add("X-Mddb-Session-Id", sessionId);

                string stimeout = XmlConfig.GetXmlConfigInfo(XmlConfig.REQ_TIMEOUT);
                int timeout = 30 * 1000;
                if (!string.IsNullOrEmpty(stimeout))
                {
                    timeout = int.Parse(stimeout);
                }
                webClient.Timeout = timeout;

                return webClient;
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }

        }

        public static string GetCheckKey()
        {
            return check_key;
        }

        public static void SetCheckKey(string sServerIpAddr)
        {
            string sMacAddr = GetMacAddress(sServerIpAddr);

            BlowFishCS.BlowFish bf = new BlowFishCS.BlowFish(sKey);
            string encrypted = bf.Encrypt_CBC(sMacAddr);

            check_key = encrypted;
        }

        private static string GetMacAddress(string sServerIpAddr)
        {
            string sMacRet = "000000000000";
            System.Net.NetworkInformation.NetworkInterface[] ni = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            int nMatch = 0;
            foreach (var nic in ni)
            {
                System.Net.NetworkInformation.NetworkInterfaceType type;
                type = nic.NetworkInterfaceType;
                if (type != System.Net.NetworkInformation.NetworkInterfaceType.Loopback
                   && type != System.Net.NetworkInformation.NetworkInterfaceType.Tunnel)
                {
                    System.Net.NetworkInformation.IPInterfaceProperties ipProperties = nic.GetIPProperties();
                    if (ipProperties != null)
                    {
                        foreach (System.Net.NetworkInformation.UnicastIPAddressInformation ip in ipProperties.UnicastAddresses)
                        {
                            string sAddr = ip.Address.ToString();
                            int nMatchLen = 0;
                            for (nMatchLen = 0; nMatchLen < sServerIpAddr.Length && nMatchLen < sAddr.Length; nMatchLen++)
                            {
                                if (sServerIpAddr[nMatchLen] != sAddr[nMatchLen])
                                {
                                    break;
                                }
                            }
                            if (nMatch < nMatchLen)
                            {
                                nMatch = nMatchLen;
                                sMacRet = nic.GetPhysicalAddress().ToString();
                            }
                        }
                    }
                }
            }

            if (nMatch == 0)
            {
                System.Diagnostics.Trace.WriteLine("FaceSearchMonitor : JsonUtil GetMacAddress Error MACアドレス取得失敗");
            }

            return sMacRet;

        }

    }
}
