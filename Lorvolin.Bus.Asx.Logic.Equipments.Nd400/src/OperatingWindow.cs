/*
 * Readies, launches and removes a browser session pointed at an Nd400 device's web page, or hands
 * each step on to the command registered for a camera behind the device. Prepare,
 * startOperatingWindow and Delete each check the camera ID first: when it is non-zero and
 * DisplayImage for it is 2, they look up the "OperatingWindow" command for that camera through
 * EquipmentManager and call the same method on it. Otherwise Prepare makes sure the Enterprise
 * Mode registry setting exists and adds the host to the Enterprise Mode site list.
 * startOperatingWindow starts the browser found in the registry on the device URL, and Delete
 * takes the host off the site list again.
 */
using System;
using System.Diagnostics;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.CgiLib;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// [IOperatingWindowのState]
    /// </summary>
    /// <remarks><para>[■ 履歴]
    /// 2014.12.--   新規作成</para>
    /// </remarks>
    class OperatingWindow : IOperatingWindow
    {
        private Nd400Component _equipment = null;
        /// <summary>
        /// Command type name looked up for a downstream camera; the camera's own implementation is
        /// found only under this name.
        /// </summary>
        private const string COMMAND_TYPE_OPERATINGWINDOW = "OperatingWindow";

        public OperatingWindow(IEquipment equipment)
        {
            // The cast throws InvalidCastException if any other IEquipment type is passed in.
            _equipment = (Nd400Component)equipment;
        }

        public int Prepare(int cameraID)
        {
            // 2 is returned when nothing new was set up: the registry entry already existed and
            // AddEnterpriseModeSiteList returned false, or a delegated command could not be found.
            // 1 means a registry entry or the site list was written, and negative values are
            // failures.
            int ret = 2;
            try
            {
                if ((cameraID != 0) && (_equipment.DisplayImage[cameraID] == 2))
                {
                    // CameraIDの先につないでいるカメラのコマンド実装でさらにOperatingWindowを実行する
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(cameraID, COMMAND_TYPE_OPERATINGWINDOW);

                    if (commandInfo.CommandStatus == CommandStatus.Success)
                    {
                        IOperatingWindow operatingWindow = (IOperatingWindow)commandInfo.Command;
                        string cameraCatalogName = _equipment.CameraCatalogName[cameraID];
                        // The downstream result is returned unchanged, so its own codes reach the
                        // caller.
                        ret = operatingWindow.Prepare(cameraID);
                    }

                    return ret;
                }

                ((IndependEquipment)_equipment).MultiBrowser = false;
                // MultiBrowser is cleared before the browser lookup. With no App Paths entry for
                // the Explorer type, the method stops with -1 before any registry or site-list
                // change.
                if (GetBrowserExePath((int)Account.DefaultBrowser.Explorer) == null)
                    return -1;

                // Registry setup comes before the site list; failing to write it returns -11 and
                // leaves the site list untouched.
                if (false == RegistryRemoteObjectWrapper.CheckEnterpriseModeRegistry())
                {
                    // Enterprise Mode向けレジストリを新規設定します
                    if (false == RegistryRemoteObjectWrapper.SetEnterpriseModeRegistry())
                        return -11;

                    ret = 1;
                }

                // Load, add and write run in this order. The write follows only a successful add,
                // and a failed write returns -10.
                ASDBRemoteObjectWrapper.LoadEnterpriseModeSiteList(); 
                bool res = ASDBRemoteObjectWrapper.AddEnterpriseModeSiteList(_equipment.HostName, "IE5", "IE11");
                if (true == res)
                {
                    res = ASDBRemoteObjectWrapper.WriteEnterpriseModeSiteList();
                    if (true == res)
                    {
                        ret = 1;
                    }
                    else
                        return -10;
                }
                 
                return ret;
            }
            catch (Exception e)
            {
                APLog.PrintEx("Equipments.Nd400", APLog.LogLevel.Info, "ex=" + e.ToString());
                // Any exception in either path, including one from a delegated Prepare, is logged
                // and mapped to -99.
                return -99;
            }
        }

        public void Delete(int cameraID)
        {
            // Same delegation rule as Prepare. No result is reported, and when the command query
            // fails nothing is removed.
            if ((cameraID != 0) && (_equipment.DisplayImage[cameraID] == 2))
            {
                // CameraIDの先につないでいるカメラのコマンド実装でさらにOperatingWindowを実行する
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(cameraID, COMMAND_TYPE_OPERATINGWINDOW);

                if (commandInfo.CommandStatus == CommandStatus.Success)
                {
                    IOperatingWindow operatingWindow = (IOperatingWindow)commandInfo.Command;
                    string cameraCatalogName = _equipment.CameraCatalogName[cameraID];
                    operatingWindow.Delete(cameraID);
                }

                return;
            }

            // Mirrors Prepare's site-list steps; their return values are ignored, so a failure
            // here is not reported to the caller.
            ASDBRemoteObjectWrapper.LoadEnterpriseModeSiteList();
            ASDBRemoteObjectWrapper.DelEnterpriseModeSiteList(_equipment.HostName);
            ASDBRemoteObjectWrapper.WriteEnterpriseModeSiteList();
        }

        public int startOperatingWindow(int cameraID, int selectBrowser)
        {
            int ret = 0;

            if ((cameraID != 0) && (_equipment.DisplayImage[cameraID] == 2))
            {
                // CameraIDの先につないでいるカメラのコマンド実装でさらにOperatingWindowを実行する
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(cameraID, COMMAND_TYPE_OPERATINGWINDOW);

                if (commandInfo.CommandStatus == CommandStatus.Success)
                {
                    // cameraID 0 is passed down, so an implementation with the same check takes
                    // its direct launch path instead of delegating again.
                    ret = ((IOperatingWindow)commandInfo.Command).startOperatingWindow(0, selectBrowser);
                }

                return ret;
            }

            string url = _equipment.SSLString + "://" + _equipment.HostName;
            if (_equipment.HttpPort != 80)
            {
                url += ":" + _equipment.HttpPort.ToString();
            }

            try
            {
                //ブラウザ起動
                string file_name = GetBrowserExePath((int)Account.DefaultBrowser.Explorer);
                // selectBrowser is used only when delegating; here the path is always looked up
                // for the Explorer type. Returns 0 once Process.Start is called, -1 with no path
                // and -99 on an exception.
                if(file_name != null)
                    Process.Start(file_name, url);
                else ret = -1;
            }
            catch (Exception e)
            {
                APLog.Print("Equipments.Nd400", APLog.LogLevel.Info, "startOperatingWindow() catch:" + e.ToString());
                ret = -99;
            }

            return ret;
        }

        /// <summary>
        /// 指定されたブラウザのパスとファイル名を含んだフルパスを返します。
        /// レジストリから取得した情報のため、
        /// パスが変わった場合などに対応できるようにする意味があります。
        /// </summary>
        /// <param name="selectBrowser">ブラウザ種別</param>
        /// <returns>正常終了：フルパス  異常終了：null</returns>
        private static string GetBrowserExePath(int selectBrowser)
        {
            RegistryKey regKey = null;
            string filename = null;

            try
            {
                // Explorer and IESameWind both map to the msedge.exe entry; any other value leaves
                // regKey null and yields null.
                if (selectBrowser == (int)Account.DefaultBrowser.Explorer || selectBrowser == (int)Account.DefaultBrowser.IESameWind)
                {
                    regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\msedge.exe");
                }
                else if (selectBrowser == (int)Account.DefaultBrowser.Chrome)
                {
                    regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\chrome.exe");
                }
                else if (selectBrowser == (int)Account.DefaultBrowser.Firefox)
                {
                    regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\firefox.exe");
                }

                // Under App Paths, the key's default value holds the executable's full path.
                if (regKey != null)
                    filename = (string)regKey.GetValue(null);
            }
            catch (Exception ex)
            {
                APLog.Print("Equipments.Common", APLog.LogLevel.Info, "GetBrowserExePath() ex=" + ex.ToString());
                filename = null;
            }
            // Logged on every call; a null result shows as an empty path in the log.
            APLog.Print("Equipments.Common", APLog.LogLevel.Info, "GetBrowserExePath() path=" + filename);
            return filename;
        }
    } 
}
