/*
 * Prepares, removes and opens an NP1000 device's web operating screen in the Edge browser. Prepare
 * first checks that Edge is registered. It then makes sure the enterprise mode registry setting is
 * on, adds the device host to the enterprise mode site list with the values "IE5" and "IE11", and
 * writes the list. Delete loads the list, removes the host and writes it back.
 * startOperatingWindow opens Edge on a URL built from the device's scheme, host and port. Prepare
 * and startOperatingWindow report failures as negative codes, -1 for a missing browser and -99 for
 * an exception.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    using System;
    using System.Diagnostics;
    using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
    using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.FW.Common;
    using Microsoft.Win32;

    /// <summary>操作画面機能クラス</summary>
    internal class OperatingWindow : IOperatingWindow, ICommand
    {
        #region constant

        /// <summary>機器</summary>
        private Np1000Component _equipment = null;

        /// <summary>操作画面コマンド種別</summary>
        private const string COMMAND_TYPE_OPERATINGWINDOW = "OperatingWindow";

        #endregion

        #region constructor

        /// <summary>操作画面クラスコンストラクタ</summary>
        public OperatingWindow(IEquipment equipment)
        {
            // The cast throws if the equipment is not an Np1000Component, so only that component
            // can build this window.
            _equipment = (Np1000Component)equipment;
        }
        #endregion

        /// <summary>
        /// 操作画面の準備
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <returns>処理結果</returns>
        public int Prepare(int cameraID)
        {
            // A result of 2 means nothing had to change; a successful registry setup or site list
            // write lowers it to 1.
            int ret = 2;

            try
            {
                // マルチブラウザを使用しない
                _equipment.MultiBrowser = false;

                var path = GetBrowserExePath();
                // Without an Edge path, setup stops at -1 before any registry or site list change.
                if (path is null)
                {
                    return -1;
                }

                // A failed registry write returns -11 and leaves the site list untouched.
                if (!RegistryRemoteObjectWrapper.CheckEnterpriseModeRegistry())
                {
                    if (RegistryRemoteObjectWrapper.SetEnterpriseModeRegistry())
                    {
                        ret = 1;
                    }
                    else
                    {
                        return -11;
                    }
                }

                ASDBRemoteObjectWrapper.LoadEnterpriseModeSiteList();
                // The list is written only when the add reports true; a false add keeps ret as it
                // was.
                if (ASDBRemoteObjectWrapper.AddEnterpriseModeSiteList(_equipment.HostName, "IE5", "IE11"))
                {
                    if (ASDBRemoteObjectWrapper.WriteEnterpriseModeSiteList())
                    {
                        ret = 1;
                    }
                    else
                    {
                        return -10;
                    }
                }

                return ret;
            }
            catch (Exception e)
            {
                // Any exception returns -99, even if the registry was already changed.
                APLog.PrintEx("Np1000", APLog.LogLevel.Error, "ex=" + e.ToString());
                return -99;
            }
        }

        /// <summary>
        /// 操作画面の削除
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        public void Delete(int cameraID)
        {
            ASDBRemoteObjectWrapper.LoadEnterpriseModeSiteList();
            ASDBRemoteObjectWrapper.DelEnterpriseModeSiteList(_equipment.HostName);
            ASDBRemoteObjectWrapper.WriteEnterpriseModeSiteList();
        }

        /// <summary>操作画面の起動</summary>
        public int startOperatingWindow(int cameraID, int selectBrowser)
        {
            int ret = 0;
            string str = _equipment.SSLString + "://" + _equipment.HostName + ((_equipment.HttpPort == 80) ? "" : ":" + _equipment.HttpPort);

            try
            {
                string path = GetBrowserExePath();
                if (path != null)
                {
                    // Edge gets the URL as its only argument, and the started Process is not kept.
                    Process.Start(path, str);
                }
                else
                {
                    ret = -1;
                }
            }
            catch (Exception e)
            {
                APLog.Print("Np1000", APLog.LogLevel.Error, "startOperatingWindow() catch:" + e.ToString());
                ret = -99;
            }
            return ret;
        }

        /// <summary>
        /// BrowserのEXEパスを取得する
        /// </summary>
        /// <returns>Browserパス</returns>
        private static string GetBrowserExePath()
        {
            const string regLM = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\msedge.exe";
            RegistryKey registryKey = null;
            String exePath = null;   // ブラウザのパス
            try
            {
                // Reads the default value of Edge's App Paths key under HKLM; a missing key leaves
                // the path null.
                registryKey = Registry.LocalMachine.OpenSubKey(regLM);
                if (registryKey != null)
                {
                    exePath = (string)registryKey.GetValue("");
                }
            }
            catch (Exception e)
            {
                APLog.Print("Np1000", APLog.LogLevel.Error, "GetBrowserExePath() ex=" + e.ToString());
                exePath = null;
            }
            // The path, null included, is logged on every call.
            APLog.Print("Np1000", APLog.LogLevel.Error, "GetBrowserExePath() path=" + exePath);
            return exePath;
        }

    }
}
