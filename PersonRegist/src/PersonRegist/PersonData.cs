/*
 * Holds one registered person's record for display and editing, plus a small record of one area's
 * state in the edit row. PersonData is filled in one of three ways: the parameterised constructor
 * derives matchingStatus, sensitivityDisp and category from raw values, the parameterless
 * constructor leaves fields to be set one by one, and the copy constructor clones an existing
 * record. The string age and the int iage are kept in step only by the age setter, so write age
 * rather than iage when both must agree.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Documents;
using System.Windows.Input;

namespace PersonRegist
{
    public sealed class PersonData
    {

        public string rt_alarm_matching_info_id
        { get; set; }
        public BitmapImage faceImage
        { get; set; }
        public string faceImageUri
        { get; set; }
        public string registTime    // Format:yyyy/MM/dd_HH:mm:ss
        { get; set; }
        public DateTime registDateTime
        { get; set; }
        public string name
        { get; set; }

        /*
         *  プロパティ名： age
         *  説明       ： 文字列プロパティセッタで、入力text値から
         *              ： intプロパティageに値を格納する（変換する）
         */
        string m_age = null;
        /// <summary>
        /// Writing age also sets iage. TryParse leaves 0 on failure, so "25" gives iage 25, while
        /// "abc", "" or null give 0; the text itself is kept unchanged in m_age.
        /// </summary>
        public string age // in string
        {
            get { return m_age; }
            set
            {
                m_age = value;
                int tmp = 0;
                int.TryParse(m_age, out tmp);
                iage = tmp;
            }
        }
        public int iage
        { get; set; } // in int
        public string sex
        { get; set; }
        public string remarks
        { get; set; }
        public string registration_status
        { get; set; }
        public bool onSelected
        { get; set; }
        public bool offSelected
        { get; set; }
        public string matchingStatus
        { get; set; }

        public bool isSelected
        { get; set; }
        public string sensitivity
        { get; set; }

        public string sensitivityDisp
        { get; set; }
        public string category
        { get; set; }
        public string area
        { get; set; }
        public string areaToolTip
        { get; set; }
        public List<int> areagroup
        { get; set; }
        public string display_status
        { get; set; }
        public string expireDate
        { get; set; }
        public string deleteType
        { get; set; }

        // 有効期間
        public string validityPeriod
        { get; set; }

        public PersonData()
        {
        }

        /// <summary>
        /// Builds a record from raw values, turning category_num into a category name. sensitivity
        /// must be numeric text, because double.Parse throws on null or bad input and the exception
        /// leaves the constructor. age, sex, remarks and the area fields are not set here.
        /// </summary>
        public PersonData(string rt_alarm_matching_info_id, BitmapImage faceImage, string faceImageUri, string registTime
            , DateTime registDateTime, string name, string category_num, string display_status, bool onSelected, bool offSelected, string sensitivity)
        {
            this.rt_alarm_matching_info_id = rt_alarm_matching_info_id;
            this.faceImage = faceImage;
            this.faceImageUri = faceImageUri;
            this.registTime = registTime;
            this.registDateTime = registDateTime;
            this.name = name;
            this.onSelected = onSelected;
            this.offSelected = offSelected;
            // matchingStatus is "0" when onSelected is true and "1" otherwise, whatever
            // offSelected holds.
            this.matchingStatus = onSelected ? "0" : "1";
            this.sensitivity = sensitivity;

            // Sensitivity is shown divided by 1000 with two decimals, so "850" gives 0.85 and
            // displays "0.85". Parsing and formatting both follow the current culture.
            double s = 0.0;
            double sens = double.Parse(sensitivity);
            s = (sens / 1000);
            this.sensitivityDisp = s.ToString("F2");

            int cnum = 0;
            // An unparseable category_num leaves cnum at 0, so the lookup then searches for key 0.
            int.TryParse(category_num, out cnum);

            this.category = "";
            SortedList<int, string> clist = CommonUtil.CategoryList;

            // Linear search over CommonUtil.CategoryList; if no key matches, category stays the
            // empty string set above.
            foreach (KeyValuePair<int, string> p in clist)
            {
                if (p.Key == cnum)
                {
                    this.category = p.Value;
                    break;
                }
            }

            this.display_status = display_status;
        }

        /*
         *  コンストラクタ：   PersonData(PersonData prevPersonData)
         *  説明：             オブジェクトのコピー
         */
        public PersonData(PersonData prevPersonData)
        {
            // Copies each listed field by assignment. faceImage and areagroup are reference types,
            // so the copy and the source share the same image object and the same list, and a
            // change to that list shows in both.
            this.rt_alarm_matching_info_id = prevPersonData.rt_alarm_matching_info_id;
            this.faceImage = prevPersonData.faceImage;
            this.faceImageUri = prevPersonData.faceImageUri;

            this.registTime = prevPersonData.registTime;
            this.registDateTime = prevPersonData.registDateTime;
            this.name = prevPersonData.name;
            // Going through the age setter also recomputes iage from the copied text.
            this.age = prevPersonData.age;
            this.sex = prevPersonData.sex;
            this.remarks = prevPersonData.remarks;
            this.registration_status = prevPersonData.registration_status;
            this.onSelected = prevPersonData.onSelected;
            this.offSelected = prevPersonData.offSelected;
            this.matchingStatus = prevPersonData.matchingStatus;
            this.sensitivity = prevPersonData.sensitivity;
            this.isSelected = prevPersonData.isSelected;
            this.category = prevPersonData.category;
            this.area = prevPersonData.area;
            this.areaToolTip = prevPersonData.areaToolTip;
            this.areagroup = prevPersonData.areagroup;
            this.display_status = prevPersonData.display_status;
            this.validityPeriod = prevPersonData.validityPeriod;
        }
    }

    /*
     *  クラス：    SaveArea
     *  説明：      システムモードで登録されている地域の情報を控えます。
     */
    public class SaveArea
    {
        public int s_area_id { get; set; }
        public string s_area_name { get; set; }
        public int s_area_order_no { get; set; }    // 画面上の地域選択肢の当初から控えております。
        public bool s_area_unregist{ get; set; }  // 編集行の地域[登録解除]に☑した場合は true
        public bool s_area_regist { get; set; }  // 編集行の地域[登録]に☑した場合は true

        public SaveArea() { }

        // Constracter of Obj
        public SaveArea(int s_area_id, string s_area_name, int s_area_order_no)
        {
            // The register and unregister flags stay false; only id, name and order number are set
            // here.
            this.s_area_id = s_area_id;
            this.s_area_name = s_area_name;
            this.s_area_order_no = s_area_order_no;
        }
    }
}
