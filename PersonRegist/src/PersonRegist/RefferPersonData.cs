/*
 * Holds one registered person's values for the data reference screen as properties. The
 * parameterized constructor copies most arguments straight into properties. It turns the numeric
 * category text into a category name through CommonUtil.CategoryList and derives a tooltip string
 * from the area, capped at 100 characters. The parameterless constructor leaves every property at
 * its default so callers can fill them one by one.
 */
using System;
using System.Windows.Media.Imaging;

namespace PersonRegist {

    /// <summary>
    /// データ参照画面用データ保持クラス
    /// </summary>
    public sealed class RefferPersonData {

        // 利用者ID
        public string user_id { get; set; }

        // 画像
        public BitmapImage faceImage { get; set; }
        // 画像URI
        public string faceImageUri { get; set; }
        // 登録日
        public string registTime { get; set; }
        // 登録日
        public DateTime registDateTime { get; set; }
        // 名前
        public string name { get; set; }
        // 年齢範囲
        public string age { get; set; }
        // 年齢
        public string _age { get; set; }
        // 性別範囲
        public string gender { get; set; }
        // 性別
        public string _gender { get; set; }
        // 備考
        public string remarks { get; set; }
        // カテゴリ
        public string category { get; set; }
        // 登録エリア
        public string area { get; set; }
        // 登録エリアtooltip用
        public string areaToolTip { get; set; }
        // Matchingあり、なし
        public string Matching { get; set; }
        // sensitivity範囲
        public string sensitivity { get; set; }
        // threshold
        public string threshold { get; set; }
        // 類似度
        public string similar { get; set; }
        // 顔認証x座標
        public string face_x { get; set; }
        // 顔認証y座標
        public string face_y { get; set; }
        // 顔認証w座標
        public string face_w { get; set; }
        // 顔認証h座標
        public string face_h { get; set; }

        // コンストラクタ
        public RefferPersonData() {
        }

        /// <summary>
        /// 登録者情報参照データ登録
        /// </summary>
        /// <param name="user_id">DB登録しているユーザID</param>
        /// <param name="faceImage">顔画像</param>
        /// <param name="faceImageUri">顔画像URI</param>
        /// <param name="registTime">登録日時</param>
        /// <param name="registDateTime">登録日付</param>
        /// <param name="name">名前</param>
        /// <param name="age">年齢範囲</param>
        /// <param name="_age">年齢</param>
        /// <param name="gender">性別範囲</param>
        /// <param name="_gender">性別</param>
        /// <param name="rMarks">備考</param>
        /// <param name="category_num">カテゴリ</param>
        /// <param name="area">登録エリア</param>
        /// <param name="sensitivity">Sensitivity</param>
        /// <param name="_face_x">顔認証x座標</param>
        /// <param name="_face_y">顔認証y座標</param>
        /// <param name="_face_w">顔認証w座標</param>
        /// <param name="_face_h">顔認証h座標</param>
        /// <param name="threshold">threshold</param>
        /// <param name="similar">類似度</param>
        public RefferPersonData(string user_id, BitmapImage faceImage, string faceImageUri, string registTime, DateTime registDateTime, string name, string age, string _age, string gender, string _gender,
                                string rMarks, string category_num, string area, string sensitivity, string _face_x, string _face_y, string _face_w, string _face_h, string threshold, string similar) {
            // Values down to the face coordinates are stored exactly as passed, with no parsing or
            // validation.
            this.user_id = user_id;
            this.faceImage = faceImage;
            this.faceImageUri = faceImageUri;
            this.registTime = registTime;
            this.registDateTime = registDateTime;
            this.name = name;
            this.age = age;
            this._age = _age;
            this.gender = gender;
            this._gender = _gender;
            // The remarks property takes its value from the rMarks parameter.
            this.remarks = rMarks;
            this.sensitivity = sensitivity;
            // Face rectangle values stay as the strings received.
            this.face_x = _face_x;
            this.face_y = _face_y;
            this.face_w = _face_w;
            this.face_h = _face_h;
            // TryParse leaves keyValue at 0 when category_num is null, empty or not an integer, so
            // such input is looked up as key 0; for example "3" looks up key 3.
            int keyValue;
            int.TryParse(category_num, out keyValue);
            // Starting from an empty string means a number with no matching entry yields an empty
            // category rather than null.
            this.category = "";
            // Linear scan that stops at the first entry whose key equals the parsed number, so if
            // keys repeat the earliest entry wins.
            foreach (var element in CommonUtil.CategoryList) {
                if (element.Key == keyValue) {
                    this.category = element.Value;
                    break;
                }
            }
            this.area = area;
            // Area must not be null, since its Length is read. The tooltip keeps at most the first
            // 100 characters: a 150-character area gives 100, while one of 100 or fewer is copied
            // whole; area itself keeps the full text.
            this.areaToolTip = (area.Length > 100) ? area.Substring(0, 100) : area;
            // Threshold and similarity are kept as text without conversion.
            this.threshold = threshold;
            this.similar = similar;
        }
    }
}
