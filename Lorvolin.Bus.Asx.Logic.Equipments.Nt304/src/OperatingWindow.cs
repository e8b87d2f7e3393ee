/*
 * Opens a browser on an Nt304 camera's web page and sets up the system for it, and also holds the
 * enums for log-on results, delivery, capture, RTSP, ratio and MULTI settings. Prepare turns on
 * the enterprise-mode registry setting and adds the camera's host name to the enterprise-mode site
 * list with "IE5" and "IE11". Delete removes that host from the list, and startOperatingWindow
 * launches the browser found under the msedge.exe App Paths key with the camera URL. All three
 * read the Nt304Component given to the constructor. Each site-list change loads the list first and
 * writes it afterwards.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments.Nt304;
using System;
using System.Diagnostics;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    internal class OperatingWindow : IOperatingWindow, ICommand
    {
        private Nt304Component _equipment;
        private const string COMMAND_TYPE_OPERATINGWINDOW = "OperatingWindow";
        
        public OperatingWindow(IEquipment equipment)
        {
            // The cast throws InvalidCastException when the equipment is not an Nt304Component.
            _equipment = (Nt304Component)equipment;
        }

        /// <summary>
        /// Returns 1 when the registry or the site list was changed, 2 when both were already in
        /// place, and a negative code on failure (-1 no browser, -11 registry, -10 site-list write,
        /// -99 exception).
        /// </summary>
        public int Prepare(int cameraID)
        {
            // return値0:再起動不要 1:再起動必要 負値:エラー
            int ret = 2; // 初期値

            try
            {
                // デフォルトシングルウィンドウモード
                _equipment.MultiBrowser = false;

                // The browser is checked before anything is changed, so a -1 result leaves the
                // registry and the site list untouched.
                string exePath = GetBrowserExePath();
                if (exePath == null)
                {
                    return -1;
                }

                //レジストリに互換表示モードの設定を行う
                if (!RegistryRemoteObjectWrapper.CheckEnterpriseModeRegistry()) // 変更されていない場合
                {
                    // The registry is written only when the check reports it unset, and a failed
                    // write returns -11 before the site list is touched.
                    if (RegistryRemoteObjectWrapper.SetEnterpriseModeRegistry() == true)
                    {
                        ret = 1; // OS再起動が必要になった時に1にする 2回目以降は再起動不要で0
                    }
                    else
                    {
                        return -11;
                    }
                }
                //ファイルを読み込む
                ASDBRemoteObjectWrapper.LoadEnterpriseModeSiteList();
                //カメラのIPをファイルに書き込む
                if (ASDBRemoteObjectWrapper.AddEnterpriseModeSiteList(_equipment.HostName, "IE5","IE11") == true)
                {
                    //ファイルに書き込む
                    if (ASDBRemoteObjectWrapper.WriteEnterpriseModeSiteList() == true)
                    {
                        // When AddEnterpriseModeSiteList returns false, nothing is written and ret
                        // keeps its earlier value. For example, a registry already set plus a
                        // false add gives 2, and a registry set just now plus a false add gives 1.
                        ret = 1; // OS再起動が必要になった時に1にする 2回目以降は再起動が不要で0
                    }
                    else
                    {
                        return -10;
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                // An exception from any step becomes -99, and a registry change made before it
                // stays in place.
                APLog.PrintEx("Nt304", APLog.LogLevel.Error, "ex=" + ex.ToString());
                return -99;
            }
        }

        /// <summary>
        /// There is no try block here and the wrapper results are not checked, so exceptions reach
        /// the caller and a failed write goes unreported.
        /// </summary>
        public void Delete(int cameraID)
        {
            //設定を削除する
            //ファイルを読み込む
            ASDBRemoteObjectWrapper.LoadEnterpriseModeSiteList();

            ASDBRemoteObjectWrapper.DelEnterpriseModeSiteList(_equipment.HostName);
            //ファイルに書き込む
            ASDBRemoteObjectWrapper.WriteEnterpriseModeSiteList();

            // レジストリの書き換えはおこなわない
        }
        
        public int startOperatingWindow(int cameraID , int selectBrowser )
        {
            int ret = 0; // 初期値
            string commandString;

            commandString = _equipment.SSLString + "://" + _equipment.HostName;
            if (_equipment.HttpPort != 80)
            {
                // デフォルト以外なら、Portを付加する
                commandString += ":" + _equipment.HttpPort.ToString();
            } 
            try
            {
                string exePath = GetBrowserExePath();
                if (exePath != null)
                {
                    // Any quotes are stripped from the URL and the whole URL is wrapped in quotes,
                    // so the browser receives it as one argument. A start failure is caught below
                    // and returns -99.
                    System.Diagnostics.Process prs = System.Diagnostics.Process.Start(exePath, "\"" + commandString.Replace("\"", "") + "\"");
                }
                else
                {
                    ret = -1;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("Nt304", APLog.LogLevel.Error, "startOperatingWindow() catch:" + ex.ToString());
                ret = -99;
            }
            return ret;
        }

        /// <summary>
        /// The result is the default value of the HKLM App Paths key for msedge.exe. It is null
        /// when the key is missing, the value is missing, or reading or casting it throws.
        /// </summary>
        private static string GetBrowserExePath()
        {
            Microsoft.Win32.RegistryKey regkey = null;
            string exePath = null;

            try
            {
                regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\msedge.exe");
                if (regkey != null)
                {
                    exePath = (string)regkey.GetValue(null);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("Nt304", APLog.LogLevel.Error, "GetBrowserExePath() ex=" + ex.ToString());
                exePath = null;
            }

            APLog.Print("Nt304", APLog.LogLevel.Error, "GetBrowserExePath() path=" + exePath);
            return exePath;
        }
    }
}


namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /**
    * @brief The enum represents the LogOn Result.
    */
    public enum LogOnResult : int
    {
        /// <summary>
        /// Values run on from 0 in declaration order, so Ok is 1 and HttpsConnectionRefused is 22.
        /// Inserting a member shifts every later number.
        /// </summary>
        NoOperation = 0,
        Ok,
        UserAttestationError,
        PortCompositeError,
        UserExcess,
        StreamTypeMismatchError,
        StreamTypeOffError,
        CHError,
        JpegD1Error,
        Timeout,
        ActivexVideoLossError,
        MulticastAutoStartAuthenticationError,
        ActivexRtspError,
        InternetModeSetAuthenticationError,
        ResolutionChange,
        ResolutionChangeReduceDrawing,
        NG,
        AuthenticationErr,
        ActiveXStateMissmatchError,
        CertificateErr,
        CertificateErrExpiredDate,
        CertificateErrNameMismatch,
        HttpsConnectionRefused
    }

    /**
    * @brief The enum represents the Delvery mode.
    */
    public enum Delivery : int
    {
        Multicast = 0,
        AutoUnicast,
        ManualUnicast,
        DualJpeg,
        /// <summary>マルチキャスト配信（AudioStatusInfo の名前）</summary>
        NetworkTV = Multicast
    }

    /**
    * @brief The enum represents the Image Capture mode.
    */
    public enum ImageCapture : int
    {
        None = 0,
        ModeVGA,
        ModeD1
    }

    /**
    * @brief The enum represents the Use Rtsp mode.
    */
    public enum RtspMode : int
    {
        Off = 0,
        On,
        /// <summary>LogOnCgiRetAnalyzer が sRtspMode=0 で記録する値（2:internet）</summary>
        Internet = 2
    }

    /// @brief This enum means the aspect ratio of screenshot.
    public enum RatioType
    {
        four_three,
        sixteen_nine,
    }

    /// @brief This enum means the MULTIのon/off/on_img/off_imgに対応する画像自動切り替え機能..
    public enum MultiAutoSetting
    {
        /// <summary>
        /// None is last and so is 4, while default(MultiAutoSetting) is Off (0).
        /// </summary>
        Off,
        On,
        On_image,
        Off_image,
        None
    }
}
