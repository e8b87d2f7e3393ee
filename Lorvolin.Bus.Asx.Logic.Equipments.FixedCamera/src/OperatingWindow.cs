/*
 * Prepares a browser for a camera's web page and opens that page. Both Prepare and
 * startOperatingWindow find the browser through the registry. Prepare turns on the enterprise-mode
 * registry setting if it is missing and adds the camera's host to the enterprise-mode site list.
 * It returns 1 if it changed either, 2 if nothing changed, or a negative code.
 * startOperatingWindow builds the URL from the shared component's scheme, host name and HTTP port
 * and launches the browser with it. Delete takes the host out of the site list.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    class OperatingWindow : IOperatingWindow, FW.Common.ICommand
    {
        private FixedCameraComponent _equipment;
        private const String COMMAND_TYPE_OPERATINGWINDOW = "OperatingWindow";


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public OperatingWindow(IEquipment equipment)
        {
            // The cast throws InvalidCastException at construction if the equipment is not a
            // FixedCameraComponent.
            _equipment = (FixedCameraComponent)equipment;
        }

        /// <summary>
        /// 操作画面起動前の準備を行ないます
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>1:設定を更新、2:変更なし、負数:エラー</returns>
        public int Prepare(int cameraID)
        {
            // 2 means nothing was changed. It becomes 1 once the registry setting or the site list
            // has been written.
            Int32 nResult = 2;
            try
            {
                // try内でのreturnの場合はMultibrowser属性はfalse、戻りがFALESEで無い場合でも
                // Multibrowser属性がtrue ⇒ ActiveX表示の設定のなので以下の条件だったら
                // 過早とするのでこのタイミングで初期化
                _equipment.MultiBrowser = false;

                // Returns -1 when no browser path is registered. MultiBrowser has already been set
                // to false by this point.
                if (GetBrowserExePath() == null)
                {
                    return -1;
                }

                // The registry setting is written only when the check reports it missing. A failed
                // write returns -11 before the site list is touched.
                if(!RegistryRemoteObjectWrapper.CheckEnterpriseModeRegistry())
                {
                    if (RegistryRemoteObjectWrapper.SetEnterpriseModeRegistry())
                    {
                        nResult = 1;
                    }
                    else
                    {
                        return -11;
                    }
                }
                // The site list runs load, add, write in that order. When the add returns false,
                // no write happens and the result stays 2, or 1 if the registry was just set. A
                // failed write returns -10.
                ASDBRemoteObjectWrapper.LoadEnterpriseModeSiteList();
                if( ASDBRemoteObjectWrapper.AddEnterpriseModeSiteList(_equipment.HostName,"IE5","IE11"))
                {
                    if(ASDBRemoteObjectWrapper.WriteEnterpriseModeSiteList())
                    {
                        nResult = 1;
                    }

                    else
                    {
                        return -10;
                    }
                }
                return nResult;
            }
            catch (Exception ex)
            {
                APLog.PrintEx("FixedCamera", APLog.LogLevel.Trace, "ex=" + ex.ToString());
                // Any exception from the steps above is logged and reported as -99.
                return -99;
            }
        }

        /// <summary>
        /// エンタープライズモード一覧から任意のエンタープライズモードを削除します。
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        public void Delete(int cameraID)
        {
            // This uses the same load-then-write sequence as Prepare, with a delete of the host in
            // place of the add.
            ASDBRemoteObjectWrapper.LoadEnterpriseModeSiteList();
            ASDBRemoteObjectWrapper.DelEnterpriseModeSiteList(_equipment.HostName);
            ASDBRemoteObjectWrapper.WriteEnterpriseModeSiteList();
        }

        /// <summary>
        /// 性能・操作画面起動を行ないます
        /// </summary>
        /// <param name="cameraId"></param>
        /// <param name="selectBrowser">ブラウザ選択</param>
        /// <returns>0:正常終了 負数:エラー</returns>
        public int startOperatingWindow(int cameraID, int selectBrowser)
        {
            int nResult = 0;
            string strURL = _equipment.SSLString + "://" + _equipment.HostName;
            if (_equipment.HttpPort != 80)
            {
                strURL = strURL + ":" + _equipment.HttpPort.ToString();
            }
            try
            {
                string str_Path = GetBrowserExePath();
                if (str_Path != null)
                {
                    // The URL is passed as the browser's command-line argument. A failure to start
                    // is caught below and gives -99.
                    System.Diagnostics.Process.Start(str_Path, strURL);
                }
                else
                {
                    nResult = -1;
                }
                
            }
            catch (Exception ex)
            {
                APLog.Print("FixedCamera", APLog.LogLevel.Trace, "startOperatingWindow() catch:" + ex.ToString());
                nResult = -99;
            }
            return nResult;
        }

        private static string GetBrowserExePath()
        {
            RegistryKey regKey = null;
            string regString = null;

            try
            {
                // Reads the default value of the browser's App Paths entry under HKLM. A missing
                // key, a missing value or any read error leaves null, which both callers turn into
                // -1.
                regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\msedge.exe");
                if (regKey != null)
                {
                    regString = (String)regKey.GetValue(null);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("FixedCamera", APLog.LogLevel.Trace, "GetBrowserExePath() ex=" + ex.ToString());
                regString = null;
            }

            APLog.Print("FixedCamera", APLog.LogLevel.Trace, "GetBrowserExePath() path=" + regString);

            return regString;
        }
    }
}
