/*
 * Writes and reads a PCS backup file: a 28-byte header, then a data part, a network settings part
 * and a camera part. CreatePCSFile_MultiVer3 builds the header from the sizes it computes. It then
 * appends the bytes of an existing .dat file, the network settings bytes and the camera records.
 * The three Get...FromPCSFile readers each take the whole file image, decode one big-endian
 * offset/size pair from the header and pull out their own part. They share no state and can be
 * called in any order. Results are passed as codes built by MakeDllRetCode, and failures are
 * logged through WriteAppLog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System.Net;
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// 表示操作を行うクラスです
    /// </summary>
    public partial class CamCtrl : DeviceCtrl
    {

        #region -- 内部関数 --

        /// <summary>
        /// 内部用 - PCS 作成関数（複数カメラSW取得対応 Ver.3）(MEGA SW)
        /// 【説明】
        ///   設定データからバックアップデータ(PCSファイル)を作成する。
        /// @param[in]		strWinSavePath: PCS 作成ファイルパス
        /// @param[in]		strWinSaveFileName: PCS デバイス名
        /// @param[in]		bsetData: NET 設定情報
        /// @param[in]		numDataList: CAM 設定台数の総数
        /// @param[in]		addDataList: CAM 差え先アドレス情報
        /// @param[in]		sizeDataList: CAM 設定バイト数
        /// @param[in]		bCamEvrList: CAM 設定値
        /// @retval		0            処理が正常終了
        /// @retval		ERR_COM_READ読込みに失敗
        /// @return		戻り値
        /// </summary>
        protected int CreatePCSFile_MultiVer3(string strWinSavePath, string strWinSaveFileName, ref byte[] bsetData, ref ArrayList numDataList, ref ArrayList addDataList, ref ArrayList sizeDataList, ref ArrayList bCamEvrList)
        {
            // Stays 0 if the target directory does not exist, in which case no file is written and
            // 0 is returned.
            int funcRetc = 0;
            byte[] setNumAry = null;
            byte[] addNumAry = null;
            byte[] sizeNumAry = null;
            byte[] bsetDataCnt = null;
            byte[] bset_check = null;
            string checkSumCD = null;
            byte[] orginalData = null;
            FileStream fs = null;
            byte[] length = null;
            byte[] flagAry = null;
            byte[] rflagAry;
            byte[] addMap;
            byte[] headerSize;
            byte[] bsetSize;
            byte[] bSetData;
            byte[] sizeMap;
            byte[] fileSize;
            byte[] modeSize;
            byte[] netSizeAry;
            byte[] netSizeMap;
            int camNumSize = 0;
            int camDataSize = 0;
            byte[] cam_size_eeprom;
            byte[] cam_data_eeprom;
            byte[] cam_size_evr;
            byte[] cam_data_evr;
            byte[] sendData;
            AdminConsoleException eAcConsole = null;
            Exception eSys = null;
            // Used only by the finally block to report elapsed time.
            var startTime = DateTime.Now;

            checkSumCD = string.Empty;

            int totalCamNum = 0;
            //---------------------------------------
            //----- データ変換前処理 --------
            //---------------------------------------
            try
            {
                //--- 読込み ---
                checkSumCD = "CS";
                // Written big-endian into header bytes 2–3 as 00 03.
                UInt16 mode = 3; // ADMIN SW PCS ver
                // The header is "CS" (2 bytes) plus the mode (2 bytes) plus six 4-byte fields, 2 +
                // 2 + 24 = 28. The value is also stored at header offset 4, where
                // GetSystemcfgFromPCSFile reads it back as the start of the data part.
                int headerLength = 28;
                // The data part comes from a sibling file with the same base name and a .dat
                // extension.
                string readData = string.Format(strWinSavePath + "\\" + strWinSaveFileName + ".dat");
                int readSize = 0;
                if (File.Exists(readData) == true)
                {
                    // The whole .dat file is held in memory and copied unchanged right after the
                    // header.
                    orginalData = File.ReadAllBytes(readData);
                    readSize = orginalData.Length; // データ部のファイルサイズ取得
                }
                else
                {
                    readSize = 0;
                }
                // length is only an alias of bsetData; a null bsetData zeroes both network header
                // fields.
                length = bsetData;
                int netSize, totalSize;
                if (null == length)
                {
                    netSize = 0;
                    totalSize = 0;
                }
                else
                {
                    // Offset at which bsetData will start in the file: header plus .dat bytes. For
                    // example, a 100-byte .dat gives 100 + 28 = 128.
                    netSize = (readSize + headerLength); // ネット部のファイルサイズ取得
                    totalSize = length.Length;
                }

                // Sums the camera counts of all items and accumulates the camera-part header
                // values at the same time.
                for (int i = 0; i < numDataList.Count; i++)
                {
                    ArrayList tempNumDataList = numDataList;
                    if (tempNumDataList != null)
                    {
                        setNumAry = (byte[])tempNumDataList[i];

                        // The first byte of each item is its count; parsing the byte's decimal
                        // text (0 to 255) in effect widens it to an int.
                        byte tempSetNum = setNumAry[0];
                        if (!int.TryParse(tempSetNum.ToString(), out int setNum))
                        {
                            totalCamNum = 0;
                        }
                        else
                        {
                            // Running total: items whose first bytes are 2 and 3 give 5.
                            totalCamNum = setNum + totalCamNum; // データ部合計
                        }

                        // A null value item is skipped; both camera header fields stay zero
                        // until an item is counted.
                        if (null != (byte[])bCamEvrList[i] && totalCamNum != 0)
                        {
                            // The address-length term in camNumSize is taken from the numDataList
                            // item, not from addDataList.
                            addNumAry = (byte[])numDataList[i];
                            sizeNumAry = (byte[])sizeDataList[i];
                            bset_check = (byte[])bCamEvrList[i];

                            // Offset just past the network settings, where the camera count is
                            // written. With a 100-byte .dat and a 40-byte bsetData: 40 + 128 =
                            // 168. If bsetData is null this is 0, so readers treat the camera part
                            // as absent.
                            camDataSize = (totalSize + netSize);  // ネット部取得
                            // Accumulates per item. For a 1-byte count item, a 1-byte size item
                            // and an 8-byte value item, it adds 1 + 7 + 1 = 9.
                            camNumSize = ((sizeNumAry.Length) + (bset_check.Length - 1) + addNumAry.Length + camNumSize);// データ部ファイルサイズ
                        }
                        else if (0 == totalCamNum)
                        {
                            // Clears both camera fields while no camera has been counted yet.
                            camDataSize = 0;
                            camNumSize = 0;
                        }
                    }
                    else
                    {
                        totalCamNum = 0;
                        camDataSize = 0;
                        camNumSize = 0;
                    }
                }

                if (totalCamNum > 0)
                {
                    // Only set for a positive total; the camera count bytes are written from this
                    // array later.
                    bsetDataCnt = BitConverter.GetBytes(totalCamNum);
                }

                // No file is created when the directory is missing; the method falls through with
                // its initial return code.
                if (Directory.Exists(strWinSavePath))
                {
                    //----------------- ファイル作成 ------------------
                    //----- 【ヘッダ部】 -----
                    string retPCSFile = string.Format(strWinSavePath + "\\" + strWinSaveFileName + ".pcs");
                    // FileMode.Create replaces any existing .pcs file of the same name.
                    fs = new FileStream(retPCSFile, FileMode.Create, FileAccess.Write); //FileStreamオブジェクトを作成
                    // "CS" encodes to two bytes, which fill header offsets 0–1.
                    flagAry = Encoding.UTF8.GetBytes(checkSumCD); // チェックサム 2byte

                    //--- modeをビッグエンディアン変換 ---
                    modeSize = BitConverter.GetBytes(mode);  // モード:2byte："3"
                    // BitConverter uses machine byte order; reversing it gives big-endian order on
                    // a little-endian machine, so 3 becomes 00 03. The same reversal is repeated
                    // for each 4-byte field below.
                    rflagAry = new byte[modeSize.Length];
                    for (int i = 0; i < modeSize.Length; i++)
                    {
                        rflagAry[i] = modeSize[(modeSize.Length - i) - 1];
                    }

                    //--- headerSizeをビッグエンディアン変換 ---
                    headerSize = BitConverter.GetBytes(headerLength);  // ヘッダ部サイズ:4byte："28"
                    // 28 is written as 00 00 00 1C at offset 4.
                    addMap = new byte[headerSize.Length];

                    for (int i = 0; i < headerSize.Length; i++)
                    {
                        addMap[i] = headerSize[(headerSize.Length - i) - 1];
                    }

                    //--- fileSizeをビッグエンディアン変換 ---
                    fileSize = BitConverter.GetBytes(readSize);  // ファイルサイズ：4byte
                    // The .dat length goes to offset 8; GetSystemcfgFromPCSFile uses it as the
                    // data part size.
                    sizeMap = new byte[fileSize.Length];
                    for (int i = 0; i < fileSize.Length; i++)
                    {
                        sizeMap[i] = fileSize[(fileSize.Length - i) - 1];
                    }

                    //--- netSizeをビッグエンディアン変換 ---
                    netSizeAry = BitConverter.GetBytes(netSize);  // ネット部位置：4byte
                    // The bsetData offset goes to offset 12; GetSetdataFromPCSFile reads it as its
                    // start position.
                    netSizeMap = new byte[netSizeAry.Length];
                    for (int i = 0; i < netSizeAry.Length; i++)
                    {
                        netSizeMap[i] = netSizeAry[(netSizeAry.Length - i) - 1];
                    }

                    //--- camDataSizeをビッグエンディアン変換 ---
                    cam_size_eeprom = BitConverter.GetBytes(camDataSize);  // ネット部取得： 4byte

                    // The camera-part offset goes to offset 20; GetCamEvrFromPCSFile reads it as
                    // the position of the camera count.
                    cam_data_eeprom = new byte[cam_size_eeprom.Length];
                    for (int i = 0; i < cam_size_eeprom.Length; i++)
                    {
                        cam_data_eeprom[i] = cam_size_eeprom[(cam_size_eeprom.Length - i) - 1];
                    }

                    //--- bsetSizeをビッグエンディアン変換 ---
                    bsetSize = BitConverter.GetBytes(totalSize);  // ネット部サイズ:4byte
                    // The bsetData length goes to offset 16; GetSetdataFromPCSFile reads it as the
                    // string length.
                    bSetData = new byte[bsetSize.Length];

                    for (int i = 0; i < bsetSize.Length; i++)
                    {
                        bSetData[i] = bsetSize[(bsetSize.Length - i) - 1];
                    }

                    //--- camNumSizeをビッグエンディアン変換 ---
                    cam_size_evr = BitConverter.GetBytes(camNumSize); // カメラ部取得：4byte
                    // camNumSize goes to offset 24; the camera reader only checks that it is
                    // nonzero.
                    cam_data_evr = new byte[cam_size_evr.Length];

                    for (int i = 0; i < cam_size_evr.Length; i++)
                    {
                        cam_data_evr[i] = cam_size_evr[(cam_size_evr.Length - i) - 1];
                    }

                    //--- ヘッダ部をファイル出力 ---
                    sendData = new byte[(cam_data_evr.Length + cam_data_eeprom.Length + bSetData.Length + netSizeMap.Length + sizeMap.Length + addMap.Length + rflagAry.Length + flagAry.Length)];
                    flagAry.CopyTo(sendData, 0);
                    rflagAry.CopyTo(sendData, flagAry.Length);
                    addMap.CopyTo(sendData, rflagAry.Length + flagAry.Length);
                    sizeMap.CopyTo(sendData, addMap.Length + rflagAry.Length + flagAry.Length);
                    // addMap and sizeMap are both 4 bytes, so addMap.Length * 2 covers both. This
                    // puts netSizeMap at offset 8 + 2 + 2 = 12.
                    netSizeMap.CopyTo(sendData, (addMap.Length * 2) + (rflagAry.Length + flagAry.Length));
                    bSetData.CopyTo(sendData, (addMap.Length * 2) + (netSizeMap.Length + rflagAry.Length + flagAry.Length));
                    cam_data_eeprom.CopyTo(sendData, (addMap.Length * 2) + (bSetData.Length + netSizeMap.Length + rflagAry.Length + flagAry.Length));
                    // The last field lands at offset 24 and ends at 28.
                    cam_data_evr.CopyTo(sendData, (addMap.Length * 2) + (cam_data_eeprom.Length + bSetData.Length + netSizeMap.Length + rflagAry.Length + flagAry.Length));

                    // The header is written one byte at a time before any data, so the offsets
                    // stored in it refer to positions counted from the start of the file.
                    for (int i = 0; i < sendData.Length; i++)
                    {
                        fs.WriteByte(sendData[i]);
                    }

                    //--- データ部ファイル出力 ---
                    if (null != orginalData)
                    {
                        // The .dat content starts at offset 28, directly after the header.
                        for (int i = 0; i < orginalData.Length; i++)
                        {
                            fs.WriteByte(orginalData[i]);
                        }
                    }
                    if (null != bsetData)
                    {
                        // bsetData follows at offset netSize, then the camera part follows at
                        // offset camDataSize.
                        for (int i = 0; i < bsetData.Length; i++)
                        {
                            length = bsetData;
                            fs.WriteByte(length[i]);
                        }
                    }

                    // No camera count or records are written when the summed count is 0.
                    if (totalCamNum != 0)
                    {
                        //--- カメラ設定台数 --- 
                        if (null != bsetDataCnt)
                        {
                            // Bytes [1] then [0] of the int give its low 16 bits big-endian, so
                            // 300 is written as 01 2C. Totals above 65535 keep only those 16 bits.
                            fs.WriteByte(bsetDataCnt[1]);
                            fs.WriteByte(bsetDataCnt[0]);
                        }
                        //--- カメラ部 ---
                        for (int i = 0; i < numDataList.Count; i++)
                        {

                            // Each record is written as all bytes of the address item, then one
                            // size byte, then all value bytes. A null item in any list is skipped
                            // for that list only. The three lists are indexed up to
                            // numDataList.Count; a shorter list throws, and the exception is
                            // turned into an error code.
                            bset_check = (byte[])addDataList[i];
                            if (null != bset_check)
                            {
                                for (int j = 0; j < bset_check.Length; j++)
                                {
                                    fs.WriteByte(bset_check[j]);
                                }
                            }

                            bset_check = (byte[])sizeDataList[i];
                            if (null != bset_check)
                            {
                                // Only the first byte of the size item is written, matching the
                                // one-byte count read by GetCamEvrFromPCSFile.
                                fs.WriteByte(bset_check[0]);
                            }

                            bset_check = (byte[])bCamEvrList[i];
                            if (null != bset_check)
                            {
                                for (int j = 0; j < bset_check.Length; j++)
                                {
                                    fs.WriteByte(bset_check[j]);
                                }
                            }
                        }
                    }
                    //---------------------------------------
                    //--------- データ変換後処理 ------------
                    //---------------------------------------
                    sendData = null;
                    // Drops the buffer references before closing; the file contents are already
                    // written.
                    flagAry = null;
                    modeSize = null;
                    headerSize = null;
                    addMap = null;
                    fileSize = null;
                    sizeMap = null;
                    netSizeAry = null;
                    netSizeMap = null;
                    bsetSize = null;
                    bSetData = null;
                    cam_size_eeprom = null;
                    cam_data_eeprom = null;
                    cam_size_evr = null;
                    cam_data_evr = null;
                    length = null;
                    rflagAry = null;
                    orginalData = null;

                    //--- FileStreamオブジェクトを閉じる ---
                    fs.Close();

                    // Success is reported only after the stream is closed.
                    funcRetc = MakeDllRetCode(DLL_OK, DLL_OK);
                }
            }
            //--- ログ出力 ---
            catch (AdminConsoleException ex)
            {
                // Both catch blocks log the exception and return the same code, so callers cannot
                // tell the two cases apart from the return value.
                eAcConsole = ex;
                this.WriteAppLog(eAcConsole);
                funcRetc = MakeDllRetCode(7062, 5002);
            }
            //--- ログ出力 ---
            catch (Exception ex)
            {
                eSys = ex;
                this.WriteAppLog(eSys);
                funcRetc = MakeDllRetCode(7062, 5002);
            }
            finally
            {
                // Debug.WriteLine is compiled only in DEBUG builds, so this timing line has no
                // effect in release builds.
                var result = IsSuccess(funcRetc) ? "OK" : "NG";
                var diff = DateTime.Now - startTime;
                Debug.WriteLine($"【所要時間】PCSファイル生成処理: {diff.TotalSeconds}秒 結果:{result}");
            }

            return funcRetc;
        }

        /// <summary>
        /// 内部用 - PCS ネットワーク部ファイル取得関数
        /// 【説明】
        ///   外部から取得したバックアップデータ(PCSファイル)を読み込み内部に格納する。
        /// @param[in]		originalData: PCS バイナリ情報
        /// @param[out]		getsyscfgData: NET 設定情報
        /// @param[in]		intFileVer: PCS ファイルバージョン
        /// @retval		0            処理が正常終了
        /// @retval		ERR_COM_ALLOC_MEMORYメモリ確保に失敗
        /// @retval		ERR_COM_READ読込みに失敗
        /// @return		戻り値
        /// </summary>
        protected int GetSystemcfgFromPCSFile(ref byte[] originalData, ref byte[] getsyscfgData, int intFileVer)
        {
            // Each header byte is read into a local, and the locals are reused in a different
            // order for the second field.
            int funcRetc = 0;
            int bSetSize, bSetHit, readSize, nLen, fsize, i, z;
            string result;

            nLen = 0;
            fsize = 0;
            readSize = 0;
            bSetHit = 0;
            bSetSize = 0;

            var startTime = DateTime.Now;

            try
            {
                // Header bytes 4–7 hold the start offset, big-endian. The writer stores the header
                // length there.
                byte ch1 = originalData[4];
                if (!Int32.TryParse(ch1.ToString(), out readSize))
                {
                    funcRetc = MakeDllRetCode(7066, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte ch2 = originalData[5];
                if (!Int32.TryParse(ch2.ToString(), out fsize))
                {
                    funcRetc = MakeDllRetCode(7066, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte ch3 = originalData[6];
                if (!Int32.TryParse(ch3.ToString(), out i))
                {
                    funcRetc = MakeDllRetCode(7066, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte ch4 = originalData[7];
                if (!Int32.TryParse(ch4.ToString(), out nLen))
                {
                    funcRetc = MakeDllRetCode(7066, 5052);
                    throw new AdminConsoleException(funcRetc);
                }
                // Big-endian assembly: bytes 00 00 00 1C give ((0 × 256 + 0) × 256 + 0) × 256 + 28
                // = 28.
                bSetHit = (((((readSize * 256) + fsize) * 256) + i) * 256) + nLen;

                // Header bytes 8–11 hold the length, which the writer sets to the .dat file size.
                byte ch5 = originalData[8];
                if (!Int32.TryParse(ch5.ToString(), out readSize))
                {
                    funcRetc = MakeDllRetCode(7066, 5052);
                    throw new AdminConsoleException(funcRetc);
                }
                byte ch6 = originalData[9];
                if (!Int32.TryParse(ch6.ToString(), out nLen))
                {
                    funcRetc = MakeDllRetCode(7066, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte ch7 = originalData[10];
                if (!Int32.TryParse(ch7.ToString(), out fsize))
                {
                    funcRetc = MakeDllRetCode(7066, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte ch8 = originalData[11];
                if (!Int32.TryParse(ch8.ToString(), out z))
                {
                    funcRetc = MakeDllRetCode(7066, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                // Assembled big-endian in byte order 8, 9, 10, 11, despite the shuffled variable
                // names.
                bSetSize = (((((readSize * 256) + nLen) * 256) + fsize) * 256) + z;

                //--- ネット設定部存在チェック ---
                if ((bSetHit != 0) && (bSetSize != 0))
                {
                    // The output array is sized exactly to the stored length. A zero offset or
                    // length, for example when no .dat file existed, takes the error branch
                    // instead.
                    getsyscfgData = new byte[bSetSize];
                    int netSize = 0;

                    // Copies bytes [offset, offset + length). If the image is shorter, an
                    // IndexOutOfRangeException is caught and returned as an error code.
                    for (i = bSetHit; i < (bSetSize + bSetHit); i++)
                    {
                        getsyscfgData[netSize++] = originalData[i];
                    }
                    funcRetc = MakeDllRetCode(DLL_OK, DLL_OK);
                }
                else
                {
                    // Here a missing part counts as a failure, unlike the two readers below, which
                    // return success.
                    funcRetc = MakeDllRetCode(7066, 5052);
                    throw new AdminConsoleException(funcRetc);
                }
            }
            //--- ログ出力 ---
            catch (AdminConsoleException ex)
            {
                // The specific code set before the throw reaches only the log through the
                // exception. The caller always gets the 5007/5002 code.
                this.WriteAppLog(ex);
                funcRetc = MakeDllRetCode(5007, 5002);
            }
            //--- ログ出力 ---
            catch (Exception ex)
            {
                this.WriteAppLog(ex);
                funcRetc = MakeDllRetCode(5007, 5002);
            }
            finally
            {
                // Timing output as in the writer; the label is the only thing that differs between
                // the readers.
                if (IsSuccess(funcRetc))
                {
                    result = "OK";
                }
                else
                {
                    result = "NG";
                }
                var diff = DateTime.Now - startTime;
                Debug.WriteLine($"【所要時間】ネットワーク部設定取得処理: {diff.TotalSeconds}秒 結果:{result}");
            }

            return funcRetc;
        }

        /// <summary>
        /// 内部用 - PCS 設定データ名証取得関数
        /// 【説明】
        ///   外部から取得したバックアップデータ(PCSファイル)を読み込み内部に格納する。
        /// @param[in]		originalData: PCS バイナリ情報
        /// @param[out]		strSetData: NET 設定情報
        /// @param[in]		intFileVer: PCS ファイルバージョン
        /// @retval		0            処理が正常終了
        /// @retval		ERR_COM_ALLOC_MEMORYメモリ確保に失敗
        /// @retval		ERR_COM_READ読込みに失敗
        /// @return		戻り値
        /// </summary>
        protected int GetSetdataFromPCSFile(ref byte[] originalData, ref string strSetData, int intFileVer)
        {
            int funcRetc = 0;
            int i, z, bSetHit, bSetSize, nLen, fsize, readSize;
            string result;

            bSetSize = 0;
            fsize = 0;
            nLen = 0;
            readSize = 0;
            bSetHit = 0;
            var enc = Encoding.UTF8;

            var startTime = DateTime.Now;

            try
            {
                // Header bytes 12–15 hold the start offset, which the writer sets to the position
                // of bsetData.
                byte ch1 = originalData[12];
                if (!Int32.TryParse(ch1.ToString(), out readSize))
                {
                    funcRetc = MakeDllRetCode(7067, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte ch2 = originalData[13];
                if (!Int32.TryParse(ch2.ToString(), out nLen))
                {
                    funcRetc = MakeDllRetCode(7067, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte ch3 = originalData[14];
                if (!Int32.TryParse(ch3.ToString(), out fsize))
                {
                    funcRetc = MakeDllRetCode(7067, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte ch4 = originalData[15];
                if (!Int32.TryParse(ch4.ToString(), out z))
                {
                    funcRetc = MakeDllRetCode(7067, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                // Big-endian: bytes 00 00 00 80 give offset 128.
                bSetHit = (((((readSize * 256) + nLen) * 256) + fsize) * 256) + z;

                // Header bytes 16–19 hold the length, which the writer sets to bsetData.Length.
                byte ch5 = originalData[16];
                if (!Int32.TryParse(ch5.ToString(), out readSize))
                {
                    funcRetc = MakeDllRetCode(7067, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte ch6 = originalData[17];
                if (!Int32.TryParse(ch6.ToString(), out fsize))
                {
                    funcRetc = MakeDllRetCode(7067, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte ch7 = originalData[18];
                if (!Int32.TryParse(ch7.ToString(), out nLen))
                {
                    funcRetc = MakeDllRetCode(7067, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte ch8 = originalData[19];
                if (!Int32.TryParse(ch8.ToString(), out i))
                {
                    funcRetc = MakeDllRetCode(7067, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                // Assembled big-endian in byte order 16, 17, 18, 19.
                bSetSize = (((((readSize * 256) + fsize) * 256) + nLen) * 256) + i;

                //--- 設定データ存在チェック ---
                if ((bSetHit != 0) && (bSetSize != 0))
                {
                    //--- 名証データ取得 ---
                    string strCameraName;
                    // Decodes exactly bSetSize bytes from the offset as UTF-8. A range past the
                    // end of the image throws and is returned as an error code.
                    strCameraName = enc.GetString(originalData, bSetHit, bSetSize);
                    //--- 意図的にthrow処理する ---
                    if (string.IsNullOrEmpty(strCameraName))
                    {
                        funcRetc = MakeDllRetCode(7067, 5052);
                        throw new AdminConsoleException(funcRetc);
                    }
                    // strSetData is replaced only when a non-empty string was decoded.
                    strSetData = strCameraName;
                    funcRetc = MakeDllRetCode(DLL_OK, DLL_OK);
                }
                else
                {
                    // A zero offset or length means the part is absent. This returns success and
                    // leaves strSetData as the caller passed it; the finally block still runs.
                    funcRetc = MakeDllRetCode(DLL_OK, DLL_OK);
                    return funcRetc;
                }
            }
            //--- ログ出力 ---
            catch (AdminConsoleException ex)
            {
                // The 7067 code set before a throw is replaced by 5007/5002 in the return value.
                this.WriteAppLog(ex);
                funcRetc = MakeDllRetCode(5007, 5002);
            }
            //--- ログ出力 ---
            catch (Exception ex)
            {
                this.WriteAppLog(ex);
                funcRetc = MakeDllRetCode(5007, 5002);
            }
            finally
            {
                if (IsSuccess(funcRetc))
                {
                    result = "OK";
                }
                else
                {
                    result = "NG";
                }
                var diff = DateTime.Now - startTime;
                Debug.WriteLine($"【所要時間】ネットワーク部設定取得処理: {diff.TotalSeconds}秒 結果:{result}");
            }

            return funcRetc;
        }

        /// <summary>
        /// 内部用 - CAM EVR ファイル取得関数
        /// 【説明】
        ///   外部から取得したバックアップデータ(PCSファイル)を読み込み内部に格納する。
        /// @param[in]		originalData: PCS バイナリ情報
        /// @param[out]		idataNum: カメラ部格納台数
        /// @param[out]		strEEPROM: EEPROM アドレス情報
        /// @param[out]		strByte: データ格納数(データ部)
        /// @param[out]		strCamEvr: CAM 設定値(EVR データ部)
        /// @param[in]		intFileVer: PCS ファイルバージョン
        /// @retval		0            処理が正常終了
        /// @retval		ERR_COM_ALLOC_MEMORYメモリ確保に失敗
        /// @retval		ERR_COM_READ読込みに失敗
        /// @return		戻り値
        /// </summary>
        protected int GetCamEvrFromPCSFile(ref byte[] originalData, ref int idataNum, ref string[] strEEPROM, ref string[] strByte, ref string[] strCamEvr, int intFileVer)
        {
            int funcRetc = 0;
            int nLen, bSetHit, bSetSize, ch0, ch1, ch2, ch3, ch4, ch5, ch6, ch7, i, index, number, byteNum, startHit;
            string binData;
            string result;

            bSetHit = 0;
            bSetSize = 0;
            ch0 = 0;
            ch1 = 0;
            ch2 = 0;
            ch3 = 0;
            ch4 = 0;
            ch5 = 0;
            ch6 = 0;
            ch7 = 0;
            var enc = Encoding.UTF8;

            var startTime = DateTime.Now;

            try
            {
                // Header bytes 20–23 hold the offset of the camera count, which the writer sets to
                // camDataSize.
                byte temp8 = originalData[20];
                if (!Int32.TryParse(temp8.ToString(), out ch0))
                {
                    funcRetc = MakeDllRetCode(7068, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte temp9 = originalData[21];
                if (!Int32.TryParse(temp9.ToString(), out ch1))
                {
                    funcRetc = MakeDllRetCode(7068, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte temp10 = originalData[22];
                if (!Int32.TryParse(temp10.ToString(), out ch2))
                {
                    funcRetc = MakeDllRetCode(7068, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte temp11 = originalData[23];
                if (!Int32.TryParse(temp11.ToString(), out ch3))
                {
                    funcRetc = MakeDllRetCode(7068, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                // Big-endian: bytes 00 00 00 A8 give 168.
                bSetHit = (((((ch0 * 256) + ch1) * 256) + ch2) * 256) + ch3;

                // Header bytes 24–27 hold camNumSize. It is only tested for zero; the records
                // themselves are walked by their own lengths.
                byte temp12 = originalData[24];
                if (!Int32.TryParse(temp12.ToString(), out ch4))
                {
                    funcRetc = MakeDllRetCode(7068, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte temp13 = originalData[25];
                if (!Int32.TryParse(temp13.ToString(), out ch5))
                {
                    funcRetc = MakeDllRetCode(7068, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte temp14 = originalData[26];
                if (!Int32.TryParse(temp14.ToString(), out ch6))
                {
                    funcRetc = MakeDllRetCode(7068, 5052);
                    throw new AdminConsoleException(funcRetc);
                }

                byte temp15 = originalData[27];
                if (!Int32.TryParse(temp15.ToString(), out ch7))
                {
                    funcRetc = MakeDllRetCode(7068, 5052);
                    throw new AdminConsoleException(funcRetc);
                }
                bSetSize = (((((ch4 * 256) + ch5) * 256) + ch6) * 256) + ch7;

                //--- ネット設定部存在チェック ---
                if ((bSetHit != 0) && (bSetSize != 0))
                {

                    // idataNum is cleared before parsing, so on a later failure the caller sees 0
                    // rather than its old value.
                    idataNum = 0;
                    // Files of any version other than 1 store a two-byte big-endian count, as the
                    // writer does; version 1 stores one byte.
                    if (intFileVer != 1)
                    {
                        byte temp = originalData[bSetHit];
                        if (!Int32.TryParse(temp.ToString(), out ch1))
                        {
                            funcRetc = MakeDllRetCode(7068, 5052);
                            throw new AdminConsoleException(funcRetc);
                        }

                        byte temp1 = originalData[bSetHit + 1];
                        if (!Int32.TryParse(temp1.ToString(), out ch2))
                        {
                            funcRetc = MakeDllRetCode(7068, 5052);
                            throw new AdminConsoleException(funcRetc);
                        }
                        // For example, bytes 01 2C give 1 × 256 + 44 = 300 cameras.
                        idataNum = (ch1 * 256) + ch2;
                    }
                    else
                    {
                        byte temp = originalData[bSetHit];
                        if (!Int32.TryParse(temp.ToString(), out idataNum))
                        {
                            funcRetc = MakeDllRetCode(7068, 5052);
                            throw new AdminConsoleException(funcRetc);
                        }
                    }
                    number = idataNum;
                    // A zero count returns success without touching the three output arrays.
                    if (number == 0)
                    {
                        funcRetc = MakeDllRetCode(DLL_OK, DLL_OK);
                        return funcRetc;
                    }
                    //--- カメラ設定部取得 --- 
                    startHit = 0;
                    // The first record starts right after the count, 2 bytes or 1 byte depending
                    // on the version.
                    if (intFileVer != 1)
                    {
                        startHit = (bSetHit + 2);
                    }
                    else
                    {
                        startHit = (bSetHit + 1);
                    }
                    index = 0;
                    byteNum = 0;
                    nLen = 0;
                    // The caller's arrays are replaced with new ones sized to the count.
                    strEEPROM = new string[number];
                    strByte = new string[(idataNum)];
                    strCamEvr = new string[(idataNum)];
                    // Each record is a two-byte big-endian address, one length byte n, and 2n
                    // bytes of text.
                    for (i = 0; i < idataNum; i++)
                    {
                        byte temp2 = originalData[startHit];
                        if (!Int32.TryParse(temp2.ToString(), out nLen))
                        {
                            funcRetc = MakeDllRetCode(7068, 5052);
                            throw new AdminConsoleException(funcRetc);
                        }
                        startHit++;

                        byte temp3 = originalData[startHit];
                        if (!Int32.TryParse(temp3.ToString(), out index))
                        {
                            funcRetc = MakeDllRetCode(7068, 5052);
                            throw new AdminConsoleException(funcRetc);
                        }
                        startHit++;

                        // Bytes 01 2A give 298, formatted as uppercase hex padded to four digits:
                        // "012A".
                        index = ((nLen * 256) + index);
                        strEEPROM[i] = (index).ToString("X").PadLeft(4, '0');

                        byte temp4 = originalData[startHit];
                        if (!Int32.TryParse(temp4.ToString(), out byteNum))
                        {
                            funcRetc = MakeDllRetCode(7068, 5052);
                            throw new AdminConsoleException(funcRetc);
                        }
                        startHit++;
                        // For example, a length byte of 16 is stored as "10".
                        strByte[i] = (byteNum).ToString("X").PadLeft(2, '0');

                        // Takes two bytes per data byte, since the values are stored as hex text.
                        // For example, n = 4 reads 8 characters. A length byte of 0 yields an
                        // empty string and is treated as an error.
                        binData = enc.GetString(originalData, startHit, (byteNum << 1)); //16進文字列取得
                        if (string.IsNullOrEmpty(binData))
                        {
                            funcRetc = MakeDllRetCode(7068, 5052);
                            throw new AdminConsoleException(funcRetc);
                        }
                        strCamEvr[i] = binData;

                        // Moves past the text so the next record's address starts at startHit.
                        startHit = ((byteNum * 2) + startHit);
                    }
                    funcRetc = MakeDllRetCode(DLL_OK, DLL_OK);
                }
                else
                {
                    // No camera part in the header returns success with all outputs unchanged.
                    funcRetc = MakeDllRetCode(DLL_OK, DLL_OK);
                    return funcRetc;
                }
            }
            //--- ログ出力 ---
            catch (AdminConsoleException ex)
            {
                // Any parse failure, a short image or bad indexing ends here with the 5007/5002
                // code.
                this.WriteAppLog(ex);
                funcRetc = MakeDllRetCode(5007, 5002);
            }
            //--- ログ出力 ---
            catch (Exception ex)
            {
                this.WriteAppLog(ex);
                funcRetc = MakeDllRetCode(5007, 5002);
            }
            finally
            {
                if (IsSuccess(funcRetc))
                {
                    result = "OK";
                }
                else
                {
                    result = "NG";
                }
                var diff = DateTime.Now - startTime;
                Debug.WriteLine($"【所要時間】カメラ部設定取得処理: {diff.TotalSeconds}秒 結果:{result}");
            }

            return funcRetc;
        }

        /// <summary>
        /// 内部用 - カメラ設定アップロード関数(Ver.2)
        /// 【説明】
        /// カメラ設定を行う。
        /// </summary>
        /// <param name="string strIpAdd: ipAddr">
        /// IP Address文字列
        /// </param>
        /// <param name="int intDataNum: displayNum">
        /// カメラ部格納台数
        /// </param>
        /// <param name="string[] strEEPROM: strEEPROM">
        /// EEPROM アドレス情報
        /// </param>
        /// <param name="string[] strByte: strByte">
        /// データ格納数(データ部)
        /// </param>
        /// <param name="string[] strCamEvr: strEvr">
        /// カメラ設定値(EVRデータ部)
        /// </param>
        /// <returns></returns>
        protected virtual int UploadCamEvr2(IPAddress ipAddr, ref int idataNum, ref string[] strEEPROM, ref string[] strByte, ref string[] strCamEvr, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            // The base implementation returns the success code without using its parameters; a
            // derived class can override it.
            return MakeDllRetCode(DLL_OK, DLL_OK);
        }

        #endregion

    }
}
