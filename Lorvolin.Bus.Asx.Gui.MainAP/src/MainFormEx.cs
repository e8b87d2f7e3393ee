/*
 * Sets the main window's colour scheme and declares the nested types it uses. ChageDesigner reads
 * the design and culture from SettingData.Instance. It then loads either the Japanese or the
 * default tab images into the form's image fields and gives the menu and toolbar renderers a black
 * colour table. Two recursive helpers walk a control tree to swap back colours or set fore
 * colours. The rest declares nested structs, enums, flags, Win32-shaped layouts and delegate
 * signatures for the form.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;
using Lorvolin.Bus.Asx.Gui.MainAP.Properties;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	public partial class MainForm : Form
	{
        #region ChageDesigner
        /// <summary>
        /// デザイン変更
        /// </summary>
		private void ChageDesigner()
		{
			// Blue, Silver and Black all fall into one branch, so each gets the same images and
			// the same black renderers; any other design value leaves the current images and
			// renderers untouched.
			switch (SettingData.Instance.Design)
			{
                default:

                    break;

                case SettingData.DesignType.Blue:
                case SettingData.DesignType.Silver:
                case SettingData.DesignType.Black:
                    // イメージの読込み

                    // 言語設定によって読込むイメージを切り替える
                    switch (SettingData.Instance.Culture)
					{
						// Only "ja" picks the _J resources; "en", any other culture string and a
						// null culture (which a string switch sends to default) all load the same
						// unsuffixed set.
						case "ja":
							imgTab01CamOn = Resources.bk_tab01_cam_on_J;
							imgTab01CamOff = Resources.bk_tab01_cam_off_J;
                            imgTab02HddOn = Resources.bk_tab02_hdd_on_J;
                            imgTab02HddOff = Resources.bk_tab02_hdd_off_J;
                            imgTab02SdOn = Resources.bk_tab02_sd_on_J;
                            imgTab02SdOff = Resources.bk_tab02_sd_off_J;
						    break;
                        case "en":
                            imgTab01CamOn = Resources.bk_tab01_cam_on;
							imgTab01CamOff = Resources.bk_tab01_cam_off;
                            imgTab02HddOn = Resources.bk_tab02_hdd_on;
                            imgTab02HddOff = Resources.bk_tab02_hdd_off;
                            imgTab02SdOn = Resources.bk_tab02_sd_on;
                            imgTab02SdOff = Resources.bk_tab02_sd_off;						
							break;
						default:
							imgTab01CamOn = Resources.bk_tab01_cam_on;
							imgTab01CamOff = Resources.bk_tab01_cam_off;
                            imgTab02HddOn = Resources.bk_tab02_hdd_on;
                            imgTab02HddOff = Resources.bk_tab02_hdd_off;
                            imgTab02SdOn = Resources.bk_tab02_sd_on;
                            imgTab02SdOff = Resources.bk_tab02_sd_off;
						    break;
					}

                    // メニューカスタム
					ProfessionalBlackColorTableEx mnuColorTableEx = new ProfessionalBlackColorTableEx();
					// Each strip gets its own colour table instance, and assigning a new
					// ToolStripProfessionalRenderer replaces the strip's current drawing style.
					mnuMain.Renderer = new ToolStripProfessionalRenderer(mnuColorTableEx);

                    // ツールバーカスタム
					ProfessionalBlackColorTableEx tbrColorTableEx = new ProfessionalBlackColorTableEx();
					tbrMain.Renderer = new ToolStripProfessionalRenderer(tbrColorTableEx);
                    break;
                
            }
		}

		// 指定されたコントロールの背景色を指定された色に変更する
		// 再帰的呼出しでコントロール配下のコントロールもすべて色変更する
		private void ChageBackColor(Control.ControlCollection baseControl, uint beforeColor, uint afterColor)
		{
			// Visits children depth-first whether or not the parent matched, so a matching control
			// nested under a non-matching one is still recoloured.
			foreach (Control ctrl in baseControl)
			{
				// Compares ARGB integers rather than Color values because Color equality also
				// checks the name. Color.Black is not equal to
				// Color.FromArgb(unchecked((int)0xFF000000)), yet both give -16777216 from ToArgb.
				// The uint cast wraps opaque colours into negative ints, and a value with alpha 00
				// matches only fully transparent colours.
				if (ctrl.BackColor.ToArgb() == Color.FromArgb((int)beforeColor).ToArgb())
				{
					ctrl.BackColor = Color.FromArgb((int)afterColor);
				}

				if (ctrl.Controls.Count > 0)
				{
					ChageBackColor(ctrl.Controls, beforeColor, afterColor);
				}
			}
		}

		// 指定されたコントロールの文字色を指定された色に変更する
		// 再帰的呼出しでコントロール配下のコントロールもすべて色変更する
		private void ChageForeColor(Control.ControlCollection baseControl, uint afterColor)
		{
			foreach (Control ctrl in baseControl)
			{
				// Unlike the back-colour helper, this has no match condition, so every control in
				// the tree gets the new fore colour.
				ctrl.ForeColor = Color.FromArgb((int)afterColor);

				if (ctrl.Controls.Count > 0)
				{
					ChageForeColor(ctrl.Controls, afterColor);
				}
			}
		}
		#endregion


		/// <summary>
		/// MainFormを閉じる。
		/// </summary>
		private void CloseForm()
		{
			// Raises the normal FormClosing and FormClosed sequence, so a closing handler can
			// still cancel.
			Close();
		}

		/// <summary>
		/// -1 is the Win32 special window handle that places a window in the topmost band when
		/// passed as the insert-after argument of SetWindowPos.
		/// </summary>
		private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        /// <summary>
        /// Static, so the value is shared by every MainForm instance and starts as an empty
        /// rectangle.
        /// </summary>
        private static Rectangle _circleRect = Rectangle.Empty;

        #region timeZoneInfoItem
        /// <summary>
		/// TimeZone設定一覧のアイテム
		/// </summary>
		public struct timeZoneInfoItem
		{
			//***** メンバ変数 ***********************************************************
			int registIdx;
			/// <summary>
			/// Fields are only set by the constructor and exposed through getters, so an item
			/// cannot change once built. default(timeZoneInfoItem) gives index 0 and null strings.
			/// </summary>
			string timeZoneID;
			string timeZoneNameResID;

            //***** コンストラクタ *******************************************************
            public timeZoneInfoItem(int value1, string value2, string value3)
			{
				this.registIdx = value1;
				this.timeZoneID = value2;
				this.timeZoneNameResID = value3;
			}

			//***** プロパティ ***********************************************************
			public int RegistIdx
			{
				get { return this.registIdx; }
			}

			public string TimeZoneID
			{
				get { return this.timeZoneID; }
			}

			public string TimeZoneNameResID
			{
				get { return this.timeZoneNameResID; }
			}
        }
        #endregion

        #region ProfessionalBlackColorTableEx
        /// <summary>
		/// メニューのデザインを黒に変更するクラス
		/// </summary>
		private class ProfessionalBlackColorTableEx : ProfessionalColorTable
		{
        /// <summary>
        /// Begin and end are the same colour, so the menu strip draws a flat black fill instead of
        /// a gradient.
        /// </summary>
        public override Color MenuStripGradientBegin
        {
            get { return Color.Black; }
        }

        public override Color MenuStripGradientEnd
        {
            get { return Color.Black; }
        }

        /// <summary>
        /// Toolbar fades from DarkGray through DarkGray to Black, with a black border that blends
        /// into the end colour.
        /// </summary>
        public override Color ToolStripGradientBegin
        {
            get { return Color.DarkGray; }
        }

        public override Color ToolStripGradientMiddle
        {
            get { return Color.DarkGray; }
        }

        public override Color ToolStripGradientEnd
        {
            get { return Color.Black; }
        }

        public override Color ToolStripBorder
        {
            get { return Color.Black; }
        }

        /// <summary>
        /// Selected and pressed menu items use DimGray at every gradient stop, which gives a solid
        /// highlight against the black strip.
        /// </summary>
        public override Color MenuItemSelectedGradientBegin
        {
            get { return Color.DimGray; }
        }

        public override Color MenuItemSelectedGradientEnd
        {
            get { return Color.DimGray; }
        }

        public override Color MenuItemPressedGradientBegin
        {
            get { return Color.DimGray; }
        }

        public override Color MenuItemPressedGradientMiddle
        {
            get { return Color.DimGray; }
        }

        public override Color MenuItemPressedGradientEnd
        {
            get { return Color.DimGray; }
        }
    }
        #endregion

        #region ProfessionalSilverColorTableEx
        /// <summary>
		/// メニューのデザインをシルバーに変更するクラス
		/// </summary>
		private class ProfessionalSilverColorTableEx : ProfessionalColorTable
		{
        /// <summary>
        /// Silver menu strip is flat; the toolbar runs White to Gray with a Gray border. Only the
        /// overridden properties change, and all other colours keep the ProfessionalColorTable
        /// defaults.
        /// </summary>
        public override Color MenuStripGradientBegin
        {
            get { return Color.Silver; }
        }

        public override Color MenuStripGradientEnd
        {
            get { return Color.Silver; }
        }

        public override Color ToolStripGradientBegin
        {
            get { return Color.White; }
        }

        public override Color ToolStripGradientMiddle
        {
            get { return Color.White; }
        }

        public override Color ToolStripGradientEnd
        {
            get { return Color.Gray; }
        }

        public override Color ToolStripBorder
        {
            get { return Color.Gray; }
        }
    }
        #endregion

        #region CameraAudioMode
        public enum CameraAudioMode
		{
			/// <summary>
			/// -1 marks an unknown state outside the real modes; Off is 0 and the rest follow as 1
			/// to 4.
			/// </summary>
			UnknwonMode = -1,
			Off = 0,
			In,
			Out,
			Inout,
			Interactive
		}
        #endregion

        #region DelegateCreateIP
        private delegate void DelegateCreateIP(int idx);
        #endregion

        #region DelegateDisplayPartialHddPanel
        private delegate void DelegateDisplayPartialHddPanel();
        #endregion

        #region DelegatePopupMsgSendToBack
        private delegate void DelegatePopupMsgSendToBack();
        #endregion

        #region DelegatePopupMsgSendToFront
        private delegate void DelegatePopupMsgSendToFront();
        #endregion

        #region DelegateSetMapMonitorPOSMode
        private delegate void DelegateSetMapMonitorPOSMode(bool isPosMode);
        #endregion

        #region DelegateSetTimeLineData
        private delegate void DelegateSetTimeLineData(Collection<TimeLineDataModel> tlDataList);
        #endregion

        #region delegate liveMainFormIP_resize
        private delegate void DelegateliveMainFormIP_resize();
        #endregion

        #region delegate mnuEvMode_CheckedChanged
        private delegate void DelegatemnuEvMode_CheckedChanged(object sender, EventArgs e);
        #endregion

        #region FACETAB
        public enum FACETAB
		{
			/// <summary>
			/// Values run 0 to 4 in declaration order, so reordering members changes their numbers.
			/// </summary>
			Alarm = 0,
			AlarmSearch,
			FaceSearch,
			Report,
			Knowwho
        }
        #endregion

        #region MainFrmImageIdx
        public enum MainFrmImageIdx
		{
			/// <summary>
			/// Values are implicit and sequential from 0, so inserting or moving a member shifts
			/// every later index; any lookup keyed by these values must keep this exact order.
			/// </summary>
			imgIdxTab01CamOn = 0,
			imgIdxTab01CamOff,
			imgIdxTab02HddOn,
			imgIdxTab02HddOff,
			imgIdxTab02SdOn,
			imgIdxTab02SdOff,
			imgIdxTab01NoneOff,
			imgIdxTab02NoneOff,
			imgIdxOpenpanelOpen,
			imgIdxOpenpanelClose,
			imgIdxTittleAsm200,
			imgIdxTittleAsm200Demo,
			imgIdxTittleAsm200DemoOption,
			imgIdxT4,
			imgIdxT16a,
			imgIdx3StaLive,
			imgIdx3StaPlay,
			imgIdx3StaPlay2,
			imgIdx3StaFf,
			imgIdx3StaFf2,
			imgIdx3StaPause,
			imgIdxsdPlay,
			imgIdxsdPlay2,
			imgIdxsdFf,
			imgIdxsdFf2,
			imgIdxsdPause,
			imgIdx3StaStep0,
			imgIdx3StaStep1,
			imgIdx3StaStep2,
			imgIdx3StaStep3,
			imgIdx3StaStep4,
			imgIdx3StaStep5,
			imgIdx3StaStep6,
			imgIdx3StaStep7,
			imgIdx3StaCopyOff,
			imgIdx3StaCopy,
			imgIdx3StaDeleOff,
			imgIdx3StaDele,
			imgIdx3StaRecOff,
			imgIdx3StaRec01,
			imgIdxALMg,
			imgIdxALM,
			imgIdxERRg,
			imgIdxERR,
			imgIdxSDblue,
			imgIdxSDred,
			imgIdx3Sta,
			imgIdx3DateAm,
			imgIdx3DatePm,
			imgIdxMic,
			imgIdxMicMute,
			imgIdxMicMuteg,
			imgIdxSound,
			imgIdxSoundMute,
			imgIdxSoundMuteg,
			imgIdxT0901,
			imgIdxT0902,
			imgIdx3StaBuffOff,
			imgIdx3StaBuff
		}
        #endregion

        #region MsgStopDelegate
        private delegate Int32 MsgStopDelegate();
        #endregion

        #region POINT
        //ポイント構造体
        public struct POINT
		{
			/// <summary>
			/// Fields are in declaration order, matching the Win32 POINT layout of two 32-bit
			/// integers.
			/// </summary>
			public int x;
			public int y;
        }
        #endregion

        #region PanTiltHitCheck
        private enum PanTiltHitCheck
		{
            /// <summary>
            /// ヒットしていない
            /// </summary>
            NoHit,
			/// <summary>
			/// NoHit is 0, so a default or uninitialised value reads as no hit.
			/// </summary>
			Up,
			RightUp,
			Right,
			RightDown,
			Down,
			LeftDown,
			Left,
			LeftUp,
			CircleUp,
			CircleRight,
			CircleDown,
			CircleLeft,
			CircleRect
		}
        #endregion

        #region PlaySoundFlags
        [Flags]
		public enum PlaySoundFlags
		{
			// sndPlaySound optional flag
			SND_SYNC = 0x0000,
			/// <summary>
			/// Combined with bitwise OR. SND_SYNC is 0, so HasFlag(SND_SYNC) is always true and
			/// cannot detect it.
			/// </summary>
			SND_ASYNC = 0x0001,
			SND_NODEFAULT = 0x0002,
			SND_MEMORY = 0x0004,
			SND_LOOP = 0x0008,
			SND_NOSTOP = 0x0010,

			SND_NOWAIT = 0x00002000,
			SND_ALIAS = 0x00010000,
			/// <summary>
			/// SND_ALIAS_ID contains the SND_ALIAS bit 0x00010000, so a test for SND_ALIAS is also
			/// true when SND_ALIAS_ID is set.
			/// </summary>
			SND_ALIAS_ID = 0x00110000,
			SND_FILENAME = 0x00020000,
			/// <summary>
			/// SND_RESOURCE contains the SND_MEMORY bit 0x0004, so (flags &amp; SND_MEMORY) != 0
			/// also holds for resource playback.
			/// </summary>
			SND_RESOURCE = 0x00040004,
			SND_PURGE = 0x40,
			SND_APPLICATION = 0x80
        }
        #endregion

        #region RECT
        [StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			/// <summary>
			/// Holds edges, not a size: width is right minus left, so left 10 and right 110 give a
			/// width of 100.
			/// </summary>
			public int left;        //長方形の左辺のXのアドレス
			public int top;         //長方形の上辺のYのアドレス
			public int right;       //長方形の右辺のXのアドレス
			public int bottom;      //長方形の下辺のYのアドレス
        }
        #endregion

        #region ResetAlarmMapCameraIconDelegate
        private delegate void ResetAlarmMapCameraIconDelegate(int cameraId);
        #endregion

        #region ResetMapCameraIconDelegate
        private delegate void ResetMapCameraIconDelegate(int cameraId, MapForm.CamreIconResetType resetType);
        #endregion

        #region SetAlarmMapCameraIconDelegate
        private delegate void SetAlarmMapCameraIconDelegate(int cameraId, bool map);
        #endregion

        #region SoundState
        public enum SoundState
		{
			/// <summary>
			/// Mute is 1, the next value after On.
			/// </summary>
			On = 0,
			Mute
        };
        #endregion

        #region WINDOWPLACEMENT
        /// <summary>
        /// 位置情報
        /// </summary>
        public struct WINDOWPLACEMENT
		{
			/// <summary>
			/// Follows the Win32 WINDOWPLACEMENT field order. Win32 expects Length to hold the
			/// structure's byte size before the struct is passed to GetWindowPlacement or
			/// SetWindowPlacement.
			/// </summary>
			public int Length;
			public int flags;
			public int showCmd;
			public POINT ptMinPosition;
			public POINT ptMaxPosition;
			public RECT rcNormalPosition;
        }
        #endregion

        #region WNDENUMPROC
		/// <summary>
		/// Matches the Win32 EnumWindows callback shape, where returning false stops the
		/// enumeration early.
		/// </summary>
		private delegate bool WNDENUMPROC(IntPtr hWnd, IntPtr lParam);
        #endregion

        #region get_tmrStatusEnabledDelegate
        private delegate bool get_tmrStatusEnabledDelegate();
        #endregion

        #region tmrStatus_EnabledDelegate
        private delegate void tmrStatus_EnabledDelegate(bool state);
        #endregion

    }
}
