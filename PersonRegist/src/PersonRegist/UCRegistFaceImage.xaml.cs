/*
 * Handles the OK button of a face registration window. It checks the age and expiry inputs, may
 * open an area picker, and builds one RegImageCond from the form fields and the captured face
 * images. It then posts that request as JSON to every configured server that reports a version,
 * choosing the JSON form by server version. If any server answers with a status other than NG, it
 * rebuilds personData from the form (and, for new registrations, from the first reply), resets the
 * form, sets resOpe to 1 and closes. If no server accepts, it shows an error dialog and the window
 * stays open. CommonUtil.FMUnitVersion is overwritten for each server and restored after the loop.
 */
#pragma warning disable 1591

namespace PersonRegist
{
    using Lib_CFaceDetect;
    using Microsoft.Win32;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Runtime.CompilerServices;
    using System.Timers;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Imaging;
    public partial class UCRegistFaceImage : ucDateTimeContainWindow
    {
        /// <summary>
        /// is called when the OK Button was clicked.
        /// </summary>
        /// <param name="sender">Event Source</param>
        /// <param name="e">Event Args</param>
        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            // Every exception in the handler, including ones from JSON building or posting, goes
            // to ExceptionAfterProc and marks the routed event handled, so the window stays open.
            try
            {
                // Holds the parsed age. An empty age box skips the whole age check, so the age
                // stays optional.
                int syodori = 0;
                // 年齢入力チェック
                if (!string.IsNullOrEmpty(ageTB.Text))
                {
                    if (!string.IsNullOrEmpty(ageTB.Text))
                    {
                        // -1 is the failure marker that the range check below rejects.
                        syodori = -1;
                        // TryParse writes 0 on failure, so without resetting to -1, text such as
                        // "abc" would parse as age 0 and pass the range check.
                        if (!int.TryParse(ageTB.Text, out syodori))
                        {
                            syodori = -1;
                        }
                    }
                    // Accepts 0 to 150 inclusive, so "151" or "-3" shows STR_03_024 and stops the
                    // handler before anything is sent.
                    if (syodori < 0 || syodori > 150)
                    {
                        System.Windows.MessageBox.Show(Properties.Resources.STR_03_024, Properties.Resources.STR_03_001, MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                }
                // 有効期限入力チェック
                if (checkboxExpireDate.IsVisible && checkboxExpireDate.IsChecked == true)
                {
                    // The expiry date is checked only while its checkbox is visible and ticked. A
                    // date and time earlier than now is rejected with STR_03_044.
                    DateTime dt = calendorExpireDate.GetDateTime();
                    if (dt < System.DateTime.Now)
                    {
                        System.Windows.MessageBox.Show(Properties.Resources.STR_03_044, Properties.Resources.STR_03_001, MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                }

                // バージョン2.0以上で予約登録の場合、登録範囲が未選択のときは範囲選択画面を表示する
                if( _ver >= 2.0 && _unreg)
                {
                    // The area picker opens only when no area is selected yet. If the user cancels
                    // it, setarea stays empty and registration goes on with no area IDs.
                    if( setarea.Count == 0)
                    {
                        // 配置図登録を起動
                        try
                        {
                            // The picker receives the full area list and the current selection,
                            // and its result is taken only when it reports resOpe 1.
                            UCAreaSelectWindow wind = new UCAreaSelectWindow(allarea, setarea);
                            wind.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                            wind.Owner = this;

                            // 新規登録ボタン押下の場合は、オン状態にする
                            if (screenClass == REGIST_CLASS.FILE_NEW || screenClass == REGIST_CLASS.DISP_NEW)
                            {
                                // For new registrations, every area starts switched on in the
                                // picker.
                                wind.InitAllAreaOn();
                            }
                            wind.ShowDialog();
                            if (wind.resOpe == 1)
                            {
                                // The chosen list replaces setarea, and _changeAreaFlag records
                                // that the selection changed.
                                setarea = wind.setarealist;

                                _changeAreaFlag = true;
                            }

                        }
                        catch (Exception ex)
                        {
                            // 業務共通の例外処理
                            ExceptionAfterProc.AfterProc(ex);
                            // A failure in the area picker is reported, but the handler then
                            // continues with the registration.
                            e.Handled = true;
                        }
                    }
                }

                // Registration needs s_flg set and a preview image; otherwise the window closes
                // with resOpe 0.
                if (s_flg && previewImage.Source != null)
                {
                    CommonUtil.OpLog("OPE_LOG_FACEMATCHING_CLICK_REGIST",
                        "OPE_LOG_FORMNAME_FACEWINDOW", "");
                    CommonUtil.Log("UCRegistFaceImage", CommonUtil.Level.Debug, "okButton_Click()");
                    RegImageCond cond = new RegImageCond();

                    ArrayList reqs = new ArrayList();

                    // 対象者のリレーションID取得
                    // 登録＋登録フラグの場合は、引き継いだ値、それ以外は、MacアドレスID＋":"＋yyyyMMddHHmmssfff　を設定
                    if (screenClass == REGIST_CLASS.FILE_ADD || screenClass == REGIST_CLASS.DISP_ADD)
                    {
                        // When adding faces to an existing person, that person's relation ID and
                        // the inherited matching list ID are reused.
                        cond.rtAlearmMatchingInfoId = personData.rt_alarm_matching_info_id;
                        cond.matching_list_id = matchingListId;       // ADD_2014/05/27 照合リストID対応
                    }
                    else
                    {
                        // A new person gets an ID made of the MAC address text, a colon and a
                        // 17-digit local timestamp down to milliseconds, formatted with the
                        // invariant culture so the digits do not depend on locale.
                        cond.rtAlearmMatchingInfoId = GetMacAddress() + ":" + DateTime.Now.ToString("yyyyMMddHHmmssfff", System.Globalization.CultureInfo.InvariantCulture);
                        cond.matching_list_id = GetMacAddress() + ":" + DateTime.Now.ToString("yyyyMMddHHmmssfff", System.Globalization.CultureInfo.InvariantCulture);
                        // Faces without a stored ID are sent under this value (the matching list
                        // ID plus ":0"); in the add branch above, the field keeps whatever value
                        // it already had.
                        newRtAlarmMatchingInfoId = cond.matching_list_id + ":" + "0";
                    }

                    // 姓
                    var strLastName = "";
                    // Empty or null text boxes are sent as empty strings rather than null.
                    strLastName = string.IsNullOrEmpty(lastNameTB.Text) ? "" : lastNameTB.Text;
                    cond.lastName = strLastName;
                    // 名
                    var strFirstName = "";
                    strFirstName = string.IsNullOrEmpty(firstNameTB.Text) ? "" : firstNameTB.Text;
                    cond.firstName = strFirstName;
                    // 年齢
                    var strAge = "";
                    strAge = string.IsNullOrEmpty(ageTB.Text) ? "" : ageTB.Text;
                    cond.age = strAge;
                    // 性別
                    if (genderRB1.IsChecked == true)
                    {
                        // Gender is coded as "0" for the first radio button, "1" for the second
                        // and "-1" when neither is checked.
                        cond.sex = "0";
                    }
                    else if (genderRB2.IsChecked == true)
                    {
                        cond.sex = "1";
                    }
                    else
                    {
                        cond.sex = "-1";
                    }
                    // 人物メモ
                    var strRemarks = "";
                    strRemarks = string.IsNullOrEmpty(remarksTB.Text) ? "" : remarksTB.Text;
                    cond.remarks = strRemarks;

                    // カテゴリID
                    var dic = CommonUtil.CategoryList;
                    string value;
                    string key = "0";
                    // The category combo shows display text, so the numeric key is found by
                    // reverse lookup in CommonUtil.CategoryList. No selection, or text with no
                    // matching entry, sends key "0".
                    if (ComboCategory.SelectedItem == null)
                    {
                        value = "0";
                    }
                    else
                    {
                        value = ComboCategory.SelectedItem.ToString();
                        int u_key = 0;
                        foreach (KeyValuePair<int, string> kvp in dic)
                        {
                            // The first entry whose display value equals the selected text wins,
                            // so duplicate names resolve to the first key in dictionary order.
                            if (kvp.Value == value)
                            {
                                u_key = kvp.Key;
                                break;
                            }
                        }
                        key = u_key.ToString();
                    }
                    cond.category = key;

                    // 閲覧範囲ID
                    List<int> s_area_ids = new List<int>();
                    // Area IDs are sent only for version 2.0 or later reservation registration;
                    // otherwise the list is empty.
                    if (_ver >= 2.0 && _unreg)
                    {
                        foreach (dynamic obj in setarea)
                        {
                            // setarea items are dynamic, and each must expose s_area_id.
                            s_area_ids.Add(obj.s_area_id);      // 選択されている範囲
                        }
                    }
                    cond.areagroup = s_area_ids;

                    // 表示状態
                    if (chk_Disp.IsChecked == true)
                    {
                        // A ticked display checkbox sends "0" and an unticked one sends "1". The
                        // sensitivity below is the slider value parsed with en-US rules and scaled
                        // by 1000 and truncated, so "0.755" becomes "755".
                        cond.display_status = "0";
                    }
                    else
                    {
                        cond.display_status = "1";
                    }

                    // ソート顔感度
                    cond.sensitivity = ((int)(double.Parse(uc_Sliderbar.SliderSimilarity, CultureInfo.GetCultureInfo("en-US")) * 1000)).ToString();

                    // Adding to an existing person keeps its matching status and sends no
                    // registered image. A new person sends the preview image as the registered
                    // image, with matching status "0".
                    if (screenClass == REGIST_CLASS.FILE_ADD || screenClass == REGIST_CLASS.DISP_ADD)
                    {
                        cond.registrationStatus = "0";
                        cond.matchingStatus = personData.matchingStatus;
                        cond.registeredImgBinary = null;
                        cond.misinfo_flg = "0";
                    }
                    else
                    {
                        cond.registrationStatus = "0";
                        cond.matchingStatus = "0";
                        cond.registeredImgBinary = (BitmapImage)previewImage.Source;
                    }
                    // The face count is registFaces plus one when a new face was added; this count
                    // is also sent to the JSON builders.
                    int registAllSize = registFaces;
                    if (isNewFaceAdd)
                        registAllSize += 1;
                    // The main face always gets imgId "0", and the other faces are numbered from 1
                    // in list order, skipping the main one. With 3 faces and mainFaceIndex 1, the
                    // IDs come out as "1", "0", "2".
                    int faceSerialNo = 1;
                    ArrayList faces = new ArrayList();
                    for (int i = 0; i < registAllSize; i++)
                    {
                        RegFaces data = new RegFaces();
                        if (i == mainFaceIndex)
                            data.imgId = "0";
                        else
                            data.imgId = string.Format("{0}", faceSerialNo++);
                        // A face with no stored relation ID sends its image and the new ID. A face
                        // that is already stored sends no image, only its existing ID.
                        if (rtAlarmMatchingInfoId[i] == null)
                        {
                            data.imgBinary = (BitmapImage)registListImages[i].Source;
                            data.rtAlarmMatchingInfoId = newRtAlarmMatchingInfoId;
                        }
                        else
                        {
                            data.imgBinary = null;
                            data.rtAlarmMatchingInfoId = rtAlarmMatchingInfoId[i];
                        }
                        // Eye positions are copied from the eye array at the same index as the
                        // image and ID, so these parallel arrays must have at least registAllSize
                        // entries.
                        data.eye.Copy(eye[i]);
                        faces.Add(data);
                    }
                    cond.faces = faces;
                    // An expiry at or beyond the far-future limit in the code counts as no expiry,
                    // so the checkbox is cleared before it is read below.
                    if (calendorExpireDate.GetDateTime() >= DateTime.Parse("2099/12/31 23:59:00"))
                    {
                        checkboxExpireDate.IsChecked = false;
                    }
                    if (checkboxExpireDate.IsVisible && checkboxExpireDate.IsChecked == true)
                    {
                        // The expiry goes out in UTC to the minute, for example a local time one
                        // hour ahead of UTC is sent one hour earlier.
                        cond.expire_date = calendorExpireDate.GetDateTime().ToUniversalTime().ToString("yyyy-MM-ddTHH:mm");
                        if (radioDeleteTypeDelete.IsChecked == true)
                        {
                            // With an expiry, the delete radio sends "2" and the other radio sends
                            // "3"; without an expiry, "3" is always sent.
                            cond.delete_type_flg = "2";             // 削除のみラジオの場合は、「2(期限で削除)」で連携
                        }
                        else
                        {
                            cond.delete_type_flg = "3";             // グループ移動ラジオの場合は、「3（グループ移動で削除）」で連携
                        }
                    }
                    else
                    {
                        cond.delete_type_flg = "3";                 // 「3（グループ移動で削除）」で連携
                    }
                    reqs.Add(cond);
                    JsonUtil util = new JsonUtil();
                    bool blErr = false;

                    string resJson = "";
                    string requestJson = "";
                    string errorResult = "";
                    InterfaceHeader header = new InterfaceHeader();
                    // Posting happens only when the connection check returns SERVER_OK. Any other
                    // status skips the loop, leaves errorResult empty and leads to the error
                    // branch.
                    SERVER_STATUS stt = CheckConnectionServer(header);
                    if (stt == SERVER_STATUS.SERVER_OK)
                    {
                        requestJson = null;
                        // The payloads for every version tier are built once before the loop; the
                        // tiers below 600 all use CreateJsonForRegistImg2, and 600 and above uses
                        // CreateJsonForRegistImg3.
                        String value2 = util.CreateJsonForRegistImg2(registAllSize.ToString(), reqs);
                        String value4 = util.CreateJsonForRegistImg2(registAllSize.ToString(), reqs);
                        String value5 = util.CreateJsonForRegistImg2(registAllSize.ToString(), reqs);
                        String value6 = util.CreateJsonForRegistImg3(registAllSize.ToString(), reqs);
                        // The global unit version is saved here because each loop pass overwrites
                        // it, and it is restored after the loop.
                        int verSave = CommonUtil.FMUnitVersion;
                        blErr = false;
                        resJson = "";
                        errorResult = "";
                        foreach (var server in XmlConfig.GetAllServer())
                        {
                            // A server that reports version 0 is skipped without being posted to.
                            var verCur = CommonUtil.GetServerVersion(server.IpAddr, server.Port);

                            //接続先が無ければ処理を行わない。
                            if (0 == verCur)
                                continue;

                            CommonUtil.FMUnitVersion = verCur;

                            // The payload is chosen by server version, so 650 takes value6, 520
                            // takes value5, 410 takes value4 and 350 takes value2.
                            if (verCur >= 600)
                                requestJson = value6;
                            else if (verCur >= 500)
                                requestJson = value5;
                            else if (verCur >= 400)
                                requestJson = value4;
                            else
                                requestJson = value2;

                            string url = CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_REGISTER_IMG2, server.IpAddr, server.Port);
                            var headers = new InterfaceHeader();
                            resJson = util.PostJson(url, requestJson, headers);
                            // An NG status sets blErr and copies the first status and error code
                            // into the shared header for the error dialog. Later NG servers
                            // overwrite earlier ones, and the catch ignores empty arrays.
                            if (FaceMatchingConst.RES_NG == headers.XStatus[0])
                            {
                                blErr = true;
                                try
                                {
                                    if (headers.XStatus != null)
                                        header.XStatus = new string[] { headers.XStatus[0] };
                                    if (headers.XErrorCode != null)
                                        header.XErrorCode = new string[] { headers.XErrorCode[0] };
                                }
                                catch
                                {
                                    // 無視する
                                }
                            }
                            else
                            {
                                // Only the first non-NG response body is kept; replies from later
                                // servers are discarded.
                                if (errorResult == "")
                                {
                                    errorResult = resJson;
                                }
                            }
                        }
                        //Version復元
                        CommonUtil.FMUnitVersion = verSave;
                    }
                    // A non-empty errorResult means at least one server accepted the registration.
                    if (errorResult != "")
                    {
                        // 画面の画像をdisposeする(この処理がなければ、取り込んだ画像のファイルを掴んだままになっているために、もう１枚取り込むことができない)
                        if (this.picBox.Image != null)
                        {
                            this.picBox.Image.Dispose();
                        }

                        // If some servers returned NG while another accepted, the error is shown
                        // but the success path still runs.
                        if (blErr)
                        {
                            CommonUtil.ShowErrorDialog(new ErrResult(0, header), this);
                        }

                        // For FILE_ADD, the existing person data is copied and given the new name
                        // and the main face image.
                        if (screenClass == REGIST_CLASS.FILE_ADD)
                        {
                            // 登録＋登録がONの場合に、登録できたら登録＋登録ON状態にしておく
                            personData = new PersonData(personData);
                            personData.name = cond.firstName + " " + cond.lastName;
                            personData.faceImage = (BitmapImage)registListImages[mainFaceIndex].Source;
                        }
                        else
                        {
                            // For other classes, the first sect_result of the kept reply supplies
                            // the relation ID and the UTC registration date, which is converted to
                            // local time. The preview image is also saved as a temporary JPEG.
                            dynamic obj = util.JsonToDynamicData(errorResult);

                            // 画像情報を表示するために、画像情報を設定する
                            personData = new PersonData(  obj.sect_result[0].rt_alarm_matching_info_id
                                                        , (BitmapImage)previewImage.Source
                                                        , SaveAsTempJpeg((BitmapImage)previewImage.Source)
                                                        , GetFormatedDate(DateTimeUtil.ConvUTCToLocalDateTime(obj.sect_result[0].registration_date), 0)
                                                        , DateTimeUtil.ConvUTCToLocalDateTime(obj.sect_result[0].registration_date)
                                                        , cond.firstName + " " + cond.lastName
                                                        , cond.category
                                                        , cond.display_status, true, false
                                                        , cond.sensitivity);
                        }
                        personData.age = cond.age;
                        // The sex code is mapped back to localized display text, and any unknown
                        // code shows as an empty string.
                        if (cond.sex == FaceMatchingConst.MAN)
                        {
                            personData.sex = Properties.Resources.STR_03_013;
                        }
                        else if (cond.sex == FaceMatchingConst.WOMAN)
                        {
                            personData.sex = Properties.Resources.STR_03_014;
                        }
                        else if (cond.sex == FaceMatchingConst.UNKNOWN)
                        {
                            personData.sex = Properties.Resources.STR_03_015;
                        }
                        else
                        {
                            personData.sex = "";
                        }
                        personData.remarks = cond.remarks;
                        int key_2 = 0;

                        key_2 = 0;
                        // The category key sent to the server is turned back into its display
                        // name; a key with no entry leaves the category empty.
                        int.TryParse(cond.category, out key_2);
                        personData.category = "";
                        foreach (KeyValuePair<int, string> kvp in dic)
                        {
                            if (kvp.Key == key_2)
                            {
                                personData.category = kvp.Value;
                            }
                        }
                        personData.sensitivity = cond.sensitivity;
                        personData.expireDate = cond.expire_date;
                        personData.deleteType = cond.delete_type_flg;
                        // 登録した範囲
                        var areas = from x in setarea orderby x.s_area_id select x.s_area_name;
                        // Area names are ordered by area ID and joined with commas. Areas 3 "B"
                        // and 1 "A" give "A,B", and no areas give "".
                        personData.area = areas.Count() > 0 ? areas.Aggregate((a, b) => $"{a},{b}") : "";
                        // The tooltip keeps at most the first 100 characters of the area text.
                        personData.areaToolTip = personData.area.Length > 100 ? personData.area.Substring(0, 100) : personData.area;

                        // 登録した範囲ID
                        var appendareagroups = from x in setarea select x.s_area_id;
                        personData.areagroup = appendareagroups.ToList();

                        // フォームを更新する
                        initializesValues();
                        // DISP_NEW has no past history, so the history button and drag-and-drop
                        // are disabled; every other class enables them.
                        if (screenClass == REGIST_CLASS.DISP_NEW)
                        {
                            // 不審者DB情報を表示する場合は、過去歴がないため、ボタンを押下不可にする
                            this.dialogButton.IsEnabled = false;                            
                            this.dialogTB.AllowDrop = false;
                        }
                        else
                        {
                            this.dialogButton.IsEnabled = true;
                            this.dialogTB.AllowDrop = true;
                        }
                        // フォームの初期化
                        initializesStatus(screenClass);
                        // resOpe 1 tells the caller that a registration succeeded and personData
                        // holds the result.
                        resOpe = 1;
                        this.Close();
                    }
                    else
                    {
                        UCDialog dlgErr = new UCDialog();
                        // When no server accepted, the register-limit and display-limit statuses
                        // get their own message. Any other case uses the header filled by the
                        // connection check or by the NG replies.
                        if (stt == SERVER_STATUS.REGIST_MAX || stt == SERVER_STATUS.DISPLAY_MAX)
                        {
                            CommonUtil.ShowErrorDialog(new ErrResult(stt), this);
                        }
                        else
                        {
                            CommonUtil.ShowErrorDialog(new ErrResult(0, header), this);
                        }
                    }
                }
                else
                {
                    // resOpe 0 tells the caller that nothing was registered.
                    resOpe = 0;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // 業務共通の例外処理
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

    }
}
