/*
 * Builds a binary .pcs file in the save folder from an optional .dat file with the same base name,
 * an edit-set byte block and scene data. Each method first works out offsets and sizes, then
 * writes a fixed 28-byte header: a two-character marker, a 16-bit version and six 32-bit fields,
 * each with its bytes reversed from host order. The .dat bytes, the set block and the scene data
 * follow the header. CreatePCSFileVer2 takes one scene block; the two list variants join one block
 * per entry and differ in header version and in how many bytes of the summed scene count they
 * write. Any exception is logged and returned as one fixed error code, and the elapsed time goes
 * to debug output.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

///◆VS2010移行対応(ここから)
using System.Diagnostics;
///◆VS2010移行対応(ここまで)

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl			// VS2010移行対応
{
	/// <summary>
	/// カメラAPLL.
	/// </summary>
	public partial class CamCtrl : DeviceCtrl
	{
		#region 書き込み処理
		/// <summary>
		/// PCSファイルを生成する。
		/// </summary>
		/// <param name="strWinSavePath">保存フォルダパス</param>
		/// <param name="strWinSaveFileName">保存ファイル名</param>
		/// <param name="bsetData">編集セット情報</param>
		/// <param name="numData">シーン数</param>
		/// <param name="addData">シーン情報</param>
		/// <param name="sizeData">シーンサイズ情報</param>
		/// <param name="bCamEvr">ネットワーク設定情報</param>
		/// <returns>DLL用リターンコード</returns>
		protected Int32 CreatePCSFileVer2(
			String strWinSavePath,
			String strWinSaveFileName,
			ref Byte[] bsetData,
			ref Byte[] numData,
			ref Byte[] addData,
			ref Byte[] sizeData,
			ref Byte[] bCamEvr)
		{
			// Stays 0 when the save folder does not exist, because then nothing is written and no
			// return code is built.
			Int32 iRetSts = 0;
			// Start time for the elapsed-time line written in the finally block.
			DateTime tsStart = DateTime.Now;
			try
			{
				//------------------------------------------
				// 変数宣言
				//------------------------------------------
				int ida = 0;
				// Value for the last header field; it stays 0 unless both a scene count and camera
				// data are present.
				int iSize = 0;

				byte[] ida1 = null;
				byte[] ida2 = null;
				byte[] ida3 = null;
				byte[] ida4 = null;

				byte[] ida5 = null;
				byte[] ida6 = null;

				byte[] ida7 = null;
				byte[] ida8 = null;

				String sFmr = string.Empty;

				//-------------------------------------------------------------------
				// .datファイル情報を取得
				//-------------------------------------------------------------------
				String dfp = string.Format("{0}\\{1}{2}", strWinSavePath, strWinSaveFileName, ".dat");
				int datSize = 0;
				byte[] d = null;
				// The .dat file is optional. When it exists, its whole content is copied right
				// after the header and its length moves every later offset.
				if (File.Exists(dfp))
				{
					d = File.ReadAllBytes(dfp);
					datSize = d.Length;
				}
				else
				{
					datSize = 0;
				}
				//-------------------------------------------------------------------
				/// セット情報のインデックス、サイズ初期化
				//-------------------------------------------------------------------
				int si;
				int ss;
				if (null != bsetData)
				{
					// The set block starts after the 28-byte header and the .dat bytes; for
					// example, a 100-byte .dat gives offset 128. Without set data, both offset and
					// size are written as 0.
					si = 28 + datSize;
					ss = bsetData.Length;
				}
				else
				{
					si = 0;
					ss = 0;
				}

				int iNumberOfScene;

				//-------------------------------------------------------------------
				/// シーン情報のインデックス、サイズ初期化
				//-------------------------------------------------------------------
				if (null != numData)
				{
					// Only the first byte is read as the scene count, so the count ranges from 0
					// to 255. A byte's decimal text always parses, so this fallback branch is not
					// reached.
					if (!int.TryParse(numData[0].ToString(), out iNumberOfScene))
					{
						iNumberOfScene = 0;
					}

					//-------------------------------------------------------------------
					// カメラEVRファイルで有効なデータがない場合
					// シーン情報分のインデックス加算処理はスキップする
					//-------------------------------------------------------------------
					if (null != bCamEvr && iNumberOfScene != 0)
					{
						// The scene region starts right after the set block, for example 128 + 40
						// = 168. Its size is the camera block plus scene info plus size info,
						// minus one; with 10, 20 and 1 bytes that is 30. A null addData or
						// sizeData here throws and ends in the error return.
						ida = si + ss;
						iSize = bCamEvr.Length + addData.Length - 1 + sizeData.Length;
					}
					else
					{
						// Without camera data or with a zero count, both scene header fields are
						// written as 0.
						ida = 0;
						iSize = 0;
					}
				}
				else
				{
					iNumberOfScene = 0;

					ida = 0;

					iSize = 0;
				}


				if (Directory.Exists(strWinSavePath))
				{
					//-------------------------------------------------------------------
					// ファイルストリームを開く
					//-------------------------------------------------------------------
					String path = string.Format("{0}\\{1}{2}", strWinSavePath, strWinSaveFileName, ".pcs");
					// FileMode.Create replaces any existing .pcs file of the same name.
					FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);

					#region 変数初期化処理：書き込みファイルの各種情報を作る
					sFmr = "CS";

					// Two-byte marker at offset 0. Both characters are ASCII, so UTF-8 gives
					// exactly 2 bytes.
					ida1 = System.Text.Encoding.UTF8.GetBytes(sFmr);

					ushort ver = 2;

					// BitConverter returns bytes in host order. Reversing them stores the field
					// big-endian on a little-endian machine, so version 2 becomes 00 02.
					byte[] ts1 = BitConverter.GetBytes(ver);

					ida2 = new byte[ts1.Length];
					for (int j = 0; j < ts1.Length; j++)
					{
						ida2[j] = ts1[ts1.Length - j - 1];
					}

					// Header length: 2 + 2 + 6 × 4 = 28 bytes. This is why the set offset starts
					// at 28.
					int jd = 28;

					byte[] ts2 = BitConverter.GetBytes(jd);

					ida3 = new byte[ts2.Length];
					for (int j = 0; j < ts2.Length; j++)
					{
						ida3[j] = ts2[ts2.Length - j - 1];
					}


					byte[] ts3 = BitConverter.GetBytes(datSize);

					ida4 = new byte[ts3.Length];
					for (int j = 0; j < ts3.Length; j++)
					{
						ida4[j] = ts3[ts3.Length - j - 1];
					}

					// Set-block offset; for example, 128 is stored as 00 00 00 80.
					byte[] ts4 = BitConverter.GetBytes(si);

					ida5 = new byte[ts4.Length];
					for (int j = 0; j < ts4.Length; j++)
					{
						ida5[j] = ts4[ts4.Length - j - 1];
					}

					byte[] ts5 = BitConverter.GetBytes(ss);

					ida6 = new byte[ts5.Length];
					for (int j = 0; j < ts5.Length; j++)
					{
						ida6[j] = ts5[ts5.Length - j - 1];
					}

					byte[] ts6 = BitConverter.GetBytes(ida);

					ida7 = new byte[ts6.Length];
					for (int j = 0; j < ts6.Length; j++)
					{
						ida7[j] = ts6[ts6.Length - j - 1];
					}

					byte[] ts7 = BitConverter.GetBytes(iSize);

					ida8 = new byte[ts7.Length];
					for (int j = 0; j < ts7.Length; j++)
					{
						ida8[j] = ts7[ts7.Length - j - 1];
					}

					// Buffer for the whole 28-byte header.
					byte[] t = new byte[
						ida2.Length +
						ida3.Length +
						ida4.Length +

						ida5.Length +
						ida6.Length +
						ida7.Length +
						ida8.Length +
						ida1.Length];


					// Fields land at offsets 0, 2, 4, 8, 12, 16, 20 and 24. The ida3.Length * 2
					// terms count ida3 and ida4 together, so these offsets hold only while every
					// int field stays 4 bytes.
					ida1.CopyTo(t, 0); // 0:FMR
					ida2.CopyTo(t, ida1.Length);
					ida3.CopyTo(t, ida2.Length + ida1.Length);
					ida4.CopyTo(t, ida3.Length + ida2.Length + ida1.Length);
					ida5.CopyTo(t, ida3.Length * 2 + (ida2.Length + ida1.Length));
					ida6.CopyTo(t, ida3.Length * 2 + (ida5.Length + ida2.Length + ida1.Length));
					ida7.CopyTo(t, ida3.Length * 2 + (ida6.Length + ida5.Length + ida2.Length + ida1.Length));
					ida8.CopyTo(t, ida3.Length * 2 + (ida7.Length + ida6.Length + ida5.Length + ida2.Length + ida1.Length));
					#endregion


					#region PCSデータ作成：PCSファイル生成
					// The write order must match the offsets stored in the header: header, .dat,
					// set block, then scene data.
					for (int a = 0; a < t.Length; ++a)
					{
						fs.WriteByte(t[a]);
					}

					if (null != d)
					{

						for (int i = 0; i < d.Length; i++)
						{
							fs.WriteByte(d[i]);
						}
					}

					if (null != bsetData)
					{
						for (int i = 0; i < bsetData.Length; i++)
						{
							fs.WriteByte(bsetData[i]);
						}
					}

					// The scene data is written whenever the count is nonzero, even when the
					// header's scene fields were left 0.
					if (iNumberOfScene != 0)
					{
						if (null != numData)
						{
							// The caller's two count bytes are written in swapped order, index 1
							// then index 0. numData needs at least two bytes here; otherwise the
							// exception ends in the error return.
							fs.WriteByte(numData[1]);
							fs.WriteByte(numData[0]);
						}


						if (null != addData)
						{
							for (int i = 0; i < addData.Length; i++)
							{
								fs.WriteByte(addData[i]);
							}
						}

						if (null != sizeData)
						{
							// Only the first byte of sizeData goes into the file.
							fs.WriteByte(sizeData[0]);
						}

						if (null != bCamEvr)
						{
							for (int i = 0; i < bCamEvr.Length; i++)
							{
								fs.WriteByte(bCamEvr[i]);
							}
						}
					}

					#endregion PCSデータ作成処理

					#region 終了処理


					t = null;
					ida1 = null;
					ida2 = null;
					ida3 = null;
					ida4 = null;
					ida5 = null;
					ida6 = null;
					ida7 = null;
					ida8 = null;

					fs.Close();

					#endregion 終了処理


					// Success code, set only after the stream is closed.
					iRetSts = MakeDllRetCode(DLL_OK, DLL_OK);
				}
			}
			catch (AdminConsoleException Exp)
			{
				WriteAppLog(Exp);
				// Both exception kinds map to the same code pair, so callers cannot tell them
				// apart by the return value.
				iRetSts = MakeDllRetCode(7062, 5002);
			}
			catch (Exception ex)
			{
				WriteAppLog(ex);
				iRetSts = MakeDllRetCode(7062, 5002);
			}
			finally
			{
				string rst = string.Empty;
				// The result text only labels the debug timing line; it does not change the return
				// value.
				if (IsSuccess(iRetSts))
				{
					rst = "OK";
				}
				else
				{
					rst = "NG";
				}
				var tsEnd = DateTime.Now - tsStart;
				Debug.WriteLine(string.Format("【所要時間】PCSファイル生成処理: {0}秒 結果:{1}", tsEnd.TotalSeconds, rst));
			}

			return iRetSts;
		}

		/// <summary>
		/// PCSファイルを生成する。
		/// </summary>
		/// <param name="strWinSavePath">保存フォルダパス</param>
		/// <param name="strWinSaveFileName">保存ファイル名</param>
		/// <param name="bsetData">編集セット情報</param>
		/// <param name="numDataList">シーン数</param>
		/// <param name="addDataList">シーン情報</param>
		/// <param name="sizeDataList">シーンサイズ情報</param>
		/// <param name="bCamEvrList">ネットワーク設定情報</param>
		/// <returns>DLL用リターンコード</returns>
		/// <remarks>n個の編集素材のPCSファイルを生成する</remarks>
		protected Int32 CreatePCSFile_Multi(
			String strWinSavePath,
			String strWinSaveFileName,
			ref Byte[] bsetData,
			ref ArrayList numDataList,
			ref ArrayList addDataList,
			ref ArrayList sizeDataList,
			ref ArrayList bCamEvrList)
		{
			Int32 iRetSts = 0;
			DateTime tsStart = DateTime.Now;
			try
			{
				//------------------------------------------
				// 変数宣言
				//------------------------------------------
				int ida = 0;

				// Running size of the scene region across all entries; it becomes the last header
				// field.
				int iTotalE = 0;

				byte[] ida1 = null;
				byte[] ida2 = null;
				byte[] ida3 = null;
				byte[] ida4 = null;

				byte[] ida5 = null;
				byte[] ida6 = null;

				byte[] ida7 = null;
				byte[] ida8 = null;

				byte[] numDataByte = null;
				byte[] addDataByte = null;
				byte[] sizeDataByte = null;
				byte[] camEvrDataByte = null;

				String sFmr = string.Empty;


				//-------------------------------------------------------------------
				// .datファイル情報を取得
				//-------------------------------------------------------------------
				String dfp = string.Format("{0}\\{1}{2}", strWinSavePath, strWinSaveFileName, ".dat");
				int datSize = 0;
				byte[] d = null;
				if (File.Exists(dfp))
				{
					d = File.ReadAllBytes(dfp);
					datSize = d.Length;
				}
				else
				{
					datSize = 0;
				}
				//-------------------------------------------------------------------
				/// セット情報のインデックス、サイズ初期化
				//-------------------------------------------------------------------
				int si;
				int ss;
				if (null != bsetData)
				{
					si = 28 + datSize;
					ss = bsetData.Length;
				}
				else
				{
					si = 0;
					ss = 0;
				}

				int sceneCount;
				int iNumberOfScene_Total = 0;

				//-------------------------------------------------------------------
				/// シーン情報のインデックス、サイズ初期化
				//-------------------------------------------------------------------
				if (numDataList != null)
				{
					// numDataList drives the loop. bCamEvrList and sizeDataList are read with the
					// same index, so each needs at least as many entries.
					for (int cnt = 0; cnt < numDataList.Count; cnt++)
					{
						numDataByte = (byte[])numDataList[cnt];
						if (!int.TryParse(numDataByte[0].ToString(), out sceneCount))
						{
							iNumberOfScene_Total = 0;
						}
						else
						{
							// The total scene count is the sum of each entry's first byte.
							iNumberOfScene_Total = iNumberOfScene_Total + sceneCount;
						}


						//-------------------------------------------------------------------
						// ロード後のシーン編集情報がNULLだったら処理しない
						//-------------------------------------------------------------------
						if (null != (byte[])bCamEvrList[cnt] && iNumberOfScene_Total != 0)
						{
							numDataByte = (byte[])numDataList[cnt];
							sizeDataByte = (byte[])sizeDataList[cnt];
							camEvrDataByte = (byte[])bCamEvrList[cnt];

							int idaWork = si + ss;
							// Accumulates per entry. For two entries with 2-byte count data,
							// 1-byte size data, and 10 and 20 camera bytes: the first gives 1 + 10
							// − 1 + 2 + 0 = 12, and the second gives 1 + 20 − 1 + 2 + 12 = 34.
							int iTotalEWork = sizeDataByte.Length + camEvrDataByte.Length - 1 + (numDataByte.Length + iTotalE);

							ida = idaWork;
							iTotalE = iTotalEWork;
						}
						else if (0 == iNumberOfScene_Total)
						{
							// While no scenes have been counted yet, the scene offset and size
							// stay 0.
							ida = 0;
							iTotalE = 0;
						}
					}
				}
				else
				{
					sceneCount = 0;

					ida = 0;
					iTotalE = 0;
				}

				numDataByte = null;
				if (iNumberOfScene_Total > 0)
				{
					// The total becomes 4 host-order bytes, and only its low part is written
					// later. It stays null when there are no scenes, which skips the count byte.
					numDataByte = BitConverter.GetBytes(iNumberOfScene_Total);
				}



				if (Directory.Exists(strWinSavePath))
				{
					//-------------------------------------------------------------------
					// ファイルストリームを開く
					//-------------------------------------------------------------------
					String path = string.Format("{0}\\{1}{2}", strWinSavePath, strWinSaveFileName, ".pcs");
					FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);

					#region 変数初期化処理：書き込みファイルの各種情報を作る
					sFmr = "CS";

					ida1 = System.Text.Encoding.UTF8.GetBytes(sFmr);

					// This list variant writes header version 1.
					ushort ver = 1;

					byte[] ts1 = BitConverter.GetBytes(ver);

					ida2 = new byte[ts1.Length];
					for (int j = 0; j < ts1.Length; j++)
					{
						ida2[j] = ts1[ts1.Length - j - 1];
					}

					int jd = 28;

					byte[] ts2 = BitConverter.GetBytes(jd);

					ida3 = new byte[ts2.Length];
					for (int j = 0; j < ts2.Length; j++)
					{
						ida3[j] = ts2[ts2.Length - j - 1];
					}


					byte[] ts3 = BitConverter.GetBytes(datSize);

					ida4 = new byte[ts3.Length];
					for (int j = 0; j < ts3.Length; j++)
					{
						ida4[j] = ts3[ts3.Length - j - 1];
					}

					byte[] ts4 = BitConverter.GetBytes(si);

					ida5 = new byte[ts4.Length];
					for (int j = 0; j < ts4.Length; j++)
					{
						ida5[j] = ts4[ts4.Length - j - 1];
					}

					byte[] ts5 = BitConverter.GetBytes(ss);

					ida6 = new byte[ts5.Length];
					for (int j = 0; j < ts5.Length; j++)
					{
						ida6[j] = ts5[ts5.Length - j - 1];
					}

					byte[] ts6 = BitConverter.GetBytes(ida);

					ida7 = new byte[ts6.Length];
					for (int j = 0; j < ts6.Length; j++)
					{
						ida7[j] = ts6[ts6.Length - j - 1];
					}

					byte[] ts7 = BitConverter.GetBytes(iTotalE);

					ida8 = new byte[ts7.Length];
					for (int j = 0; j < ts7.Length; j++)
					{
						ida8[j] = ts7[ts7.Length - j - 1];
					}

					byte[] t = new byte[
						ida2.Length +
						ida3.Length +
						ida4.Length +

						ida5.Length +
						ida6.Length +
						ida7.Length +
						ida8.Length +
						ida1.Length];


					ida1.CopyTo(t, 0); // 0:FMR
					ida2.CopyTo(t, ida1.Length);
					ida3.CopyTo(t, ida2.Length + ida1.Length);
					ida4.CopyTo(t, ida3.Length + ida2.Length + ida1.Length);
					ida5.CopyTo(t, ida3.Length * 2 + (ida2.Length + ida1.Length));
					ida6.CopyTo(t, ida3.Length * 2 + (ida5.Length + ida2.Length + ida1.Length));
					ida7.CopyTo(t, ida3.Length * 2 + (ida6.Length + ida5.Length + ida2.Length + ida1.Length));
					ida8.CopyTo(t, ida3.Length * 2 + (ida7.Length + ida6.Length + ida5.Length + ida2.Length + ida1.Length));
					#endregion

					#region PCSデータ作成：PCSファイル生成

					for (int a = 0; a < t.Length; ++a)
					{
						fs.WriteByte(t[a]);
					}

					if (null != d)
					{
						for (int i = 0; i < d.Length; i++)
						{
							fs.WriteByte(d[i]);
						}
					}

					if (null != bsetData)
					{
						for (int i = 0; i < bsetData.Length; i++)
						{
							fs.WriteByte(bsetData[i]);
						}
					}


					// Writes a single byte of the total. On a little-endian machine this is the
					// low byte, so only totals up to 255 are stored exactly.
					if (null != numDataByte)
					{
						fs.WriteByte(numDataByte[0]);
					}

					// Entries are written in list order, each as its scene info, one size byte and
					// its camera block. A null part of an entry is skipped, but the lists
					// themselves must not be null here.
					if (iNumberOfScene_Total != 0)
					{
						for (int i = 0; i < numDataList.Count; i++)
						{
							addDataByte = (byte[])addDataList[i];
							if (null != addDataByte)
							{
								for (int j = 0; j < addDataByte.Length; j++)
								{
									fs.WriteByte(addDataByte[j]);
								}
							}

							sizeDataByte = (byte[])sizeDataList[i];
							if (null != sizeDataByte)
							{
								fs.WriteByte(sizeDataByte[0]);
							}

							camEvrDataByte = (byte[])bCamEvrList[i];
							if (null != camEvrDataByte)
							{
								for (int j = 0; j < camEvrDataByte.Length; j++)
								{
									fs.WriteByte(camEvrDataByte[j]);
								}
							}
						}
					}




					t = null;

					ida1 = null;
					ida2 = null;
					ida3 = null;
					ida4 = null;
					ida5 = null;
					ida6 = null;
					ida7 = null;
					ida8 = null;


					//-------------------------------------------------------------------
					// ファイルストリームを閉じる
					//-------------------------------------------------------------------
					fs.Close();

					#endregion PCSデータ作成処理
					// Success code, set only after the stream is closed.
					iRetSts = MakeDllRetCode(DLL_OK, DLL_OK);
				}
			}
			catch (AdminConsoleException Exp)
			{
				WriteAppLog(Exp);
				iRetSts = MakeDllRetCode(7062, 5002);
			}
			catch (Exception ex)
			{
				WriteAppLog(ex);
				// Same logging and error code as the single-block method.
				iRetSts = MakeDllRetCode(7062, 5002);
			}
			finally
			{
				string rst = string.Empty;
				if (IsSuccess(iRetSts))
				{
					rst = "OK";
				}
				else
				{
					rst = "NG";
				}
				var tsEnd = DateTime.Now - tsStart;
				Debug.WriteLine(string.Format("【所要時間】PCSファイル生成処理: {0}秒 結果:{1}", tsEnd.TotalSeconds, rst));
			}
			return iRetSts;
		}

		/// <summary>
		/// PCSファイルを生成する。
		/// </summary>
		/// <param name="strWinSavePath">保存フォルダパス</param>
		/// <param name="strWinSaveFileName">保存ファイル名</param>
		/// <param name="bsetData">編集セット情報</param>
		/// <param name="numDataList">シーン数</param>
		/// <param name="addDataList">シーン情報</param>
		/// <param name="sizeDataList">シーンサイズ情報</param>
		/// <param name="bCamEvrList">ネットワーク設定情報</param>
		/// <returns>DLL用リターンコード</returns>
		/// <remarks>n個の編集素材のPCSファイルを生成する</remarks>
		protected Int32 CreatePCSFile_MultiVer2(
			String strWinSavePath,
			String strWinSaveFileName,
			ref Byte[] bsetData,
			ref ArrayList numDataList,
			ref ArrayList addDataList,
			ref ArrayList sizeDataList,
			ref ArrayList bCamEvrList)
		{
			Int32 iRetSts = 0;
			DateTime tsStart = DateTime.Now;
			try
			{
				//------------------------------------------
				// 変数宣言
				//------------------------------------------
				int ida = 0;

				// Running size of the scene region, summed as in the version-1 list variant.
				int iTotalE = 0;

				byte[] ida1 = null;
				byte[] ida2 = null;
				byte[] ida3 = null;
				byte[] ida4 = null;

				byte[] ida5 = null;
				byte[] ida6 = null;

				byte[] ida7 = null;
				byte[] ida8 = null;

				byte[] numDataByte = null;
				byte[] addDataByte = null;
				byte[] sizeDataByte = null;
				byte[] camEvrDataByte = null;

				String sFmr = string.Empty;


				//-------------------------------------------------------------------
				// .datファイル情報を取得
				//-------------------------------------------------------------------
				String dfp = string.Format("{0}\\{1}{2}", strWinSavePath, strWinSaveFileName, ".dat");
				int datSize = 0;
				byte[] d = null;
				if (File.Exists(dfp))
				{
					d = File.ReadAllBytes(dfp);
					datSize = d.Length;
				}
				else
				{
					datSize = 0;
				}
				//-------------------------------------------------------------------
				/// セット情報のインデックス、サイズ初期化
				//-------------------------------------------------------------------
				int si;
				int ss;
				if (null != bsetData)
				{
					si = 28 + datSize;
					ss = bsetData.Length;
				}
				else
				{
					si = 0;
					ss = 0;
				}

				int sceneCount;
				int iNumberOfScene_Total = 0;

				//-------------------------------------------------------------------
				/// シーン情報のインデックス、サイズ初期化
				//-------------------------------------------------------------------
				if (numDataList != null)
				{
					// Same accumulation as the version-1 list variant: the count is the sum of
					// first bytes, and the sizes are added for entries with camera data.
					for (int cnt = 0; cnt < numDataList.Count; cnt++)
					{
						numDataByte = (byte[])numDataList[cnt];
						if (!int.TryParse(numDataByte[0].ToString(), out sceneCount))
						{
							iNumberOfScene_Total = 0;
						}
						else
						{
							iNumberOfScene_Total = iNumberOfScene_Total + sceneCount;
						}


						//-------------------------------------------------------------------
						// ロード後のシーン編集情報がNULLだったら処理しない
						//-------------------------------------------------------------------
						if (null != (byte[])bCamEvrList[cnt] && iNumberOfScene_Total != 0)
						{
							numDataByte = (byte[])numDataList[cnt];
							sizeDataByte = (byte[])sizeDataList[cnt];
							camEvrDataByte = (byte[])bCamEvrList[cnt];

							int idaWork = si + ss;
							// With the two-entry example (10 and 20 camera bytes), this yields 12
							// and then 34.
							int iTotalEWork = sizeDataByte.Length + camEvrDataByte.Length - 1 + (numDataByte.Length + iTotalE);

							ida = idaWork;
							iTotalE = iTotalEWork;
						}
						else if (0 == iNumberOfScene_Total)
						{
							ida = 0;
							iTotalE = 0;
						}
					}
				}
				else
				{
					sceneCount = 0;

					ida = 0;
					iTotalE = 0;
				}

				numDataByte = null;
				if (iNumberOfScene_Total > 0)
				{
					// The total becomes 4 host-order bytes; only the two low bytes are written
					// below.
					numDataByte = BitConverter.GetBytes(iNumberOfScene_Total);
				}


				if (Directory.Exists(strWinSavePath))
				{
					//-------------------------------------------------------------------
					// ファイルストリームを開く
					//-------------------------------------------------------------------
					String path = string.Format("{0}\\{1}{2}", strWinSavePath, strWinSaveFileName, ".pcs");
					FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);

					#region 変数初期化処理：書き込みファイルの各種情報を作る
					sFmr = "CS";

					ida1 = System.Text.Encoding.UTF8.GetBytes(sFmr);

					// Version 2 header; the layout is otherwise the same as the other two methods.
					ushort ver = 2;

					byte[] ts1 = BitConverter.GetBytes(ver);

					ida2 = new byte[ts1.Length];
					for (int j = 0; j < ts1.Length; j++)
					{
						ida2[j] = ts1[ts1.Length - j - 1];
					}

					int jd = 28;

					byte[] ts2 = BitConverter.GetBytes(jd);

					ida3 = new byte[ts2.Length];
					for (int j = 0; j < ts2.Length; j++)
					{
						ida3[j] = ts2[ts2.Length - j - 1];
					}


					// Length of the .dat content, which is also the gap between the header and the
					// set block.
					byte[] ts3 = BitConverter.GetBytes(datSize);

					ida4 = new byte[ts3.Length];
					for (int j = 0; j < ts3.Length; j++)
					{
						ida4[j] = ts3[ts3.Length - j - 1];
					}

					byte[] ts4 = BitConverter.GetBytes(si);

					ida5 = new byte[ts4.Length];
					for (int j = 0; j < ts4.Length; j++)
					{
						ida5[j] = ts4[ts4.Length - j - 1];
					}

					byte[] ts5 = BitConverter.GetBytes(ss);

					ida6 = new byte[ts5.Length];
					for (int j = 0; j < ts5.Length; j++)
					{
						ida6[j] = ts5[ts5.Length - j - 1];
					}

					byte[] ts6 = BitConverter.GetBytes(ida);

					ida7 = new byte[ts6.Length];
					for (int j = 0; j < ts6.Length; j++)
					{
						ida7[j] = ts6[ts6.Length - j - 1];
					}

					byte[] ts7 = BitConverter.GetBytes(iTotalE);

					ida8 = new byte[ts7.Length];
					for (int j = 0; j < ts7.Length; j++)
					{
						ida8[j] = ts7[ts7.Length - j - 1];
					}


					byte[] t = new byte[
						ida2.Length +
						ida3.Length +
						ida4.Length +

						ida5.Length +
						ida6.Length +
						ida7.Length +
						ida8.Length +
						ida1.Length];


					// Same fixed header offsets as above; every field except the marker and
					// version must stay 4 bytes.
					ida1.CopyTo(t, 0); // 0:FMR
					ida2.CopyTo(t, ida1.Length);
					ida3.CopyTo(t, ida2.Length + ida1.Length);
					ida4.CopyTo(t, ida3.Length + ida2.Length + ida1.Length);
					ida5.CopyTo(t, ida3.Length * 2 + (ida2.Length + ida1.Length));
					ida6.CopyTo(t, ida3.Length * 2 + (ida5.Length + ida2.Length + ida1.Length));
					ida7.CopyTo(t, ida3.Length * 2 + (ida6.Length + ida5.Length + ida2.Length + ida1.Length));
					ida8.CopyTo(t, ida3.Length * 2 + (ida7.Length + ida6.Length + ida5.Length + ida2.Length + ida1.Length));
					#endregion


					#region PCSデータ作成：PCSファイル生成

					for (int a = 0; a < t.Length; ++a)
					{
						fs.WriteByte(t[a]);
					}

					if (null != d)
					{
						for (int i = 0; i < d.Length; i++)
						{
							fs.WriteByte(d[i]);
						}
					}

					if (null != bsetData)
					{
						for (int i = 0; i < bsetData.Length; i++)
						{
							fs.WriteByte(bsetData[i]);
						}
					}

					// Unlike the version-1 list variant, the count is written only inside this
					// check, and as two bytes.
					if (iNumberOfScene_Total != 0)
					{

						if (null != numDataByte)
						{
							// Writes the two low bytes of the total, high byte first on a
							// little-endian machine. For example, a total of 5 gives 05 00 00 00
							// from BitConverter and writes 00 05.
							fs.WriteByte(numDataByte[1]);
							fs.WriteByte(numDataByte[0]);
						}

						// Each entry adds its scene info, first size byte and camera block, in the
						// same list order used for the size total.
						for (int i = 0; i < numDataList.Count; i++)
						{


							addDataByte = (byte[])addDataList[i];
							if (null != addDataByte)
							{
								for (int j = 0; j < addDataByte.Length; j++)
								{
									fs.WriteByte(addDataByte[j]);
								}
							}

							sizeDataByte = (byte[])sizeDataList[i];
							if (null != sizeDataByte)
							{
								fs.WriteByte(sizeDataByte[0]);
							}

							camEvrDataByte = (byte[])bCamEvrList[i];
							if (null != camEvrDataByte)
							{
								for (int j = 0; j < camEvrDataByte.Length; j++)
								{
									fs.WriteByte(camEvrDataByte[j]);
								}
							}
						}
					}


					t = null;

					ida1 = null;
					ida2 = null;
					ida3 = null;
					ida4 = null;
					ida5 = null;
					ida6 = null;
					ida7 = null;
					ida8 = null;


					//-------------------------------------------------------------------
					// ファイルストリームを閉じる
					//-------------------------------------------------------------------
					fs.Close();

					#endregion PCSデータ作成処理
					// Success code, set only after the stream is closed.
					iRetSts = MakeDllRetCode(DLL_OK, DLL_OK);
				}
			}
			catch (AdminConsoleException Exp)
			{
				WriteAppLog(Exp);
				iRetSts = MakeDllRetCode(7062, 5002);
			}
			catch (Exception ex)
			{
				WriteAppLog(ex);
				// Any failure, including a list shorter than numDataList, ends here with the
				// shared error code.
				iRetSts = MakeDllRetCode(7062, 5002);
			}
			finally
			{
				string rst = string.Empty;
				if (IsSuccess(iRetSts))
				{
					rst = "OK";
				}
				else
				{
					rst = "NG";
				}
				var tsEnd = DateTime.Now - tsStart;
				// Writes the elapsed seconds and OK or NG to debug output only.
				Debug.WriteLine(string.Format("【所要時間】PCSファイル生成処理: {0}秒 結果:{1}", tsEnd.TotalSeconds, rst));
			}
			return iRetSts;
		}
		#endregion
	}
}
