using System.Collections;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace PersonRegist
{
    /// <summary>
    /// 画像検索結果一覧のクラス
    /// </summary>
    public class RegImageCond
    {
        #region プロパティ
        /// <summary>
        /// 登録ID
        /// </summary>
        public string rtAlearmMatchingInfoId { get; set; }
        /// <summary>
        /// 名称1
        /// </summary>
        public string lastName { get; set; }
        /// <summary>
        /// 名称2
        /// </summary>
        public string firstName { get; set; }
        /// <summary>
        /// 年代
        /// </summary>
        public string age { get; set; }
        /// <summary>
        /// 性別
        /// </summary>
        public string sex { get; set; }
        /// <summary>
        /// 備考
        /// </summary>
        public string remarks { get; set; }
        /// <summary>
        /// 分類
        /// </summary>
        public string category { get; set; }
        /// <summary>
        /// エリア
        /// </summary>
        public string area { get; set; }
        /// <summary>
        /// 顔照合リストID
        /// </summary>
        public string matching_list_id { get; set; }
        /// <summary>
        /// 表示ステータス
        /// </summary>
        public string display_status { get; set; }
        /// <summary>
        /// 登録ステータス
        /// </summary>
        public string registrationStatus { get; set; }
        /// <summary>
        /// 照合ステータス
        /// </summary>
        public string matchingStatus { get; set; }
        /// <summary>
        /// サムネイル画像
        /// </summary>
        public BitmapImage registeredImgBinary { get; set; }
        /// <summary>
        /// 顔情報を持つ子要素
        /// </summary>
        public ArrayList faces { get; set; }
        /// <summary>
        /// エリアグループ
        /// </summary>
        public List<int> areagroup { get;set; } = new List<int>();
        /// <summary>
        /// 感度
        /// </summary>
        public string sensitivity { get; set; }
        /// <summary>
        /// 有効期限日
        /// </summary>
        public string expire_date { get; set; }
        /// <summary>
        /// 削除方法タイプフラグ
        /// </summary>
        public string delete_type_flg { get; set; }
        /// <summary>
        /// 誤検知フラグ
        /// </summary>
        public string misinfo_flg { get; set; }
        #endregion
    }
}
