/*
 * Loads the stored details of one registered person from the broker and copies them into this
 * control's shared fields. The request id comes from personData, and the header status decides
 * whether the reply is parsed. Name, age, sex and remarks are decrypted when a key can be derived
 * from the server settings. Each face entry in sect_result fills the same slot in the image, id
 * and eye-position arrays, and it may also add display areas. Last, the first free image number is
 * found and used to build the id for the next face.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Input;
using System.Collections;
using System.Reflection;
using System.Windows.Interop;

namespace PersonRegist
{
    /// <summary>
    /// UCRegistFaceImage.xaml の相互作用ロジック
    /// </summary>
    public partial class UCRegistFaceImage : ucDateTimeContainWindow
    {
        /// <summary>
        /// 詳細情報を照会する。
        /// </summary>
        private void initializesPersonDetail()
        {
            // Any exception thrown in this method, including parse and decrypt failures, is
            // rethrown wrapped in FaceMatchingException.
            try
            {
                JsonUtil json = new JsonUtil();
                string postData = json.CreateJsonForRegistDetail(personData.rt_alarm_matching_info_id);

                InterfaceHeader intf = new InterfaceHeader();
                XmlConfig.ServerInfo serverInfo = XmlConfig.GetBrokerNode();
                // PostJson writes the reply's header status into intf, and the two checks below
                // read it.
                string strResult = json.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_DETAIL, serverInfo.IpAddr, serverInfo.Port), postData, intf);
                // A status other than RES_OK records the error in resOpe and eResult. Parsing
                // still goes on unless the status equals RES_NG.
                if (FaceMatchingConst.RES_OK != intf.XStatus[0])
                {
                    //照合結果詳細結果NG
                    resOpe = -1;
                    eResult = new ErrResult(0, intf);
                }

                if (FaceMatchingConst.RES_NG != intf.XStatus[0])
                {
                    dynamic message = json.JsonToDynamicData(strResult);

                    // In add mode, once the stored face count reaches MAX_FACE_REGIST, only the
                    // face counters are set to that limit and the method returns. personData and
                    // the face arrays stay unfilled.
                    if ((screenClass == REGIST_CLASS.DISP_ADD) && (message.data_count >= MAX_FACE_REGIST))
                    {
                        registFaces         = MAX_FACE_REGIST;
                        orgRegistFaces      = registFaces;
                        return;
                    }

                    matchingListId = message.matching_list_id;

                    // Fields are decrypted only when a key could be derived. Otherwise they are
                    // used as received. A field is skipped if it is absent or null.
                    string key = json.createEncryptKey(serverInfo.EncryptionKey);
                    if (!string.IsNullOrEmpty(key))
                    {
                        if ((message.IsDefined("last_name")) && (message.last_name != null))
                        {
                            message.last_name = CryptgraphyAES.Decrypt(message.last_name, key);
                        }
                        if ((message.IsDefined("first_name")) && (message.first_name != null))
                        {
                            message.first_name = CryptgraphyAES.Decrypt(message.first_name, key);
                        }
                        if ((message.IsDefined("age")) && (message.age != null))
                        {
                            message.age = CryptgraphyAES.Decrypt(message.age, key);
                        }
                        if ((message.IsDefined("sex")) && (message.sex != null))
                        {
                            message.sex = CryptgraphyAES.Decrypt(message.sex, key);
                        }
                        if ((message.IsDefined("remarks")) && (message.remarks != null))
                        {
                            message.remarks = CryptgraphyAES.Decrypt(message.remarks, key);
                        }
                    }

                    personData.name = message.first_name;
                    personData.age = message.age;
                    personData.remarks = message.remarks;
                    personData.sensitivity = message.threshold;
                    personData.matchingStatus = message.matching_status;

                    string sex = message.sex;
                    // Any sex value other than the two known codes, null included, shows the third
                    // resource string.
                    if (sex == FaceMatchingConst.MAN) personData.sex = PersonRegist.Properties.Resources.STR_03_013;
                    else if (sex == FaceMatchingConst.WOMAN) personData.sex = PersonRegist.Properties.Resources.STR_03_014;
                    else personData.sex = PersonRegist.Properties.Resources.STR_03_015;

                    string category = message.category;
                    SortedList<int, string> list = CommonUtil.CategoryList;
                    int cate_level = 0;
                    // If TryParse fails, cate_level stays 0. The category stays empty when no key
                    // in CategoryList matches.
                    int.TryParse(category, out cate_level);
                    personData.category = "";
                    foreach (var item in list)
                    {
                        if (item.Key == cate_level)
                        {
                            personData.category = item.Value;
                            break;
                        }
                    }
                    personData.display_status = message.display_status;

                    // Each slot of tmpRegImgNo is set to 1 when a face already uses that image
                    // number.
                    int[] tmpRegImgNo = new int[10];
                    int max_index = 0;
                    int min = 1000;
                    setarea = new List<SaveArea>();
                    foreach (var item in message.sect_result)
                    {
                        // Expiry and delete type are read from every entry, so the last entry's
                        // values remain. If either member is missing, the dynamic access throws
                        // and the fallbacks apply.
                        try
                        {
                            personData.expireDate = item.expire_date;
                            personData.deleteType = item.delete_type_flg;
                        }
                        catch (Exception)
                        {
                            personData.expireDate = string.Empty;
                            personData.deleteType = "0";
                        }
                        int tmp = int.Parse(item.img_id);
                        // The entry with the smallest img_id becomes the main face. For img_ids 5,
                        // 3, 7, min drops to 3 at index 1, so mainFaceIndex is 1. Because min
                        // starts at 1000, an id of 1000 or more never sets it.
                        if (min > tmp)
                        {
                            min = tmp;
                            mainFaceIndex = max_index;
                        }

                        //DYNAMIC ConvUriToImage(DYNAMIC)
                        initRegImage[max_index] = json.ConvUriToImage(item.registered_img_binary);
                        // The org arrays keep the values as loaded, and the working arrays start
                        // as equal copies.
                        orgRtAlarmMatchingInfoId[max_index] = item.rt_alarm_matching_info_id;
                        rtAlarmMatchingInfoId[max_index] = orgRtAlarmMatchingInfoId[max_index];
                        int loc = 0;
                        try
                        {
                            // The image number is the text after the last colon. With no colon,
                            // LastIndexOf gives -1 and the whole id is parsed. Text that does not
                            // parse gives slot 0.
                            loc = rtAlarmMatchingInfoId[max_index].LastIndexOf(":");
                            string tmpStr = rtAlarmMatchingInfoId[max_index].Substring(loc + 1);
                            loc = int.Parse(tmpStr);
                        }
                        catch
                        {
                            loc = 0;
                        }
                        if (loc < MAX_FACE_REGIST) tmpRegImgNo[loc] = 1;

                        // Eye positions are read from the entry into the original, then copied
                        // into the working array.
                        orgEye[max_index].DynamicToPosion(item);
                        eye[max_index].Copy(orgEye[max_index]);
                        
                        // Display areas are collected only when _ver is at least 2 and _unreg is
                        // set.
                        if ((_ver >= 2) && (_unreg))
                        {
                            if (item.IsDefined("area_group") == true)
                            {
                                foreach (var it in item.area_group)
                                {
                                    try
                                    {
                                        int area_id = 0;
                                        // area_id may arrive as a string or as a number, so both
                                        // forms are accepted.
                                        if (it.area_id is string)
                                        {
                                            area_id = int.Parse(it.area_id);
                                        }
                                        else
                                        {
                                            area_id = it.area_id;
                                        }
                                        // Areas already in setarea are skipped, so an area shared
                                        // by several faces appears once. Only ids found in allarea
                                        // are added, with their name and order number copied.
                                        if (setarea.Find(area => area.s_area_id == area_id) == null)
                                        {
                                            if (allarea != null)
                                            {
                                                foreach (var it2 in allarea)
                                                {
                                                    if (it2.s_area_id == area_id)
                                                    {
                                                        SaveArea tmpSaveArea = new SaveArea();
                                                        tmpSaveArea.s_area_id = it2.s_area_id;
                                                        tmpSaveArea.s_area_name = it2.s_area_name;
                                                        tmpSaveArea.s_area_order_no = it2.s_area_order_no;
                                                        setarea.Add(tmpSaveArea);
                                                        break;
                                                    }
                                                }

                                            }
                                        }
                                    }
                                    catch (Exception err)
                                    {
                                        // A bad area entry is passed to the error handler, and the
                                        // loop moves on to the next one.
                                        ExceptionAfterProc.AfterProc(err);
                                    }
                                }
                            }
                        }

                        max_index++;
                    }

                    // The face count and main index are saved as both the working and the original
                    // values.
                    registFaces = max_index;
                    orgRegistFaces = registFaces;
                    orgMainFaceIndex = mainFaceIndex;

                    int max_img_no = 0;
                    // This finds the lowest unused image number. For ids ending in :0, :1 and :3,
                    // slot 2 is the first zero, so the new id ends in :2. If every slot is used,
                    // max_img_no equals MAX_FACE_REGIST.
                    for (max_img_no = 0; max_img_no < MAX_FACE_REGIST; max_img_no++)
                    {
                        if (tmpRegImgNo[max_img_no] == 0)
                        {
                            break;
                        }
                    }
                    // The new id is the person's base id, a colon, and the free image number.
                    newRtAlarmMatchingInfoId = personData.rt_alarm_matching_info_id + ":" + max_img_no;
                }
            }
            catch (Exception err)
            {
                throw new FaceMatchingException(err);
            }
        }

    }
}
