/*
 * Prepares, opens and removes a browser-based operating window for an Asr500 recorder. Each public
 * method first checks whether the camera has display mode 2. If so, it hands the call to the
 * OperatingWindow command that EquipmentManager resolves for that camera. Otherwise, Prepare
 * checks that Edge is installed, sets the Enterprise Mode registry if needed and adds the host to
 * the Enterprise Mode Site List. Delete removes that host from the list again, and
 * startOperatingWindow launches Edge on the recorder's URL. Results are integer codes: 0, 1 and 2
 * for success, negative values for errors.
 */
using System;
using System.Diagnostics;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Microsoft.Win32;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// Asr500の操作窓を生成する。
    /// </summary>
    class OperatingWindow : Lorvolin.Bus.Asx.FW.Common.ICommand, IOperatingWindow
    {
        /// <summary>
        /// Set in the constructor by a cast that throws InvalidCastException for other equipment
        /// types.
        /// </summary>
        private Asr500Component _equipment;

        /// <summary>
        /// 操作ウィンドウ用のコマンドタイプ名称
        /// </summary>
        private const string COMMAND_TYPE_OPERATINGWINDOW = "OperatingWindow";

        public OperatingWindow(FW.Equipments.IEquipment equipment)
        {
            this._equipment = (Asr500Component)equipment;
        }

        /// <summary>
        /// 操作ウィンドウの生成・準備を行う。
        /// </summary>
        public int Prepare(int cameraID)//IOperatingWindow.Prepare()
        {
            // A return of 2 means nothing had to change. It becomes 1 once the registry or the
            // site list is written.
            int retVal = 2;

            try
            {
                // Camera 0 is never forwarded. The && short-circuit also means DisplayImage is not
                // indexed for 0. An exception from the indexer or the query is caught below and
                // gives -99.
                if (cameraID != 0 && _equipment.DisplayImage[cameraID] == 2)
                {
                    //サブ画面のコマンドを実行する。
                    Lorvolin.Bus.Asx.FW.Common.CommandInfo command = EquipmentManager.Instance.QueryCommand(cameraID, OperatingWindow.COMMAND_TYPE_OPERATINGWINDOW, null);

                    // If the query fails, retVal stays 2 and is returned as if nothing needed
                    // changing.
                    if (command.CommandStatus == FW.Common.CommandStatus.NoneError)
                    {
                        //コマンドを実行する。
                        retVal = ((IOperatingWindow)command.Command).Prepare(cameraID);
                    }
                    return retVal;
                }
                
                // Reset on every call that is not forwarded, even when a later step fails.
                _equipment.MultiBrowser = false;

                // Index 1 looks up the Edge App Paths key. If Edge is missing, -1 is returned
                // before any registry or site list change.
                if (GetBrowserExePath(1) == null)
                {
                    // ブラウザ未インストールエラー
                    return -1;
                }

                // レジストリ登録済みチェック処理
                if(!RegistryRemoteObjectWrapper.CheckEnterpriseModeRegistry())
                {
                    // レジストリ登録処理
                    if(RegistryRemoteObjectWrapper.SetEnterpriseModeRegistry())
                    {
                        // Example: registry not yet set and then written, host already in the
                        // list, gives 1. Registry set and host not added gives 2.
                        retVal = 1;    // レジストリ変更所の戻り値を設定
                    }else
                    {
                        // -11 means the registry could not be written, and the site list is not
                        // touched.
                        return -11;
                    }
                }

                // Enterprise Mode Site List登録
                ASDBRemoteObjectWrapper.LoadEnterpriseModeSiteList();
                // When Add returns false, the list is not written and retVal keeps its earlier
                // value of 1 or 2.
                if(ASDBRemoteObjectWrapper.AddEnterpriseModeSiteList(this._equipment.HostName,"Default","IE11"))
                {
                    if(ASDBRemoteObjectWrapper.WriteEnterpriseModeSiteList())
                    {
                        retVal = 1;    // レジストリ変更所の戻り値を設定
                    }else
                    {
                        // -10 means the site list could not be written, even though the registry
                        // step may already have changed it.
                        return -10;
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.PrintEx("Equipments.Asr500", APLog.LogLevel.Debug, "ex=" + ex.ToString());
                // Any exception in the steps above is logged at Debug level and reported as -99.
                return -99;
            }


            return retVal;

        }
        /// <summary>
        /// 操作ウィンドウを削除する。
        /// </summary>
        public void Delete(int cameraID)//IOperatingWindow.Delete()
        {
            // Same forwarding rule as Prepare, but there is no try block here, so exceptions reach
            // the caller.
            if (cameraID != 0 && _equipment.DisplayImage[cameraID] == 2)
            {
                //サブ画面のコマンドを実行する。
                Lorvolin.Bus.Asx.FW.Common.CommandInfo command = EquipmentManager.Instance.QueryCommand(cameraID, OperatingWindow.COMMAND_TYPE_OPERATINGWINDOW, null);

                if (command.CommandStatus == FW.Common.CommandStatus.NoneError)
                {
                    //コマンドを実行する。
                    ((IOperatingWindow)command.Command).Delete(cameraID);
                }
                return ;
            }

            // Enterprise Mode Site Listから対象ホスト名を削除する
            ASDBRemoteObjectWrapper.LoadEnterpriseModeSiteList();
            // The results of the removal and the write are ignored, so Delete gives no sign of
            // failure.
            ASDBRemoteObjectWrapper.DelEnterpriseModeSiteList(this._equipment.HostName);
            ASDBRemoteObjectWrapper.WriteEnterpriseModeSiteList();
        }
        /// <summary>
        /// 操作ウィンドウを表示する。
        /// </summary>
        public int startOperatingWindow(int cameraID, int selectBrowser)//IOperatingWindow.startOperatingWindow()
        {
            // 0 means the browser was started.
            int retVal = 0;
            string targetURL = "";

            if (cameraID != 0 && _equipment.DisplayImage[cameraID] == 2)
            {
                //サブ画面のコマンドを実行する。
                Lorvolin.Bus.Asx.FW.Common.CommandInfo command = EquipmentManager.Instance.QueryCommand(cameraID, OperatingWindow.COMMAND_TYPE_OPERATINGWINDOW, null);

                if (command.CommandStatus == FW.Common.CommandStatus.NoneError)
                {
                    //コマンドを実行する。
                    retVal = ((IOperatingWindow)command.Command).startOperatingWindow(0, selectBrowser);
                }
                return retVal;
            }
            
            targetURL = _equipment.SSLString + "://" + _equipment.HostName;
            if(_equipment.HttpPort != 80)
            {
                targetURL = targetURL + ":" + _equipment.HttpPort.ToString();
            }
            
            // ブラウザ起動処理
            try
            {
                string exePath = GetBrowserExePath(1);
                if (exePath != null)
                {
                    // The URL is passed as the command-line argument to the Edge executable.
                    System.Diagnostics.Process.Start(exePath,targetURL);
                }
                else
                {
                    // ブラウザ未インストールエラー
                    retVal = -1;
                }
            }
            catch (Exception ex)
            {
                FW.APLogLib.APLog.Print("Equipments.Asr500", APLog.LogLevel.Debug, "startOperatingWindow() catch:" + ex.ToString());
                // A failure to start the process is logged at Debug level and reported as -99.
                retVal = -99;
            }
            
            return retVal;
        }

        // ***************
        // 以下PrivateMethod
        // ***************
        /// <summary>
        /// ブラウザの実行可能ファイルのパス名取得処理
        /// </summary>
        /// <param name="selectBrowser">取得するブラウザ選択肢</param>
        /// <returns>取得失敗時はnull</returns>
        private static  string GetBrowserExePath(int selectBrowser)
        {
            // Stays null for any selectBrowser value other than 1, 11, 2 or 3, so the method
            // returns null.
            RegistryKey localKey = null;
            string retVal = null;
        
            try
            {
                // 1 and 11 both select Edge, 2 selects Chrome and 3 selects Firefox.
                if(selectBrowser == 1 || selectBrowser == 11)
                {
                    localKey = Registry.LocalMachine.OpenSubKey( @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\msedge.exe" );
                }
                else if(selectBrowser == 2)
                {
                    localKey = Registry.LocalMachine.OpenSubKey( @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\chrome.exe" );
                }
                else if(selectBrowser == 3)
                {
                    localKey = Registry.LocalMachine.OpenSubKey( @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\firefox.exe" );
                }
                                    
                if( localKey != null )
                {
                    // The key's default (unnamed) value holds the full path to the executable.
                    retVal = (string)localKey.GetValue( null );
                }

            }
            catch (Exception ex)
            {
                FW.APLogLib.APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Debug, 
                    "GetBrowserExePath() ex=" + ex.ToString());
                // Registry errors turn into null, which callers treat as "browser not installed".
                retVal = null;
            }
            
            // Logs the result even when it is null.
            FW.APLogLib.APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Debug, 
                "GetBrowserExePath() path=" + retVal);
            return retVal;
        }

    }
}
