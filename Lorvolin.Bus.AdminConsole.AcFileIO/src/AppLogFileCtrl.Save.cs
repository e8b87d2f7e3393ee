/*
 * Writes the collected operation-log data as a UTF-16 tab-separated text file. Save first calls
 * Init, then writes label and value lines about the PC and the run, a blank line, and a device
 * table whose header and rows gain a previous-version column only in the Extra1 format. Labels
 * come from Word, which reads the shared wording table, and run values come from DataText, which
 * reads m_Datas. Device rows are ordered by SortDeviceInfos and judged through the m_IsSuccess and
 * m_ChangeErrText delegates when those are set. m_logFile holds an open writer only while one Save
 * call runs.
 */
using System;
using System.IO;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// 操作ログ（アクションログ）のファイル出力
    /// </summary>
    public partial class AppLogFileCtrl
    {
        /// <summary>書き出し中のログファイル</summary>
        private StreamWriter m_logFile;

        /// <summary>
        /// ログファイル名（キーワード_年月日_時分秒.log）を作る
        /// </summary>
        /// <param name="strKeyword">キーワード</param>
        /// <param name="dt">日時（null の場合は現在時刻）</param>
        protected string CreateLogFileName(string strKeyword, DateTime? dt)
        {
            // A null dt falls back to local current time, and the seven values fill LogFileForm
            // placeholders 0 to 6 in order: keyword, then year down to second.
            DateTime d = dt ?? DateTime.Now;
            return string.Format(LogFileForm, strKeyword, d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second);
        }

        /// <summary>
        /// 収集した情報をログファイルに書き出す
        /// </summary>
        /// <param name="fmt">出力形式</param>
        /// <param name="strFileName">ログファイル名</param>
        /// <returns>true:出力に成功</returns>
        public bool Save(eLogFormat fmt, string strFileName)
        {
            // If Init fails, Save returns before any file is opened, so an existing file is left
            // untouched.
            if (!Init())
            {
                return false;
            }
            try
            {
                // false overwrites any existing file, and Encoding.Unicode writes UTF-16
                // little-endian with a byte-order mark.
                using (m_logFile = new StreamWriter(strFileName, false, Encoding.Unicode))
                {
                    InsertDBG();
                    // PcInfo is indexed by eCommonLogData values, so its order must match that
                    // enum.
                    string[] pc = PcInfo;
                    FileWriteLine(m_logFile, Word(eWordIDs.HdrMachineName) + "\t" + pc[(int)eCommonLogData.MachineName]);
                    FileWriteLine(m_logFile, Word(eWordIDs.HdrCPUName) + "\t" + pc[(int)eCommonLogData.ProcessorName]);
                    FileWriteLine(m_logFile, Word(eWordIDs.HdrCPUCount) + "\t" + pc[(int)eCommonLogData.ProcessorCount]);
                    FileWriteLine(m_logFile, Word(eWordIDs.HdrTotalPhysicalMemory) + "\t" + pc[(int)eCommonLogData.TotalPhysicalMemory]);
                    FileWriteLine(m_logFile, Word(eWordIDs.HdrDomainName) + "\t" + pc[(int)eCommonLogData.UserDomainName]);
                    FileWriteLine(m_logFile, Word(eWordIDs.HdrUserName) + "\t" + pc[(int)eCommonLogData.UserName]);
                    FileWriteLine(m_logFile, Word(eWordIDs.HdrOSVersion) + "\t" + pc[(int)eCommonLogData.VersionOS]);
                    FileWriteLine(m_logFile, Word(eWordIDs.HdrDotNetFrameworkVersion) + "\t" + pc[(int)eCommonLogData.VersionDotNETFramework]);
                    FileWriteLine(m_logFile, Word(eWordIDs.HdrAdminConsoleVersion) + "\t" + pc[(int)eCommonLogData.VersionAdminConsole]);
                    FileWriteLine(m_logFile, Word(eWordIDs.HdrExecuteIPAddr) + "\t" + DataText(eDataTypes.PCIPAddr));
                    FileWriteLine(m_logFile, Word(eWordIDs.HdrFileName) + "\t" + DataText(eDataTypes.DataPathFileName));
                    FileWriteLine(m_logFile, Word(eWordIDs.HdrDateTimeStart) + "\t" + DataText(eDataTypes.DtStart));
                    FileWriteLine(m_logFile, Word(eWordIDs.HdrDateTimeFinish) + "\t" + DataText(eDataTypes.DtFinish));
                    FileWriteLine(m_logFile, string.Empty);

                    // 機器ごとの結果（失敗したものが先、次に IP アドレス順）
                    object devs;
                    // A missing entry, or one that is not a DeviceInfoBasic array, leaves devInfos
                    // null, and the table is then only its header.
                    m_Datas.TryGetValue(eDataTypes.DevInfos, out devs);
                    DeviceInfoBasic[] devInfos = devs as DeviceInfoBasic[];
                    string header = Word(eWordIDs.HdrResult) + "\t" + Word(eWordIDs.HdrModelName) + "\t" + Word(eWordIDs.HdrIPv4Addr)
                        + "\t" + Word(eWordIDs.HdrMacAddr) + "\t" + Word(eWordIDs.HdrVersion);
                    // The Extra1 column sits between Version and SerialNo, and the row code below
                    // adds it at the same position so the columns stay aligned.
                    if (eLogFormat.Extra1 == fmt)
                    {
                        header += "\t" + Word(eWordIDs.HdrPreVersion);
                    }
                    header += "\t" + Word(eWordIDs.HdrSerialNo) + "\t" + Word(eWordIDs.HdrErrDetail);
                    FileWriteLine(m_logFile, header);
                    if (null != devInfos)
                    {
                        // The array is cloned so that sorting does not reorder the array stored in
                        // m_Datas.
                        DeviceInfoBasic[] sorted = (DeviceInfoBasic[])devInfos.Clone();
                        SortDeviceInfos(sorted);
                        foreach (DeviceInfoBasic dev in sorted)
                        {
                            // With no m_IsSuccess delegate every device counts as OK, and its
                            // error-detail cell stays empty.
                            bool ok = (null == m_IsSuccess) || m_IsSuccess(dev.Result);
                            string line = Word(ok ? eWordIDs.DataResultOK : eWordIDs.DataResultNG)
                                + "\t" + dev.ModelName
                                + "\t" + (null == dev.IpAddress ? string.Empty : dev.IpAddress.ToString())
                                + "\t" + ConvertMAC.ToString(dev.MacAddr, ":")
                                + "\t" + dev.Version;
                            if (eLogFormat.Extra1 == fmt)
                            {
                                TargetDeviceInfoVersionUp verUp = dev as TargetDeviceInfoVersionUp;
                                // A device that is not a TargetDeviceInfoVersionUp still gets an
                                // empty cell, which keeps the column count fixed.
                                line += "\t" + (null == verUp ? string.Empty : verUp.PreVersion);
                            }
                            line += "\t" + dev.SerialNo
                                + "\t" + ((ok || null == m_ChangeErrText) ? string.Empty : m_ChangeErrText(dev.Result));
                            FileWriteLine(m_logFile, line);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // The writer is already disposed by using, and clearing the field on both paths
                // stops it from pointing at a closed stream.
                m_logFile = null;
            }
            return true;
        }

        /// <summary>文言ファイルの見出し（文言ファイルが無い場合は ID）</summary>
        private static string Word(eWordIDs id)
        {
            WordingCtrl wording = SharedInstance.WordingCtrl;
            string word = (null == wording) ? null : wording.GetWord((int)id);
            // When the wording table is absent or has no text for an id, the label is the id
            // number itself; id 12, for example, prints as "12".
            return string.IsNullOrEmpty(word) ? ((int)id).ToString() : word;
        }

        /// <summary>収集した情報の文字列</summary>
        private string DataText(eDataTypes type)
        {
            object value;
            // A missing key and a null value both give an empty cell.
            if (!m_Datas.TryGetValue(type, out value) || null == value)
            {
                return string.Empty;
            }
            if (value is DateTime)
            {
                // In this custom format "/" and ":" become the current culture's date and time
                // separators, and HH gives a zero-padded 24-hour clock.
                return ((DateTime)value).ToString("yyyy/MM/dd HH:mm:ss");
            }
            return value.ToString();
        }
    }
}
