/*
 * Converts pane layouts, pane counts and playback settings for the main form. Layouts are remapped
 * according to the module index, pane counts are encoded together with their layout variant as
 * three-digit codes and later decoded, and jump interval indices become TimeSpans. A
 * comma-separated pane description is split into separate fields, and a direct fast play is sent
 * to every pane. None of this code keeps state of its own: the remapping reads _LiveMonitorIPIdx,
 * and the playback reads uiaImageArea, m_memName and m_shareMemMutex and passes them through
 * unchanged to each play command.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;

using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.Equipments;

//*********************
//追加
using System.Timers;

using System.Xml.Serialization;


//*********************

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class LiveMainFormIP : System.Windows.Forms.Form
    {
        /// <summary>
        /// エリアモードから変換されたエリアモードを返す（IP用エリアモードに変換）
        /// </summary>
        /// <param name="areaMode"></param>
        /// <returns></returns>
        private ImageAreaUC.AreaModeType AreaModeToAreaModeIP(ImageAreaUC.AreaModeType areaMode)
        {
            // OneMode is the result when no branch assigns.
            ImageAreaUC.AreaModeType changedAreaMode = ImageAreaUC.AreaModeType.OneMode;

            // ライブモニタモジュール
            if (this._LiveMonitorIPIdx == 0)
            {
                // In the live monitor module most layouts map to themselves, while the larger
                // grids shrink: 25 and 36 panes become NineEtcMode, and 49 and 64 become
                // SixteenMode. FiveAMode is folded into FiveMode.
                switch (areaMode)
                {
                    // Each case here returns its input unchanged. Any mode not named in this
                    // switch, such as TwelveAMode or TwelveBMode, reaches the default and becomes
                    // OneMode, so adding a new layout means adding a case here or it silently
                    // collapses to one pane.
                    case ImageAreaUC.AreaModeType.OneMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.OneMode;
                        break;
                    case ImageAreaUC.AreaModeType.TwoAMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.TwoAMode;
                        break;
                    case ImageAreaUC.AreaModeType.TwoBMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.TwoBMode;
                        break;
                    case ImageAreaUC.AreaModeType.FourMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.FourMode;
                        break;
                    case ImageAreaUC.AreaModeType.FourAMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.FourAMode;
                        break;
                    case ImageAreaUC.AreaModeType.FourBMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.FourBMode;
                        break;
                    case ImageAreaUC.AreaModeType.FourCMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.FourCMode;
                        break;
                    case ImageAreaUC.AreaModeType.FourDMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.FourDMode;
                        break;
                    case ImageAreaUC.AreaModeType.FourEMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.FourEMode;
                        break;
                    case ImageAreaUC.AreaModeType.FiveMode:
                    case ImageAreaUC.AreaModeType.FiveAMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.FiveMode;
                        break;
                    case ImageAreaUC.AreaModeType.SixMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.SixMode;
                        break;
                    case ImageAreaUC.AreaModeType.SixAMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.SixAMode;
                        break;
                    case ImageAreaUC.AreaModeType.SixBMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.SixBMode;
                        break;
                    case ImageAreaUC.AreaModeType.SixCMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.SixCMode;
                        break;
                    case ImageAreaUC.AreaModeType.NineMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.NineMode;
                        break;
                    case ImageAreaUC.AreaModeType.NineEtcMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.NineEtcMode;
                        break;
                    case ImageAreaUC.AreaModeType.SixteenMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                        break;
                    case ImageAreaUC.AreaModeType.TwentyFiveMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.NineEtcMode;
                        break;
                    case ImageAreaUC.AreaModeType.ThirtySixMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.NineEtcMode;
                        break;
                    case ImageAreaUC.AreaModeType.FortyNineMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                        break;
                    case ImageAreaUC.AreaModeType.SixtyFourMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                        break;
                    case ImageAreaUC.AreaModeType.ThreeAMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.ThreeAMode;
                        break;
                    case ImageAreaUC.AreaModeType.ThreeBMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.ThreeBMode;
                        break;
                    case ImageAreaUC.AreaModeType.ThreeCMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.ThreeCMode;
                        break;
                    case ImageAreaUC.AreaModeType.SevenMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.SevenMode;
                        break;
                    case ImageAreaUC.AreaModeType.SevenAMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.SevenAMode;
                        break;
                    case ImageAreaUC.AreaModeType.TenMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.TenMode;
                        break;
                    case ImageAreaUC.AreaModeType.ThirteenMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.ThirteenMode;
                        break;
                    // For example TwelveAMode, which the search module can produce, has no case in
                    // this switch and comes out as OneMode.
                    default:
                        changedAreaMode = ImageAreaUC.AreaModeType.OneMode;
                        break;
                }
            }
            // 検索照合モジュール
            else if (this._LiveMonitorIPIdx == 1)
            {
                // In the search and match module only the four large grids are translated. Every
                // other layout, including small ones like FourMode, falls to OneMode.
                switch (areaMode)
                {
                    // Only these four inputs keep a multi-pane result here. The results differ per
                    // module: with index 1 FortyNineMode gives TwelveAMode, with index 2 it gives
                    // TwelveBMode, and with index 3 it gives NineEtcMode.
                    case ImageAreaUC.AreaModeType.TwentyFiveMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.SixAMode;
                        break;
                    case ImageAreaUC.AreaModeType.ThirtySixMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.NineEtcMode;
                        break;
                    case ImageAreaUC.AreaModeType.FortyNineMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.TwelveAMode;
                        break;
                    case ImageAreaUC.AreaModeType.SixtyFourMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                        break;
                    default:
                        changedAreaMode = ImageAreaUC.AreaModeType.OneMode;
                        break;
                }
            }
            // 長時間録画照合モジュール
            else if (this._LiveMonitorIPIdx == 2)
            {
                // Same as above for long-time recording match, but 25 panes map to SixBMode and 49
                // map to TwelveBMode.
                switch (areaMode)
                {
                    case ImageAreaUC.AreaModeType.TwentyFiveMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.SixBMode;
                        break;
                    case ImageAreaUC.AreaModeType.ThirtySixMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.NineEtcMode;
                        break;
                    case ImageAreaUC.AreaModeType.FortyNineMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.TwelveBMode;
                        break;
                    case ImageAreaUC.AreaModeType.SixtyFourMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                        break;
                    default:
                        changedAreaMode = ImageAreaUC.AreaModeType.OneMode;
                        break;
                }
            }
            else if (this._LiveMonitorIPIdx == 3)
            {
                // Here 25 panes map to FourAMode, and both 36 and 49 map to NineEtcMode.
                switch (areaMode)
                {
                    // With index 3, TwentyFiveMode gives FourAMode, so a 25-pane request shows
                    // four panes in this module.
                    case ImageAreaUC.AreaModeType.TwentyFiveMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.FourAMode;
                        break;
                    case ImageAreaUC.AreaModeType.ThirtySixMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.NineEtcMode;
                        break;
                    case ImageAreaUC.AreaModeType.FortyNineMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.NineEtcMode;
                        break;
                    case ImageAreaUC.AreaModeType.SixtyFourMode:
                        changedAreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                        break;
                    default:
                        changedAreaMode = ImageAreaUC.AreaModeType.OneMode;
                        break;
                }
            }

            // If _LiveMonitorIPIdx is not 0 to 3, no branch runs and the OneMode set at the start
            // is returned for every input.
            return changedAreaMode;
        }

        /// <summary>
        /// 直接高速再生を設定する
        /// </summary>
        /// <param name="playFlags">再生フラグ</param>
        /// <param name="directStep">単位時間</param>
        private void DirectFastPlaySetting(bool playFlags, int directStep)
        {

            // Every pane in the image area gets its own command query. The loop does not stop when
            // one pane fails, so some panes can be playing while others are left as they were.
            foreach (VideoCtrs vc in this.uiaImageArea.GetVideoCtrList())
            {
                // A new parameter object is built for each pane, so only this pane's EquipmentId
                // is sent with the query.
                QueryCommandParameter qCommand = new QueryCommandParameter();
                qCommand.EquipmentId = vc.EquipmentId;

                // A pane whose equipment does not report CommandStatus.OK is skipped silently, and
                // the remaining panes are still started.
                CommandInfo playInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, qCommand);

                // The status is checked before Command is used, so a failed query never reaches
                // the cast below.
                if (playInfo.CommandStatus == CommandStatus.OK)
                {
                    // The cast throws InvalidCastException if the returned command does not
                    // implement IPlay. An exception here ends the loop, and the remaining panes
                    // are not started.
                    IPlay play = (IPlay)playInfo.Command;

                    // True starts forward fast play and false starts reverse fast play. Both calls
                    // pass the same pane controls, step, image count, memory name, area number and
                    // mutex.
                    if (playFlags == true)
                    {                                                
                        // The forward call takes two extra trailing arguments that the reverse
                        // call does not, and this code always passes 0 for both.
                        play.DirectFastPlay(vc.iVideoActiveX.ToArray(), directStep,
                                this.uiaImageArea.ImageCount, m_memName, vc.AreaNo,
                                m_shareMemMutex, 0, 0);
                    }
                    else
                    {
                        // Reverse play takes the same leading arguments as forward play and omits
                        // the two trailing zeros.
                        play.DirectBackFastPlay(vc.iVideoActiveX.ToArray(), directStep,
                                 this.uiaImageArea.ImageCount, m_memName, vc.AreaNo, m_shareMemMutex);
                    }
                }
            }
        }

        /// <summary>
        /// cbo（ジャンプ間隔）のテキストを "Selected Item as a TimeSpan 00:00:00" 型に変換する
        /// </summary>
        /// <param name="JumpIntervalIndex">選択されたジャンプ間隔のIndex</param>
        /// <returns></returns> 
        private TimeSpan ChangesCboJumpIntervalTextIntoTime(int JumpIntervalIndex)
        {
            // Every path through the switch assigns this variable, so it is always set by the time
            // it is returned.
            TimeSpan cboJumpIntervalText;

            // The index selects one of six fixed intervals in rising order: 0 gives 30 seconds, 1
            // gives 1 minute, 2 gives 5 minutes, 3 gives 10 minutes, 4 gives 30 minutes and 5
            // gives 1 hour.
            switch (JumpIntervalIndex)
            {
                case 0: 
                    cboJumpIntervalText = new TimeSpan(0, 0, 30);
                    break;
                case 1:
                    cboJumpIntervalText = new TimeSpan(0, 1, 0);
                    break;
                case 2:
                    cboJumpIntervalText = new TimeSpan(0, 5, 0);
                    break;
                case 3:
                    cboJumpIntervalText = new TimeSpan(0, 10, 0);
                    break;
                case 4:
                    cboJumpIntervalText = new TimeSpan(0, 30, 0);
                    break;
                case 5:
                    // TimeSpan(0, 60, 0) normalizes to one hour.
                    cboJumpIntervalText = new TimeSpan(0, 60, 0);
                    break;
                // A negative index such as -1, or any index above 5, gives TimeSpan.Zero instead
                // of throwing, so the caller receives a jump of zero length.
                default:
                    cboJumpIntervalText = new TimeSpan(0, 0, 0);
                    break;
            }

            return cboJumpIntervalText;
        }



        #region aareaparamの情報を分割
        /// <summary>
        /// Splits a comma-separated pane parameter in this field order: width, height, X, Y,
        /// equipment ID, camera ID, get target, type, then message. Each field is written only once
        /// the comma after it is found, so a string with fewer commas leaves the later ref
        /// arguments holding what the caller passed in. For example "320,240,0,0,5,2,1,A,hello"
        /// sets width 320, height 240, X 0, Y 0, equipmentID 5, cameraID 2, getTarget 1, type "A"
        /// and message "hello".
        /// </summary>
        public static void deployAreaParam(string orgParam, ref int width,ref int height,ref int X,ref int Y,ref int equipmentID,
                         ref int cameraID,ref int getTarget,ref string type,ref string message)
        {
	        // last marks where the current field starts and first marks the comma that ends it.
	        // Each field is the text between them.
	        int last = 0;
	        int first = 0;
	        // The search starts at last, so each IndexOf finds the comma after the current field
	        // and not an earlier one.
	        first = orgParam.IndexOf(",", last);
	        // A string with no comma at all, such as "320", assigns nothing, not even the width. A
	        // null orgParam throws NullReferenceException here.
	        if ( first != -1 )
	        {
		        // int.Parse throws on an empty or non-numeric field, for example "320,,0", and the
		        // fields before it stay set.
		        width = int.Parse(orgParam.Substring(last, first - last));
		        // Moving last one past the comma makes the next field start after the separator,
		        // so commas never appear in parsed numbers.
		        last = first + 1;
		        first = orgParam.IndexOf(",", last);
		        if ( first != -1 )
		        {
			        // Each numeric field uses the same int.Parse step. For example " 240" with a
			        // leading space still parses, but "240px" throws.
			        height = int.Parse(orgParam.Substring(last, first - last));
			        last = first + 1;
			        first = orgParam.IndexOf(",", last);
			        if ( first != -1 )
			        {
				        X = int.Parse(orgParam.Substring(last, first - last));
				        last = first + 1;
				        first = orgParam.IndexOf(",", last);
				        if ( first != -1 )
				        {
					        Y = int.Parse(orgParam.Substring(last, first - last));
					        last = first + 1;
					        first = orgParam.IndexOf(",", last);
					        if ( first != -1 )
					        {
						        // For example with "320,240,0,0,5" the fourth comma is found and Y
						        // is set to 0, but no fifth comma follows. equipmentID, cameraID,
						        // getTarget, type and message then keep the caller's values.
						        equipmentID = int.Parse(orgParam.Substring(last, first - last));
						        last = first + 1;
						        first = orgParam.IndexOf(",", last);
						        if ( first != -1 )
						        {
							        cameraID = int.Parse(orgParam.Substring(last, first - last));
							        last = first + 1;
							        first = orgParam.IndexOf(",", last);
							        if ( first != -1 )
							        {
								        getTarget = int.Parse(orgParam.Substring(last, first - last));
								        last = first + 1;
								        first = orgParam.IndexOf(",", last);
								        if ( first != -1 )
								        {
									        // type is kept as raw text and never parsed, so an
									        // empty field between two commas gives an empty string
									        // here instead of an exception.
									        type = orgParam.Substring(last, first - last);
									        last = first + 1;
									        // The message takes everything after the eighth comma,
									        // so it may itself contain commas and is never split
									        // further.
									        message = orgParam.Substring(last);
								        }
							        }
						        }
					        }
				        }
			        }
		        }
	        }
        }
        #endregion

        /// <summary>
        /// Turns an encoded layout count back into the number of panes, for example 403 becomes 4
        /// and 999 becomes 9. Any value not listed, including plain counts like 4 or 16, is
        /// returned unchanged.
        /// </summary>
        private int GetScreenCount(int screenCount)
        {
            // Starting from the input means any value without a case below is returned as it was
            // passed in.
            int ret = screenCount;
            switch (screenCount)
            {
                // The 2xx, 3xx, 4xx and 6xx codes drop their variant digits and keep only the
                // hundreds digit as the count, for example 202 gives 2 and 603 gives 6.
                case 201:
                case 202:
                    ret = 2;
                    break;
                case 301:
                case 302:
                case 303:
                    ret = 3;
                    break;
                case 401:
                case 402:
                case 403:
                case 404:
                case 405:
                    ret = 4;
                    break;
                case 601:
                case 602:
                case 603:
                    ret = 6;
                    break;
                // Only 701 is decoded for seven panes, because the encoder produces no other 7xx
                // code.
                case 701:
                    ret = 7;
                    break;
                // 999 is the code the encoder gives NineEtcMode, and it decodes to 9, the same
                // count as plain NineMode.
                case 999:
                    ret = 9;
                    break;
            }

            // Decoding an encoded value gives back the original count. For example 4 with
            // FourCMode encodes to 403, and passing 403 back here gives 4.
            return ret;
        }
        /// <summary>
        /// Encodes a pane count together with its layout variant as a three-digit code, for example
        /// 4 with FourCMode becomes 403. A count or mode that matches no branch is returned
        /// unchanged.
        /// </summary>
        private int GetScreenCount(int screenCount, ImageAreaUC.AreaModeType areaMode)
        {
            // A count of 2 with any mode other than TwoAMode or TwoBMode stays 2.
            if (screenCount == 2)
            {
                if (areaMode == ImageAreaUC.AreaModeType.TwoAMode)
                {
                    screenCount = 201;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.TwoBMode)
                {
                    screenCount = 202;
                }
            }
            else if (screenCount == 3)
            {
                if (areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                {
                    screenCount = 301;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.ThreeBMode)
                {
                    screenCount = 302;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.ThreeCMode)
                {
                    screenCount = 303;
                }
            }
            else if (screenCount == 4)
            {
                // FourMode keeps the plain count 4, so an unencoded 4 means the standard four-pane
                // layout. Another mode passed with a count of 4 also leaves 4 unchanged.
                if (areaMode == ImageAreaUC.AreaModeType.FourMode)
                {
                    screenCount = 4;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.FourAMode)
                {
                    screenCount = 401;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.FourBMode)
                {
                    screenCount = 402;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.FourCMode)
                {
                    screenCount = 403;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.FourDMode)
                {
                    screenCount = 404;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.FourEMode)
                {
                    screenCount = 405;
                }
            }
            else if (screenCount == 6)
            {
                // These are separate if statements rather than else-if, but each tests a different
                // mode, so at most one of them assigns.
                if (areaMode == ImageAreaUC.AreaModeType.SixAMode)
                {
                    // Only one of these four tests can match a given mode, so the order of the
                    // statements does not change the result.
                    screenCount = 601;
                }
                if (areaMode == ImageAreaUC.AreaModeType.SixBMode)
                {
                    screenCount = 602;
                }
                if (areaMode == ImageAreaUC.AreaModeType.SixCMode)
                {
                    screenCount = 603;
                }
                // SixMode keeps the plain count 6, matching the decoder, which also leaves 6
                // unchanged.
                if (areaMode == ImageAreaUC.AreaModeType.SixMode)
                {
                    screenCount = 6;
                }
            }
            else if (screenCount == 7)
            {
                // Plain SevenMode has no branch here and so stays 7. Only SevenAMode gets the code
                // 701.
                if (areaMode == ImageAreaUC.AreaModeType.SevenAMode)
                {
                    screenCount = 701;
                }
            }
            else if (screenCount == 9)
            {
                // NineMode keeps 9, while NineEtcMode is marked with 999 so the two nine-pane
                // layouts can be told apart after encoding.
                if (areaMode == ImageAreaUC.AreaModeType.NineMode)
                {
                    screenCount = 9;
                }
                if (areaMode == ImageAreaUC.AreaModeType.NineEtcMode)
                {
                    screenCount = 999;
                }
            }

            // Counts with no branch, such as 1, 5, 12 or 16, come back unchanged whatever areaMode
            // is. A mismatched pair such as 3 with FourAMode also returns 3.
            return screenCount;
        }
    }
}
