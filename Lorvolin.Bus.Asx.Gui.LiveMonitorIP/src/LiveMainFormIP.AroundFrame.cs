/*
 * Asks the shared image area to draw a frame around one area. It turns an area number into the
 * group and position that uiaImageArea.SetAroundFrame expects. The lookup is keyed first by the
 * form's _LiveMonitorIPIdx field, then by the current area layout mode, then by the area number.
 * The colour, effect flag and type are passed on untouched. Only TwentyFiveMode, ThirtySixMode,
 * FortyNineMode and SixtyFourMode have entries, and each index value has its own table for them.
 * The caller learns whether a frame was requested from the return value: the area number on a
 * match, -1 otherwise.
 */
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : System.Windows.Forms.Form
    {
		/// <summary>
		/// FromMain
		/// ال˶Ȃɘgݒ肷B
		/// </summary>
		/// <param name="areaMode">̈[h</param>
		/// <param name="parentAreaNo">ޕނԍ</param>
		/// <param name="color">F</param>
		/// <param name="efect">t</param>
		/// <param name="type">^Cvi0:ʏ1:Movinńuj</param>
		/// <returns>̈ԍi-1͎s̈ giTł̃Ztő͂Ƃj</returns>
		private int AroundFrameInfoSet(Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType areaMode,
										int parentAreaNo, uint color, bool efect, int type )
		{
			// Stays -1 unless a matching case below calls SetAroundFrame and then copies
			// parentAreaNo here. Every call in this method is paired with that assignment, so any
			// result other than -1 means exactly one frame request was made.
			int areano = -1;

			// _LiveMonitorIPIdx is read but not changed here. It picks which of four independent
			// lookup tables (0 to 3) applies. The same mode and area number can therefore map to a
			// different group, or to nothing, under another index.
			switch( _LiveMonitorIPIdx )
			{
				// Table 0 uses groups 3 and 1 as the first SetAroundFrame argument. The second
				// argument counts up from 0 within a group, so the nth listed area of a group
				// becomes position n-1.
				case 0:			//asxc
					// The inner switch has no default. A mode not named in any case leaves the
					// switch just as the listed no-op modes do, with areano still -1.
					switch( areaMode )
					{
						//G[͂Ȃ
						case ImageAreaUC.AreaModeType.OneMode:
						case ImageAreaUC.AreaModeType.FourAMode:
						case ImageAreaUC.AreaModeType.FourBMode:
						case ImageAreaUC.AreaModeType.FourCMode:
						case ImageAreaUC.AreaModeType.FourDMode:
						case ImageAreaUC.AreaModeType.FiveAMode:
						case ImageAreaUC.AreaModeType.SixAMode:
						case ImageAreaUC.AreaModeType.SixBMode:
						case ImageAreaUC.AreaModeType.SixCMode:
						case ImageAreaUC.AreaModeType.EightAMode:
						case ImageAreaUC.AreaModeType.EightBMode:
						case ImageAreaUC.AreaModeType.EightCMode:
						case ImageAreaUC.AreaModeType.NineMode:
						case ImageAreaUC.AreaModeType.NineEtcMode:
						case ImageAreaUC.AreaModeType.TwelveAMode:
						case ImageAreaUC.AreaModeType.TwelveBMode:
						case ImageAreaUC.AreaModeType.ThirteenAMode:
						case ImageAreaUC.AreaModeType.ThirteenBMode:
						case ImageAreaUC.AreaModeType.SixteenMode:
						case ImageAreaUC.AreaModeType.TwentyFivePMode:
						case ImageAreaUC.AreaModeType.ThirtySixPMode:
						case ImageAreaUC.AreaModeType.FortyNinePMode:
						case ImageAreaUC.AreaModeType.SixtyFourPMode:
						case ImageAreaUC.AreaModeType.HimaMode:
						case ImageAreaUC.AreaModeType.ThreeAMode:
						case ImageAreaUC.AreaModeType.ThreeBMode:
						case ImageAreaUC.AreaModeType.SevenMode:
						case ImageAreaUC.AreaModeType.TenMode:
						case ImageAreaUC.AreaModeType.ThirteenMode:
						case ImageAreaUC.AreaModeType.TwoAMode:
						case ImageAreaUC.AreaModeType.TwoBMode:
						case ImageAreaUC.AreaModeType.ThreeCMode:
						case ImageAreaUC.AreaModeType.FourMode:
						case ImageAreaUC.AreaModeType.FourEMode:
						case ImageAreaUC.AreaModeType.FiveMode:
						case ImageAreaUC.AreaModeType.SixMode:
						case ImageAreaUC.AreaModeType.SevenAMode:
							// Every mode listed above does nothing. For these layouts no area
							// number produces a frame, and the caller receives -1 whatever
							// parentAreaNo is.
							break;

						// TwentyFiveMode and ThirtySixMode share one table in index 0, so an edit
						// here changes both layouts. Indexes 1 to 3 give them separate tables.
						case ImageAreaUC.AreaModeType.TwentyFiveMode:
						case ImageAreaUC.AreaModeType.ThirtySixMode:
							//Ҕ14,22,30(Hazard)
							//@14(Hazard2红1)
							//@22(Hazard2红2)
							//@30(Hazard2红3)
							//Ҕ20(郆)
							//@23(郆1)
							//@24(郆2)
							//@25(郆3)
							switch ( parentAreaNo )
							{
								// Areas 3, 11 and 19 are eight apart and map to group 3, positions
								// 0 to 2. For example, parentAreaNo 11 sends SetAroundFrame(3, 1,
								// ...) and returns 11.
								case 3:	//(3:){}1	
									// SetAroundFrame runs before areano is assigned. If it throws,
									// the exception leaves this method and no value is returned.
									uiaImageArea.SetAroundFrame( 3, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 11://(11){}2	
									uiaImageArea.SetAroundFrame( 3, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 19://(19){}3
									uiaImageArea.SetAroundFrame( 3, 2, color, efect, type );
									areano = parentAreaNo;
									break;

								// Areas 24, 25 and 26 are consecutive and map to group 1,
								// positions 0 to 2. The value returned is the caller's own area
								// number, not the group or position.
								case 24://25{}23	
									uiaImageArea.SetAroundFrame( 1, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 25://26{}24
									uiaImageArea.SetAroundFrame( 1, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 26://27{}25	
									uiaImageArea.SetAroundFrame( 1, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								// Any other area number, including -1 or one outside the layout,
								// is ignored and yields -1.
								default:
									break;
							}
							break;

						// FortyNineMode and SixtyFourMode share this table, so both layouts frame
						// the same eight areas. Unlike indexes 1 to 3, there is no extra entry for
						// SixtyFourMode here.
						case ImageAreaUC.AreaModeType.FortyNineMode:
						case ImageAreaUC.AreaModeType.SixtyFourMode:
							switch ( parentAreaNo )
							{
								//Ҕ20(郆）
								//@21(郆1)
								//@22(郆2)
								//@23(郆3)
								case 4:	//}1	
									// Group 3 takes areas 4, 12, 20 and 28, again eight apart, at
									// positions 0 to 3.
									uiaImageArea.SetAroundFrame( 3, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 12://2	
									uiaImageArea.SetAroundFrame( 3, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 20://3
									uiaImageArea.SetAroundFrame( 3, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								case 28://4
									uiaImageArea.SetAroundFrame( 3, 3, color, efect, type );
									areano = parentAreaNo;
									break;
								// Group 1 takes the consecutive areas 32 to 35 at positions 0 to
								// 3. For example, parentAreaNo 34 yields SetAroundFrame(1, 2, ...)
								// and returns 34.
								case 32://21{}21	
									uiaImageArea.SetAroundFrame( 1, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 33://22{}22
									uiaImageArea.SetAroundFrame( 1, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 34://23{}23	
									uiaImageArea.SetAroundFrame( 1, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								case 35://24{}24	
									uiaImageArea.SetAroundFrame( 1, 3, color, efect, type );
									areano = parentAreaNo;
									break;
								default:
									break;
							}
							break;
					}
					// Leaving table 0 with areano holding either parentAreaNo or -1.
					break;

				// Table 1 uses groups 2 and 1. Its no-op list is shorter than table 0's, but modes
				// missing from it still fall out of the inner switch with no call, so they also
				// give -1.
				case 1:			//disconICptESIq
					switch( areaMode )
					{
						//G[͂Ȃ
						case ImageAreaUC.AreaModeType.OneMode:
						case ImageAreaUC.AreaModeType.FourAMode:
						case ImageAreaUC.AreaModeType.FourBMode:
						case ImageAreaUC.AreaModeType.FourCMode:
						case ImageAreaUC.AreaModeType.FourDMode:
						case ImageAreaUC.AreaModeType.FiveAMode:
						case ImageAreaUC.AreaModeType.SixAMode:
						case ImageAreaUC.AreaModeType.SixBMode:
						case ImageAreaUC.AreaModeType.SixCMode:
						case ImageAreaUC.AreaModeType.EightAMode:
						case ImageAreaUC.AreaModeType.EightBMode:
						case ImageAreaUC.AreaModeType.EightCMode:
						case ImageAreaUC.AreaModeType.NineMode:
						case ImageAreaUC.AreaModeType.NineEtcMode:
						case ImageAreaUC.AreaModeType.TwelveAMode:
						case ImageAreaUC.AreaModeType.TwelveBMode:
						case ImageAreaUC.AreaModeType.ThirteenAMode:
						case ImageAreaUC.AreaModeType.ThirteenBMode:
						case ImageAreaUC.AreaModeType.SixteenMode:
							break;

						// Here TwentyFiveMode has five entries: areas 2, 10 and 18 in group 2, and
						// areas 27 and 28 in group 1.
						case ImageAreaUC.AreaModeType.TwentyFiveMode:
							//Ҕ8
							//@藤m
							switch ( parentAreaNo )
							{
								case 2:	//2{}2	
									uiaImageArea.SetAroundFrame( 2, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 10://3{}3	
									uiaImageArea.SetAroundFrame( 2, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 18://4{}4	
									uiaImageArea.SetAroundFrame( 2, 2, color, efect, type );
									areano = parentAreaNo;
									break;

								// Group 1 stops at position 1 in this mode. Area 29 has no entry
								// here and returns -1, while ThirtySixMode below accepts it.
								case 27://5{}2	
									uiaImageArea.SetAroundFrame( 1, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 28://6{}3	
									uiaImageArea.SetAroundFrame( 1, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								default:
									break;
							}
							break;
						// ThirtySixMode repeats the five TwentyFiveMode entries of this table and
						// adds area 29.
						case ImageAreaUC.AreaModeType.ThirtySixMode:
							//Ҕ8/cptEICEICqESIq
							//@ESIq̊{XpCI2,10,18,27,28,29
							switch ( parentAreaNo )
							{
								case 2:	//2{}2	
									uiaImageArea.SetAroundFrame( 2, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 10://3{}3	
									uiaImageArea.SetAroundFrame( 2, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 18://4{}4	
									uiaImageArea.SetAroundFrame( 2, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								case 27://5{}2	
									uiaImageArea.SetAroundFrame( 1, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 28://6{}3	
									uiaImageArea.SetAroundFrame( 1, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								// Area 29 continues group 1 at position 2, giving three group-1
								// positions in this mode against two in TwentyFiveMode.
								case 29://6{}3	
									uiaImageArea.SetAroundFrame( 1, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								default:
									break;
							}
							break;
						// FortyNineMode starts the group-2 run at area 3 instead of 2. Areas 3,
						// 11, 19 and 27, eight apart, take positions 0 to 3.
						case ImageAreaUC.AreaModeType.FortyNineMode:
							//Ҕ13/cptEICEICqESIq
							//@ESIq̊{XpCI2,11,19,27,36,37,38
							switch ( parentAreaNo )
							{
								case 3:	//3{}2	
									uiaImageArea.SetAroundFrame( 2, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 11://4{}3	
									uiaImageArea.SetAroundFrame( 2, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 19://5{}4	
									uiaImageArea.SetAroundFrame( 2, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								// Area 27 is the fourth group-2 entry (position 3). TwentyFiveMode
								// and ThirtySixMode in this table frame only three group-2 areas.
								case 27://6{}5	
									uiaImageArea.SetAroundFrame( 2, 3, color, efect, type );
									areano = parentAreaNo;
									break;
								// Group 1 is the consecutive areas 36, 37 and 38 at positions 0 to
								// 2.
								case 36://9{}2	
									uiaImageArea.SetAroundFrame( 1, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 37://10{}3	
									uiaImageArea.SetAroundFrame( 1, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 38://11{}4	
									uiaImageArea.SetAroundFrame( 1, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								default:
									break;
							}
							break;
						// SixtyFourMode is the FortyNineMode table plus area 39, with the same
						// group-2 start at area 3.
						case ImageAreaUC.AreaModeType.SixtyFourMode:
							//Ҕ13/cptEICEICqESIq
							//@ESIq̊{XpCI2,3,11,19,27,36,37,38,39
							switch ( parentAreaNo )
							{
								case 3:	//3{}2	
									uiaImageArea.SetAroundFrame( 2, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 11://4{}3	
									uiaImageArea.SetAroundFrame( 2, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 19://5{}4	
									uiaImageArea.SetAroundFrame( 2, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								case 27://6{}5	
									uiaImageArea.SetAroundFrame( 2, 3, color, efect, type );
									areano = parentAreaNo;
									break;
								case 36://9{}2	
									uiaImageArea.SetAroundFrame( 1, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 37://10{}3	
									uiaImageArea.SetAroundFrame( 1, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 38://11{}4	
									uiaImageArea.SetAroundFrame( 1, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								// Area 39 is group 1 position 3, the only fourth group-1 entry in
								// table 1. For example, parentAreaNo 39 sends SetAroundFrame(1, 3,
								// ...) and returns 39.
								case 39://12{}5	
									uiaImageArea.SetAroundFrame( 1, 3, color, efect, type );
									areano = parentAreaNo;
									break;
								default:
									break;
							}
							break;
					}
					break;

				// Table 2 uses groups 0 and 3. As in table 0, group 3 takes areas eight apart, but
				// the consecutive run goes to group 0 instead of group 1.
				case 2:			//
					switch( areaMode )
					{
						//G[͂Ȃ
						case ImageAreaUC.AreaModeType.OneMode:
						case ImageAreaUC.AreaModeType.FourAMode:
						case ImageAreaUC.AreaModeType.FourBMode:
						case ImageAreaUC.AreaModeType.FourCMode:
						case ImageAreaUC.AreaModeType.FourDMode:
						case ImageAreaUC.AreaModeType.FiveAMode:
						case ImageAreaUC.AreaModeType.SixAMode:
						case ImageAreaUC.AreaModeType.SixBMode:
						case ImageAreaUC.AreaModeType.SixCMode:
						case ImageAreaUC.AreaModeType.EightAMode:
						case ImageAreaUC.AreaModeType.EightBMode:
						case ImageAreaUC.AreaModeType.EightCMode:
						case ImageAreaUC.AreaModeType.NineMode:
						case ImageAreaUC.AreaModeType.NineEtcMode:
						case ImageAreaUC.AreaModeType.TwelveAMode:
						case ImageAreaUC.AreaModeType.TwelveBMode:
						case ImageAreaUC.AreaModeType.ThirteenAMode:
						case ImageAreaUC.AreaModeType.ThirteenBMode:
						case ImageAreaUC.AreaModeType.SixteenMode:
							// Same no-op set as table 1, so these layouts never produce a frame
							// from this table.
							break;

						case ImageAreaUC.AreaModeType.TwentyFiveMode:
							//KAL
							//@Ҕ2119,22,29
							switch ( parentAreaNo )
							{
								// Areas 16, 17 and 18 map to group 0, positions 0 to 2. For
								// example, parentAreaNo 17 gives SetAroundFrame(0, 1, ...).
								case 16:		//16{}19	
									uiaImageArea.SetAroundFrame( 0, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 17:		//17{}20	
									uiaImageArea.SetAroundFrame( 0, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 18:		//18{}21	
									uiaImageArea.SetAroundFrame( 0, 2, color, efect, type );
									areano = parentAreaNo;
									break;

								// Areas 27 and 35 map to group 3, positions 0 and 1. Area 43 has
								// an entry only in ThirtySixMode.
								case 27:		//K27{}22
									uiaImageArea.SetAroundFrame( 3, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 35:		//K35{}29	
									uiaImageArea.SetAroundFrame( 3, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								default:
									break;
							}
							break;

						// ThirtySixMode keeps TwentyFiveMode's five entries and adds area 43 as
						// group 3 position 2.
						case ImageAreaUC.AreaModeType.ThirtySixMode:
							//KAL
							//@Ҕ2119,22,23,31,38,45
							switch ( parentAreaNo )
							{
								case 16:		//16{}19	
									uiaImageArea.SetAroundFrame( 0, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 17:		//17{}20	
									uiaImageArea.SetAroundFrame( 0, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 18:		//18{}21	
									uiaImageArea.SetAroundFrame( 0, 2, color, efect, type );
									areano = parentAreaNo;
									break;

								case 27:		//K27{}23
									uiaImageArea.SetAroundFrame( 3, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 35:		//K35{}31	
									uiaImageArea.SetAroundFrame( 3, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 43:		//K43{}38
									uiaImageArea.SetAroundFrame( 3, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								default:
									break;
							}
							break;
						// In FortyNineMode both runs move. Group 0 becomes areas 24 to 27 (four
						// positions), and group 3 becomes 36, 44 and 52 (three positions eight
						// apart).
						case ImageAreaUC.AreaModeType.FortyNineMode:
							//KAL
							//@Ҕ2419,22,25,26,27,36,44,52
							switch ( parentAreaNo )
							{
								case 24:		//}}19
									uiaImageArea.SetAroundFrame( 0, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 25:		//}}20
									uiaImageArea.SetAroundFrame( 0, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 26:		//}}21
									uiaImageArea.SetAroundFrame( 0, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								case 27:		//}}22
									uiaImageArea.SetAroundFrame( 0, 3, color, efect, type );
									areano = parentAreaNo;
									break;

								// Traced example: with _LiveMonitorIPIdx 2 and FortyNineMode,
								// parentAreaNo 44 reaches SetAroundFrame(3, 1, ...) and returns
								// 44. parentAreaNo 45 matches nothing, makes no call and returns
								// -1.
								case 36:		//}}25
									uiaImageArea.SetAroundFrame( 3, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 44:		//}{41	
									uiaImageArea.SetAroundFrame( 3, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 52:		//}{49	
									uiaImageArea.SetAroundFrame( 3, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								default:
									break;
							}
							break;
						// SixtyFourMode is the FortyNineMode table plus area 60 as group 3
						// position 3.
						case ImageAreaUC.AreaModeType.SixtyFourMode:
							//KAL
							//@Ҕ2419,22,23,24,25,26,27,37,45,53
							switch ( parentAreaNo )
							{
								case 24:		//}}19
									uiaImageArea.SetAroundFrame( 0, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 25:		//}}20
									uiaImageArea.SetAroundFrame( 0, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 26:		//}}21
									uiaImageArea.SetAroundFrame( 0, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								case 27:		//}}22
									uiaImageArea.SetAroundFrame( 0, 3, color, efect, type );
									areano = parentAreaNo;
									break;

								case 36:		//}}25
									uiaImageArea.SetAroundFrame( 3, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 44:		//}{41	
									uiaImageArea.SetAroundFrame( 3, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 52:		//}{49	
									uiaImageArea.SetAroundFrame( 3, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								// Area 60 continues the step of 8 (36, 44, 52, 60) to the fourth
								// group-3 position.
								case 60:		//}{57	
									uiaImageArea.SetAroundFrame( 3, 3, color, efect, type );
									areano = parentAreaNo;
									break;
								default:
									break;
							}
							break;
					}
					break;

				// Table 3 uses groups 0 and 2. Consecutive areas go to group 0, and areas eight
				// apart go to group 2.
				case 3:			//OR[q
					switch( areaMode )
					{
						//G[͂Ȃ
						case ImageAreaUC.AreaModeType.OneMode:
						case ImageAreaUC.AreaModeType.FourAMode:
						case ImageAreaUC.AreaModeType.FourBMode:
						case ImageAreaUC.AreaModeType.FourCMode:
						case ImageAreaUC.AreaModeType.FourDMode:
						case ImageAreaUC.AreaModeType.FiveAMode:
						case ImageAreaUC.AreaModeType.SixAMode:
						case ImageAreaUC.AreaModeType.SixBMode:
						case ImageAreaUC.AreaModeType.SixCMode:
						case ImageAreaUC.AreaModeType.EightAMode:
						case ImageAreaUC.AreaModeType.EightBMode:
						case ImageAreaUC.AreaModeType.EightCMode:
						case ImageAreaUC.AreaModeType.NineMode:
						case ImageAreaUC.AreaModeType.NineEtcMode:
						case ImageAreaUC.AreaModeType.TwelveAMode:
						case ImageAreaUC.AreaModeType.TwelveBMode:
						case ImageAreaUC.AreaModeType.ThirteenAMode:
						case ImageAreaUC.AreaModeType.ThirteenBMode:
						case ImageAreaUC.AreaModeType.SixteenMode:
							break;

						// TwentyFiveMode has two entries per group: areas 19 and 20 for group 0,
						// and areas 26 and 34 for group 2.
						case ImageAreaUC.AreaModeType.TwentyFiveMode:
							//OKAL
							//@Ҕ19A21,23
							switch ( parentAreaNo )
							{
								case 19:		//19{}19	
									uiaImageArea.SetAroundFrame( 0, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 20:		//20{}21	
									uiaImageArea.SetAroundFrame( 0, 1, color, efect, type );
									areano = parentAreaNo;
									break;

								case 26:		//KO26{}22
									uiaImageArea.SetAroundFrame( 2, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 34:		//KO34{}23	
									uiaImageArea.SetAroundFrame( 2, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								default:
									break;
							}
							break;
						// ThirtySixMode adds a third entry to each group: area 21 as group 0
						// position 2, and area 42 as group 2 position 2.
						case ImageAreaUC.AreaModeType.ThirtySixMode:
							//OKAL
							//@Ҕ19A21,22,23
							switch ( parentAreaNo )
							{
								case 19:		//19{}19	
									uiaImageArea.SetAroundFrame( 0, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 20:		//20{}21	
									uiaImageArea.SetAroundFrame( 0, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 21:		//K21{}22
									uiaImageArea.SetAroundFrame( 0, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								case 26:		//KO26{}22
									uiaImageArea.SetAroundFrame( 2, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 34:		//KO34{}23	
									uiaImageArea.SetAroundFrame( 2, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 42:		//KO42{}24
									uiaImageArea.SetAroundFrame( 2, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								default:
									break;
							}
							break;

						// FortyNineMode moves group 0 to areas 28 to 30 and group 2 to areas 35,
						// 43 and 51, three positions each.
						case ImageAreaUC.AreaModeType.FortyNineMode:
							//OKAL
							//@Ҕ2829,3031
							switch ( parentAreaNo )
							{
								case 28:		//28{28	
									uiaImageArea.SetAroundFrame( 0, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 29:		//29{29	
									uiaImageArea.SetAroundFrame( 0, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 30:		//30{30	
									uiaImageArea.SetAroundFrame( 0, 2, color, efect, type );
									areano = parentAreaNo;
									break;

								// Here parentAreaNo 43 gives SetAroundFrame(2, 1, ...) and returns
								// 43. The same number under TwentyFiveMode in this table has no
								// entry and returns -1.
								case 35:		//KO35{31
									uiaImageArea.SetAroundFrame( 2, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 43:		//KO43{32	
									uiaImageArea.SetAroundFrame( 2, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 51:		//KO51{33
									uiaImageArea.SetAroundFrame( 2, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								default:
									break;
							}
							break;
						// SixtyFourMode adds a fourth position to both groups: area 31 for group 0
						// and area 59 for group 2.
						case ImageAreaUC.AreaModeType.SixtyFourMode:
							//OKAL
							//@Ҕ2829,3031,32
							switch ( parentAreaNo )
							{
								case 28:		//28{}28	
									uiaImageArea.SetAroundFrame( 0, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 29:		//29{}29	
									uiaImageArea.SetAroundFrame( 0, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 30:		//30{}30	
									uiaImageArea.SetAroundFrame( 0, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								case 31:		//31{}31	
									uiaImageArea.SetAroundFrame( 0, 3, color, efect, type );
									areano = parentAreaNo;
									break;

								case 35:		//KO35{}31
									uiaImageArea.SetAroundFrame( 2, 0, color, efect, type );
									areano = parentAreaNo;
									break;
								case 43:		//KO43{}32	
									uiaImageArea.SetAroundFrame( 2, 1, color, efect, type );
									areano = parentAreaNo;
									break;
								case 51:		//KO51{}33
									uiaImageArea.SetAroundFrame( 2, 2, color, efect, type );
									areano = parentAreaNo;
									break;
								// Area 59 continues the step of 8 from 35 to the fourth group-2
								// position.
								case 59:		//KO59{}34
									uiaImageArea.SetAroundFrame( 2, 3, color, efect, type );
									areano = parentAreaNo;
									break;
								default:
									break;
							}
							break;
					}
					break;
				// Any _LiveMonitorIPIdx outside 0 to 3 reaches this empty default. No frame is
				// requested, and -1 is returned for every mode and area number.
				default:

					break;
			}

			// Returns parentAreaNo unchanged when a frame was requested and -1 otherwise. The
			// group and position passed to SetAroundFrame are not returned.
			return areano;
		}
    }
}
