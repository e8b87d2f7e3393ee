/*
 * Marks frames and sends text messages from the live monitor form to the main form.
 * AroundFrameInfoSet turns a parent frame number into a SetAroundFrame call on uiaImageArea. It
 * picks the lookup table by _LiveMonitorIPIdx and the layout mode, then reports whether the number
 * was accepted. imageInfoToString flattens one frame's size, position and image data into a
 * delimited text record. SendMessageString delivers such text to the main form's window as
 * WM_COPYDATA through SendMessageTimeout. SendMessageString also refreshes the handle in _hWnd,
 * and _sendMessage sends only to whatever handle _hWnd already holds; both report a failed or
 * timed-out send through wndMsgTimeoutError.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Lorvolin.Bus.Asx.Data;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Gui.GuiElement;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Ope;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Dialog;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Dialog.EditDialogIP;
using Lorvolin.Bus.Asx.Equipments;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP {
	public partial class LiveMainFormIP : Form {

		/// <summary>親枠番号に対応する枠の周囲枠情報を設定する</summary>
		/// <param name="areaMode">レイアウト番号</param>
		/// <param name="parentAreaNo">親枠番号</param>
		/// <param name="color">色指定</param>
		/// <param name="efect">枠の太さの変更の有無</param>
		/// <param name="type">表示タイプ指定</param>
		/// <returns>設定した親枠番号(対象外の場合は-1)</returns>
		private int AroundFrameInfoSet( 
											ImageAreaUC.AreaModeType areaMode, 
											int parentAreaNo,
											uint color, 
											bool efect, 
											int type
										)
		{
			// Stays -1 unless a case below calls SetAroundFrame, so an unknown monitor index,
			// layout mode or parent number all return -1 and no frame is changed.
			int ret = -1;

			// Only the values 0 to 3 have tables; any other _LiveMonitorIPIdx falls to the default
			// and returns -1.
			switch ( _LiveMonitorIPIdx ) {
			//16枠
			case 0:
				// In every branch only Two, AUTO_PATROL, AUTO_PATROL2 and AUTO_PATROL3 have
				// tables; the modes listed together below and any unlisted mode leave ret at -1.
				switch ( areaMode ) {
				case ImageAreaUC.AreaModeType.One:       //1分割
				case ImageAreaUC.AreaModeType.Four:      //4分割
				case ImageAreaUC.AreaModeType.Six:       //6分割
				case ImageAreaUC.AreaModeType.Seven:     //7分割
				case ImageAreaUC.AreaModeType.Eight:     //8分割
				case ImageAreaUC.AreaModeType.Nine:      //9分割
				case ImageAreaUC.AreaModeType.Ten:       //10分割
				case ImageAreaUC.AreaModeType.Eleven:    //11分割
				case ImageAreaUC.AreaModeType.Twelve:    //12分割
				case ImageAreaUC.AreaModeType.Thirteen:  //13分割
				case ImageAreaUC.AreaModeType.Fourteen:  //14分割
				case ImageAreaUC.AreaModeType.Fifteen:   //15分割
				case ImageAreaUC.AreaModeType.Sixteen:   //16分割
				
				case ImageAreaUC.AreaModeType.ROTAION:     //ローテーション
				case ImageAreaUC.AreaModeType.AUTO_PATROL4://自動巡回(4枠モニター)
				case ImageAreaUC.AreaModeType.AUTO_END://自動巡回停止
				case ImageAreaUC.AreaModeType.LUMI_DOWN://輝度 down
				case ImageAreaUC.AreaModeType.LUMI_NORMAL://輝度 normal
				case ImageAreaUC.AreaModeType.LUMI_UP://輝度 up
				case ImageAreaUC.AreaModeType.LUMI_END://輝度停止								  
				case ImageAreaUC.AreaModeType.PRESET://プリセット				  
				case ImageAreaUC.AreaModeType.PRESET_SAVE://プリセット保存
				case ImageAreaUC.AreaModeType.AUX_OPEN://補助機器オープン
				case ImageAreaUC.AreaModeType.AUX_CLOSE://補助機器クローズ				
					//対象なし
					
					break;	
				
				// Two and AUTO_PATROL share one table in this branch. Parent numbers 3, 11 and 19
				// (step 8) map to first argument 3 with second argument 0 to 2, and 24 to 26 (step
				// 1) map to first argument 1. Example: parentAreaNo 11 calls SetAroundFrame(3, 1,
				// ...) and returns 11, while 12 matches nothing and returns -1.
				case ImageAreaUC.AreaModeType.Two:       //基本2分割
				case ImageAreaUC.AreaModeType.AUTO_PATROL://自動巡回
					switch ( parentAreaNo ) {
					case 3:
						uiaImageArea.SetAroundFrame( 3, 0, color, efect, type );
						ret = parentAreaNo;
					break;
					case 11:
						uiaImageArea.SetAroundFrame( 3, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 19:
						uiaImageArea.SetAroundFrame( 3, 2, color, efect, type );
						ret = parentAreaNo;
					break;
					case 24:
						uiaImageArea.SetAroundFrame( 1, 0, color, efect, type );
						ret = parentAreaNo;
					break;
					case 25:
						uiaImageArea.SetAroundFrame( 1, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 26:
						uiaImageArea.SetAroundFrame( 1, 2, color, efect, type );
						ret = parentAreaNo;
					break;
					default:
						break;
					}
					break;
				// Both modes share this table, which has four entries per group: 4, 12, 20 and 28
				// map to (3, 0..3), and 32 to 35 map to (1, 0..3).
				case ImageAreaUC.AreaModeType.AUTO_PATROL2://自動巡回(2枠モニター)
				case ImageAreaUC.AreaModeType.AUTO_PATROL3://自動巡回(3枠モニター)
				
					switch ( parentAreaNo ) {
					case 4:
						uiaImageArea.SetAroundFrame( 3, 0, color, efect, type );
						ret = parentAreaNo;
					break;
					case 12:
						uiaImageArea.SetAroundFrame( 3, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 20:
						uiaImageArea.SetAroundFrame( 3, 2, color, efect, type );
						ret = parentAreaNo;
					break;
					case 28:
						uiaImageArea.SetAroundFrame( 3, 3, color, efect, type );
						ret = parentAreaNo;
					break;
					case 32:
						uiaImageArea.SetAroundFrame( 1, 0, color, efect, type );
						ret = parentAreaNo;
					break;
					case 33:
						uiaImageArea.SetAroundFrame( 1, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 34:
						uiaImageArea.SetAroundFrame( 1, 2, color, efect, type );
						ret = parentAreaNo;
					break;
					case 35:
						uiaImageArea.SetAroundFrame( 1, 3, color, efect, type );
						ret = parentAreaNo;
					break;
					default:
						break;
					}
					break;
				default:
					break;
				}
				break;
			
			//9枠
			case 1:
				switch ( areaMode ) {
				case ImageAreaUC.AreaModeType.One:       //1分割
				case ImageAreaUC.AreaModeType.Four:      //4分割
				case ImageAreaUC.AreaModeType.Six:       //6分割
				case ImageAreaUC.AreaModeType.Seven:     //7分割
				case ImageAreaUC.AreaModeType.Eight:     //8分割
				case ImageAreaUC.AreaModeType.Nine:      //9分割
				case ImageAreaUC.AreaModeType.Ten:       //10分割
				case ImageAreaUC.AreaModeType.Eleven:    //11分割
				case ImageAreaUC.AreaModeType.Twelve:    //12分割
				case ImageAreaUC.AreaModeType.Thirteen:  //13分割
				case ImageAreaUC.AreaModeType.Fourteen:  //14分割
				case ImageAreaUC.AreaModeType.Fifteen:   //15分割
				case ImageAreaUC.AreaModeType.Sixteen:   //16分割
				
				case ImageAreaUC.AreaModeType.ROTAION:     //ローテーション
				case ImageAreaUC.AreaModeType.AUTO_PATROL4://自動巡回(4枠モニター)
				case ImageAreaUC.AreaModeType.AUTO_END://自動巡回停止
				case ImageAreaUC.AreaModeType.LUMI_DOWN://輝度 down
				case ImageAreaUC.AreaModeType.LUMI_NORMAL://輝度 normal
				case ImageAreaUC.AreaModeType.LUMI_UP://輝度 up
				case ImageAreaUC.AreaModeType.LUMI_END://輝度停止								  
				case ImageAreaUC.AreaModeType.PRESET://プリセット							  
				case ImageAreaUC.AreaModeType.PRESET_SAVE://プリセット保存
				case ImageAreaUC.AreaModeType.AUX_OPEN://補助機器オープン
				case ImageAreaUC.AreaModeType.AUX_CLOSE://補助機器クローズ				
					//対象なし
					
					break;
				
				// Unlike branch 0, Two and AUTO_PATROL have separate tables here. Parent numbers
				// 2, 10 and 18 map to (2, 0..2), and 27 and 28 map to (1, 0..1).
				case ImageAreaUC.AreaModeType.Two:       //基本2分割
					switch ( parentAreaNo ) {
					case 2:
						uiaImageArea.SetAroundFrame( 2, 0, color, efect, type );
						ret = parentAreaNo;
					break;
					case 10:
						uiaImageArea.SetAroundFrame( 2, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 18:
						uiaImageArea.SetAroundFrame( 2, 2, color, efect, type );
						ret = parentAreaNo;
					break;
					case 27:
						uiaImageArea.SetAroundFrame( 1, 0, color, efect, type );
						ret = parentAreaNo;
					break;							   		
					case 28:
						uiaImageArea.SetAroundFrame( 1, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					default:
						break;
					}
					break;
				// Same entries as Two above, plus 29, which maps to SetAroundFrame(1, 2, ...).
				case ImageAreaUC.AreaModeType.AUTO_PATROL://自動巡回
					switch ( parentAreaNo ) {
					case 2:
						uiaImageArea.SetAroundFrame( 2, 0, color, efect, type );
						ret = parentAreaNo;
					break;
					case 10:
						uiaImageArea.SetAroundFrame( 2, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 18:
						uiaImageArea.SetAroundFrame( 2, 2, color, efect, type );
						ret = parentAreaNo;
					break;
					case 27:
						uiaImageArea.SetAroundFrame( 1, 0, color, efect, type );
						ret = parentAreaNo;
					break;							   		
					case 28:
						uiaImageArea.SetAroundFrame( 1, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 29:
						uiaImageArea.SetAroundFrame( 1, 2, color, efect, type );
						ret = parentAreaNo;
					break;
					default:
						break;
					}
					break;
				
				// The first group starts at 3 here rather than 2: 3, 11, 19 and 27 map to (2,
				// 0..3), and 36 to 38 map to (1, 0..2).
				case ImageAreaUC.AreaModeType.AUTO_PATROL2://自動巡回(2枠モニター)
					switch ( parentAreaNo ) {
					case 3:
						uiaImageArea.SetAroundFrame( 2, 0, color, efect, type );
						ret = parentAreaNo;
					break;
					case 11:
						uiaImageArea.SetAroundFrame( 2, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 19:
						uiaImageArea.SetAroundFrame( 2, 2, color, efect, type );
						ret = parentAreaNo;
					break;
					case 27:
						uiaImageArea.SetAroundFrame( 2, 3, color, efect, type );
						ret = parentAreaNo;
					break;
					case 36:
						uiaImageArea.SetAroundFrame( 1, 0, color, efect, type );
						ret = parentAreaNo;
					break;							   		
					case 37:
						uiaImageArea.SetAroundFrame( 1, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 38:
						uiaImageArea.SetAroundFrame( 1, 2, color, efect, type );
						ret = parentAreaNo;
					break;

					default:
						break;
					}
					break;
					
				// Identical to AUTO_PATROL2 except for the extra entry 39, which maps to (1, 3).
				case ImageAreaUC.AreaModeType.AUTO_PATROL3://自動巡回(3枠モニター)
					switch ( parentAreaNo ) {
					case 3:
						uiaImageArea.SetAroundFrame( 2, 0, color, efect, type );
						ret = parentAreaNo;
					break;
					case 11:
						uiaImageArea.SetAroundFrame( 2, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 19:
						uiaImageArea.SetAroundFrame( 2, 2, color, efect, type );
						ret = parentAreaNo;
					break;
					case 27:
						uiaImageArea.SetAroundFrame( 2, 3, color, efect, type );
						ret = parentAreaNo;
					break;
					case 36:
						uiaImageArea.SetAroundFrame( 1, 0, color, efect, type );
						ret = parentAreaNo;
					break;							   		
					case 37:
						uiaImageArea.SetAroundFrame( 1, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 38:
						uiaImageArea.SetAroundFrame( 1, 2, color, efect, type );
						ret = parentAreaNo;
					break;
					case 39:
						uiaImageArea.SetAroundFrame( 1, 3, color, efect, type );
						ret = parentAreaNo;
					break;
					default:
						break;
					}
					break;

				default:
					break;
				}
				break;
			
			//4枠
			case 2:
				switch ( areaMode ) {
				case ImageAreaUC.AreaModeType.One:       //1分割
				case ImageAreaUC.AreaModeType.Four:      //4分割
				case ImageAreaUC.AreaModeType.Six:       //6分割
				case ImageAreaUC.AreaModeType.Seven:     //7分割
				case ImageAreaUC.AreaModeType.Eight:     //8分割
				case ImageAreaUC.AreaModeType.Nine:      //9分割
				case ImageAreaUC.AreaModeType.Ten:       //10分割
				case ImageAreaUC.AreaModeType.Eleven:    //11分割
				case ImageAreaUC.AreaModeType.Twelve:    //12分割
				case ImageAreaUC.AreaModeType.Thirteen:  //13分割
				case ImageAreaUC.AreaModeType.Fourteen:  //14分割
				case ImageAreaUC.AreaModeType.Fifteen:   //15分割
				case ImageAreaUC.AreaModeType.Sixteen:   //16分割

				case ImageAreaUC.AreaModeType.ROTAION:     //ローテーション
				case ImageAreaUC.AreaModeType.AUTO_PATROL4://自動巡回(4枠モニター)
				case ImageAreaUC.AreaModeType.AUTO_END://自動巡回停止
				case ImageAreaUC.AreaModeType.LUMI_DOWN://輝度 down
				case ImageAreaUC.AreaModeType.LUMI_NORMAL://輝度 normal
				case ImageAreaUC.AreaModeType.LUMI_UP://輝度 up
				case ImageAreaUC.AreaModeType.LUMI_END://輝度停止								  
				case ImageAreaUC.AreaModeType.PRESET://プリセット							  
				case ImageAreaUC.AreaModeType.PRESET_SAVE://プリセット保存
				case ImageAreaUC.AreaModeType.AUX_OPEN://補助機器オープン
				case ImageAreaUC.AreaModeType.AUX_CLOSE://補助機器クローズ
					
					//対象なし
					
					break;

				// Here the first group steps by 1 (16 to 18 map to first argument 0) and the
				// second steps by 8 (27 and 35 map to first argument 3). This is the reverse of
				// the order used in branch 0.
				case ImageAreaUC.AreaModeType.Two:       //基本2分割

					switch ( parentAreaNo ) {
					case 16:
						uiaImageArea.SetAroundFrame( 0, 0, color, efect, type );
						ret = parentAreaNo;
					break;
					case 17:
						uiaImageArea.SetAroundFrame( 0, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 18:
						uiaImageArea.SetAroundFrame( 0, 2, color, efect, type );
						ret = parentAreaNo;
					break;
					case 27:
						uiaImageArea.SetAroundFrame( 3, 0, color, efect, type );
						ret = parentAreaNo;
					break;							   		
					case 35:
						uiaImageArea.SetAroundFrame( 3, 1, color, efect, type );
						ret = parentAreaNo;
					break;

					default:
						break;
					}
					break;	

				// Adds 43 to the Two entries, giving the step-8 group a third entry, (3, 2).
				case ImageAreaUC.AreaModeType.AUTO_PATROL: //自動巡回
					switch ( parentAreaNo ) {
					case 16:
						uiaImageArea.SetAroundFrame( 0, 0, color, efect, type );
						ret = parentAreaNo;
					break;
					case 17:
						uiaImageArea.SetAroundFrame( 0, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 18:
						uiaImageArea.SetAroundFrame( 0, 2, color, efect, type );
						ret = parentAreaNo;
					break;
					case 27:
						uiaImageArea.SetAroundFrame( 3, 0, color, efect, type );
						ret = parentAreaNo;
					break;							   		
					case 35:
						uiaImageArea.SetAroundFrame( 3, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 43:
						uiaImageArea.SetAroundFrame( 3, 2, color, efect, type );
						ret = parentAreaNo;
					break;

					default:
						break;
					}
					break;
				
				// Parent numbers 24 to 27 map to (0, 0..3), and 36, 44 and 52 map to (3, 0..2).
				case ImageAreaUC.AreaModeType.AUTO_PATROL2: //自動巡回(2枠モニター)
					switch ( parentAreaNo ) {
					case 24:
						uiaImageArea.SetAroundFrame( 0, 0, color, efect, type );
						ret = parentAreaNo;
					break;
					case 25:
						uiaImageArea.SetAroundFrame( 0, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 26:
						uiaImageArea.SetAroundFrame( 0, 2, color, efect, type );
						ret = parentAreaNo;
					break;
					case 27:
						uiaImageArea.SetAroundFrame( 0, 3, color, efect, type );
						ret = parentAreaNo;
					break;
					case 36:
						uiaImageArea.SetAroundFrame( 3, 0, color, efect, type );
						ret = parentAreaNo;
					break;							   		
					case 44:
						uiaImageArea.SetAroundFrame( 3, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 52:
						uiaImageArea.SetAroundFrame( 3, 2, color, efect, type );
						ret = parentAreaNo;
					break;

					default:
						break;
					}
					break;

				// Same as AUTO_PATROL2, plus 60, which maps to (3, 3).
				case ImageAreaUC.AreaModeType.AUTO_PATROL3: //自動巡回(3枠モニター)
					switch ( parentAreaNo ) {
					case 24:
						uiaImageArea.SetAroundFrame( 0, 0, color, efect, type );
						ret = parentAreaNo;
					break;
					case 25:
						uiaImageArea.SetAroundFrame( 0, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 26:
						uiaImageArea.SetAroundFrame( 0, 2, color, efect, type );
						ret = parentAreaNo;
					break;
					case 27:
						uiaImageArea.SetAroundFrame( 0, 3, color, efect, type );
						ret = parentAreaNo;
					break;
					case 36:
						uiaImageArea.SetAroundFrame( 3, 0, color, efect, type );
						ret = parentAreaNo;
					break;							   		
					case 44:
						uiaImageArea.SetAroundFrame( 3, 1, color, efect, type );
						ret = parentAreaNo;
					break;
					case 52:
						uiaImageArea.SetAroundFrame( 3, 2, color, efect, type );
						ret = parentAreaNo;
					break;
					case 60:
						uiaImageArea.SetAroundFrame( 3, 3, color, efect, type );
						ret = parentAreaNo;
					break;
					default:
						break;
					}
					break;
				default:
					break;
				}
				break;

			//1枠
			case 3:

				switch ( areaMode ) {
						case ImageAreaUC.AreaModeType.One:       //1分割
						case ImageAreaUC.AreaModeType.Four:      //4分割
						case ImageAreaUC.AreaModeType.Six:       //6分割
						case ImageAreaUC.AreaModeType.Seven:     //7分割
						case ImageAreaUC.AreaModeType.Eight:     //8分割
						case ImageAreaUC.AreaModeType.Nine:      //9分割
						case ImageAreaUC.AreaModeType.Ten:       //10分割
						case ImageAreaUC.AreaModeType.Eleven:    //11分割
						case ImageAreaUC.AreaModeType.Twelve:    //12分割
						case ImageAreaUC.AreaModeType.Thirteen:  //13分割
						case ImageAreaUC.AreaModeType.Fourteen:  //14分割
						case ImageAreaUC.AreaModeType.Fifteen:   //15分割
						case ImageAreaUC.AreaModeType.Sixteen:   //16分割

						case ImageAreaUC.AreaModeType.ROTAION:     //ローテーション
						case ImageAreaUC.AreaModeType.AUTO_PATROL4://自動巡回(4枠モニター)
						case ImageAreaUC.AreaModeType.AUTO_END://自動巡回停止
						case ImageAreaUC.AreaModeType.LUMI_DOWN://輝度 down
						case ImageAreaUC.AreaModeType.LUMI_NORMAL://輝度 normal
						case ImageAreaUC.AreaModeType.LUMI_UP://輝度 up
						case ImageAreaUC.AreaModeType.LUMI_END://輝度停止								  
						case ImageAreaUC.AreaModeType.PRESET://プリセット							  
						case ImageAreaUC.AreaModeType.PRESET_SAVE://プリセット保存
						case ImageAreaUC.AreaModeType.AUX_OPEN://補助機器オープン
						case ImageAreaUC.AreaModeType.AUX_CLOSE://補助機器クローズ
							
							//対象なし
							
							break;
				
						// This branch uses only first arguments 0 and 2: 19 and 20 map to (0,
						// 0..1), and 26 and 34 map to (2, 0..1).
						case ImageAreaUC.AreaModeType.Two:       //基本2分割

							switch ( parentAreaNo ) {
							case 19:
								uiaImageArea.SetAroundFrame( 0, 0, color, efect, type );
								ret = parentAreaNo;
							break;
							case 20:
								uiaImageArea.SetAroundFrame( 0, 1, color, efect, type );
								ret = parentAreaNo;
							break;
							case 26:
								uiaImageArea.SetAroundFrame( 2, 0, color, efect, type );
								ret = parentAreaNo;
							break;							   		
							case 34:
								uiaImageArea.SetAroundFrame( 2, 1, color, efect, type );
								ret = parentAreaNo;
							break;

							default:
								break;
							}
							break;	

						// Adds 21, mapped to (0, 2), and 42, mapped to (2, 2), to the Two entries.
						case ImageAreaUC.AreaModeType.AUTO_PATROL: //自動巡回

							switch ( parentAreaNo ) {
							case 19:
								uiaImageArea.SetAroundFrame( 0, 0, color, efect, type );
								ret = parentAreaNo;
							break;
							case 20:
								uiaImageArea.SetAroundFrame( 0, 1, color, efect, type );
								ret = parentAreaNo;
							break;
							case 21:
								uiaImageArea.SetAroundFrame( 0, 2, color, efect, type );
								ret = parentAreaNo;
							break;
							case 26:
								uiaImageArea.SetAroundFrame( 2, 0, color, efect, type );
								ret = parentAreaNo;
							break;							   		
							case 34:
								uiaImageArea.SetAroundFrame( 2, 1, color, efect, type );
								ret = parentAreaNo;
							break;
							case 42:
								uiaImageArea.SetAroundFrame( 2, 2, color, efect, type );
								ret = parentAreaNo;
							break;

							default:
								break;
							}
							break;	
						
						// Parent numbers 28 to 30 map to (0, 0..2), and 35, 43 and 51 map to (2,
						// 0..2).
						case ImageAreaUC.AreaModeType.AUTO_PATROL2: //自動巡回(2枠モニター)
							switch ( parentAreaNo ) {
							case 28:
								uiaImageArea.SetAroundFrame( 0, 0, color, efect, type );
								ret = parentAreaNo;
							break;
							case 29:
								uiaImageArea.SetAroundFrame( 0, 1, color, efect, type );
								ret = parentAreaNo;
							break;
							case 30:
								uiaImageArea.SetAroundFrame( 0, 2, color, efect, type );
								ret = parentAreaNo;
							break;
							case 35:
								uiaImageArea.SetAroundFrame( 2, 0, color, efect, type );
								ret = parentAreaNo;
							break;							   		
							case 43:
								uiaImageArea.SetAroundFrame( 2, 1, color, efect, type );
								ret = parentAreaNo;
							break;
							case 51:
								uiaImageArea.SetAroundFrame( 2, 2, color, efect, type );
								ret = parentAreaNo;
							break;
							default:
								break;
							}
							break;

						// The AUTO_PATROL2 table with a fourth entry in each group: 31 maps to (0,
						// 3) and 59 maps to (2, 3).
						case ImageAreaUC.AreaModeType.AUTO_PATROL3: //自動巡回(3枠モニター)
							switch ( parentAreaNo ) {
							case 28:
								uiaImageArea.SetAroundFrame( 0, 0, color, efect, type );
								ret = parentAreaNo;
							break;
							case 29:
								uiaImageArea.SetAroundFrame( 0, 1, color, efect, type );
								ret = parentAreaNo;
							break;
							case 30:
								uiaImageArea.SetAroundFrame( 0, 2, color, efect, type );
								ret = parentAreaNo;
							break;
							case 31:
								uiaImageArea.SetAroundFrame( 0, 3, color, efect, type );
								ret = parentAreaNo;
							break;
							case 35:
								uiaImageArea.SetAroundFrame( 2, 0, color, efect, type );
								ret = parentAreaNo;
							break;							   		
							case 43:
								uiaImageArea.SetAroundFrame( 2, 1, color, efect, type );
								ret = parentAreaNo;
							break;
							case 51:
								uiaImageArea.SetAroundFrame( 2, 2, color, efect, type );
								ret = parentAreaNo;
							break;
							case 59:
								uiaImageArea.SetAroundFrame( 2, 3, color, efect, type );
								ret = parentAreaNo;
							break;
							default:
								break;
							}
							break;
						default:
							break;
				}
				break;
			default:
				break;
			}

			// ret is either -1 or the parentAreaNo passed in, never the SetAroundFrame arguments,
			// so a caller learns only whether the number was accepted.
			return ret;
		}//end of AroundFrameInfoSet

		#region method

		/// <summary>
		/// 枠情報を文字列にして格納する
		/// </summary>
		/// <param name="areaMode">レイアウトモード</param>
		/// <param name="childIdx">面分割枠番号</param>
		/// <param name="areaInfo">枠管理構造体</param>
		/// <returns>枠情報文字列</returns>
		string imageInfoToString( ImageAreaUC.AreaModeType areaMode, int childIdx, ImageAreaUC.AreaInfo[] areaInfo )
		{
			string tmp;
			int[] tmpTable;
			bool isStStatus = false;
			// Only the returned index is read below. It must be a valid index into areaInfo, or
			// the first lookup throws IndexOutOfRangeException.
			int idx = childLayoutNoToFullAreaNo( areaMode, childIdx, out tmpTable, out isStStatus );

			// The record carries the same two-digit index at both ends, as "AreaNNST:" and
			// ":AreaNNED". "d2" pads to at least two digits: idx 5 gives "Area05ST:" and 12 gives
			// "Area12ST:", while an index above 99 would print with three digits.
			tmp = "Area" + idx.ToString( "d2" ) + "ST:";
			// Fields follow in a fixed order separated by commas: width, height, locationX,
			// locationY, equipmentID, cameraID, getTarget, type and alarmMessage. Example: idx 5
			// with width 640 and height 480 at 0,0 starts "Area05ST:640,480,0,0,".
			tmp += areaInfo[idx].width.ToString( "d" ) + ",";
			tmp += areaInfo[idx].height.ToString( "d" ) + ",";
			tmp += areaInfo[idx].locationX.ToString( "d" ) + ",";
			tmp += areaInfo[idx].locationY.ToString( "d" ) + ",";
			tmp += areaInfo[idx].imageInfo.equipmentID.ToString( "d" ) + ",";
			tmp += areaInfo[idx].imageInfo.cameraID.ToString( "d" ) + ",";
			tmp += areaInfo[idx].imageInfo.getTarget.ToString( "d" ) + ",";
			// type is joined by string concatenation, so it takes its default ToString form rather
			// than the "d" format used for the numeric fields above.
			tmp += areaInfo[idx].imageInfo.type + ",";
			// alarmMessage goes in as is, with no trailing comma and no escaping, so commas or
			// colons inside it appear in the record unchanged. A null message adds nothing,
			// because string concatenation treats null as empty.
			tmp += areaInfo[idx].imageInfo.additionImageInfo.alarmMessage;
			tmp += ":Area" + idx.ToString( "d2" );
			tmp += "ED";

			return tmp;
		}
		//end of imageInfoToString

		/// <summary>メインフォームにメッセージ文字列を送る</summary>
		/// <param name="msgData">情報(枠一つ分の情報)</param>
		private void SendMessageString( int wParam, string msgData )
		{
			int ret = 0;

			//メインフォームのウィンドウハンドルを取得
			_hWnd = FindWindow( null, _mainFromName );

			// FindWindow matches by window title only, since the class name is null, and the
			// handle it returns is kept in _hWnd for _sendMessage. A zero handle means the main
			// form was not found; the text is then dropped without calling wndMsgTimeoutError.
			if ( _hWnd == 0 ) {
				return;
			}

			//文字列をバイト配列に変換して、
			byte[] bs = System.Text.Encoding.ASCII.GetBytes( msgData );

			//アンマネージドのメモリにコピー
			IntPtr ptrCopyData = System.Runtime.InteropServices.Marshal.AllocHGlobal( bs.Length );
			// Encoding.ASCII turns every non-ASCII character into '?'. No terminating zero is
			// appended, so the receiver has to read exactly cbData bytes.
			System.Runtime.InteropServices.Marshal.Copy( bs, 0, ptrCopyData, bs.Length );

			//送信するデータを格納する構造体を作成
			LiveMainFormIP.COPYDATASTRUCT wParamData;
			// cbData carries the byte count and dwData is always 0 here; the caller's wParam is
			// passed separately as the message's wParam.
			wParamData.cbData = bs.Length;
			wParamData.dwData = 0;
			wParamData.lpData = ptrCopyData;

			//構造体をアンマネージのメモリにコピー
			IntPtr sndCopyData = System.Runtime.InteropServices.Marshal.AllocHGlobal(
				System.Runtime.InteropServices.Marshal.SizeOf( wParamData ) );
			// The COPYDATASTRUCT is also copied to unmanaged memory because its address is what
			// goes out as lParam. fDeleteOld is false because the freshly allocated block holds no
			// earlier structure.
			System.Runtime.InteropServices.Marshal.StructureToPtr(wParamData,sndCopyData,false);

			// SendMessageTimeout blocks until the main form has handled the message or
			// _ipRestartProcTimeout milliseconds have passed; flag 0 adds no extra options.
			// WM_COPYDATA makes the system copy the data into the receiving process, so both
			// blocks must stay allocated until this call returns and can be freed right after.
			ret = SendMessageTimeout( (IntPtr)_hWnd, 74, wParam, sndCopyData, 0, _ipRestartProcTimeout, IntPtr.Zero ); //WM_COPYDATA

			//アンマネージドのメモリから開放
			System.Runtime.InteropServices.Marshal.FreeHGlobal( sndCopyData );
			// Both blocks are freed whether or not the send succeeded.
			System.Runtime.InteropServices.Marshal.FreeHGlobal( ptrCopyData );

			// SendMessageTimeout returns 0 on failure or timeout. The error is reported only after
			// both memory blocks have been released.
			if ( ret == 0 ) {
				wndMsgTimeoutError( 74, wParam ); //WM_COPYDATA
			}
		}
		//end of SendMessageString

		/// <summary>メインフォームのメソッドを実行する</summary>
		/// <param name="hWnd">ウィンドウハンドル</param>
		/// <param name="Msg">メッセージ</param>
		/// <param name="wParam">メッセージ第一パラメーター</param>
		/// <param name="lParam">メッセージ第二パラメーター</param>
		/// <returns>メソッドの実行結果</returns>
		private int _sendMessage( IntPtr hWnd, int Msg, int wParam, IntPtr lParam)
		{
			int ret = 0;

			// The message goes to the handle stored in the field _hWnd, which SendMessageString
			// sets through FindWindow. While that field is 0, -1 is returned and nothing is sent.
			if ( _hWnd == 0 ) {
				return -1;
			}

			// lParam is passed on unchanged, so any memory it points to must stay valid until this
			// call returns. The result pointer is IntPtr.Zero, so the receiver's reply is not
			// collected.
			ret = SendMessageTimeout( (IntPtr)_hWnd, Msg, wParam, lParam, 0, _ipRestartProcTimeout, IntPtr.Zero );

			if ( ret == 0 ) {
				wndMsgTimeoutError( Msg, wParam );
			}

			// Returns -1 when there is no window, 0 on failure or timeout (already reported
			// above), or SendMessageTimeout's nonzero success value, which is not the receiver's
			// own result.
			return ret;

		}
		//end of _sendMessage
		#endregion

	}
}
