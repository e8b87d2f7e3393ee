/*
 * Hides stroke-switch toolbar buttons and menu items according to the maximum screen count in
 * _operationMaxScreenNumber, and sets up the download and playback date and time controls from
 * SettingData.Instance. ScreenRestrictionSetting only sets Visible to false and swaps images and
 * texts, so any entry it does not name keeps whatever state it already had. SetMarkAtDateTime sets
 * the date formats and then appends hour, minute and second entries to the combo boxes, so each
 * call adds another full set. SetFormatAtDatePicker repeats only the date-format part and touches
 * no combo box.
 */
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// 時刻表記についてなど。
	/// </summary>
	public partial class MainForm_4K:System.Windows.Forms.Form
    {
		#region 機能制限を行う

		/// <summary>
		/// 取り扱い最大画面数により機能を制限する
		/// </summary>
		private void ScreenRestrictionSetting()
		{
			// Each case hides the tbr and the mnu control with the same suffix together, so the
			// toolbar and the menu stay in step, and a change to one list must also be made to the
			// other. Values with no case, such as 2, 5 or 8, match nothing and leave every entry
			// as it is. No case sets Visible back to true, so running this again with a larger
			// value does not bring back entries that a smaller value hid.
			switch(_operationMaxScreenNumber)
			{
				#region case 1 : 最大画面数 1の場合
				// With a maximum of 1, all sixteen tbr buttons and all sixteen mnu items are
				// hidden. This is the only case that also hides separatorStrokes; every other case
				// leaves the separator's visibility unchanged.
				case 1:
					
					//放送画面展開アイコン
					tbrStrokesSwitch4A.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4B.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4C.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4D.Visible = false;

					//6分割アイコン
					tbrStrokesSwitch6.Visible = false;

					//9分割アイコン
					tbrStrokesSwitch9.Visible = false;

					//16分割アイコン
					tbrStrokesSwitch16.Visible = false;

					//25分割アイコン
					tbrStrokesSwitch25.Visible = false;

					//36分割アイコン
					tbrStrokesSwitch36.Visible = false;

					//49分割アイコン
					tbrStrokesSwitch49.Visible = false;

					//64分割アイコン
					tbrStrokesSwitch64.Visible = false;

					//3分割アイコン
					tbrStrokesSwitch3A.Visible = false;

					//3分割アイコン
					tbrStrokesSwitch3B.Visible = false;

					//7分割アイコン
					tbrStrokesSwitch7.Visible = false;

					//10分割アイコン
					tbrStrokesSwitch10.Visible = false;

					//13分割アイコン
					tbrStrokesSwitch13.Visible = false;


					//放送画面展開アイコン
					mnuStrokesSwitch4A.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4B.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4C.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4D.Visible = false;

					//6分割アイコン
					mnuStrokesSwitch6.Visible = false;

					//9分割アイコン
					mnuStrokesSwitch9.Visible = false;

					//16分割アイコン
					mnuStrokesSwitch16.Visible = false;

					//25分割アイコン
					mnuStrokesSwitch25.Visible = false;

					//36分割アイコン
					mnuStrokesSwitch36.Visible = false;

					//49分割アイコン
					mnuStrokesSwitch49.Visible = false;

					//64分割アイコン
					mnuStrokesSwitch64.Visible = false;

					//表示切替関係 区切り線
					separatorStrokes.Visible = false;

					//3分割アイコン
					mnuStrokesSwitch3A.Visible = false;

					//3分割アイコン
					mnuStrokesSwitch3B.Visible = false;

					//7分割アイコン
					mnuStrokesSwitch7.Visible = false;

					//10分割アイコン
					mnuStrokesSwitch10.Visible = false;

					//13分割アイコン
					mnuStrokesSwitch13.Visible = false;

					break;
				#endregion

				#region case 3 : 最大画面数 3の場合
				// A maximum of 3 hides every entry except the 3A and 3B pair. That pair is not
				// touched, so it stays visible if it was visible before. Unlike the cases from 4
				// upward, 4A is hidden here too, and unlike case 1, separatorStrokes is left
				// alone.
				case 3:

					//放送画面展開アイコン
					tbrStrokesSwitch4A.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4B.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4C.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4D.Visible = false;

					//6分割アイコン
					tbrStrokesSwitch6.Visible = false;

					//7分割アイコン
					tbrStrokesSwitch7.Visible = false;

					//9分割アイコン
					tbrStrokesSwitch9.Visible = false;

					//10分割アイコン
					tbrStrokesSwitch10.Visible = false;

					//13分割アイコン
					tbrStrokesSwitch13.Visible = false;

					//16分割アイコン
					tbrStrokesSwitch16.Visible = false;

					//25分割アイコン
					tbrStrokesSwitch25.Visible = false;

					//36分割アイコン
					tbrStrokesSwitch36.Visible = false;

					//49分割アイコン
					tbrStrokesSwitch49.Visible = false;

					//64分割アイコン
					tbrStrokesSwitch64.Visible = false;

					//放送画面展開アイコン
					mnuStrokesSwitch4A.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4B.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4C.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4D.Visible = false;

					//6分割アイコン
					mnuStrokesSwitch6.Visible = false;

					//7分割アイコン
					mnuStrokesSwitch7.Visible = false;

					//9分割アイコン
					mnuStrokesSwitch9.Visible = false;

					//10分割アイコン
					mnuStrokesSwitch10.Visible = false;

					//13分割アイコン
					mnuStrokesSwitch13.Visible = false;

					//16分割アイコン
					mnuStrokesSwitch16.Visible = false;

					//25分割アイコン
					mnuStrokesSwitch25.Visible = false;

					//36分割アイコン
					mnuStrokesSwitch36.Visible = false;

					//49分割アイコン
					mnuStrokesSwitch49.Visible = false;

					//64分割アイコン
					mnuStrokesSwitch64.Visible = false;

					break;
				#endregion

				#region case 4 : 最大画面数 4の場合
				// From 4 upward, each case keeps the entries whose number in the name is not above
				// the maximum and hides the rest, except that 4B, 4C and 4D are hidden in every
				// case below 16. Here that leaves 4A, 3A and 3B. 4A gets the imgT4 image. Its menu
				// text and the tooltip text stored under the toolbar button's Name are reloaded
				// from _mainRM by resource key, so the tooltip entry follows that control's name.
				case 4:

					//4分割アイコン
					tbrStrokesSwitch4B.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4C.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4D.Visible = false;

					//6分割アイコン
					tbrStrokesSwitch6.Visible = false;

					//9分割アイコン
					tbrStrokesSwitch9.Visible = false;

					//16分割アイコン
					tbrStrokesSwitch16.Visible = false;

					//25分割アイコン
					tbrStrokesSwitch25.Visible = false;

					//36分割アイコン
					tbrStrokesSwitch36.Visible = false;

					//49分割アイコン
					tbrStrokesSwitch49.Visible = false;

					//64分割アイコン
					tbrStrokesSwitch64.Visible = false;

					//7分割アイコン
					tbrStrokesSwitch7.Visible = false;

					//10分割アイコン
					tbrStrokesSwitch10.Visible = false;

					//13分割アイコン
					tbrStrokesSwitch13.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4B.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4C.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4D.Visible = false;

					//6分割アイコン
					mnuStrokesSwitch6.Visible = false;

					//9分割アイコン
					mnuStrokesSwitch9.Visible = false;

					//16分割アイコン
					mnuStrokesSwitch16.Visible = false;

					//25分割アイコン
					mnuStrokesSwitch25.Visible = false;

					//36分割アイコン
					mnuStrokesSwitch36.Visible = false;

					//49分割アイコン
					mnuStrokesSwitch49.Visible = false;

					//64分割アイコン
					mnuStrokesSwitch64.Visible = false;

					//7分割アイコン
					mnuStrokesSwitch7.Visible = false;

					//10分割アイコン
					mnuStrokesSwitch10.Visible = false;

					//13分割アイコン
					mnuStrokesSwitch13.Visible = false;

					//放送画面展開アイコン
					tbrStrokesSwitch4A.Image =  imgT4;

					//放送画面展開アイコン
					mnuStrokesSwitch4A.Text = _mainRM.GetString
                        ("MF_STROKESWITCH_4A_TEXT");

					//放送画面展開アイコン
					ToolTipForm.DicToolTipText[tbrStrokesSwitch4A.Name]
						= _mainRM.GetString
                        ("MF_STROKESWITCH_4A_TOOLTIP_TEXT");
					break;
				#endregion

				#region case 6 : 最大画面数 6の場合
				// With 6, the 4A and 6 entries stay alongside 3A and 3B. Both visible buttons get
				// images specific to this case: imgT0604 on 4A and imgT0606 on 6. The 4A menu and
				// tooltip texts use the same resource keys that every case from 4 to 13 uses.
				case 6:

					//4分割アイコン
					tbrStrokesSwitch4B.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4C.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4D.Visible = false;

					//9分割アイコン
					tbrStrokesSwitch9.Visible = false;

					//16分割アイコン
					tbrStrokesSwitch16.Visible = false;

					//25分割アイコン
					tbrStrokesSwitch25.Visible = false;

					//36分割アイコン
					tbrStrokesSwitch36.Visible = false;

					//49分割アイコン
					tbrStrokesSwitch49.Visible = false;

					//64分割アイコン
					tbrStrokesSwitch64.Visible = false;

					//7分割アイコン
					tbrStrokesSwitch7.Visible = false;

					//10分割アイコン
					tbrStrokesSwitch10.Visible = false;

					//13分割アイコン
					tbrStrokesSwitch13.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4B.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4C.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4D.Visible = false;

					//9分割アイコン
					mnuStrokesSwitch9.Visible = false;

					//16分割アイコン
					mnuStrokesSwitch16.Visible = false;

					//25分割アイコン
					mnuStrokesSwitch25.Visible = false;

					//36分割アイコン
					mnuStrokesSwitch36.Visible = false;

					//49分割アイコン
					mnuStrokesSwitch49.Visible = false;

					//64分割アイコン
					mnuStrokesSwitch64.Visible = false;

					//7分割アイコン
					mnuStrokesSwitch7.Visible = false;

					//10分割アイコン
					mnuStrokesSwitch10.Visible = false;

					//13分割アイコン
					mnuStrokesSwitch13.Visible = false;

					//放送画面展開アイコン
					tbrStrokesSwitch4A.Image = imgT0604;

					//6分割アイコン
					tbrStrokesSwitch6.Image = imgT0606;

					//放送画面展開アイコン
					mnuStrokesSwitch4A.Text = _mainRM.GetString("MF_STROKESWITCH_4A_TEXT");

					//放送画面展開アイコン
					ToolTipForm.DicToolTipText[tbrStrokesSwitch4A.Name]
						= _mainRM.GetString("MF_STROKESWITCH_4A_TOOLTIP_TEXT");
					break;
				#endregion

				#region case 7 : 最大画面数 7の場合
				// With 7, the 7 entries also stay. 4A goes back to imgT4 while 6 keeps imgT0606,
				// so the image for 4A is chosen case by case and does not follow one rule from the
				// count.
				case 7:

					//4分割アイコン
					tbrStrokesSwitch4B.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4C.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4D.Visible = false;

					//9分割アイコン
					tbrStrokesSwitch9.Visible = false;

					//10分割アイコン
					tbrStrokesSwitch10.Visible = false;

					//13分割アイコン
					tbrStrokesSwitch13.Visible = false;

					//16分割アイコン
					tbrStrokesSwitch16.Visible = false;

					//25分割アイコン
					tbrStrokesSwitch25.Visible = false;

					//36分割アイコン
					tbrStrokesSwitch36.Visible = false;

					//49分割アイコン
					tbrStrokesSwitch49.Visible = false;

					//64分割アイコン
					tbrStrokesSwitch64.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4B.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4C.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4D.Visible = false;

					//9分割アイコン
					mnuStrokesSwitch9.Visible = false;

					//10分割アイコン
					mnuStrokesSwitch10.Visible = false;

					//13分割アイコン
					mnuStrokesSwitch13.Visible = false;

					//16分割アイコン
					mnuStrokesSwitch16.Visible = false;

					//25分割アイコン
					mnuStrokesSwitch25.Visible = false;

					//36分割アイコン
					mnuStrokesSwitch36.Visible = false;

					//49分割アイコン
					mnuStrokesSwitch49.Visible = false;

					//64分割アイコン
					mnuStrokesSwitch64.Visible = false;

					//放送画面展開アイコン
					tbrStrokesSwitch4A.Image = imgT4;

					//6分割アイコン
					tbrStrokesSwitch6.Image = imgT0606;

					//放送画面展開アイコン
					mnuStrokesSwitch4A.Text = _mainRM.GetString("MF_STROKESWITCH_4A_TEXT");

					//放送画面展開アイコン
					ToolTipForm.DicToolTipText[tbrStrokesSwitch4A.Name]
						= _mainRM.GetString("MF_STROKESWITCH_4A_TOOLTIP_TEXT");
					break;
				#endregion

				#region case 9 : 最大画面数 9の場合
				// With 9, the 10 and 13 entries are hidden while 7 and 9 remain. This is the only
				// case that assigns imgT0902 to 4A and imgT0906 to 6, and it also gives 9 the
				// imgT0901 image.
				case 9:

					//4分割アイコン
					tbrStrokesSwitch4B.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4C.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4D.Visible = false;

					//16分割アイコン
					tbrStrokesSwitch16.Visible = false;

					//25分割アイコン
					tbrStrokesSwitch25.Visible = false;

					//36分割アイコン
					tbrStrokesSwitch36.Visible = false;

					//49分割アイコン
					tbrStrokesSwitch49.Visible = false;

					//64分割アイコン
					tbrStrokesSwitch64.Visible = false;

					//10分割アイコン
					tbrStrokesSwitch10.Visible = false;

					//13分割アイコン
					tbrStrokesSwitch13.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4B.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4C.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4D.Visible = false;

					//16分割アイコン
					mnuStrokesSwitch16.Visible = false;

					//25分割アイコン
					mnuStrokesSwitch25.Visible = false;

					//36分割アイコン
					mnuStrokesSwitch36.Visible = false;

					//49分割アイコン
					mnuStrokesSwitch49.Visible = false;

					//64分割アイコン
					mnuStrokesSwitch64.Visible = false;

					//10分割アイコン
					mnuStrokesSwitch10.Visible = false;

					//13分割アイコン
					mnuStrokesSwitch13.Visible = false;

					//放送画面展開アイコン
					tbrStrokesSwitch4A.Image = imgT0902;

					//9分割アイコン
					tbrStrokesSwitch9.Image = imgT0901;

					//6分割アイコン
					tbrStrokesSwitch6.Image = imgT0906;

					//放送画面展開アイコン
					mnuStrokesSwitch4A.Text = _mainRM.GetString("MF_STROKESWITCH_4A_TEXT");

					//放送画面展開アイコン
					ToolTipForm.DicToolTipText[tbrStrokesSwitch4A.Name]
						= _mainRM.GetString("MF_STROKESWITCH_4A_TOOLTIP_TEXT");
					break;
				#endregion

				#region case 10 : 最大画面数 10の場合
				// With 10, among the numbered entries only 13 and the counts from 16 up are
				// hidden, besides 4B to 4D. The images on 4A and 6 match case 7, and 9 gets
				// imgT0901.
				case 10:

					//4分割アイコン
					tbrStrokesSwitch4B.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4C.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4D.Visible = false;

					//13分割アイコン
					tbrStrokesSwitch13.Visible = false;

					//16分割アイコン
					tbrStrokesSwitch16.Visible = false;

					//25分割アイコン
					tbrStrokesSwitch25.Visible = false;

					//36分割アイコン
					tbrStrokesSwitch36.Visible = false;

					//49分割アイコン
					tbrStrokesSwitch49.Visible = false;

					//64分割アイコン
					tbrStrokesSwitch64.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4B.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4C.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4D.Visible = false;

					//13分割アイコン
					mnuStrokesSwitch13.Visible = false;

					//16分割アイコン
					mnuStrokesSwitch16.Visible = false;

					//25分割アイコン
					mnuStrokesSwitch25.Visible = false;

					//36分割アイコン
					mnuStrokesSwitch36.Visible = false;

					//49分割アイコン
					mnuStrokesSwitch49.Visible = false;

					//64分割アイコン
					mnuStrokesSwitch64.Visible = false;

					//放送画面展開アイコン
					tbrStrokesSwitch4A.Image = imgT4;

					//6分割アイコン
					tbrStrokesSwitch6.Image = imgT0606;

					//9分割アイコン
					tbrStrokesSwitch9.Image = imgT0901;

					//放送画面展開アイコン
					mnuStrokesSwitch4A.Text = _mainRM.GetString("MF_STROKESWITCH_4A_TEXT");

					//放送画面展開アイコン
					ToolTipForm.DicToolTipText[tbrStrokesSwitch4A.Name]
						= _mainRM.GetString("MF_STROKESWITCH_4A_TOOLTIP_TEXT");
					break;
				#endregion

				#region case 13 : 最大画面数 13の場合
				// Case 13 differs from case 10 only in leaving the 13 entries visible. The image
				// and text assignments are identical.
				case 13:

					//4分割アイコン
					tbrStrokesSwitch4B.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4C.Visible = false;

					//4分割アイコン
					tbrStrokesSwitch4D.Visible = false;

					//16分割アイコン
					tbrStrokesSwitch16.Visible = false;

					//25分割アイコン
					tbrStrokesSwitch25.Visible = false;

					//36分割アイコン
					tbrStrokesSwitch36.Visible = false;

					//49分割アイコン
					tbrStrokesSwitch49.Visible = false;

					//64分割アイコン
					tbrStrokesSwitch64.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4B.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4C.Visible = false;

					//4分割アイコン
					mnuStrokesSwitch4D.Visible = false;

					//16分割アイコン
					mnuStrokesSwitch16.Visible = false;

					//25分割アイコン
					mnuStrokesSwitch25.Visible = false;

					//36分割アイコン
					mnuStrokesSwitch36.Visible = false;

					//49分割アイコン
					mnuStrokesSwitch49.Visible = false;

					//64分割アイコン
					mnuStrokesSwitch64.Visible = false;

					//放送画面展開アイコン
					tbrStrokesSwitch4A.Image = imgT4;

					//6分割アイコン
					tbrStrokesSwitch6.Image = imgT0606;

					//9分割アイコン
					tbrStrokesSwitch9.Image = imgT0901;

					//放送画面展開アイコン
					mnuStrokesSwitch4A.Text = _mainRM.GetString("MF_STROKESWITCH_4A_TEXT");

					//放送画面展開アイコン
					ToolTipForm.DicToolTipText[tbrStrokesSwitch4A.Name]
						= _mainRM.GetString("MF_STROKESWITCH_4A_TOOLTIP_TEXT");
					break;
				#endregion

				#region case 16 : 最大画面数 16の場合
				// From 16 up, the 4B, 4C and 4D entries are no longer hidden; only entries above
				// the maximum are. These cases set 4A to imgT16a but, unlike cases 4 to 13, do not
				// reload the 4A menu text or tooltip, so those keep the values they had before
				// this call.
				case 16:

					//25分割アイコン
					tbrStrokesSwitch25.Visible = false;

					//36分割アイコン
					tbrStrokesSwitch36.Visible = false;

					//49分割アイコン
					tbrStrokesSwitch49.Visible = false;

					//64分割アイコン
					tbrStrokesSwitch64.Visible = false;

					//25分割アイコン
					mnuStrokesSwitch25.Visible = false;

					//36分割アイコン
					mnuStrokesSwitch36.Visible = false;

					//49分割アイコン
					mnuStrokesSwitch49.Visible = false;

					//64分割アイコン
					mnuStrokesSwitch64.Visible = false;

					//放送画面展開アイコン
					tbrStrokesSwitch4A.Image = imgT16a;
					break;
				#endregion

                #region case 25 : 最大画面数 25の場合
                // With 25, the 36, 49 and 64 pairs are hidden and 25 stays.
                case 25:

                    //36分割アイコン
                    tbrStrokesSwitch36.Visible = false;

                    //49分割アイコン
                    tbrStrokesSwitch49.Visible = false;

                    //64分割アイコン
                    tbrStrokesSwitch64.Visible = false;

                    //36分割アイコン
                    mnuStrokesSwitch36.Visible = false;

                    //49分割アイコン
                    mnuStrokesSwitch49.Visible = false;

                    //64分割アイコン
                    mnuStrokesSwitch64.Visible = false;

                    //放送画面展開アイコン
                    tbrStrokesSwitch4A.Image = imgT16a;
                    break;
                #endregion

                #region case 36 : 最大画面数 36の場合
                // With 36, only the 49 and 64 pairs are hidden.
                case 36:

					//49分割アイコン
					tbrStrokesSwitch49.Visible = false;

					//64分割アイコン
					tbrStrokesSwitch64.Visible = false;

					//49分割アイコン
					mnuStrokesSwitch49.Visible = false;

					//64分割アイコン
					mnuStrokesSwitch64.Visible = false;

					//放送画面展開アイコン
					tbrStrokesSwitch4A.Image = imgT16a;
					break;
				#endregion

				#region case 49 : 最大画面数 49の場合
				// With 49, only the 64 pair is hidden.
				case 49:

					//64分割アイコン
					tbrStrokesSwitch64.Visible = false;

					//64分割アイコン
					mnuStrokesSwitch64.Visible = false;

					//放送画面展開アイコン
					tbrStrokesSwitch4A.Image = imgT16a;
					break;
				#endregion

				#region case 64 : 最大画面数 64の場合
				// At 64 nothing is hidden. The case only changes the 4A image, so every entry
				// keeps its earlier visibility.
				case 64:

					//放送画面展開アイコン
					tbrStrokesSwitch4A.Image = imgT16a;
					break;
				#endregion
			}
		}

		#endregion

        /// <summary>
        /// ダウンロード画面の年月日等の時刻表記を設定する
        /// </summary>
        private void SetMarkAtDateTime()
        {
            // Picks one CustomFormat for both download date pickers from the date-format setting.
            // A DateFormat value with no case leaves both formats unchanged. CustomFormat is only
            // shown while a picker's Format is DateTimePickerFormat.Custom, and this method does
            // not set that.
            switch (SettingData.Instance.DateFormat)
            {
                case AsDateFormat.YearMonthDayType:
                    dtpDownloadFromDate.CustomFormat = "yyyy/MM/dd";
                    dtpDownloadToDate.CustomFormat = "yyyy/MM/dd";
                    break;
                // AmericanType puts the month first, while AmericanType2 puts the day first. For
                // example, day 5 of month 3 reads 03/05 under the first and 05/03 under the
                // second, with the year after it in both.
                case AsDateFormat.AmericanType:
                    dtpDownloadFromDate.CustomFormat = "MM/dd/yyyy";
                    dtpDownloadToDate.CustomFormat = "MM/dd/yyyy";
                    break;
                case AsDateFormat.AmericanType2:
                    dtpDownloadFromDate.CustomFormat = "dd/MM/yyyy";
                    dtpDownloadToDate.CustomFormat = "dd/MM/yyyy";
                    break;
                // MMM shows an abbreviated month name instead of a two-digit month number.
                // AmericanType3 and AmericanType4 differ only in whether that name comes after or
                // before the day.
                case AsDateFormat.AmericanType3:
                    dtpDownloadFromDate.CustomFormat = "dd/MMM/yyyy";
                    dtpDownloadToDate.CustomFormat = "dd/MMM/yyyy";
                    break;
                case AsDateFormat.AmericanType4:
                    dtpDownloadFromDate.CustomFormat = "MMM/dd/yyyy";
                    dtpDownloadToDate.CustomFormat = "MMM/dd/yyyy";
                    break;
            }

            // When TimeNotation is true, the hour combos get the integers 0 to 23; when false,
            // they get the AM/PM text list below. In both modes the item index equals the hour of
            // the day, but the item type differs (int here, string in the other branch). Code that
            // reads SelectedItem therefore gets a different kind of value than code that reads
            // SelectedIndex.
            if (SettingData.Instance.TimeNotation)
            {
                // This branch adds no zero padding, so hours below 10 show one digit, unlike the
                // minute and second lists further down.
                for (int i = 0; i < 24; i++)
                {
                    this.cboEasinessPlayBackHour.Items.Add(i);
                    this.cboDownloadFromHour.Items.Add(i);
                    this.cboDownloadToHour.Items.Add(i);
                }
            }
            else
            {
                // Adding 50 to the width and subtracting 50 from X keeps each box's right edge
                // where it was, because X plus Width is unchanged, so the extra room grows to the
                // left. Both changes add to the current values, so a second call would widen and
                // shift the boxes again.
                this.cboEasinessPlayBackHour.Width = this.cboEasinessPlayBackHour.Width + 50;
                this.cboDownloadFromHour.Width = this.cboDownloadFromHour.Width + 50;
                this.cboDownloadToHour.Width = this.cboDownloadToHour.Width + 50;
                this.cboEasinessPlayBackHour.Location
                    = new System.Drawing.Point(this.cboEasinessPlayBackHour.Location.X - 50, this.cboEasinessPlayBackHour.Location.Y);
                this.cboDownloadFromHour.Location
                    = new System.Drawing.Point(this.cboDownloadFromHour.Location.X - 50, this.cboDownloadFromHour.Location.Y);
                this.cboDownloadToHour.Location
                    = new System.Drawing.Point(this.cboDownloadToHour.Location.X - 50, this.cboDownloadToHour.Location.Y);

                // Turns hour i into 12-hour text with AM or PM, a space, then the number. Index 0
                // becomes AM + " 12", 1 to 11 keep their own number after AM, and 12 becomes PM +
                // " 12". Indexes 13 to 23 show i minus 12 after PM; for example, index 15 gives PM
                // + " 3".
                for (int i = 0; i < 24; i++)
                {
                    switch (i)
                    {
                        case 0:
                            this.cboEasinessPlayBackHour.Items.Add(AM + " 12");
                            this.cboDownloadFromHour.Items.Add(AM + " 12");
                            this.cboDownloadToHour.Items.Add(AM + " 12");
                            break;
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                            this.cboEasinessPlayBackHour.Items.Add(AM + " " + i);
                            this.cboDownloadFromHour.Items.Add(AM + " " + i);
                            this.cboDownloadToHour.Items.Add(AM + " " + i);
                            break;
                        case 12:
                            this.cboEasinessPlayBackHour.Items.Add(PM + " 12");
                            this.cboDownloadFromHour.Items.Add(PM + " 12");
                            this.cboDownloadToHour.Items.Add(PM + " 12");
                            break;
                        case 13:
                            this.cboEasinessPlayBackHour.Items.Add(PM + " 1");
                            this.cboDownloadFromHour.Items.Add(PM + " 1");
                            this.cboDownloadToHour.Items.Add(PM + " 1");
                            break;
                        case 14:
                            this.cboEasinessPlayBackHour.Items.Add(PM + " 2");
                            this.cboDownloadFromHour.Items.Add(PM + " 2");
                            this.cboDownloadToHour.Items.Add(PM + " 2");
                            break;
                        case 15:
                            this.cboEasinessPlayBackHour.Items.Add(PM + " 3");
                            this.cboDownloadFromHour.Items.Add(PM + " 3");
                            this.cboDownloadToHour.Items.Add(PM + " 3");
                            break;
                        case 16:
                            this.cboEasinessPlayBackHour.Items.Add(PM + " 4");
                            this.cboDownloadFromHour.Items.Add(PM + " 4");
                            this.cboDownloadToHour.Items.Add(PM + " 4");
                            break;
                        case 17:
                            this.cboEasinessPlayBackHour.Items.Add(PM + " 5");
                            this.cboDownloadFromHour.Items.Add(PM + " 5");
                            this.cboDownloadToHour.Items.Add(PM + " 5");
                            break;
                        case 18:
                            this.cboEasinessPlayBackHour.Items.Add(PM + " 6");
                            this.cboDownloadFromHour.Items.Add(PM + " 6");
                            this.cboDownloadToHour.Items.Add(PM + " 6");
                            break;
                        case 19:
                            this.cboEasinessPlayBackHour.Items.Add(PM + " 7");
                            this.cboDownloadFromHour.Items.Add(PM + " 7");
                            this.cboDownloadToHour.Items.Add(PM + " 7");
                            break;
                        case 20:
                            this.cboEasinessPlayBackHour.Items.Add(PM + " 8");
                            this.cboDownloadFromHour.Items.Add(PM + " 8");
                            this.cboDownloadToHour.Items.Add(PM + " 8");
                            break;
                        case 21:
                            this.cboEasinessPlayBackHour.Items.Add(PM + " 9");
                            this.cboDownloadFromHour.Items.Add(PM + " 9");
                            this.cboDownloadToHour.Items.Add(PM + " 9");
                            break;
                        case 22:
                            this.cboEasinessPlayBackHour.Items.Add(PM + " 10");
                            this.cboDownloadFromHour.Items.Add(PM + " 10");
                            this.cboDownloadToHour.Items.Add(PM + " 10");
                            break;
                        case 23:
                            this.cboEasinessPlayBackHour.Items.Add(PM + " 11");
                            this.cboDownloadFromHour.Items.Add(PM + " 11");
                            this.cboDownloadToHour.Items.Add(PM + " 11");
                            break;
                    }
                }
            }

            // 分
            for (int i = 0; i < 60; i++)
            {
                // Minutes 0 to 9 are added as the strings "00" to "09", while 10 to 59 are added
                // as int values. Every entry displays two digits, but the list mixes two item
                // types; SelectedIndex still equals the minute.
                if (i < 10)
                {
                    this.cboEasinessPlayBackMinute.Items.Add("0"
                                + i);
                }
                else
                {
                    this.cboEasinessPlayBackMinute.Items.Add(i);
                }
            }

            // 分と秒
            for (int i = 0; i < 60; i++)
            {
                // Applies the same padding rule to the download minute and second boxes in one
                // pass, so all four lists get 60 entries whose index is the value.
                if (i < 10)
                {
                    this.cboDownloadFromMinute.Items.Add("0"
                                + i);
                    this.cboDownloadToMinute.Items.Add("0"
                                + i);
                    this.cboDownloadFromSec.Items.Add("0"
                                + i);
                    this.cboDownloadToSec.Items.Add("0"
                                + i);
                }
                else
                {
                    this.cboDownloadFromMinute.Items.Add(i);
                    this.cboDownloadToMinute.Items.Add(i);
                    this.cboDownloadFromSec.Items.Add(i);
                    this.cboDownloadToSec.Items.Add(i);
                }
            }
        }


        /// <summary>
        /// ダウンロード画面のフォーマット書式を設定
        /// </summary>
        private void SetFormatAtDatePicker()
        {
            // Repeats the date-format switch of SetMarkAtDateTime with the same five mappings and
            // no default, without touching any combo box, so running it again adds no duplicate
            // items. A change to either switch needs the same change in the other to keep both
            // paths consistent.
            switch (SettingData.Instance.DateFormat)
            {
                case AsDateFormat.YearMonthDayType:
                    dtpDownloadFromDate.CustomFormat = "yyyy/MM/dd";
                    dtpDownloadToDate.CustomFormat = "yyyy/MM/dd";
                    break;
                case AsDateFormat.AmericanType:
                    dtpDownloadFromDate.CustomFormat = "MM/dd/yyyy";
                    dtpDownloadToDate.CustomFormat = "MM/dd/yyyy";
                    break;
                case AsDateFormat.AmericanType2:
                    dtpDownloadFromDate.CustomFormat = "dd/MM/yyyy";
                    dtpDownloadToDate.CustomFormat = "dd/MM/yyyy";
                    break;
                case AsDateFormat.AmericanType3:
                    dtpDownloadFromDate.CustomFormat = "dd/MMM/yyyy";
                    dtpDownloadToDate.CustomFormat = "dd/MMM/yyyy";
                    break;
                case AsDateFormat.AmericanType4:
                    dtpDownloadFromDate.CustomFormat = "MMM/dd/yyyy";
                    dtpDownloadToDate.CustomFormat = "MMM/dd/yyyy";
                    break;
            }
        }
    }
}
