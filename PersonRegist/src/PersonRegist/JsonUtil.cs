/*
 * Builds JSON request strings with DynamicJson for two queries: a paged alarm list filtered by
 * optional date range, user and cameras, and a registered face list with an optional fixed sort.
 * Optional fields are left out of the JSON entirely when their input is empty, and any failure is
 * rethrown as FaceMatchingException.
 */
using Codeplex.Data;
using System;
using System.Collections;
using System.Linq;
namespace PersonRegist
{
    public partial class JsonUtil
    {
        /// <summary>
        /// JSON文字列(リスト表示)
        /// </summary>
        /// <param name="page">ページ数</param>
        /// <param name="startDate">年月日 FROM</param>
        /// <param name="endDate">年月日 TO</param>
        /// <param name="userId">利用者ID</param>
        /// <param name="guidList">選択したカメラジャンル情報</param>
        /// <returns>JSON文字列</returns>
        public string CreateJsonForRTAlarm(string page, string startDate, string endDate, string userId, ArrayList guidList)
        {
            // Page becomes a start offset of 256 per page: page 1 gives "0" and page 3 gives
            // "512"; a null or non-numeric page makes int.Parse throw, which the catch below
            // passes on wrapped.
            try
            {
                // JSON生成
                dynamic json = new DynamicJson();
                // ページ数
                json.page = (int.Parse(page) * 256 - 256).ToString();
                // 年月日 FROM
                if (!string.IsNullOrEmpty(startDate))
                {
                    json.start_date = startDate;
                }
                // 年月日 TO
                if (!string.IsNullOrEmpty(endDate))
                {
                    json.end_date = endDate;
                }
                // 利用者ID
                if (!string.IsNullOrEmpty(userId))
                {
                    json.user_id = userId;
                }
                // 選択したカメラのジャンル
                if (guidList != null && guidList.Count != 0)
                {
                    ArrayList cameraEntries = new ArrayList();
                    // Each element is cast to string, so a non-string entry throws here and ends
                    // up wrapped by the catch.
                    foreach (string str in guidList)
                    {
                        // Each id becomes an object with a single camera property, so sect_camera
                        // serializes as an array of {"camera": id} objects.
                        cameraEntries.Add(new { camera = str });
                    }
                    json.sect_camera = cameraEntries.ToArray();
                }
                string retStr = json.ToString();
                // JSON文字列返却
                return retStr;
            }
            catch (Exception e)
            {
                throw new FaceMatchingException(e);
            }
        }

        /// <summary>
        /// JSON文字列(リスト一覧)
        /// </summary>
        /// <param name="searchKind">検索方法</param>
        /// <param name="data_number">取得数</param>
        /// <param name="sort">ソート</param>
        /// <returns>JSON文字列</returns>
        public string CreateJsonForRegistFaceList(string searchKind, int data_number = 0, bool sort = false)
        {
            try
            {
                // JSON生成
                dynamic json = new DynamicJson();
                // 検索方法
                json.seach_kind = searchKind;
                // データ制約キー
                json.check_key = GetCheckKey();
                // 取得数
                if (data_number >= 0)
                {
                    // The default of 0 passes this check, so data_number is sent unless the caller
                    // passes a negative value, which omits the key.
                    json.data_number = data_number;
                }
                //ソート指定する場合(ソート項目と順を指定)
                if (sort)
                {
                    // Sorting is fixed to first_name in ascending order; no other sort key or
                    // direction can be requested.
                    json.sort_item = "first_name";
                    json.sort_cond = "asc";
                }
                string retStr = json.ToString();
                // JSON文字列返却
                return retStr;
            }
            catch (Exception e)
            {
                throw new FaceMatchingException(e);
            }
        }
    }
}
