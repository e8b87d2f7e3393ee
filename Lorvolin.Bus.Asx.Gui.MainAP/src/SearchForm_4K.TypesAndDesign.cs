using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// SearchForm_4K
    /// </summary>
    public partial class SearchForm_4K : Form
    {
        #region パブリック デリゲート

        /// <summary>
        /// 再検索ボタンのフラグを落とす
        /// </summary>
        public delegate void StopReportEntry();

        /// <summary>
        /// 全画面で１駒再生
        /// </summary>
        public delegate void OneStrokePlay(ImageAreaUC.ImageInfo imageinfo, AsDateTime playTime, SdSearchStatus sdSearchStatus);

        /// <summary>
        /// 全画面表示の画像表示クリア機能
        /// </summary>
        public delegate void ClearImageArea();

        /// <summary>
        /// 全画面表示で再生を停止
        /// </summary>
        public delegate void StopPlayAllArea();

        /// <summary>
        /// SDModeをImageAreaUCに送信する
        /// </summary>
        public delegate void SetDisplaySdPlayMode(SdSearchStatus sdMode);

        #endregion
        #region パブリック 変数

        /// <summary>
        /// 過去の検索情報
        /// </summary>
        public struct ResearchInfomation
        {
            /// <summary>
            /// 録画器 or グループ or マップ
            /// </summary>
            public EventSearchUnit eventSearchUnit;

            /// <summary>
            /// 検索時のグループSeqNo
            /// </summary>
            public Collection<int> groupSeqNo;

            /// <summary>
            /// 検索時のマップSeqNo
            /// </summary>
            public Collection<int> mapSeqNo;

            /// <summary>
            /// イベント検索時のSearchCondition
            /// </summary>
            public SearchCondition eventSearchCondition;

            /// <summary>
            /// イベント検索時の録画IDリスト
            /// </summary>
            public SearchTargetEquipmentInfoCollection eventSearchTargetCollection;

            /// <summary>
            /// Vmd検索時のSearchCondition
            /// </summary>
            public SearchCondition vmdSearchCondition;

            /// <summary>
            /// Vmd検索時の録画IDリスト
            /// </summary>
            public SearchTargetEquipmentInfoCollection vmdSearchTargetCollection;

            /// <summary>
            /// イベント検索 or VMD検索
            /// </summary>
            public KindOfSearch searchType;

            /// <summary>
            /// マップの選択カメラのツリーのトップID(イベント時間検索クリックかどうかで判断)
            /// </summary>
            public Collection<int> selectedHierarchy;
        }

        /// <summary>
        /// イベント検索 or VMD検索
        /// </summary>
        public enum KindOfSearch
        {
            /// <summary>
            /// どちらでもない
            /// </summary>
            None = 0,
            /// <summary>
            /// イベント検索
            /// </summary>
            Event = 1,
            /// <summary>
            /// VMD検索
            /// </summary>
            Vmd = 2
        }
        /// <summary>
        /// イベント検索での選択器具を録画器 : グループ : マップ
        /// </summary>
        public enum EventSearchUnit
        {
            /// <summary>
            /// 録画器
            /// </summary>
            Recorder = 0,
            /// <summary>
            /// グループ
            /// </summary>
            Group = 1,
            /// <summary>
            /// マップ
            /// </summary>
            Map = 2
        }
        #endregion
        #region 多言語対応
        #region struct
        #region データベースのDefautl TimeZone情報
        /// <summary>
        /// 1件分のタイムゾーン情報をセットする構造体
        /// </summary>
        public struct timeZoneInfoItem
        {
            /// <summary>
            /// Fields are set only by the constructor and exposed read-only, so an item cannot
            /// change after it is built; the default struct value holds index 0 and null strings.
            /// </summary>
            private int registIdx;
            private string timeZoneID;
            /// <summary>
            /// This holds a resource ID for the display name, not the display name itself, so the
            /// text has to be looked up from resources before it is shown.
            /// </summary>
            private string timeZoneNameResID;

            /// <summary>
            /// データベースのDefautl TimeZone情報構造体
            /// </summary>
            /// <param name="value1">registIdx</param>
            /// <param name="value2">TimeZoneID</param>
            /// <param name="value3">TimeZoneNameResID</param>
            public timeZoneInfoItem(int value1, string value2, string value3)
            {
                // The arguments are stored positionally in the order index, time-zone ID, name
                // resource ID, so callers must pass them in that order.
                this.registIdx = value1;
                this.timeZoneID = value2;
                this.timeZoneNameResID = value3;
            }

            /// <summary>
            /// インデックス
            /// </summary>
            public int RegistIdx
            {
                get
                {
                    return registIdx;
                }
            }
            /// <summary>
            /// タイムゾーンID
            /// </summary>
            public string TimeZoneID
            {
                get
                {
                    return timeZoneID;
                }
            }
            /// <summary>
            /// タイムゾーン名リソースID
            /// </summary>
            public string TimeZoneNameResID
            {
                get
                {
                    return timeZoneNameResID;
                }
            }
        }
        #endregion
        #endregion
        #endregion

        #region デザイン
        /// <summary>
        /// デザインを設定します。
        /// </summary>
        private void ChageDesigner()
        {
            // Every design type, including unknown values, currently falls through with no change,
            // so calling this has no effect on the controls.
            switch (SettingData.Instance.Design)
            {
                case SettingData.DesignType.Blue: // 青
                    break;
                case SettingData.DesignType.Silver: // 銀
                    break;
                case SettingData.DesignType.Black: // 黒
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 色を変更します
        /// </summary>
        /// <param name="baseControl">基準上位コントロール</param>
        /// <param name="beforeColor">変更前の色</param>
        /// <param name="afterColor">変更後の色</param>
        private void ChageBackColor(System.Windows.Forms.Control.ControlCollection baseControl, uint beforeColor, uint afterColor)
        {
            // Only BackColor is touched; ForeColor and other colour properties stay as they are,
            // and an empty collection returns at once.
            foreach (Control c in baseControl)
            {
                // Color equality compares the ARGB value and the known/named state, so a colour
                // set as a named colour never matches one built here from the same ARGB value and
                // is left unchanged.
                if (c.BackColor == Color.FromArgb((int)beforeColor))
                {
                    c.BackColor = Color.FromArgb((int)afterColor);
                }

                // The walk recurses into every child collection whatever the parent's colour was,
                // so nested controls are recoloured even when their container was not.
                if (c.Controls.Count > 0)
                {
                    // Recursion depth follows the nesting depth of the control tree, and each
                    // control is visited once per call on its parent collection.
                    this.ChageBackColor(c.Controls, beforeColor, afterColor);
                }
            }
        }

        #endregion
    }
}
