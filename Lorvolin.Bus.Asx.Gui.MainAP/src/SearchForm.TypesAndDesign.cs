/*
 * Defines the helper types that SearchForm and its callers share, plus two colour helpers for the
 * form. The delegates describe callbacks for clearing the image area, one-stroke playback, showing
 * the SD play mode, and stopping playback or report entry. The enums select the event-search unit
 * and the kind of search. timeZoneInfoItem is a read-only value built in one constructor call.
 * ResearchInfomation bundles the conditions, targets and selections needed to run a search again.
 * ChageDesigner branches on the design type cached in the SettingData singleton. ChageBackColor
 * recursively swaps one background colour for another across a control tree.
 */
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// SearchFormのクラス
    /// </summary>
    public partial class SearchForm : Form
    {
        /// <summary>
        /// 画像表示エリアをクリアする
        /// </summary>
        public delegate void ClearImageArea();

        /// <summary>
        /// ワンストローク再生
        /// </summary>
        public delegate void OneStrokePlay(ImageAreaUC.ImageInfo imageinfo, AsDateTime playTime, SdSearchStatus sdSearchStatus);

        /// <summary>
        /// SD再生モードの表示を設定する
        /// </summary>
        public delegate void SetDisplaySdPlayMode(SdSearchStatus sdMode);

        /// <summary>
        /// 全エリアの再生を停止する
        /// </summary>
        public delegate void StopPlayAllArea();

        /// <summary>
        /// レポート登録を停止する
        /// </summary>
        public delegate void StopReportEntry();

        /// <summary>
        /// イベント検索の単位
        /// </summary>
        public enum EventSearchUnit
        {
            /// <summary>
            /// レコーダー
            /// </summary>
            Recorder = 0,
            /// <summary>
            /// グループ
            /// </summary>
            Group = 1,
            /// <summary>
            /// マップ
            /// </summary>
            Map = 2,
        }

        /// <summary>
        /// 検索の種類
        /// </summary>
        public enum KindOfSearch
        {
            /// <summary>
            /// なし
            /// </summary>
            None = 0,
            /// <summary>
            /// イベント検索
            /// </summary>
            Event = 1,
            /// <summary>
            /// VMD検索
            /// </summary>
            Vmd = 2,
        }

        /// <summary>
        /// タイムゾーン情報
        /// </summary>
        public struct timeZoneInfoItem
        {
            /// <summary>
            /// These three fields are assigned only in the constructor and exposed only through
            /// getters, so a value cannot change after it is built. A default(timeZoneInfoItem)
            /// holds 0 and two null strings.
            /// </summary>
            private int registIdx;
            private string timeZoneID;
            private string timeZoneNameResID;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public timeZoneInfoItem(int value1, string value2, string value3)
            {
                // The arguments are taken by position: value1 becomes the registration index,
                // value2 the time zone ID and value3 the resource ID of the display name.
                registIdx = value1;
                timeZoneID = value2;
                timeZoneNameResID = value3;
            }

            /// <summary>
            /// 登録インデックス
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
            /// タイムゾーン名のリソースID
            /// </summary>
            public string TimeZoneNameResID
            {
                get
                {
                    return timeZoneNameResID;
                }
            }
        }

        /// <summary>
        /// 再検索情報
        /// </summary>
        public struct ResearchInfomation
        {
            /// <summary>
            /// This is a struct with public fields, so assigning it copies the struct. The
            /// Collection and SearchCondition members are reference types, though, so both copies
            /// point to the same collection and condition objects. A change made through one copy
            /// shows up in the other.
            /// </summary>
            public SearchForm.EventSearchUnit eventSearchUnit;
            public Collection<int> groupSeqNo;
            public Collection<int> mapSeqNo;
            public SearchCondition eventSearchCondition;
            public SearchTargetEquipmentInfoCollection eventSearchTargetCollection;
            public SearchCondition vmdSearchCondition;
            public SearchTargetEquipmentInfoCollection vmdSearchTargetCollection;
            public SearchForm.KindOfSearch searchType;
            public Collection<int> selectedHierarchy;
        }

        /// <summary>
        /// Design is filled by SettingData.ReadSettingData. Before that call it holds the enum
        /// default, 0, which is Blue.
        /// </summary>
        private void ChageDesigner()
        {
            switch (SettingData.Instance.Design)
            {
                case SettingData.DesignType.Blue:
                    break;
                case SettingData.DesignType.Silver:
                    break;
                case SettingData.DesignType.Black:
                    break;
            }
        }

        /// <summary>
        /// 子コントロールを含めて背景色を置き換えます
        /// </summary>
        /// <param name="baseControl">対象コントロール群</param>
        /// <param name="beforeColor">置き換え前の色</param>
        /// <param name="afterColor">置き換え後の色</param>
        private void ChageBackColor(Control.ControlCollection baseControl, uint beforeColor, uint afterColor)
        {
            // The walk is depth-first: each control is checked first and then its children, so the
            // colour is replaced at every nesting level below baseControl.
            foreach (Control control in baseControl)
            {
                // The unchecked cast keeps the bit pattern of a uint above int.MaxValue. For
                // example, 0xFF323232 becomes a negative int whose top byte is still 0xFF, so the
                // alpha stays opaque. System.Drawing.Color equality also compares named-colour
                // state. Because of that, only a BackColor built from an ARGB value matches, and a
                // control set to a named colour with the same ARGB does not.
                if (control.BackColor == Color.FromArgb(unchecked((int)beforeColor)))
                {
                    control.BackColor = Color.FromArgb(unchecked((int)afterColor));
                }
                // Controls without children end the recursion, so the depth equals the nesting
                // depth of the control tree.
                if (control.Controls.Count > 0)
                {
                    ChageBackColor(control.Controls, beforeColor, afterColor);
                }
            }
        }
    }
}
