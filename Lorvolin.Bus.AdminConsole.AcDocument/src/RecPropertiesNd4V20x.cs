/*
 * Extends a base recording-properties class so it can handle extra camera model-compression codes:
 * 128–137 and 29–38. Each Create… override calls its base version and then adds the new codes to
 * the lookup tables it fills: model, compression, IF number, maker, option lists and selectable
 * cameras. AdjustRegCamSetting then reads the model and compression tables to reset one camera's
 * emergency and per-schedule recording settings after its model or address changes. The two
 * GetOpt… overrides append the new codes to the option lists the base returns. The tables must be
 * filled before AdjustRegCamSetting runs, because it looks up the new code in them without a
 * guard.
 */
using System;
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// ネットワークカメラ対応版（X.2.0.0②）
	/// </summary>
	public class RecPropertiesNd4V20x : RecordPropertiesV12
	{
		public RecPropertiesNd4V20x() : base()
		{
		}

		/// <summary>
		/// カメラ接続設定を調整する
		/// </summary>
		/// <param name="index">カメラNo.</param>
		/// <param name="newModelComp">変更後のカメラ機種形式情報</param>
		/// <param name="newAddr">変更後のアドレス</param>
		/// <param name="oldModelComp">旧設定カメラ機種形式情報</param>
		/// <param name="oldAddr">旧設定アドレス</param>
		/// <returns>処理結果</returns>
		/// <remarks>
		/// ・カメラ機種形式情報とアドレスをチェックし、録画設定内容として不整合な場合は初期値に変更する
		///	・判断できない場合は何もしない（初期値で設定されている）とする
		///	・アドレス無し設定に切り替えた場合は、記録レートを0にする
		/// </remarks>
		public override int AdjustRegCamSetting(int index, int newModelComp, string newAddr, int oldModelComp,
																string oldAddr)
		{
			int		i;
			int		propCompress;
			int		propModel;
			int		oldModel;
			int		oldCompress;
			bool		oldAddrExist;
			bool		newAddrExist;
			int[]	newOptions;
			// Filled by the first GetOption call below, which queries the new model (propModel),
			// not the old one.
			int[]	oldOptions = null;

			newOptions = null;

			// Nothing changes if the code and address are both unchanged, or if only a non-empty
			// address is replaced by another non-empty one. Either way the method returns 0
			// without touching any rate.
			if (newModelComp == oldModelComp && newAddr == oldAddr)
			{
				return (0);
			}
			else if (newModelComp == oldModelComp && newAddr != oldAddr && !String.IsNullOrEmpty(newAddr) && !String.IsNullOrEmpty(oldAddr))
			{
				// IPアドレスのみ変更の場合は調整不要
				return (0);
			}

			// A camera counts as connected only if its model code is non-zero and its address is
			// non-empty. For example, code 128 with an empty address, or code 0 with any address,
			// counts as not connected.
			if (0 != newModelComp && !String.IsNullOrEmpty(newAddr))
			{
				newAddrExist = true;
			}
			else
			{
				newAddrExist = false;
			}

			if (0 != oldModelComp && !String.IsNullOrEmpty(oldAddr))
			{
				oldAddrExist = true;
			}
			else
			{
				oldAddrExist = false;
			}

			// Precondition: newModelComp must already be a key in both tables, since these lookups
			// are cast directly with no ContainsKey check, unlike the old code below.
			propModel = (int)m_tblCamModel[newModelComp];
			propCompress = (int)m_tblCamCompress[newModelComp];

			// -1 marks an old code that is missing from the tables, so it matches none of the
			// compression values tested by the branches below.
			oldModel = -1;
			if (m_tblCamModel.ContainsKey(oldModelComp))
			{
				oldModel = (int)m_tblCamModel[oldModelComp];
			}
			oldCompress = -1;
			if (m_tblCamCompress.ContainsKey(oldModelComp))
			{
				oldCompress = (int)m_tblCamCompress[oldModelComp];
			}

			if (newAddrExist)
			{
				//  接続対象（あるいは接続情報入力中）のカメラに対する処理

				if (oldAddrExist)
				{
					// 接続機器変化時に接続機器ごとの録画レートの有効値に調整
					if (propCompress != oldCompress)
					{
						// A change from compression 1 or 8 to 2, 3, 4, 6 or 7 sets every non-zero
						// rate to 40000 and clears the SD rates. Live rates for 6 or 7 get 30000
						// instead. Rates that are already 0 stay 0.
						if ((1 == oldCompress || 8 == oldCompress) &&
							(2 == propCompress || 3 == propCompress || 4 == propCompress ||
							 6 == propCompress || 7 == propCompress))
						{
							// 最大記録枚数
							if (0 != m_emeRecCam[index].RecRate)
							{
								m_emeRecCam[index].RecRate = 40000;
							}
							// SDメモリカード上書き記録レート
							if (0 != m_emeRecCam[index].SDMemRate)
							{
								m_emeRecCam[index].SDMemRate = 0;
							}

							// Loops over every row in the first dimension of m_schTimeTable and
							// uses that row as the first index of m_schRecCam, so m_schRecCam must
							// have at least as many rows.
							for (i=0; i<m_schTimeTable.GetLength(0); i++)
							{
								if (0 != m_schRecCam[i, index].LiveRate)
								{
									// 30000 is the only non-zero live value offered for
									// compressions 6 and 7 (rateTypeLive6 in
									// CreateGetOptionTable).
									if (6 == propCompress || 7 == propCompress)
									{
										m_schRecCam[i, index].LiveRate = 30000;
									}
									else
									{
										m_schRecCam[i, index].LiveRate = 40000;
									}
								}
								if (0 != m_schRecCam[i, index].ManualRate)
								{
									m_schRecCam[i, index].ManualRate = 40000;
								}
								if (0 != m_schRecCam[i, index].ScheduleRate)
								{
									m_schRecCam[i, index].ScheduleRate = 40000;
								}
								if (0 != m_schRecCam[i, index].EventPreRate)
								{
									m_schRecCam[i, index].EventPreRate = 40000;
								}
								if (0 != m_schRecCam[i, index].EventPostRate)
								{
									m_schRecCam[i, index].EventPostRate = 40000;
								}
								if (0 != m_schRecCam[i, index].SDMemRate)
								{
									m_schRecCam[i, index].SDMemRate = 0;
								}
							}
						}
						else if (1 == oldCompress && 8 == propCompress)
						{
							// 最大記録枚数
							if (30000 == m_emeRecCam[index].RecRate)
							{
								m_emeRecCam[index].RecRate = 1000;
							}

							for (i=0; i<m_schTimeTable.GetLength(0); i++)
							{
								// ライブ記録レート
								if (30000 == m_schRecCam[i, index].LiveRate)
								{
									m_schRecCam[i, index].LiveRate = 1000;
								}
								// 手動記録レート
								if (30000 == m_schRecCam[i, index].ManualRate)
								{
									m_schRecCam[i, index].ManualRate = 1000;
								}
								// スケジュール記録レート
								if (30000 == m_schRecCam[i, index].ScheduleRate)
								{
									m_schRecCam[i, index].ScheduleRate = 1000;
								}
								// プリイベント記録レート
								if (30000 == m_schRecCam[i, index].EventPreRate)
								{
									m_schRecCam[i, index].EventPreRate = 1000;
								}
								// 通常イベント記録レート
								if (30000 == m_schRecCam[i, index].EventPostRate)
								{
									m_schRecCam[i, index].EventPostRate = 1000;
								}
							}
						}
						else if ((2 == oldCompress || 3 == oldCompress || 4 == oldCompress) &&
								 (6 == propCompress || 7 == propCompress))
						{
							// A change from 2, 3 or 4 to 6 or 7 moves only non-zero live rates to
							// 30000. Manual, schedule, event and SD rates keep their values.
							for (i=0; i<m_schTimeTable.GetLength(0); i++)
							{
								// ライブ記録レート
								if (0 != m_schRecCam[i, index].LiveRate)
								{
									m_schRecCam[i, index].LiveRate = 30000;
								}
							}
						}
						else if ((2 == oldCompress || 3 == oldCompress || 4 == oldCompress ||
								  6 == oldCompress || 7 == oldCompress) &&
								 (1 == propCompress || 8 == propCompress))
						{
							// 最大記録枚数
							if (0 != m_emeRecCam[index].RecRate)
							{
								// Any change from 2, 3, 4, 6 or 7 to 1 or 8 sets non-zero rates to
								// 100. SD rates are not touched in this branch.
								m_emeRecCam[index].RecRate = 100;
							}

							for (i=0; i<m_schTimeTable.GetLength(0); i++)
							{
								// ライブ記録レート
								if (0 != m_schRecCam[i, index].LiveRate)
								{
									m_schRecCam[i, index].LiveRate = 100;
								}
								// 手動記録レート
								if (0 != m_schRecCam[i, index].ManualRate)
								{
									m_schRecCam[i, index].ManualRate = 100;
								}
								// スケジュール記録レート
								if (0 != m_schRecCam[i, index].ScheduleRate)
								{
									m_schRecCam[i, index].ScheduleRate = 100;
								}
								// プリイベント記録レート
								if (0 != m_schRecCam[i, index].EventPreRate)
								{
									m_schRecCam[i, index].EventPreRate = 100;
								}
								// 通常イベント記録レート
								if (0 != m_schRecCam[i, index].EventPostRate)
								{
									m_schRecCam[i, index].EventPostRate = 100;
								}
							}
						}
					}
					else
					{
						// Same compression but a different model: audio and SD settings are
						// cleared when the new model offers no real choice for them.
						if (propModel != oldModel)
						{
							// 音声機能
							if (0 != GetOption(144, propModel, ref oldOptions) ||
								1 == oldOptions.Length)
							{
								// マイク音声記録
								m_emeRecCam[index].Audio = 0;
								for (i=0; i<m_schTimeTable.GetLength(0); i++)
								{
									// ライブ音声
									m_schRecCam[i, index].LiveAudio = 0;
									m_schRecCam[i, index].Audio = 0;
								}
							}

							// 該当モデルにて記録レート指定が次の値を取りうるかの調査
							if (0 != GetOption(145, propModel, propCompress,
										ref newOptions) || 1 == newOptions.Length)
							{
								// SDメモリカード上書き記録レート
								m_emeRecCam[index].SDMemRate = 0;
								for (i=0; i<m_schTimeTable.GetLength(0); i++)
								{
									m_schRecCam[i, index].SDMemRate = 0;
								}
							}
						}
					}
				}
				else
				{
					// 今回接続する対象で、旧設定では接続しないカメラの場合
					if (1 == propCompress || 8 == propCompress)
					{
						// 録画レートを初期値に戻す
						for (i=0; i<m_schTimeTable.GetLength(0); i++)
						{
							m_schRecCam[i, index].LiveRate = 100;
							m_schRecCam[i, index].ManualRate = 100;
						}
					}
					else if (2 == propCompress || 3 == propCompress || 4 == propCompress ||
							 6 == propCompress || 7 == propCompress)
					{
						// 録画レートを初期値に戻す
						for (i=0; i<m_schTimeTable.GetLength(0); i++)
						{
							m_schRecCam[i, index].LiveRate = 30000;
							m_schRecCam[i, index].ManualRate = 40000;
						}
					}
				}
			}
			else if (oldAddrExist)
			{
				// 今回接続しないカメラの場合

				// 最大記録枚数
				m_emeRecCam[index].RecRate = 0;
				// マイク音声記録
				m_emeRecCam[index].Audio = 0;
				// SDメモリカード上書き記録レート
				m_emeRecCam[index].SDMemRate = 0;

				for (i=0; i<m_schTimeTable.GetLength(0); i++)
				{
					m_schRecCam[i, index].LiveRate = 0;
					m_schRecCam[i, index].LiveAudio = 0;
					m_schRecCam[i, index].ManualRate = 0;
					m_schRecCam[i, index].ScheduleRate = 0;
					m_schRecCam[i, index].EventPreRate = 0;
					m_schRecCam[i, index].EventPostRate = 0;
					m_schRecCam[i, index].Audio = 0;
					m_schRecCam[i, index].SDMemRate = 0;
				}
			}
			// Every path returns 0.
			return (0);
		}
		/// <summary>
		/// オプション値の取得テーブルを作成する
		/// </summary>
		protected override void CreateGetOptionTable()
		{
			// The base tables are built first. Several additions below copy arrays stored under
			// base keys (2 and 0x0011000x), so those keys must exist. The new keys must also be
			// absent, because these Add calls are not guarded.
			base.CreateGetOptionTable();

			// 機器録音録画
			m_tblCamAudio.Add(19,	m_optOnOff);
			m_tblCamAudio.Add(20,	m_optOnOff);

			// One shared one-element {0} array for models 37–46. It is the same instance under
			// every key, so changing one entry changes them all.
			int[]	emptyAudio = new int[1];
			emptyAudio[0] = 0;
			m_tblCamAudio.Add(37,		emptyAudio);
			m_tblCamAudio.Add(38,		emptyAudio);
			m_tblCamAudio.Add(39,		emptyAudio);
			m_tblCamAudio.Add(40,		emptyAudio);
			m_tblCamAudio.Add(41,		emptyAudio);
			m_tblCamAudio.Add(42,		emptyAudio);
			m_tblCamAudio.Add(43,		emptyAudio);
			m_tblCamAudio.Add(44,		emptyAudio);
			m_tblCamAudio.Add(45,		emptyAudio);
			m_tblCamAudio.Add(46,		emptyAudio);

			// Live choices for compressions 6 and 7 are only 0 and 30000, which matches the values
			// AdjustRegCamSetting writes for them.
			int[]	rateTypeLive6 = new int[2];
			rateTypeLive6[0] = 0;
			rateTypeLive6[1] = 30000;

			// 録画レート１
			m_tblRateType1.Add(3,	m_tblRateType1[2]);
			m_tblRateType1.Add(4,	m_tblRateType1[2]);
			m_tblRateType1.Add(6,	m_tblRateType1[2]);
			m_tblRateType1.Add(7,	m_tblRateType1[2]);
			// 録画レート２
			m_tblRateType2.Add(3,	m_tblRateType2[2]);
			m_tblRateType2.Add(4,	m_tblRateType2[2]);
			m_tblRateType2.Add(6,	m_tblRateType2[2]);
			m_tblRateType2.Add(7,	m_tblRateType2[2]);
			// 録画レート３
			m_tblRateType3.Add(0x00130001,	m_tblRateType3[0x00110001]);
			m_tblRateType3.Add(0x00130003,	m_tblRateType3[0x00110002]);
			m_tblRateType3.Add(0x00130004,	m_tblRateType3[0x00110002]);
			m_tblRateType3.Add(0x00130006,	m_tblRateType3[0x00110002]);
			m_tblRateType3.Add(0x00130007,	m_tblRateType3[0x00110002]);
			m_tblRateType3.Add(0x00140001,	m_tblRateType3[0x00110001]);
			m_tblRateType3.Add(0x00140003,	m_tblRateType3[0x00110002]);
			m_tblRateType3.Add(0x00140004,	m_tblRateType3[0x00110002]);
			m_tblRateType3.Add(0x00140006,	m_tblRateType3[0x00110002]);
			m_tblRateType3.Add(0x00140007,	m_tblRateType3[0x00110002]);
			// Models 37–46 with compression 2 offer only {0}.
			int[]	emptyRateType3 = new int[1];
			emptyRateType3[0] = 0;
			m_tblRateType3.Add(0x00250002,	emptyRateType3);
			m_tblRateType3.Add(0x00260002,	emptyRateType3);
			m_tblRateType3.Add(0x00270002,	emptyRateType3);
			m_tblRateType3.Add(0x00280002,	emptyRateType3);
			m_tblRateType3.Add(0x00290002,	emptyRateType3);
			m_tblRateType3.Add(0x002A0002,	emptyRateType3);
			m_tblRateType3.Add(0x002B0002,	emptyRateType3);
			m_tblRateType3.Add(0x002C0002,	emptyRateType3);
			m_tblRateType3.Add(0x002D0002,	emptyRateType3);
			m_tblRateType3.Add(0x002E0002,	emptyRateType3);

			// 録画レート４
			m_tblRateType4.Add(3,	m_tblRateType4[2]);
			m_tblRateType4.Add(4,	m_tblRateType4[2]);
			m_tblRateType4.Add(6,	m_tblRateType4[2]);
			m_tblRateType4.Add(7,	m_tblRateType4[2]);
			// 録画レート(ライブ)
			m_tblRateTypeLive.Add(3,	m_tblRateTypeLive[2]);
			m_tblRateTypeLive.Add(4,	m_tblRateTypeLive[2]);
			m_tblRateTypeLive.Add(6,	rateTypeLive6);
			m_tblRateTypeLive.Add(7,	rateTypeLive6);

			// 機器対象カメラ
			int[]	idxValidCamDefaut = new int[30] {
				0, 1, 17, 21, 22, 3, 2, 18, 23, 19,
				4, 5, 24, 6, 9, 10, 11, 12, 13, 14,
				15, 16, 25, 7, 20, 8, 26, 27, 28, 29
			};
			int[]	idxValidCamIFON = new int[16] {
				0, 30, 37, 38, 31, 32, 33, 34, 39, 40,
				41, 42, 43, 44, 45, 46
			};
			int[]	idxValidCamIFCh1 = new int[29] {
				0, 1, 17, 21, 3, 2, 18, 23, 19, 4,
				5, 24, 6, 9, 10, 11, 12, 13, 14, 15,
				16, 25, 7, 20, 8, 26, 27, 28, 29
			};
			int[]	idxValidCamIFCh2 = new int[18] {
				0, 35, 36, 30, 37, 38, 31, 32, 33, 34,
				39, 40, 41, 42, 43, 44, 45, 46
			};

			// A new Hashtable replaces m_tblRegCameras, so anything the base put there is
			// discarded and only these four keys remain.
			m_tblRegCameras = new System.Collections.Hashtable();
			m_tblRegCameras.Add(0,			idxValidCamDefaut);
			m_tblRegCameras.Add(1,			idxValidCamIFON);
			m_tblRegCameras.Add(0x00010000,	idxValidCamIFCh1);
			m_tblRegCameras.Add(0x00010001,	idxValidCamIFCh2);

			// 機器圧縮、機能対応一覧
			int[]	compAudio = new int[5] { 1, 3, 4, 6, 7 };
			int[]	compNone = new int[1] { 2 };
			m_tblRegCamComp.Add(19,	compAudio);
			m_tblRegCamComp.Add(20,	compAudio);
			m_tblRegCamComp.Add(37,	compNone);
			m_tblRegCamComp.Add(38,	compNone);
			m_tblRegCamComp.Add(39,	compNone);
			m_tblRegCamComp.Add(40,	compNone);
			m_tblRegCamComp.Add(41,	compNone);
			m_tblRegCamComp.Add(42,	compNone);
			m_tblRegCamComp.Add(43,	compNone);
			m_tblRegCamComp.Add(44,	compNone);
			m_tblRegCamComp.Add(45,	compNone);
			m_tblRegCamComp.Add(46,	compNone);
		}
		/// <summary>
		/// カメラ機種形式番号変換テーブルを作成する
		/// </summary>
		protected override void CreateConvCamModelComp()
		{
			base.CreateConvCamModelComp();

			// Maps a (model << 16 | compression) key to a code. For example, 0x00140006 gives 136,
			// which the model and compression tables map back to model 20 and compression 6. These
			// tables must stay consistent with each other.
			m_tblCamModelComp.Add(0x00130001, 128);
			m_tblCamModelComp.Add(0x00130003, 129);
			m_tblCamModelComp.Add(0x00130004, 130);
			m_tblCamModelComp.Add(0x00130006, 131);
			m_tblCamModelComp.Add(0x00130007, 132);
			m_tblCamModelComp.Add(0x00140001, 133);
			m_tblCamModelComp.Add(0x00140003, 134);
			m_tblCamModelComp.Add(0x00140004, 135);
			m_tblCamModelComp.Add(0x00140006, 136);
			m_tblCamModelComp.Add(0x00140007, 137);
			m_tblCamModelComp.Add(0x00250002, 29);
			m_tblCamModelComp.Add(0x00260002, 30);
			m_tblCamModelComp.Add(0x00270002, 31);
			m_tblCamModelComp.Add(0x00280002, 32);
			m_tblCamModelComp.Add(0x00290002, 33);
			m_tblCamModelComp.Add(0x002A0002, 34);
			m_tblCamModelComp.Add(0x002B0002, 35);
			m_tblCamModelComp.Add(0x002C0002, 36);
			m_tblCamModelComp.Add(0x002D0002, 37);
			m_tblCamModelComp.Add(0x002E0002, 38);
		}

		/// <summary>
		/// 機種圧縮形式コードからIFカード情報を取得する変換テーブルを作成する
		/// </summary>
		protected override void CreateConvCamIfNo()
		{
			base.CreateConvCamIfNo();

			// The IF number depends on the compression, not the model: 128 and 133 both give 17,
			// and 129 and 134 both give 33. Codes 29–38 give 37–46, the same numbers as their
			// models.
			m_tblCamIfNo.Add(128, 17);
			m_tblCamIfNo.Add(129, 33);
			m_tblCamIfNo.Add(130, 34);
			m_tblCamIfNo.Add(131, 35);
			m_tblCamIfNo.Add(132, 36);
			m_tblCamIfNo.Add(133, 17);
			m_tblCamIfNo.Add(134, 33);
			m_tblCamIfNo.Add(135, 34);
			m_tblCamIfNo.Add(136, 35);
			m_tblCamIfNo.Add(137, 36);
			m_tblCamIfNo.Add(29, 37);
			m_tblCamIfNo.Add(30, 38);
			m_tblCamIfNo.Add(31, 39);
			m_tblCamIfNo.Add(32, 40);
			m_tblCamIfNo.Add(33, 41);
			m_tblCamIfNo.Add(34, 42);
			m_tblCamIfNo.Add(35, 43);
			m_tblCamIfNo.Add(36, 44);
			m_tblCamIfNo.Add(37, 45);
			m_tblCamIfNo.Add(38, 46);
		}

		/// <summary>
		/// 機種圧縮形式コードからカメラメーカーコードを取得する変換テーブルを作成する
		/// </summary>
		protected override void CreateConvCamMaker()
		{
			base.CreateConvCamMaker();

			// Codes 128–137 map to maker 0 and codes 29–38 to maker 1.
			m_tblCamMaker.Add(128, 0);
			m_tblCamMaker.Add(129, 0);
			m_tblCamMaker.Add(130, 0);
			m_tblCamMaker.Add(131, 0);
			m_tblCamMaker.Add(132, 0);
			m_tblCamMaker.Add(133, 0);
			m_tblCamMaker.Add(134, 0);
			m_tblCamMaker.Add(135, 0);
			m_tblCamMaker.Add(136, 0);
			m_tblCamMaker.Add(137, 0);
			m_tblCamMaker.Add(29, 1);
			m_tblCamMaker.Add(30, 1);
			m_tblCamMaker.Add(31, 1);
			m_tblCamMaker.Add(32, 1);
			m_tblCamMaker.Add(33, 1);
			m_tblCamMaker.Add(34, 1);
			m_tblCamMaker.Add(35, 1);
			m_tblCamMaker.Add(36, 1);
			m_tblCamMaker.Add(37, 1);
			m_tblCamMaker.Add(38, 1);
		}

		/// <summary>
		/// 機種圧縮形式コードからカメラ機種を取得する変換テーブルを作成する
		/// </summary>
		protected override void CreateConvCamModel()
		{
			base.CreateConvCamModel();

			// Codes 128–132 belong to model 19, 133–137 to model 20, and 29–38 to models 37–46 in
			// order. AdjustRegCamSetting compares these values to detect a model change.
			m_tblCamModel.Add(128, 19);
			m_tblCamModel.Add(129, 19);
			m_tblCamModel.Add(130, 19);
			m_tblCamModel.Add(131, 19);
			m_tblCamModel.Add(132, 19);
			m_tblCamModel.Add(133, 20);
			m_tblCamModel.Add(134, 20);
			m_tblCamModel.Add(135, 20);
			m_tblCamModel.Add(136, 20);
			m_tblCamModel.Add(137, 20);
			m_tblCamModel.Add(29, 37);
			m_tblCamModel.Add(30, 38);
			m_tblCamModel.Add(31, 39);
			m_tblCamModel.Add(32, 40);
			m_tblCamModel.Add(33, 41);
			m_tblCamModel.Add(34, 42);
			m_tblCamModel.Add(35, 43);
			m_tblCamModel.Add(36, 44);
			m_tblCamModel.Add(37, 45);
			m_tblCamModel.Add(38, 46);
		}

		/// <summary>
		/// 機種圧縮形式コードから録画レート指定コードを取得する変換テーブルを作成する
		/// </summary>
		protected override void CreateConvCamCompress()
		{
			base.CreateConvCamCompress();
			// AdjustRegCamSetting picks its rate branch from these values. Codes 29–38 all map to
			// compression 2.
			m_tblCamCompress.Add(128, 1);
			m_tblCamCompress.Add(129, 3);
			m_tblCamCompress.Add(130, 4);
			m_tblCamCompress.Add(131, 6);
			m_tblCamCompress.Add(132, 7);
			m_tblCamCompress.Add(133, 1);
			m_tblCamCompress.Add(134, 3);
			m_tblCamCompress.Add(135, 4);
			m_tblCamCompress.Add(136, 6);
			m_tblCamCompress.Add(137, 7);
			m_tblCamCompress.Add(29, 2);
			m_tblCamCompress.Add(30, 2);
			m_tblCamCompress.Add(31, 2);
			m_tblCamCompress.Add(32, 2);
			m_tblCamCompress.Add(33, 2);
			m_tblCamCompress.Add(34, 2);
			m_tblCamCompress.Add(35, 2);
			m_tblCamCompress.Add(36, 2);
			m_tblCamCompress.Add(37, 2);
			m_tblCamCompress.Add(38, 2);
		}

		/// <summary>
		/// カメラ接続性テーブルを作成する
		/// </summary>
		protected override void CreateSettableCamNetPort()
		{
			base.CreateSettableCamNetPort();

			// ネットワークポートを設定できない機種を追加する
			if (false == m_tblModelUnsettableCamNetPort.ContainsKey(RecProperties.RecRegstCam.SetupAx241Su))
			{
				m_tblModelUnsettableCamNetPort.Add(RecProperties.RecRegstCam.SetupAx241Su, null);
			}
			if (false == m_tblModelUnsettableCamNetPort.ContainsKey(RecProperties.RecRegstCam.SetupAx241Sm))
			{
				m_tblModelUnsettableCamNetPort.Add(RecProperties.RecRegstCam.SetupAx241Sm, null);
			}
			if (false == m_tblModelUnsettableCamNetPort.ContainsKey(RecProperties.RecRegstCam.SetupAx241QCh1u))
			{
				m_tblModelUnsettableCamNetPort.Add(RecProperties.RecRegstCam.SetupAx241QCh1u, null);
			}
			if (false == m_tblModelUnsettableCamNetPort.ContainsKey(RecProperties.RecRegstCam.SetupAx241QCh2u))
			{
				m_tblModelUnsettableCamNetPort.Add(RecProperties.RecRegstCam.SetupAx241QCh2u, null);
			}
			if (false == m_tblModelUnsettableCamNetPort.ContainsKey(RecProperties.RecRegstCam.SetupAx241QCh3u))
			{
				m_tblModelUnsettableCamNetPort.Add(RecProperties.RecRegstCam.SetupAx241QCh3u, null);
			}
			if (false == m_tblModelUnsettableCamNetPort.ContainsKey(RecProperties.RecRegstCam.SetupAx241QCh4u))
			{
				m_tblModelUnsettableCamNetPort.Add(RecProperties.RecRegstCam.SetupAx241QCh4u, null);
			}
			if (false == m_tblModelUnsettableCamNetPort.ContainsKey(RecProperties.RecRegstCam.SetupAx241QCh1m))
			{
				m_tblModelUnsettableCamNetPort.Add(RecProperties.RecRegstCam.SetupAx241QCh1m, null);
			}
			if (false == m_tblModelUnsettableCamNetPort.ContainsKey(RecProperties.RecRegstCam.SetupAx241QCh2m))
			{
				m_tblModelUnsettableCamNetPort.Add(RecProperties.RecRegstCam.SetupAx241QCh2m, null);
			}
			if (false == m_tblModelUnsettableCamNetPort.ContainsKey(RecProperties.RecRegstCam.SetupAx241QCh3m))
			{
				m_tblModelUnsettableCamNetPort.Add(RecProperties.RecRegstCam.SetupAx241QCh3m, null);
			}
			if (false == m_tblModelUnsettableCamNetPort.ContainsKey(RecProperties.RecRegstCam.SetupAx241QCh4m))
			{
				m_tblModelUnsettableCamNetPort.Add(RecProperties.RecRegstCam.SetupAx241QCh4m, null);
			}
		}

		/// <summary>
		/// カメラIFカード番号のオプション値を取得する
		/// </summary>
		/// <param name="propOptions">オプション値(順序依存の無い配列で返却される)</param>
		/// <returns>処理結果</returns>
		protected override int GetOptCamIfNo(ref int[] propOptions)
		{
			int	ret;

			// On a non-zero base result, that result is returned and propOptions is left as the
			// base set it.
			ret = base.GetOptCamIfNo(ref propOptions);
			if (0 != ret)
			{
				// オプション値の取得に失敗した場合
				return (ret);
			}

			System.Collections.Generic.List<int>	tmpOpts = new System.Collections.Generic.List<int>();
			int	optCnt;
			int	i;

			optCnt = propOptions.Length;
			for (i=0; i<optCnt; i++)
			{
				tmpOpts.Add(propOptions[i]);
			}

			// Values are appended after the base options without de-duplication: 17 and 33–36 are
			// each added twice here, and may also already be in the base list.
			tmpOpts.Add(17);
			tmpOpts.Add(33);
			tmpOpts.Add(34);
			tmpOpts.Add(35);
			tmpOpts.Add(36);
			tmpOpts.Add(17);
			tmpOpts.Add(33);
			tmpOpts.Add(34);
			tmpOpts.Add(35);
			tmpOpts.Add(36);
			tmpOpts.Add(37);
			tmpOpts.Add(38);
			tmpOpts.Add(39);
			tmpOpts.Add(40);
			tmpOpts.Add(41);
			tmpOpts.Add(42);
			tmpOpts.Add(43);
			tmpOpts.Add(44);
			tmpOpts.Add(45);
			tmpOpts.Add(46);

			propOptions = tmpOpts.ToArray();

			return (0);
		}
		/// <summary>
		/// カメラ機種形式コードのオプション値を取得する
		/// </summary>
		/// <param name="propOptions">オプション値</param>
		/// <returns>処理結果</returns>
		protected override int GetOptCamNetModelCompress(ref int[] propOptions)
		{
			int	ret;

			// On failure the base's code is passed through and nothing is appended.
			ret = base.GetOptCamNetModelCompress(ref propOptions);
			if (0 != ret)
			{
				// オプション値の取得に失敗した場合
				return (ret);
			}

			System.Collections.Generic.List<int>	tmpOpts = new System.Collections.Generic.List<int>();
			int	optCnt;
			int	i;

			optCnt = propOptions.Length;
			for (i=0; i<optCnt; i++)
			{
				tmpOpts.Add(propOptions[i]);
			}

			// 選択値リスト(機種形式)
			tmpOpts.Add(128);
			tmpOpts.Add(129);
			tmpOpts.Add(130);
			tmpOpts.Add(131);
			tmpOpts.Add(132);
			tmpOpts.Add(133);
			tmpOpts.Add(134);
			tmpOpts.Add(135);
			tmpOpts.Add(136);
			tmpOpts.Add(137);
			tmpOpts.Add(29);
			tmpOpts.Add(30);
			tmpOpts.Add(31);
			tmpOpts.Add(32);
			tmpOpts.Add(33);
			tmpOpts.Add(34);
			tmpOpts.Add(35);
			tmpOpts.Add(36);
			tmpOpts.Add(37);
			tmpOpts.Add(38);

			propOptions = tmpOpts.ToArray();

			return (0);
		}
	}
}
