using System.Collections.Generic;
using System.Xml.Serialization;

namespace PersonRegist
{
    /// <summary>
    /// 個人登録画面情報クラス（マイフォルダ保存クラス）
    /// </summary>
    [XmlRoot("SimplePesonRegistInformation")]
    public class SimplePRegInfo
    {
        /// <summary>
        /// 前回選択カメラIPアドレス
        /// </summary>
        public string LastSelCameraIPAddr { get; set; }

        /// <summary>
        /// 前回選択エリアIDリスト
        /// </summary>
        public List<int> LastSelAreaIdList { get; set; }

        /// <summary>
        /// 前回　自動更新有効チェック
        /// </summary>
        public bool LastAutoRefreshChecked { get; set; }

        /// <summary>
        /// 前回　検出カテゴリーID
        /// </summary>
        public int LastCategoryID { get; set; }
    }
}
