/*
 * Builds JSON request bodies with DynamicJson for registering persons with attributes or with face
 * images, for querying wait times and camera names, and for sending a single notice, and it also
 * offers a POST overload. Most builders stamp check_key from GetCheckKey, collect one anonymous
 * object per input item into an ArrayList, store it as an array under a sect_* key and serialize
 * with ToString. Failures in most builders are rethrown as FaceMatchingException.
 * CreateJsonForAnyNotice returns null on failure instead, and CreateJsonOnlyAuth does not catch at
 * all.
 */
using System;
using System.Collections;
using Codeplex.Data;

namespace PersonRegist
{
    public partial class JsonUtil
    {
        /// <summary>
        /// Builds a registration body of attributes without images, with one sect_regist entry per
        /// RegImageCond and the areagroup ids attached to each entry.
        /// </summary>
        public string CreateJsonForRegistAttr_6_0(string dataCount, ArrayList regImagCondList)
        {

            try
            {
                dynamic json = new Codeplex.Data.DynamicJson();
                json.data_count = dataCount;
                json.check_key = GetCheckKey();

                ArrayList regDataList = new ArrayList();
                // Each element is cast to RegImageCond, so an element of another type throws and
                // is wrapped below; an empty list yields an empty sect_regist array.
                foreach (RegImageCond cond in regImagCondList)
                {
                    ArrayList arGroup = new ArrayList();
                    foreach (int id in cond.areagroup)
                    {
                        // Ids are sent as strings, so an id of 3 becomes {"id":"3"}.
                        arGroup.Add(new { id = id.ToString() });
                    }
                    // areagroupinfo_cnt holds the list of id objects itself, not a count.
                    regDataList.Add(new { name1 = cond.lastName, name2 = cond.firstName, age = cond.age, sex = cond.sex, remarks = cond.remarks, registration_status = cond.registrationStatus, matching_status = cond.matchingStatus, sensitivity = cond.sensitivity, category = cond.category, matching_list_id = cond.matching_list_id, display_status = cond.display_status, expire_date = cond.expire_date, delete_type_flg = cond.delete_type_flg, areagroupinfo_cnt = arGroup});
                }

                json.sect_regist = regDataList.ToArray();
                string s = json.ToString();
                return s;

            }
            catch (Exception ex)
            {
                // Also covers failures from GetCheckKey, so callers see only FaceMatchingException
                // from this method.
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// Builds a registration body with faces, where each face either refers to an image by
        /// imgId or embeds the image as base64 text.
        /// </summary>
        public string CreateJsonForRegistImg3(string dataCount, ArrayList regImagCondList)
        {

            try
            {
                dynamic json = new Codeplex.Data.DynamicJson();
                json.data_count = dataCount;
                json.check_key = GetCheckKey();

                ArrayList regDataList = new ArrayList();
                string base64;

                // Both settings are read once before the loop; a JpegRegist of 0 sends the image
                // bytes as given, and any other value re-encodes them as JPEG at JpegQuality.
                int bJpegRegist = CommonUtil.GetAsInt("JpegRegist");
                int jpeg_quality = CommonUtil.GetAsInt("JpegQuality");

                foreach (RegImageCond cond in regImagCondList)
                {
                    ArrayList faceDataList = new ArrayList();
                    foreach (RegFaces face in cond.faces)
                    {
                        // With no image bytes, the face is identified only by user_img_file_name
                        // and user_img_data is sent as an empty string.
                        if (face.imgBinary == null)
                        {
                            // 画像指定を使用して登録する場合
                            if (face.eye.bEyeRegist == true)
                            {
                                faceDataList.Add(new { 
                                    rtAlarmMatchingInfoId = face.rtAlarmMatchingInfoId, 
                                    user_img_file_name = face.imgId, 
                                    user_img_data = "", 
                                    eye_right_x = face.eye.rightX, 
                                    eye_right_y = face.eye.rightY, 
                                    eye_left_x = face.eye.leftX, 
                                    eye_left_y = face.eye.leftY, 
                                    mouse_x = face.eye.mouseX, 
                                    mouse_y = face.eye.mouseY 
                                });
                            }
                            else
                            {
                                faceDataList.Add(new
                                {
                                    rtAlarmMatchingInfoId = face.rtAlarmMatchingInfoId,
                                    user_img_file_name = face.imgId,
                                    user_img_data = ""
                                });
                            }
                        }
                        else
                        {
                            // For example, JpegRegist 1 with JpegQuality 80 sends
                            // ConvImageToJpegBase64_2(bytes, 80), while JpegRegist 0 ignores the
                            // quality.
                            if (bJpegRegist == 0)
                                base64 = ConvImageToBase64(face.imgBinary);
                            else
                                base64 = ConvImageToJpegBase64_2(face.imgBinary, jpeg_quality);

                            if (face.eye.bEyeRegist == true)
                            {
                                faceDataList.Add(new
                                {
                                    rtAlarmMatchingInfoId = face.rtAlarmMatchingInfoId,
                                    user_img_file_name = face.imgId,
                                    user_img_data = base64,
                                    eye_right_x = face.eye.rightX,
                                    eye_right_y = face.eye.rightY,
                                    eye_left_x = face.eye.leftX,
                                    eye_left_y = face.eye.leftY,
                                    mouse_x = face.eye.mouseX,
                                    mouse_y = face.eye.mouseY
                                });
                            }
                            else
                            {
                                faceDataList.Add(new
                                {
                                    rtAlarmMatchingInfoId = face.rtAlarmMatchingInfoId,
                                    user_img_file_name = face.imgId,
                                    user_img_data = base64
                                });
                            }
                        }
                    }
                    // The face list goes under user_img_cnt; unlike the attribute-only body, this
                    // entry has no expire_date, delete_type_flg or area groups.
                    regDataList.Add(new { name1 = cond.lastName, name2 = cond.firstName, age = cond.age, sex = cond.sex, remarks = cond.remarks, registration_status = cond.registrationStatus, matching_status = cond.matchingStatus, sensitivity = cond.sensitivity, category = cond.category, matching_list_id = cond.matching_list_id, display_status = cond.display_status, user_img_cnt = faceDataList });
                }

                json.sect_regist = regDataList.ToArray();
                string s = json.ToString();
                return s;

            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }


        /// <summary>
        /// Builds a wait-time query from a start date and a range, both passed through as strings,
        /// optionally limited to cameras.
        /// </summary>
        public string CreateJsonForWaitTime(string startDate, string range, ArrayList guidList)
        {

            try
            {
                dynamic json = new Codeplex.Data.DynamicJson();
                json.check_key = GetCheckKey();
                json.start_date = startDate;
                json.range = range;

                // For a null or empty guidList, sect_camera is left out entirely rather than sent
                // as an empty array.
                if (guidList != null && guidList.Count != 0)
                {
                    ArrayList cameraList = new ArrayList();
                    // Each element is cast to string; an element of another type throws and is
                    // wrapped below.
                    foreach (string guid in guidList)
                    {
                        cameraList.Add(new { cameraguid = guid });
                    }
                    json.sect_camera = cameraList.ToArray();
                }

                string s = json.ToString();
                return s;

            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        /*
         * Json生成(カメラ名称取得いやつ)
         */
        public string CreateJsonForWaitTimeCameraName(ArrayList guidList)
        {
            try
            {
                // This body carries no check_key; a null guidList throws in the foreach and is
                // wrapped, and an empty one gives an empty sect_camera array.
                dynamic json = new Codeplex.Data.DynamicJson();

                ArrayList cameraList = new ArrayList();
                foreach (string guid in guidList)
                {
                    cameraList.Add(new { cameraguid = guid });
                }
                json.sect_camera = cameraList.ToArray();

                string s = json.ToString();
                return s;

            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// Builds a notice body holding exactly one anydata_info entry, which pairs the camera id
        /// with anyId.
        /// </summary>
        public string CreateJsonForAnyNotice(string anyId, int ctrlId)
        {
            try
            {
                dynamic json = new Codeplex.Data.DynamicJson();
                // count is fixed at 1 to match the single entry added below.
                json.count = 1;
                ArrayList alCamera = new ArrayList();
                //カメラ情報
                alCamera.Add(new { camera_id = ctrlId.ToString(), anydata_id = anyId });

                // ctrlId is sent as a string, so 5 becomes camera_id "5".
                json.anydata_info = alCamera.ToArray();
                return json.ToString();
            }
            catch
            {
                // Any failure yields null instead of an exception, so callers must check the
                // result before posting it.
                return null;
            }
        }

        /// <summary>
        /// 認証情報のみのJsonを作成する
        /// </summary>
        /// <returns>認証情報Json</returns>
        public string CreateJsonOnlyAuth()
        {
            // There is no try here, so a failure in GetCheckKey or serialization reaches the
            // caller unwrapped.
            string strSessionId = GetCheckKey();

            dynamic json = new Codeplex.Data.DynamicJson();
            json.check_key = strSessionId;
            string s = json.ToString();
            return s;
        }

        public string PostJson(string strUri, string strJsonData, InterfaceHeader header)
        {
            try
            {
                // Forwards to the four-argument overload with the session id from
                // CommonUtil.GetSessionId; any exception from either call is wrapped in a new
                // FaceMatchingException.
                return PostJson(strUri, strJsonData, header, CommonUtil.GetSessionId());
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }
    }
}
