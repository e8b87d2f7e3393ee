/*
 * Loads one page of registered persons from the broker server into registerListview, optionally
 * filtered by a condition or ranked against a face image. It sends two POSTs: a first query from
 * index 0 whose data_count sets TotalItemCount, then a page query from a start index clamped to
 * the last page. Each returned record has its text fields decrypted when a key is configured, its
 * sex code mapped to a resource label, its area ids resolved through the cached _allarea list and
 * its threshold and similarity converted for display. The rows are bound as an array, and a dialog
 * is shown if either request reports RES_NG.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace PersonRegist
{
    /// <summary>
    /// UCFaceSelectList.xaml の相互作用ロジック
    /// </summary>
    public partial class UCFaceSelectList : ucDateTimeContain
    {
        /// <summary>
        /// Fills the list for zero-based page "page". A null cond queries without a filter. On FM
        /// 6.04 or later, a non-null imgUri or faceFileName switches the page query to the
        /// similarity endpoint, and facePos goes into that request. Any exception is caught at the
        /// end and passed to ExceptionAfterProc. If it happens before the binding step,
        /// registerListview keeps its previous DataContext.
        /// </summary>
        public void LoadPerson(RegisteredImgCond cond = null, int page = 0, string imgUri = null, string facePos = null, string faceFileName = null)
        {
            try
            {
                ArrayList personData = new ArrayList();
                JsonUtil jsonUtil = new JsonUtil();
                XmlConfig.ServerInfo serverInfoUsedBroker = XmlConfig.GetBrokerNode();
                string sJsonInfo = string.Empty;
                string sJsonResult = string.Empty;
                InterfaceHeader oRequestHeader = null;
                bool isError = false;
                // The area list is fetched only while _allarea is null, and only kept when the
                // server interface version is at least 2 and unregistration is in use. Otherwise
                // it stays null, the fetch is retried on the next call, and every row gets an
                // empty area string.
                if (null == _allarea)
                {
                    float fMSEIfVer = CommonUtil.GetServerInfo(serverInfoUsedBroker.IpAddr, serverInfoUsedBroker.Port);
                    bool isUsedUnRegist = CommonUtil.GetServerUnRegist(serverInfoUsedBroker.IpAddr, serverInfoUsedBroker.Port, CommonUtil.FMUnitVersion);
                    if (fMSEIfVer >= 2f && true == isUsedUnRegist)
                    {
                        _allarea = CommonUtil.GetAreaInfo(serverInfoUsedBroker.IpAddr, serverInfoUsedBroker.Port);
                    }
                }
                // This first request always starts at index 0 and is used only for its data_count.
                // It uses code "3" on FM 5.00 or later and "1" before.
                if (null == cond)
                {
                    if (CommonUtil.IsOverFMVer5_00())
                    {
                        //顔生成失敗画像の取得。
                        sJsonInfo = jsonUtil.CreateJsonForRegistFaceList("3", 0);
                    }
                    else
                    {
                        sJsonInfo = jsonUtil.CreateJsonForRegistFaceList("1", 0);
                    }
                }
                else
                {
                    // The clone drops sort_item for the counting query without touching the
                    // caller's cond, which is passed unchanged to the page query below.
                    RegisteredImgCond condClone = cond.Clone();
                    condClone.sort_item = null;
                    if (CommonUtil.IsOverFMVer5_00())
                    {
                        //顔生成失敗画像の取得。
                        sJsonInfo = jsonUtil.CreateJsonForRegistFaceList("3", condClone, 0, null, null);
                    }
                    else
                    {
                        sJsonInfo = jsonUtil.CreateJsonForRegistFaceList("1", condClone, 0, null, null);
                    }
                }
                oRequestHeader = new InterfaceHeader();
                sJsonResult = jsonUtil.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2, serverInfoUsedBroker.IpAddr, serverInfoUsedBroker.Port), sJsonInfo, oRequestHeader);
                // Only the first XStatus entry is checked. A RES_NG status skips the rest of the
                // loading, so an empty array is bound and the error dialog is shown.
                if (FaceMatchingConst.RES_NG == oRequestHeader.XStatus[0])
                {
                    isError = true;
                }
                if (false == isError)
                {
                    dynamic data = jsonUtil.JsonToDynamicData(sJsonResult);
                    // data_count may arrive as a JSON string or as a number, so both forms are
                    // accepted.
                    TotalItemCount = (data.data_count is string) ? int.Parse(data.data_count) : data.data_count;
                }
                if (false == isError)
                {
                    // If the page starts past the end, it falls back to the start of the last
                    // page. For example, with 45 items, 20 per page and page 3, startIndex 60
                    // becomes (44/20)*20 = 40.
                    int startIndex = page * ItemCountPerPage;
                    // With zero items, startIndex 0 meets this test and becomes ((0 - 1) / 20) *
                    // 20 = 0, because C# integer division truncates toward zero.
                    if (TotalItemCount <= startIndex)
                    {
                        startIndex = ((TotalItemCount - 1) / ItemCountPerPage) * ItemCountPerPage;
                    }
                    // is6_4 is true only on 6.04 or later when an image URI or a face file name
                    // was given. Before 6.04 it is always false.
                    bool is6_4 = CommonUtil.IsOverFMVer6_04() && (null != imgUri || null != faceFileName);
                    // On 6.04 or later, cond is passed even when it is null. Earlier versions use
                    // the overload without a condition when cond is null.
                    if (CommonUtil.IsOverFMVer6_04())
                    {
                        sJsonInfo = jsonUtil.CreateJsonForRegistFaceList("1", cond, startIndex, imgUri, facePos, is6_4, faceFileName);
                    }
                    else
                    {
                        if (null == cond)
                        {
                            sJsonInfo = jsonUtil.CreateJsonForRegistFaceList("1", startIndex, is6_4);
                        }
                        else
                        {
                            sJsonInfo = jsonUtil.CreateJsonForRegistFaceList("1", cond, startIndex, imgUri, facePos, is6_4, faceFileName);
                        }
                    }
                    oRequestHeader = new InterfaceHeader();
                    // The similarity endpoint is chosen only when an image URI or a face file name
                    // was given. Every other case uses the same endpoint as the counting query.
                    if (CommonUtil.IsOverFMVer6_04())
                    {
                        if (null == imgUri && null == faceFileName)
                        {
                            sJsonResult = jsonUtil.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2, serverInfoUsedBroker.IpAddr, serverInfoUsedBroker.Port), sJsonInfo, oRequestHeader);
                        }
                        else
                        {
                            sJsonResult = jsonUtil.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_SIMILARITY_REGISTERD_IMG_6_4, serverInfoUsedBroker.IpAddr, serverInfoUsedBroker.Port), sJsonInfo, oRequestHeader);
                        }
                    }
                    else
                    {
                        sJsonResult = jsonUtil.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2, serverInfoUsedBroker.IpAddr, serverInfoUsedBroker.Port), sJsonInfo, oRequestHeader);
                    }
                    if (FaceMatchingConst.RES_NG == oRequestHeader.XStatus[0])
                    {
                        isError = true;
                    }
                }
                if (false == isError)
                {
                    dynamic data = jsonUtil.JsonToDynamicData(sJsonResult);
                    dynamic dataCount = (data.data_count is string) ? int.Parse(data.data_count) : data.data_count;
                    // The results are walked only when the page response reports a non-zero
                    // data_count.
                    if (data != null && dataCount != 0)
                    {
                        // When the derived key is empty, the fields are used exactly as received.
                        // Decryption overwrites the fields on the dynamic record, so the sex
                        // mapping and the name, age and remarks below all see the decrypted
                        // values.
                        string key = jsonUtil.createEncryptKey(serverInfoUsedBroker.EncryptionKey);
                        foreach (var tmp in data.sect_result)
                        {
                            if (!string.IsNullOrEmpty(key))
                            {
                                //復号化
                                if (tmp.IsDefined("last_name") && tmp.last_name != null)
                                {
                                    tmp.last_name = CryptgraphyAES.Decrypt(tmp.last_name, key);
                                }
                                if (tmp.IsDefined("first_name") && tmp.first_name != null)
                                {
                                    tmp.first_name = CryptgraphyAES.Decrypt(tmp.first_name, key);
                                }
                                if (tmp.IsDefined("age") && tmp.age != null)
                                {
                                    tmp.age = CryptgraphyAES.Decrypt(tmp.age, key);
                                }
                                if (tmp.IsDefined("sex") && tmp.sex != null)
                                {
                                    tmp.sex = CryptgraphyAES.Decrypt(tmp.sex, key);
                                }
                                if (tmp.IsDefined("remarks") && tmp.remarks != null)
                                {
                                    tmp.remarks = CryptgraphyAES.Decrypt(tmp.remarks, key);
                                }
                            }

                            //男性？
                            string sSex = "";
                            // A sex value that matches none of the three constants leaves the
                            // label empty, while the raw value is still passed on.
                            if (FaceMatchingConst.MAN == tmp.sex)
                            {
                                sSex = PersonRegist.Properties.Resources.STR_03_013;
                            }
                            else if (FaceMatchingConst.WOMAN == tmp.sex)
                            {
                                sSex = PersonRegist.Properties.Resources.STR_03_014;
                            }
                            else if (FaceMatchingConst.UNKNOWN == tmp.sex)
                            {
                                sSex = PersonRegist.Properties.Resources.STR_03_015;
                            }

                            // The raw image string is kept next to the image converted from it,
                            // and both go into the row.
                            string strImage = tmp.registered_img_binary;

                            string strArea = "";
                            if (tmp.IsDefined("area_group") == true)
                            {
                                if (null != _allarea)
                                {

                                    // Area names are appended in ascending s_area_id order, not in
                                    // the order of area_group. For example, ids [5, 2] give
                                    // "name2,name5".
                                    foreach (SaveArea sarea in _allarea.OrderBy(a => a.s_area_id))
                                    {
                                        foreach (var area in tmp.area_group)
                                        {
                                            try
                                            {
                                                int areaId = 0;
                                                if (area.area_id is string)
                                                {
                                                    areaId = int.Parse(area.area_id);
                                                }
                                                else
                                                {
                                                    areaId = area.area_id;
                                                }
                                                if (sarea.s_area_id == areaId)
                                                {
                                                    if (string.IsNullOrEmpty(strArea))
                                                    {
                                                        strArea = sarea.s_area_name;
                                                    }
                                                    else
                                                    {
                                                        strArea = strArea + "," + sarea.s_area_name;
                                                    }
                                                    // This stops the inner loop at the first match, so
                                                    // each saved area is appended at most once, even if
                                                    // its id is repeated in area_group.
                                                    break;
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // An unparsable area_id is reported, and the loop
                                                // goes on with the next id.
                                                ExceptionAfterProc.AfterProc(ex);
                                            }
                                        }
                                    }
                                }
                            }

                            double dThreshold = 0;
                            if (tmp.IsDefined("threshold") == true)
                            {
                                // The threshold arrives scaled by 1000. For example, "850" becomes
                                // 0.85 and is shown as "0.85" through F2. An absent threshold
                                // shows "0.00".
                                double threshold = double.Parse(tmp.threshold);
                                dThreshold = threshold / 1000.0;
                            }
                            string registerThreshold = string.Empty;
                            if (tmp.IsDefined("degree_of_similarity") == true)
                            {
                                if (!string.IsNullOrEmpty(tmp.degree_of_similarity))
                                {
                                    // The similarity is cut to two decimals after the first "." or
                                    // "," and read as hundredths. For example, "85.1234" gives
                                    // matchIdx 2 and is cut to "85.12". Removing the separator
                                    // gives "8512", and 8512 / 100.0 gives "85.12".
                                    Match mc = Regex.Match(tmp.degree_of_similarity, @"\.|,");
                                    int matchIdx = mc.Index;
                                    string similarity = tmp.degree_of_similarity.Remove(matchIdx + 1 + 2);
                                    similarity = similarity.Remove(matchIdx, 1);
                                    registerThreshold = (int.Parse(similarity) / 100.0).ToString();
                                }
                            }

                            // The registration date is converted from UTC to local time and passed
                            // both formatted and as a value. The name is "first last", an empty
                            // age shows as "-", and face coordinates are null when absent.
                            RefferPersonData refferPersonData = new RefferPersonData(
                                tmp.user_id,
                                jsonUtil.ConvUriToImage(tmp.registered_img_binary),
                                strImage,
                                GetFormatedDate(DateTimeUtil.ConvUTCToLocalDateTime(tmp.registration_date), 0),
                                DateTimeUtil.ConvUTCToLocalDateTime(tmp.registration_date),
                                tmp.first_name + " " + tmp.last_name,
                                string.Format(PersonRegist.Properties.Resources.STR_05_012, (false == string.IsNullOrEmpty(tmp.age)) ? tmp.age : "-"),
                                tmp.age,
                                sSex,
                                tmp.sex,
                                tmp.remarks,
                                tmp.category,
                                strArea,
                                tmp.threshold,
                                (tmp.IsDefined("face_x") == true)? tmp.face_x : null,
                                (tmp.IsDefined("face_y") == true) ? tmp.face_y : null,
                                (tmp.IsDefined("face_w") == true) ? tmp.face_w : null,
                                (tmp.IsDefined("face_h") == true) ? tmp.face_h : null,
                                dThreshold.ToString("F2"),
                                registerThreshold);

                            refferPersonData.Matching = tmp.matching_status;

                            personData.Add(refferPersonData);

                            // Rows are capped at ItemCountPerPage even if the server returns more
                            // records.
                            if (personData.Count >= ItemCountPerPage)
                            {
                                break;
                            }
                        }
                    }
                    data = null;
                }
                RefferPersonData[] arrayRefferPersonData;
                arrayRefferPersonData = (RefferPersonData[])personData.ToArray(typeof(RefferPersonData));

                if (CommonUtil.IsOverFMVer6_04())
                {
                    // On 6.04 or later, rows keep the server's order. Earlier versions sort them
                    // by name. Either way a copied array is bound.
                    registerListview.DataContext = ((RefferPersonData[])arrayRefferPersonData.Clone()).ToArray();
                }
                else
                {
                    registerListview.DataContext = ((RefferPersonData[])arrayRefferPersonData.Clone()).OrderBy(p => p.name).ToArray();
                }
                // This runs after the new DataContext has been set.
                SetListDateTimeFormat();

                // The dialog is modal and owned by the window that hosts this control. It appears
                // after the list has already been rebound.
                if (isError)
                {
                    UCDialog dialog = new UCDialog();
                    dialog.AddMessage(PersonRegist.Properties.Resources.STR_01_056);
                    dialog.AddMessage(PersonRegist.Properties.Resources.STR_01_057);
                    dialog.SetBtnName(PersonRegist.Properties.Resources.STR_01_045);
                    dialog.Owner = Window.GetWindow(this);
                    dialog.ShowDialog();

                }
                arrayRefferPersonData = null;
            }
            catch (Exception exception)
            {
                // Exceptions from the requests, parsing, decryption or binding end up here, and
                // the method returns normally.
                ExceptionAfterProc.AfterProc(exception);
            }
        }
	}
}
