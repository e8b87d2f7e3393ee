namespace PersonRegist
{
    /// <summary>
    /// 登録データ絞込み
    /// </summary>
    public class RegisteredImgCond
    {
        #region プロパティ
        /// <summary>
        /// 登録ID
        /// </summary>
        public string matching_list_id { get; set; } = null;

        /// <summary>
        /// 名称1
        /// </summary>
        public string last_name { get; set; } = null;

        /// <summary>
        /// 名称2
        /// </summary>
        public string first_name { get; set; } = null;

        /// <summary>
        /// 年代(min)
        /// </summary>
        public int? age_min { get; set; } = null;

        /// <summary>
        /// 年代(max)
        /// </summary>
        public int? age_max { get; set; } = null;

        /// <summary>
        /// 性別
        /// </summary>
        public int? sex { get; set; } = null;

        /// <summary>
        /// 照合ステータス(状態)
        /// </summary>
        public int? matching_status { get; set; } = null;

        /// <summary>
        /// 照合閾値
        /// </summary>
        public int? threshold { get; set; } = null;

        /// <summary>
        /// 分類
        /// </summary>
        public int? category { get; set; } = null;

        /// <summary>
        /// 表示ステータス
        /// </summary>
        public int? display_status { get; set; } = null;

        /// <summary>
        /// 備考
        /// </summary>
        public string remarks { get; set; }

        /// <summary>
        /// エリア
        /// </summary>
        public int? area { get; set; } = null;

        /// <summary>
        /// 照合閾値(min)
        /// </summary>
        public double? threshold_min { get; set; } = null;

        /// <summary>
        /// 照合閾値(max)
        /// </summary>
        public double? threshold_max { get; set; } = null;

        /// <summary>
        /// ソートタグ
        /// </summary>
        public string sort_item { get; set; } = null;

        /// <summary>
        /// 昇順ソート
        /// </summary>
        public bool? sort_asc { get; set; } = true;
        #endregion
        #region メソッド

        /// <summary>
        /// インスタンスのコピーを生成します
        /// </summary>
        /// <returns>コピーしたインスタンス</returns>
        public RegisteredImgCond Clone()
        {
            // MemberwiseClone makes a shallow copy. Every field here is a string, a nullable
            // number or a nullable bool, so changing a property on the copy leaves the original
            // unchanged, and the reverse holds too. If a list or other mutable reference field is
            // added, both instances would share it, and this method would then need to copy that
            // field by hand. The copy keeps every filter value, including sort_asc, which starts
            // as true.
            return (RegisteredImgCond)MemberwiseClone();  //メンバーを複製する
        }
        #endregion
    }
}
