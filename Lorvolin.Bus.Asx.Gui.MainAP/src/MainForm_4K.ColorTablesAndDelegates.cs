/*
 * Sets up the form's theme and declares the helper types it uses. ChageDesigner reads the shared
 * SettingData instance to choose the 4K tab images for the current culture. It then gives the main
 * menu and the toolbar a ToolStripProfessionalRenderer built on a custom color table.
 * ChageBackColor and ChageForeColor recolor controls by walking the whole child-control tree
 * depth-first from the collection they are given. The rest declares nested types: color tables,
 * Win32-style layout structs, a read-only time-zone record, enums for audio, tabs, pan-tilt hit
 * areas, sound flags and image indexes, and delegate signatures.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// アプリケーション画面
    /// </summary>
    public partial class MainForm_4K : Form
    {
        #region 表示画面上のデザインに使用するイメージ
        /// <summary>
        /// メニュー背景色変更
        /// </summary>
        private void ChageDesigner()
        {
            // One variable serves both renderers, but each renderer gets its own new table
            // instance rather than sharing one.
            ProfessionalColorTable professionalColorTableEx;

            //　デザイン画面の背景色の変更
            switch (SettingData.Instance.Design)
            {
                // Blue, Silver and Black all fall into this one branch and get identical images
                // and the black color table. Any other Design value leaves the tab images and both
                // renderers unchanged.
                case SettingData.DesignType.Blue:
                case SettingData.DesignType.Silver:
                case SettingData.DesignType.Black:

                    //　言語に応じたタブイメージの設定
                    switch (SettingData.Instance.Culture)
                    {
                        // Culture is compared as an exact, case-sensitive string, so "ja-JP" or
                        // "JA" would not match here and would get the non-Japanese images from the
                        // default branch.
                        case "ja":
                            imgTab01CamOn = Properties.Resources.bk_tab01_cam_on_J_4K;
                            imgTab01CamOff = Properties.Resources.bk_tab01_cam_off_J_4K;
                            imgTab02HddOn = Properties.Resources.bk_tab02_hdd_on_J_4K;
                            imgTab02HddOff = Properties.Resources.bk_tab02_hdd_off_J_4K;
                            imgTab02SdOn = Properties.Resources.bk_tab02_sd_on_J_4K;
                            imgTab02SdOff = Properties.Resources.bk_tab02_sd_off_J_4K;
                            break;

                        // The "en" and default branches assign the same resources, so only the
                        // exact value "ja" changes which images are chosen.
                        case "en":
                            imgTab01CamOn = Properties.Resources.bk_tab01_cam_on_4K;
                            imgTab01CamOff = Properties.Resources.bk_tab01_cam_off_4K;
                            imgTab02HddOn = Properties.Resources.bk_tab02_hdd_on_4K;
                            imgTab02HddOff = Properties.Resources.bk_tab02_hdd_off_4K;
                            imgTab02SdOn = Properties.Resources.bk_tab02_sd_on_4K;
                            imgTab02SdOff = Properties.Resources.bk_tab02_sd_off_4K;
                            break;

                        default:
                            imgTab01CamOn = Properties.Resources.bk_tab01_cam_on_4K;
                            imgTab01CamOff = Properties.Resources.bk_tab01_cam_off_4K;
                            imgTab02HddOn = Properties.Resources.bk_tab02_hdd_on_4K;
                            imgTab02HddOff = Properties.Resources.bk_tab02_hdd_off_4K;
                            imgTab02SdOn = Properties.Resources.bk_tab02_sd_on_4K;
                            imgTab02SdOff = Properties.Resources.bk_tab02_sd_off_4K;
                            break;
                    }

                    // メニューの背景色の変更
                    professionalColorTableEx = new ProfessionalBlackColorTableEx();
                    // Replacing the Renderer makes the menu paint with the overridden table's
                    // colors. Properties the table does not override keep the base
                    // ProfessionalColorTable values.
                    mnuMain.Renderer = new ToolStripProfessionalRenderer(professionalColorTableEx);

                    // ツールバーの背景色の変更
                    professionalColorTableEx = new ProfessionalBlackColorTableEx();
                    // The toolbar uses the same black table type, so its gradient comes from
                    // ToolStripGradientBegin/Middle/End below.
                    tbrMain.Renderer = new ToolStripProfessionalRenderer(professionalColorTableEx);
                    break;
            }
        }
        #endregion
        /// <summary>
        /// フォーム背景色変更
        /// </summary>
        /// <param name="baseControl"></param>
        /// <param name="beforeColor"></param>
        /// <param name="afterColor"></param>
        private void ChageBackColor(Control.ControlCollection baseControl, uint beforeColor, uint afterColor)
        {
            // Recursion is depth-first: each control is checked, then its descendants, before
            // moving to the next sibling.
            foreach (Control control in baseControl.OfType<Control>())
            {
                // Comparing ToArgb values matches on the raw ARGB number only, so a named color
                // and an unnamed color with the same channels count as equal. The uint is
                // reinterpreted bit for bit. For example, 0xFF202020 becomes alpha 255 with red,
                // green and blue each 32.
                if (control.BackColor.ToArgb() == Color.FromArgb((int)beforeColor).ToArgb())
                {
                    // Only controls whose current background exactly equals beforeColor, alpha
                    // included, are changed. Other backgrounds are left as they are.
                    control.BackColor = Color.FromArgb((int)afterColor);
                }

                // Children are visited whether or not the parent matched, so a matching control
                // nested inside a non-matching panel is still recolored.
                if (control.Controls.Count > 0)
                {
                    ChageBackColor(control.Controls, beforeColor, afterColor);
                }
            }
        }

        /// <summary>
        /// フォームフォントカラー変更
        /// </summary>
        /// <param name="baseControl"></param>
        /// <param name="afterColor"></param>
        private void ChageForeColor(Control.ControlCollection baseControl, uint afterColor)
        {
            foreach (Control control in baseControl.OfType<Control>())
            {
                // Unlike the background pass, this sets the color unconditionally on every control
                // in the tree, overwriting any per-control text color.
                control.ForeColor = Color.FromArgb((int)afterColor);

                if (control.Controls.Count > 0)
                {
                    ChageForeColor(control.Controls, afterColor);
                }
            }
        }

        /// <summary>
        /// 画面を閉じる
        /// </summary>
        private void CloseForm()
        {
            // Close raises FormClosing, where a handler may cancel, so the form is not guaranteed
            // to close here.
            Close();
        }

        /// <summary>
        /// 最前面表示用ウィンドウハンドル
        /// </summary>
        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

        /// <summary>
        /// 円領域
        /// </summary>
        private static Rectangle _circleRect = Rectangle.Empty;

        #region	クラス定義(ProfessionalColorTable)
        /// <summary>
        /// デザインを変更するため、オブジェクトの上書きした新規クラスプロパティ用クラス(ブラック)
        /// </summary>
        private class ProfessionalBlackColorTableEx : ProfessionalColorTable
        {
            /// <summary>
            /// メニューストリップ内のオブジェクトへの背景描画の開始位置における色
            /// </summary>
            public override Color MenuStripGradientBegin
            {
                // Begin and end are equal, so the menu strip background is a flat black with no
                // visible gradient.
                get { return Color.Black; }
            }

            /// <summary>
            /// メニューストリップ内のオブジェクトへの背景描画の終了位置における色
            /// </summary>
            public override Color MenuStripGradientEnd
            {
                get { return Color.Black; }
            }

            /// <summary>
            /// ※ ToolStripコントロール内のオブジェクトへの背景描画の開始位置における色
            /// </summary>
            public override Color ToolStripGradientBegin
            {
                // Begin and middle are DarkGray and the end is Black, so the toolbar fades from
                // gray to black.
                get { return Color.DarkGray; }
            }

            /// <summary>
            /// ※ ToolStripコントロール内のオブジェクトへの背景描画の中間位置における色
            /// </summary>
            public override Color ToolStripGradientMiddle
            {
                get { return Color.DarkGray; }
            }

            /// <summary>
            /// ToolStripコントロール内のオブジェクトへの背景描画の終了位置における色
            /// </summary>
            public override Color ToolStripGradientEnd
            {
                get { return Color.Black; }
            }

            /// <summary>
            /// ToolStripコントロール内のオブジェクトの枠線の色
            /// </summary>
            public override Color ToolStripBorder
            {
                // With a black border on a black-ending gradient, the toolbar edge blends into its
                // background.
                get { return Color.Black; }
            }

            /// <summary>
            /// 選択時オブジェクトへの背景描画領域における色
            /// </summary>
            public override Color MenuItemSelectedGradientBegin
            {
                // Begin and end are the same, so a hovered or selected menu item gets a flat
                // DimGray highlight.
                get { return Color.DimGray; }
            }

            /// <summary>
            /// 選択時オブジェクトへの背景描画領域における色
            /// </summary>
            public override Color MenuItemSelectedGradientEnd
            {
                get { return Color.DimGray; }
            }

            /// <summary>
            /// 選択したトップレベルのオブジェクトへの背景描画開始位置における色
            /// </summary>
            public override Color MenuItemPressedGradientBegin
            {
                // All three pressed-state stops are DimGray, so an opened top-level item looks the
                // same as a selected one.
                get { return Color.DimGray; }
            }

            /// <summary>
            /// 選択したトップレベルのオブジェクトへの背景描画中間位置における色
            /// </summary>
            public override Color MenuItemPressedGradientMiddle
            {
                get { return Color.DimGray; }
            }

            /// <summary>
            /// 選択したトップレベルのオブジェクトへの背景描画終了位置における色
            /// </summary>
            public override Color MenuItemPressedGradientEnd
            {
                get { return Color.DimGray; }
            }
        }

        /// <summary>
        /// デザインを変更するため、オブジェクトの上書きした新規クラスプロパティ用クラス(シルバー)
        /// </summary>
        private class ProfessionalSilverColorTableEx : ProfessionalColorTable
        {
            /// <summary>
            /// メニューストリップ内のオブジェクトへの背景描画の開始位置における色
            /// </summary>
            public override Color MenuStripGradientBegin
            {
                // The silver table overrides only the strip and toolbar colors. Selection and
                // pressed colors fall back to the base table.
                get { return Color.Silver; }
            }

            /// <summary>
            /// メニューストリップ内のオブジェクトへの背景描画の終了位置における色
            /// </summary>
            public override Color MenuStripGradientEnd
            {
                get { return Color.Silver; }
            }

            /// <summary>
            /// ※ ToolStripコントロール内のオブジェクトへの背景描画の開始位置における色
            /// </summary>
            public override Color ToolStripGradientBegin
            {
                // White at begin and middle and Gray at the end gives the toolbar a light-to-gray
                // fade.
                get { return Color.White; }
            }

            /// <summary>
            /// ※ ToolStripコントロール内のオブジェクトへの背景描画の中間位置における色
            /// </summary>
            public override Color ToolStripGradientMiddle
            {
                get { return Color.White; }
            }

            /// <summary>
            /// ToolStripコントロール内のオブジェクトへの背景描画の終了位置における色
            /// </summary>
            public override Color ToolStripGradientEnd
            {
                get { return Color.Gray; }
            }

            /// <summary>
            /// ToolStripコントロール内のオブジェクトの枠線の色
            /// </summary>
            public override Color ToolStripBorder
            {
                get { return Color.Gray; }
            }
        }
        #endregion
        #region --- Window表示位置保存 ---
        /// <summary>
        /// 座標
        /// </summary>
        public struct POINT
        {
            /// <summary>
            /// The two int fields mirror the Win32 POINT layout, so their order and types matter if
            /// the struct is marshalled.
            /// </summary>
            public int x;
            public int y;
        }

        /// <summary>
        /// 矩形
        /// </summary>
        public struct RECT
        {
            /// <summary>
            /// Right and bottom are edge coordinates, not width and height. A 100×50 window at
            /// (10,20) is stored as 10, 20, 110, 70.
            /// </summary>
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// ウィンドウの表示状態
        /// </summary>
        public struct WINDOWPLACEMENT
        {
            /// <summary>
            /// Win32 expects Length to hold the structure's byte size before a placement call.
            /// Field order follows the Win32 WINDOWPLACEMENT layout.
            /// </summary>
            public int Length;
            public int flags;
            public int showCmd;
            public POINT ptMinPosition;
            public POINT ptMaxPosition;
            public RECT rcNormalPosition;
        }

        /// <summary>
        /// ウィンドウ列挙用コールバック
        /// </summary>
        private delegate bool WNDENUMPROC(IntPtr hWnd, IntPtr lParam);
        #endregion

        #region	クラス定義(timeZoneInfoItem)
        /// <summary>
        /// テーブル(TIMEZONE)を検索し、取得したタイムゾーン情報を管理する構造体[dgvTimeZone]
        /// </summary>
        public struct timeZoneInfoItem
        {
            /// <summary>
            /// 登録IDX
            /// </summary>
            private readonly int registIdx;

            /// <summary>
            /// タイムゾーンID
            /// </summary>
            private readonly string timeZoneID;

            /// <summary>
            /// タイムゾーン名リソースID
            /// </summary>
            private readonly string timeZoneNameResID;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="value1">登録IDX</param>
            /// <param name="value2">タイムゾーンID</param>
            /// <param name="value3">タイムゾーン名リソースID</param>
            public timeZoneInfoItem(
                int value1,
                string value2,
                string value3)
            {
                // All three fields are readonly, so values are fixed at construction. A
                // default(timeZoneInfoItem) holds 0 and two null strings.
                registIdx = value1;
                timeZoneID = value2;
                timeZoneNameResID = value3;
            }

            /// <summary>
            /// 登録IDXプロパティ
            /// </summary>
            public int RegistIdx
            {
                // The three properties expose the stored values unchanged, with no validation or
                // lookup of the resource ID.
                get { return registIdx; }
            }

            /// <summary>
            /// タイムゾーンIDプロパティ
            /// </summary>
            public string TimeZoneID
            {
                get { return timeZoneID; }
            }

            /// <summary>
            /// タイムゾーン名リソースIDプロパティ
            /// </summary>
            public string TimeZoneNameResID
            {
                get { return timeZoneNameResID; }
            }
        }
        #endregion

        #region　BLTマイクミュート・BLT音声ミュート用
        /// <summary>
        /// サウンドの再生状態
        /// </summary>
        public enum SoundState
        {
            /// <summary>
            /// 再生中
            /// </summary>
            On,

            /// <summary>
            /// 停止中
            /// </summary>
            Mute
        }

        // IP Addressをボタンに表示
        private delegate void DelegateCreateIP(int idx);

        /// <summary>
        /// カメラ音声使用タイプ
        /// </summary>
        public enum CameraAudioMode
        {
            /// <summary>
            /// オフ
            /// </summary>
            Off,

            /// <summary>
            /// タイプ：イン - 「カメラマイク - LIVE/REC」音声出力
            /// </summary>
            In,

            /// <summary>
            /// タイプ：アウト - 「LIVE/REC - カメラスピーカー【AUDIO OUT】」
            /// </summary>
            Out,

            /// <summary>
            /// タイプ：インアウト - 「カメラマイク - LIVE/REC - カメラスピーカー【AUDIO OUT】」
            /// </summary>
            Inout,

            /// <summary>
            /// インタラクティブ
            /// </summary>
            Interactive
        }
        #endregion

        #region デリゲート定義
        /// <summary>
        /// This delegate type only fixes a parameterless void signature. Any method wrapped in it
        /// must match that signature exactly.
        /// </summary>
        private delegate void DelegateDisplayPartialHddPanel();

        private delegate void DelegatePopupMsgSendToBack();

        private delegate void DelegatePopupMsgSendToFront();

        /// <summary>
        /// The single bool parameter is passed straight through to the wrapped method.
        /// </summary>
        private delegate void DelegateSetMapMonitorPOSMode(bool isPosMode);

        private delegate void DelegateSetTimeLineData(System.Collections.ObjectModel.Collection<Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl.TimeLineDataModel> tlDataList);

        private delegate void DelegateliveMainFormIP_resize();

        private delegate void DelegatemnuEvMode_CheckedChanged(object sender, EventArgs e);

        /// <summary>
        /// Unlike the other delegate types here, this one returns an int to its caller.
        /// </summary>
        private delegate int MsgStopDelegate();

        private delegate void ResetAlarmMapCameraIconDelegate(int cameraId);

        private delegate void ResetMapCameraIconDelegate(int cameraId, MapForm.CamreIconResetType resetType);

        private delegate void SetAlarmMapCameraIconDelegate(int cameraId, bool map);

        /// <summary>
        /// Returns a bool, paired with the next delegate type, which takes a bool.
        /// </summary>
        private delegate bool get_tmrStatusEnabledDelegate();

        private delegate void tmrStatus_EnabledDelegate(bool state);
        #endregion

        /// <summary>
        /// 顔照合タブ
        /// </summary>
        public enum FACETAB
        {
            /// <summary>
            /// Explicit values 0 to 4 fix each tab's number, so reordering members would not change
            /// stored or cast values, but renumbering would.
            /// </summary>
            Alarm = 0,
            AlarmSearch = 1,
            FaceSearch = 2,
            Report = 3,
            Knowwho = 4,
        }

        /// <summary>
        /// パン・チルト操作領域の判定結果
        /// </summary>
        private enum PanTiltHitCheck
        {
            /// <summary>
            /// NoHit is 0, so an unassigned or default value means no area was hit.
            /// </summary>
            NoHit = 0,
            /// <summary>
            /// The eight directions run clockwise from Up (1) to LeftUp (8).
            /// </summary>
            Up = 1,
            RightUp = 2,
            Right = 3,
            RightDown = 4,
            Down = 5,
            LeftDown = 6,
            Left = 7,
            LeftUp = 8,
            /// <summary>
            /// The circle areas run clockwise from CircleUp (9) to CircleLeft (12), and CircleRect
            /// (13) follows them.
            /// </summary>
            CircleUp = 9,
            CircleRight = 10,
            CircleDown = 11,
            CircleLeft = 12,
            CircleRect = 13,
        }

        /// <summary>
        /// サウンド再生フラグ
        /// </summary>
        [Flags]
        public enum PlaySoundFlags
        {
            /// <summary>
            /// The values are the Win32 SND_ constants. SND_SYNC is 0, so HasFlag(SND_SYNC) is true
            /// for every value.
            /// </summary>
            SND_SYNC = 0x0000,
            SND_ASYNC = 0x0001,
            SND_NODEFAULT = 0x0002,
            SND_MEMORY = 0x0004,
            SND_LOOP = 0x0008,
            SND_NOSTOP = 0x0010,
            SND_NOWAIT = 0x00002000,
            SND_ALIAS = 0x00010000,
            /// <summary>
            /// SND_ALIAS_ID (0x110000) contains the SND_ALIAS bit (0x10000), so testing for
            /// SND_ALIAS also matches SND_ALIAS_ID.
            /// </summary>
            SND_ALIAS_ID = 0x00110000,
            SND_FILENAME = 0x00020000,
            /// <summary>
            /// SND_RESOURCE (0x40004) includes the SND_MEMORY bit (0x4), so combining or testing
            /// these two needs care.
            /// </summary>
            SND_RESOURCE = 0x00040004,
            SND_PURGE = 0x0040,
            SND_APPLICATION = 0x0080,
        }

        #region　共通
        #region [Button押下判定]
        /// <summary>
        /// オブジェクト列挙型
        /// </summary>
        public enum MainFrmImageIdx
        {
            /// <summary>
            /// The 59 members are numbered 0 to 58 with no gaps. The first six follow the same
            /// order as the six tab image fields assigned in ChageDesigner.
            /// </summary>
            imgIdxTab01CamOn = 0,
            imgIdxTab01CamOff = 1,
            imgIdxTab02HddOn = 2,
            imgIdxTab02HddOff = 3,
            imgIdxTab02SdOn = 4,
            imgIdxTab02SdOff = 5,
            /// <summary>
            /// The "None" tab images come after the culture-specific ones, so indexes 6 and 7 do
            /// not depend on language.
            /// </summary>
            imgIdxTab01NoneOff = 6,
            imgIdxTab02NoneOff = 7,
            imgIdxOpenpanelOpen = 8,
            imgIdxOpenpanelClose = 9,
            imgIdxTittleAsm200 = 10,
            imgIdxTittleAsm200Demo = 11,
            imgIdxTittleAsm200DemoOption = 12,
            imgIdxT4 = 13,
            imgIdxT16a = 14,
            imgIdx3StaLive = 15,
            imgIdx3StaPlay = 16,
            imgIdx3StaPlay2 = 17,
            imgIdx3StaFf = 18,
            imgIdx3StaFf2 = 19,
            imgIdx3StaPause = 20,
            imgIdxsdPlay = 21,
            imgIdxsdPlay2 = 22,
            imgIdxsdFf = 23,
            imgIdxsdFf2 = 24,
            imgIdxsdPause = 25,
            imgIdx3StaStep0 = 26,
            imgIdx3StaStep1 = 27,
            imgIdx3StaStep2 = 28,
            imgIdx3StaStep3 = 29,
            imgIdx3StaStep4 = 30,
            imgIdx3StaStep5 = 31,
            imgIdx3StaStep6 = 32,
            imgIdx3StaStep7 = 33,
            imgIdx3StaCopyOff = 34,
            imgIdx3StaCopy = 35,
            imgIdx3StaDeleOff = 36,
            imgIdx3StaDele = 37,
            imgIdx3StaRecOff = 38,
            imgIdx3StaRec01 = 39,
            imgIdxALMg = 40,
            imgIdxALM = 41,
            imgIdxERRg = 42,
            imgIdxERR = 43,
            imgIdxSDblue = 44,
            imgIdxSDred = 45,
            imgIdx3Sta = 46,
            imgIdx3DateAm = 47,
            imgIdx3DatePm = 48,
            imgIdxMic = 49,
            imgIdxMicMute = 50,
            imgIdxMicMuteg = 51,
            imgIdxSound = 52,
            imgIdxSoundMute = 53,
            imgIdxSoundMuteg = 54,
            imgIdxT0901 = 55,
            imgIdxT0902 = 56,
            imgIdx3StaBuffOff = 57,
            /// <summary>
            /// This is the last index. A new image added after it would take 59 and shift nothing
            /// earlier.
            /// </summary>
            imgIdx3StaBuff = 58,
        }
        #endregion
        #endregion
    }
}
