using System.Windows.Media.Imaging;

namespace PersonRegist
{
    /// <summary>
    /// 検索結果一覧の顔データに対応したパラメータクラス
    /// </summary>
    public class RegFaces
    {
        #region 内部データ
        /// <summary>
        /// 各種位置データ
        /// </summary>
        public RegEye eye;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 位置データのインスタンスを確保します
        /// </summary>
        public RegFaces()
        {
            // The eye object is created here so a new RegFaces never holds a null eye; code that
            // reads positions can use it without a null check, but a caller may still replace it
            // with null, since the field is public.
            eye = new RegEye();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 登録ID
        /// </summary>
        public string rtAlarmMatchingInfoId { get; set; }
        /// <summary>
        /// 画像ID
        /// </summary>
        public string imgId { get; set; }
        /// <summary>
        /// 画像
        /// </summary>
        public BitmapImage imgBinary { get; set; }
        #endregion
    }
}
