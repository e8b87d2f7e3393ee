/*
 * Parses multi-line MAC address table text into port and MAC pairs and returns a status code built
 * by DeviceCtrl.MakeDllRetCode. MacAddressInformation holds one read-only pair, and MNOCtrlM24PWR
 * overrides AnalyzeShowMacAddressString to fill a fresh list of them, one entry per usable line.
 */
using System;
using System.Collections.Generic;
namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl.MNOSwitch
{
    /// <summary>
    /// MAC情報
    /// </summary>
    public class MacAddressInformation
    {
        String m_portNo;
        String m_macAdderss;
        public string PortNo
        {
            get { return m_portNo; }
        }
        public string MacAddress
        {
            get { return m_macAdderss; }
        }
        /// <summary>
        /// Both values are kept exactly as passed; PortNo is the text form of the parsed port
        /// number.
        /// </summary>
        public MacAddressInformation(String portNo, String macAdderss)
        {
            m_portNo = portNo;
            m_macAdderss = macAdderss;
        }
    }
    /// <summary>
    ///  NSW955-M24PW用Rapicスイッチデバイス操作クラス
    ///  </summary>
    public class MNOCtrlM24PWR : MNOControl
    {
        public MNOCtrlM24PWR()
        {
            // 無し
        }
        /// <summary>
        /// MAC情報文字列解析
        ///  </summary>
        protected override int AnalyzeShowMacAddressString(String macAddressText, ref List<MacAddressInformation> macList)
        {
            int DLLCtrlSts;
            char[] cSplitReturn = { '\n', '\r' };
            String[] SplitReturnRows;
            int iValue;
            int ii;
            int ui;
            // The do/while(false) lets the empty-input check break straight to the single return.
            do
            {
                // 引数null判定
                if (String.IsNullOrEmpty(macAddressText))
                {
                    // On null or empty text macList is left untouched.
                    DLLCtrlSts = DeviceCtrl.MakeDllRetCode((int)(DeviceControlTask.ID), DeviceCtrl.DLL_ERRCODE.ARGS_NULL_ERROR);
                    break;
                }

                try
                {
                    // The list is replaced even when the caller passed one in, so earlier entries
                    // never carry over.
                    macList = new List<MacAddressInformation>();

                    // Splitting on both '\r' and '\n' turns each CRLF into an extra empty row,
                    // which the emptiness check skips.
                    SplitReturnRows = macAddressText.Split(cSplitReturn);
                    for (ii = 0; ii < SplitReturnRows.Length; ii++)
                    {
                        String editText = SplitReturnRows[ii];
                        editText = editText.Trim();
                        if (String.IsNullOrEmpty(editText))
                        {
                            continue;
                        }
                        Char[] cSplitSpace = { ' ' };
                        // Only single spaces split tokens, so runs of spaces give empty tokens
                        // that the loop below ignores; tabs inside a line do not split.
                        String[] Rows = editText.Split(cSplitSpace);
                        String[] Columns = new String[2];

                        // 改行有り文字列行 から mac_addressと portnoの取得
                        ui = 0;
                        // Keeps the first two non-empty tokens as MAC and port; later tokens on
                        // the line are ignored.
                        foreach (String child in Rows)
                        {
                            if (String.IsNullOrEmpty(child))
                            {
                                continue;
                            }
                            Columns[ui] = child;
                            ui++;
                            if (2 <= ui)
                            {
                                break;
                            }
                        }

                        if (String.IsNullOrEmpty(Columns[0]))
                        {
                            continue;
                        }
                        if (Columns.Length <= 1)
                        {
                            continue;
                        }
                        iValue = 0;
                        // A non-numeric port is kept only if it contains "CPU", case-insensitive;
                        // TryParse has then set iValue to 0, so "aa:bb CPU" is stored with port
                        // "0".
                        if (!Int32.TryParse(Columns[1], out iValue))
                        {
                            if (String.IsNullOrEmpty(Columns[1]))
                            {
                                continue;
                            }
                            if (Columns[1].IndexOf("CPU", StringComparison.CurrentCultureIgnoreCase) < 0)
                            {
                                continue;
                            }
                        }
                        // Ports outside 0 to 9999 are skipped.
                        if (iValue < 0 || 9999 < iValue)
                        {
                            continue;
                        }
                        Int32 xIV = iValue;
                        // The port is rebuilt from the number, so "0012" is stored as "12".
                        macList.Add(new MacAddressInformation(xIV.ToString(), Columns[0]));
                    }

                    DLLCtrlSts = DeviceCtrl.MakeDllRetCode((int)(DeviceControlTask.ID), DeviceCtrl.DLL_SUCCESS);
                }
                catch (Exception ex)
                {
                    // After an exception macList keeps whatever entries were added before the
                    // failure.
                    WriteAppLog(ex);
                    DLLCtrlSts = DeviceCtrl.MakeDllRetCode((int)(DeviceControlTask.ID), DeviceCtrl.DLL_ERRCODE.APPEXCEPTION_ERROR);
                }
            } while (false);
            return DLLCtrlSts;
        }
    }
}
