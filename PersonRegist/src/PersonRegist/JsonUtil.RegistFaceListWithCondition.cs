/*
 * Builds the JSON request body for a query that lists registered people's faces. A DynamicJson
 * object is filled step by step with the search kind, a check key, the data number, an optional
 * face image with its crop rectangle, filters from the RegisteredImgCond, and, when sorting is
 * requested, a sort key and direction. Every filter condition is joined with and. The serialized
 * text is returned. Any exception raised while building it is rethrown wrapped in
 * FaceMatchingException.
 */
using Codeplex.Data;
using System;
using System.Collections;
using System.Linq;
using System.IO;


namespace PersonRegist
{
    /// <summary>
    /// Json操作ユーティリティ
    /// </summary>
    public partial class JsonUtil 
    {
        /// <summary>
        /// 登録人顔一覧Json作成
        /// </summary>
        /// <param name="searchKind">検索種別</param>
        /// <param name="cond">検索条件</param>
        /// <param name="data_number">登録番号（必須）</param>
        /// <param name="imgUri">画像ファイルURI</param>
        /// <param name="facePos">顔画像位置 画像が無い場合はnull</param>
        /// <param name="sort">ソートデータを入れるか</param>
        /// <returns>登録人リストRequestBody用Json</returns>
        public string CreateJsonForRegistFaceList(
            string searchKind, 
            RegisteredImgCond cond,  
            int data_number = 0,
            string imgUri = null,
            string facePos = null,
            bool sort = false,
            string faceFileName = null)
        {
            try
            {
                dynamic jsonObj = new DynamicJson();

                jsonObj.seach_kind = searchKind;

                // The check key comes from GetCheckKey in another part of this partial class, and
                // it is set on every request.
                jsonObj.check_key = GetCheckKey();
                // 登録番号
                if (data_number >= 0)
                {
                    // Because the default is 0, data_number is sent unless the caller passes a
                    // negative value, which is the only way to leave it out.
                    jsonObj.data_number = data_number;
                }

                // 検索画像データ
                bool isNameSort = false;
                // Image data is sent only when sorting is on and the sort item equals STR_05_017,
                // the same resource that later selects degree_of_similarity as the sort key.
                if (sort)
                {
                    if (cond != null && 
                        !string.IsNullOrEmpty(cond.sort_item))
                    {
                        if (cond.sort_item == PersonRegist.Properties.Resources.STR_05_017)
                        {
                            isNameSort = true;
                        }
                    }
                    // An image source is also required: without imgUri or faceFileName, no image
                    // fields are written, even for that sort.
                    if ((!string.IsNullOrEmpty(imgUri) || 
                        !string.IsNullOrEmpty(faceFileName)) &&
                        isNameSort )
                    {
                        // imgUri takes precedence. faceFileName is read from disk and
                        // Base64-encoded only when imgUri is empty, and a failed read ends up as a
                        // FaceMatchingException.
                        if (!string.IsNullOrEmpty (imgUri))
                        {
                            jsonObj.registered_img_binary = this.ConvUriToBase64(imgUri);
                        }
                        else
                        {
                            jsonObj.registered_img_binary = Convert.ToBase64String(System.IO.File.ReadAllBytes(faceFileName));
                        }
                        
                        // 切り出し画像座標X
                        if (!string.IsNullOrEmpty(facePos))
                        {
                            // facePos is read as four comma-separated values x,y,w,h and sent as
                            // strings. For example, "10,20,100,120" gives x "10", y "20", w "100"
                            // and h "120". Fewer than four parts makes the indexing throw, and the
                            // catch wraps that exception.
                            string[] faceSp = facePos.Split(new char[] { ',' });
                            jsonObj.registered_img_face_x = faceSp[0];
                            // 切り出し画像座標Y
                            jsonObj.registered_img_face_y = faceSp[1];
                            // 切り出し画像幅
                            jsonObj.registered_img_face_w = faceSp[2];
                            // 切り出し画像高さ
                            jsonObj.registered_img_face_h = faceSp[3];
                        }
                        else
                        {
                            // 顔位置に0挿入
                            jsonObj.registered_img_face_x = "0";
                            // 切り出し画像座標Y
                            jsonObj.registered_img_face_y = "0";
                            // 切り出し画像幅
                            jsonObj.registered_img_face_w = "0";
                            // 切り出し画像高さ
                            jsonObj.registered_img_face_h = "0";
                        }
                    }
                }

                // 検索条件設定
                if (cond != null)
                {
                    // Each condition is an anonymous object that DynamicJson serializes by its
                    // property names. A property missing from a given anonymous type is left out
                    // of the JSON rather than sent as null.
                    ArrayList condAry = new ArrayList();
                    // 名前あいまい
                    if (cond.first_name != null)
                    {
                        condAry.Add(new { andor = "and", key = "first_name", op = "like", value = cond.first_name});
                    }
                    // 年齢
                    if (cond.age_min != null && cond.age_max != null)
                    {
                        // Age becomes one range condition. With only one bound set, the other
                        // bound is left out; for example, age_min 20 alone yields value_min 20 and
                        // no value_max.
                        condAry.Add(new { andor = "and", key = "age", op = "range", value_min = cond.age_min, value_max = cond.age_max});
                    }
                    else if (cond.age_min != null)
                    {
                        condAry.Add(new { andor = "and", key = "age", op = "range", value_min = cond.age_min});
                    }
                    else if (cond.age_max != null)
                    {
                        condAry.Add(new { andor = "and", key = "age", op = "range", value_max = cond.age_max});
                    }
                    // 性別
                    if (cond.sex != null)
                    {
                        condAry.Add(new { andor = "and", key = "sex", op = "equal", value = cond.sex});
                    }
                    // 照合状態
                    if (cond.matching_status != null)
                    {
                        condAry.Add(new { andor = "and", key = "matching_status", op = "equal", value = cond.matching_status});
                    }
                    // 分類
                    if (cond.category != null)
                    {
                        // A single category is sent as a range whose minimum and maximum are the
                        // same value; for example, category 3 gives value_min 3 and value_max 3.
                        condAry.Add(new { andor = "and", key = "category", op = "range", value_min = cond.category, value_max = cond.category});
                    }
                    // 備考
                    if (!string.IsNullOrEmpty(cond.remarks))
                    {
                        // remarks is checked with IsNullOrEmpty, so an empty string adds no
                        // condition. first_name is different: an empty string there still produces
                        // a like condition.
                        condAry.Add(new { andor = "and", key = "remarks", op = "like", value = cond.remarks });
                    }
                    // 場所
                    if (cond.area != null)
                    {
                        condAry.Add(new { andor = "and", key = "area_id", op = "include", value = cond.area });
                    }
                    // しきい値
                    if (sort)
                    {
                        // Threshold filters are added only to sorted requests. Each bound is
                        // scaled by 1000, so a bound of 2 is sent as 2000.
                        if (cond.threshold_min != null && cond.threshold_max != null)
                        {
                            condAry.Add(new { andor = "and", key = "threshold", op = "range", value_min = cond.threshold_min * 1000, value_max = cond.threshold_max *1000 });
                        }
                        else if (cond.threshold_min != null)
                        {
                            condAry.Add(new { andor = "and", key = "threshold", op = "range", value_min = cond.threshold_min * 1000 });
                        }
                        else if (cond.threshold_max != null)
                        {
                            condAry.Add(new { andor = "and", key = "threshold", op = "range", value_max = cond.threshold_max * 1000 });
                        }
                        // STR_03_010 maps to first_name, STR_03_025 to threshold and STR_05_017 to
                        // degree_of_similarity. Any other value, or an empty one, falls back to
                        // first_name.
                        if (!string.IsNullOrEmpty(cond.sort_item))
                        {
                            // ソートプロパティ設定
                            if (cond.sort_item == PersonRegist.Properties.Resources.STR_03_010)
                            {
                                jsonObj.sort_item = "first_name";
                            }
                            else if (cond.sort_item == PersonRegist.Properties.Resources.STR_03_025)
                            {
                                jsonObj.sort_item = "threshold";
                            }
                            else if (cond.sort_item == PersonRegist.Properties.Resources.STR_05_017)
                            {
                                jsonObj.sort_item = "degree_of_similarity";
                            }
                            else
                            {
                                jsonObj.sort_item = "first_name";
                            }
                        }
                        else
                        {
                            jsonObj.sort_item = "first_name";
                        }
                        // sort_asc must have a value here. A null sort_asc makes .Value throw, and
                        // the caller receives it as a FaceMatchingException.
                        jsonObj.sort_cond = cond.sort_asc.Value ? "asc" : "desc";
                    }
                    // 条件を1つ以上持っていれば
                    if ( condAry.Count > 0)
                    {
                        // When no filter applies, the cond field is left out rather than sent as
                        // an empty array.
                        jsonObj.cond = condAry.ToArray();
                    }
                }
                else
                {
                    // 検索条件が無くてもソートなら追加
                    if (sort)
                    {
                        // With no conditions, a sorted request defaults to first_name in ascending
                        // order.
                        jsonObj.sort_item = "first_name";
                        jsonObj.sort_cond = "asc";
                    }
                }

                string base64String = jsonObj.ToString();
                
                return base64String;
            }
            catch (Exception e)
            {
                // Any failure while building, such as a file read, parsing facePos or GetCheckKey,
                // is wrapped so that callers handle a single exception type.
                throw new FaceMatchingException(e);
            }
        }
    }
}
