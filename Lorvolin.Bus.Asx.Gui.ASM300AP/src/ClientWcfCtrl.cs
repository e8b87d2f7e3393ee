/*
 * Connects to a list of net.tcp endpoints through duplex WCF proxies, routes the callbacks from
 * each endpoint into the handlers of one OperationContent, and sends outgoing notifications to
 * every proxy of the instance's group. The proxy lists sit in a static dictionary keyed by group
 * id, so each send method looks its list up again on every call, and after Close has removed the
 * entry the lookup fails and is logged. A few request methods merge the replies of several proxies
 * into one value. SetAction feeds a queue that one background worker drains, one action after
 * another. The lifetime runs constructor, then sends and actions, then Close, then Dispose.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    /// <summary>
    /// One instance drives one screen group. The group's proxies live in the static serciceDic
    /// under the group id, so every broadcast method reaches only the display processes of its own
    /// group.
    /// </summary>
    public class ClientWcfCtrl : IDisposable
    {
        /// <summary>
        /// This blocks parameterless construction, so an instance always has a group id, proxies
        /// and a running worker.
        /// </summary>
        private ClientWcfCtrl() { }

        /// <summary>
        /// serciceDic.Add below throws ArgumentException if another live instance already
        /// registered the same grupId. Close removes that entry, so a group can be rebuilt only
        /// after Close.
        /// </summary>
        public ClientWcfCtrl(int grupId, List<string> urlList, OperationContent operationContent)
        {
            // The group id is stored first because Close and every send method use it as the only
            // link from this instance to its entry in the static dictionary. Nothing later in the
            // class changes it, so one instance stays bound to one group for its whole life.
            _grupId = grupId;
            // Proxies are collected in this local list and registered only after the loop. The
            // group's key therefore appears in the dictionary only once every URL has been tried,
            // whether it succeeded or failed.
            var tempList = new List<IServer>();
            // An empty urlList registers an empty list and still starts the worker. A null urlList
            // throws here, before anything is registered or started, and the exception leaves the
            // constructor. Duplicate URLs are not filtered, so the same endpoint would get two
            // proxies and every notification twice.
            foreach (String url in urlList)
            {
                // Each URL gets its own callback object. Notifications from every display process
                // of the group still land on the same operationContent handlers, so a handler can
                // run once per process for one logical event.
                ClientImpl clientImpl = new ClientImpl();
                //CLinkageNty
                clientImpl.ClAVMDFrameVisibleNtyEvent += operationContent.ClAVMDFrameVisibleNtyEvent;
                // A null operationContent throws at the first subscription, outside the try block,
                // so the constructor requires one. Each += adds the handler as one more subscriber
                // on this ClientImpl, and nothing in this class removes the subscriptions later.
                clientImpl.ClAlarmResetNtyEvent += operationContent.ClAlarmResetNtyEvent;
                clientImpl.ClVideoOffNtyEvent += operationContent.ClVideoOffNtyEvent;
                clientImpl.ClLiveCloseNtyEvent += operationContent.ClLiveCloseNtyEvent;
                clientImpl.ClFullScreenNtyEvent += operationContent.ClFullScreenNtyEvent;
                clientImpl.ClGroupChangeNtyEvent += operationContent.ClGroupChangeNtyEvent;
                clientImpl.ClSequenceNtyEvent += operationContent.ClSequenceNtyEvent;
                //ClMoniCheckNty
                clientImpl.ClMoniVisibleNtyEvent += operationContent.ClMoniVisibleNtyEvent;
                clientImpl.ClNetworkErrorNtyEvent += operationContent.ClNetworkErrorNtyEvent;
                clientImpl.ClHardwareErrorNtyEvent += operationContent.ClHardwareErrorNtyEvent;
                clientImpl.ClForcusCamExistChkNtyEvent += operationContent.ClForcusCamExistChkNtyEvent;
                //ClFlgDownloadNty
                clientImpl.ClFlgDownloadNtyEvent += operationContent.ClFlgDownloadNtyEvent;


                clientImpl.ClJudgeContinueNtyEvent += operationContent.ClJudgeContinueNtyEvent;
                //ClSoundNty
                clientImpl.ClMicStateNtyEvent += operationContent.ClMicStateNtyEvent;
                clientImpl.ClSoundStateNtyEvent += operationContent.ClSoundStateNtyEvent;
                clientImpl.ClAudioModeNtyEvent += operationContent.ClAudioModeNtyEvent;
                clientImpl.ClVolumeNtyEvent += operationContent.ClVolumeNtyEvent;
                clientImpl.ClStateNtyEvent += operationContent.ClStateNtyEvent;
                clientImpl.ClPopupNtyEvent += operationContent.ClPopupNtyEvent;

                clientImpl.ClFormEnableSetNtyEvent += operationContent.ClFormEnableSetNtyEvent;
                clientImpl.ClFaceTrackStartNtyEvent += operationContent.ClFaceTrackStartNtyEvent;
                clientImpl.ClMainExitNtyEvent += operationContent.ClMainExitNtyEvent;
                clientImpl.ClCroppingAreaClickNtyEvent += operationContent.ClCroppingAreaClickNtyEvent;
                clientImpl.ClJudgeCroppingModeNtyEvent += operationContent.ClJudgeCroppingModeNtyEvent;
                clientImpl.ClPcMorModeNtyEvent += operationContent.ClPcMorModeNtyEvent;
                clientImpl.ClDistortionCorrectionNtyEvent += operationContent.ClDistortionCorrectionNtyEvent;
                clientImpl.ClMorRectEditPrevAreaModeNtyEvent += operationContent.ClMorRectEditPrevAreaModeNtyEvent;
                clientImpl.ClStateChangeNtyEvent += operationContent.ClStateChangeNtyEvent;

                // These subscriptions cover download, area, stream-error, sequence-close,
                // raise-number, date-time, enhancement, judge-image, status, preset and
                // camera-text callbacks. Any callback event of ClientImpl that is not subscribed
                // in this block has no subscriber from this class.
                clientImpl.ClDownloadNtyEvent += operationContent.ClDownloadNtyEvent;
                clientImpl.ClAreaSelectNtyEvent += operationContent.ClAreaSelectNtyEvent;
                clientImpl.ClAreaClearNtyEvent += operationContent.ClAreaClearNtyEvent;
                clientImpl.ClSdStreamErrorNtyEvent += operationContent.ClSdStreamErrorNtyEvent;
                clientImpl.ClSequenceCloseNtyEvent += operationContent.ClSequenceCloseNtyEvent;
                clientImpl.ClChangeRaiseNumberOfAreaNtyEvent += operationContent.ClChangeRaiseNumberOfAreaNtyEvent;
                clientImpl.ClCamDateTimeNtyEvent += operationContent.ClCamDateTimeNtyEvent;
                clientImpl.ClGetEnhancementNtyEvent += operationContent.ClGetEnhancementNtyEvent;
                clientImpl.ClCamCtlJudgeImaegNtyEvent += operationContent.ClCamCtlJudgeImaegNtyEvent;
                clientImpl.ClGetStatusNtyEvent += operationContent.ClGetStatusNtyEvent;
                clientImpl.ClPresetSuccessNtyEvent += operationContent.ClPresetSuccessNtyEvent;
                clientImpl.ClCamTextReqNtyEvent += operationContent.ClCamTextReqNtyEvent;

                // A failure for one URL is logged and skipped. The group then holds only the
                // proxies whose Initialize returned. If all fail, the list is empty and every
                // broadcast silently does nothing.
                try
                {

                    // The ClientImpl is passed as the callback object, so every callback that
                    // arrives on a channel from this factory is raised on that one ClientImpl and
                    // reaches the handlers subscribed above.
                    DuplexChannelFactory<IServer> channel = new DuplexChannelFactory<IServer>(clientImpl);

                    // NetTcpBinding is built with its defaults. The duplex callbacks need a
                    // binding that supports duplex, which net.tcp does.
                    channel.Endpoint.Binding = new NetTcpBinding();
                    channel.Endpoint.Contract.ContractType = typeof(IServer);
                    // The URL string goes straight into EndpointAddress, whose constructor throws
                    // on a malformed URI. The catch below then logs the error and the loop moves
                    // on to the next URL without storing anything for this one.
                    channel.Endpoint.Address = new EndpointAddress(url);

                    // CreateChannel opens the factory if it is not yet open and returns a proxy
                    // for the address set above. Because of that, Close later finds a stored
                    // factory in the Opened state unless it has faulted since.
                    IServer proxy = channel.CreateChannel();
                    // Initialize is called before the proxy is stored, so a process that rejects
                    // it is never sent any later notification.
                    proxy.Initialize();

                    // Proxies are kept in the static dictionary and their factories in
                    // _channelList. Close walks _channelList to shut the connections, so each
                    // factory has to be added here.
                    tempList.Add(proxy);
                    _channelList.Add(channel);
                }
                catch (Exception ex)
                {
                    // The logged text is the method name followed directly by the exception
                    // message, with no separator. Inside a constructor the reflected name is
                    // .ctor, so these lines start with that name.
                    APLog.Print("WCF", APLog.LogLevel.ERROR,
                        System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
                }
            }
            // The list is registered even when it is empty, so the broadcast lookups below find
            // the key rather than throwing.
            serciceDic.Add(grupId, tempList);

            // The event starts unsignalled. The worker sleeps until SetAction or Close sets it.
            _autoEvent = new AutoResetEvent(false);
            // The background worker runs queued actions strictly one at a time, in FIFO order, for
            // the life of the instance.
            Task.Run(() =>
            {
                // The flag is read only at the top of each pass. An action that is already running
                // when Close is called runs to its end, and Close does not wait for it.
                while (_mainFlag)
                {
                    // It waits only when the queue looks empty. One Set can cover several enqueues
                    // because the loop keeps draining without waiting while items remain.
                    if (_actionQueue.Count == 0)
                    {
                        // WaitOne has no timeout, so a worker that finds the queue empty stays
                        // blocked until SetAction or Close sets the event. Because the event
                        // resets itself, each Set releases one wait.
                        _autoEvent.WaitOne();
                    }

                    // This is re-checked after waking, because Close clears the queue and then
                    // sets the event only to end the loop.
                    if (_actionQueue.Count > 0)
                    {
                        Action action;
                        // The dequeue runs under the same lock that SetAction and Close use, and
                        // the count is checked again inside it. Close may clear the queue between
                        // the outer check and this lock, and the inner check then yields null
                        // instead of throwing on an empty queue.
                        lock (_actionQueue)
                        {
                            action = _actionQueue.Count > 0 ? _actionQueue.Dequeue() : null;
                        }
                        // A null here means either that the queue emptied before the lock was
                        // taken or that SetAction queued a null action. In both cases the loop
                        // goes back to its flag check without running anything.
                        if (action == null)
                        {
                            continue;
                        }
                        // An exception from the action reaches Wait wrapped in an
                        // AggregateException. The empty catch drops it without a log line, the END
                        // line for that action is skipped, and the loop goes on to the next queued
                        // action.
                        try
                        {
                            // One START, target and END line is written per action. action.Target
                            // is the delegate's target object, which is null for a static method,
                            // so the middle line can show an empty target.
                            APLog.Print("WCF ", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + "####### START #######");
                            APLog.Print("WCF ", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " action = " + action.Target);
                            // Wait blocks the worker until the action finishes, so the next action
                            // never overlaps it. The action runs on a thread-pool thread, which is
                            // a background thread, so CroppingNty and FisheyeCtlNty called from an
                            // action send directly instead of reposting.
                            Task.Run(action).Wait();
                            APLog.Print("WCF ", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + "#######  END  #######");
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Order matters. The flag is cleared before the event is set, so the woken worker sees
        /// false and leaves its loop. Pending actions are dropped, not run.
        /// </summary>
        public void Close()
        {
            _mainFlag = false;
            lock (_actionQueue)
            {
                // Clearing under the lock means a worker that is about to dequeue finds nothing
                // and moves on. An action that SetAction queues after the flag has been cleared
                // may still be picked up if the worker has not yet reached its flag check, but it
                // may also never run.
                _actionQueue.Clear();
            }
            // Set also wakes a worker that is blocked in WaitOne on an empty queue. Without it
            // that worker would stay blocked for good, because no later SetAction is expected once
            // Close has started.
            _autoEvent.Set();

            if (_channelList != null)
            {
                // Factories are closed in the order their URLs succeeded. Closing a factory also
                // closes the proxies it created, so the proxies still listed in the static
                // dictionary cannot be used after this loop, which is one reason the entry is
                // removed next.
                foreach (DuplexChannelFactory<IServer> channel in _channelList)
                {
                    // Only factories that are still Opened are closed. Faulted or already-closed
                    // ones are just dropped from the list.
                    if (channel.State == CommunicationState.Opened)
                    {
                        try
                        {
                            // Close without a timeout argument uses the binding's default close
                            // timeout, so a slow endpoint can hold the calling thread here for up
                            // to that long before the next factory is tried.
                            channel.Close();
                        }
                        catch (Exception ex)
                        {
                            // A failing Close is logged with the channel state and the loop goes
                            // on to the next factory.
                            APLog.Print("WCF", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " channel.State = " + channel.State);
                        }
                    }
                }
                // Clearing the list makes a second Close skip the loop. The group entry is removed
                // right after this, which lets a new instance register the same group id, and on a
                // second Close the removal finds no entry and just returns false.
                _channelList.Clear();
            }
            // 終了処理
            serciceDic.Remove(_grupId);
        }

        //-------------------------------------------------------------------------
        // 処理を登録
        //-------------------------------------------------------------------------
        public void SetAction(Action action)
        {

            // The method never throws to its caller. Any failure, such as a null event after
            // Dispose, is logged, and in that case the action stays in the queue while the worker
            // is not woken.
            try
            {
                lock (_actionQueue)
                {
                    // A null action is accepted and queued. The worker later dequeues it and skips
                    // it without logging.
                    _actionQueue.Enqueue(action);
                }
                // StackFrame(1) is the direct caller. It is used only to name the enqueuing method
                // in the log.
                string methodName = new StackFrame(1).GetMethod().Name;
                // The count is read outside the lock, so the logged number is only a snapshot and
                // may already include or miss actions queued by other threads.
                APLog.Print("WCF", APLog.LogLevel.DEBUG,
                    System.Reflection.MethodBase.GetCurrentMethod().Name
                    + " Queue Count = " + _actionQueue.Count
                    + " Method = " + methodName);
                // The event is set after the enqueue so the worker, once woken, finds the item.
                _autoEvent.Set();
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + " " + ex.Message);
            }
            return;
        }


        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : 再生パネル、再生ウィンドウ</summary>
        * <summary>音声抽出停止時に通知</summary>
        **/
        public void ExtractionAudioNty(SvExtractionAudioNtyData.AudioType type, string msgData)
        {
            // Like the other send methods below, the body runs on the calling thread. It looks up
            // the group's list, builds one data object, hands that same object to each proxy in
            // list order, and then logs END.
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                // The indexer throws KeyNotFoundException once Close has removed the group. The
                // catch turns that into an error line, so a call made after Close only logs and
                // returns.
                List<IServer> serviceList = serciceDic[_grupId];
                SvExtractionAudioNtyData wcfData = new SvExtractionAudioNtyData();
                // msgData is carried in settingMode. The audio type is not part of the data object
                // and travels as a separate argument of the call.
                wcfData.settingMode = msgData;
                foreach (IServer serverProxy in serviceList)
                {
                    // A throw from one proxy ends the loop. Proxies later in the list are then not
                    // called and END is not logged, because there is no catch around each single
                    // call.
                    serverProxy.SvExtractionAudioNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                // The error line joins the method name and the exception message with no space
                // between them, for example ExtractionAudioNty directly followed by the message
                // text.
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>カメラ切り出し枠の状態が変更されたことを通知する</summary>
        **/
        public void CroppingNty(SvCroppingNtyData.CroppingAreaType type, string data)
        {
            try
            {
                // When called from a foreground thread such as the UI thread, the call is reposted
                // to the thread pool and returns immediately. Thread-pool threads are background,
                // so the reposted call sends directly and recursion happens at most once. Callers
                // must not rely on the send having completed.
                if (Thread.CurrentThread.ThreadState != System.Threading.ThreadState.Background)
                {
                    // The reposted call runs with no ordering relative to other reposted calls or
                    // to the action queue.
                    Task.Run(() =>
                    {
                        // The recursive call runs the whole method again on a pool thread, where
                        // the thread check fails and the send path below is taken. An error there
                        // is logged by that call's own catch and is never seen by the original
                        // caller.
                        CroppingNty(type, data);
                    });
                    return;
                }

                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                // The list is looked up only when the reposted call runs. If Close runs after the
                // repost but before this line, the reposted call fails with a logged
                // KeyNotFoundException and nothing is sent.
                List<IServer> serviceList = serciceDic[_grupId];
                SvCroppingNtyData wcfData = new SvCroppingNtyData();
                // The data string goes into msgdata, and the cropping-area type travels as its own
                // argument beside the data object.
                wcfData.msgdata = data;
                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvCroppingNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }

        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>音量通知</summary>
        **/
        public void VolumeNty(SvVolumeNtyData.VolumeType type, int volume)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                SvVolumeNtyData wcfData = new SvVolumeNtyData();
                // The volume is passed on as given. No range check is made here, so any int value,
                // negatives included, reaches every proxy of the group.
                wcfData.volume = volume;
                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvVolumeNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : カメラ切り替え</summary>
        * <summary>制御プリセット連動</summary>
        **/
        public void PresetLinkageNty(int equipmentID, int cameraID, int cameraCh, int ptzPreset)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                // All four ids are copied into one data object. Unlike VolumeNty, this call
                // carries no separate type value, only the data object.
                SvPresetLinkageNtyData wcfData = new SvPresetLinkageNtyData();
                wcfData.equipmentID = equipmentID;
                wcfData.cameraID = cameraID;
                wcfData.cameraCh = cameraCh;
                wcfData.ptzPreset = ptzPreset;
                foreach (IServer serverProxy in serviceList)
                {
                    // The same object goes to every proxy, so each display process receives
                    // identical equipment, camera, channel and preset numbers.
                    serverProxy.SvPresetLinkageNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : カメラ切り替え</summary>
        * <summary>全画面枠のカメラ変更通知</summary>
        **/
        public void ChangeSelectAreaNty(int cameraID)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                SvChangeSelectAreaNtyData wcfData = new SvChangeSelectAreaNtyData();
                // cameraID is written to the CameraID field, which starts with a capital letter.
                // Each data type keeps its own field spelling, so these assignments have to be
                // checked against each type.
                wcfData.CameraID = cameraID;
                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvChangeSelectAreaNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : カメラ切り替え</summary>
        * <summary>魚眼補正解除確認ダイアログ表示依頼</summary>
        **/
        public void ClearFisheyeDecNty(int pos)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                SvClearFisheyeDecNtyData wcfData = new SvClearFisheyeDecNtyData();
                // pos is stored as selectPos. No bounds check is made here, so any index value is
                // forwarded unchanged.
                wcfData.selectPos = pos;
                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvClearFisheyeDecNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : なし</summary>
        * <summary>基準カメラID通知</summary>
        **/
        public void SelectCamIdNty(int cameraID)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                SvSelectCamIdNtyData wcfData = new SvSelectCamIdNtyData();
                // The camera id goes into the lower-case cameraId field of this data type and is
                // sent with no other value.
                wcfData.cameraId = cameraID;
                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvSelectCamIdNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        // #86 LTCで室内カメラのみ接続時対応 20150926
        public void MorPcNty(SvMorPcNtyData.MorPcType type, SvMorPcNtyData morPcNtyData)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                // Unlike most methods, no data object is built here. The caller's morPcNtyData is
                // passed straight to each proxy, and a null argument is passed on as null.
                List<IServer> serviceList = serciceDic[_grupId];

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvMorPcNty(type, morPcNtyData);
                }

                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }
        // #86 LTCで室内カメラのみ接続時対応 20150926

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : カメラ切り替え</summary>
        * <summary>エリア枠表示切り替え通知</summary>
        **/
        public void AreaImageNty(bool flg)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // The flag is sent as a bare bool with no data object, so the call carries
                    // just the one value.
                    serverProxy.SvAreaImageNty(flg);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>全エリアストップ通知</summary>
        **/
        public void StopAllAreaNty(int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // value is passed as a bare int to every proxy, and nothing in this method
                    // interprets it.
                    serverProxy.SvStopAllAreaNty(value);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>ライブ表示開始通知</summary>
        **/
        public void LiveStartNty(SvLiveStartNtyData.LiveType type, int areaMode, int selectArea, int equipmentID, int cameraID, string alarmMessage)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                // Five fields are filled. alarmMessage may be null or empty and is passed on
                // unchanged. The live type travels as a separate argument.
                SvLiveStartNtyData wcfData = new SvLiveStartNtyData();
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;
                wcfData.equipmentID = equipmentID;
                wcfData.cameraID = cameraID;
                wcfData.alarmMessage = alarmMessage;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvLiveStartNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        //#80 #10 [メニューバー]再接続ボタン押下 Start 20150821
        /**
        * <summary>呼出元メソッド : 動作状態パネル</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>再試行ボタン押し下げ通知</summary>
        **/
        public void ResetSelNty(SvResetSelNtyData.ResetType type, int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                SvResetSelNtyData wcfData = new SvResetSelNtyData();
                // The int goes into val, and the reset type is passed beside the data object
                // rather than inside it.
                wcfData.val = value;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvResetSelNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 動作状態パネル</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>PC画質歪み補正モード判定要求</summary>
        **/
        public bool JudgePcMorModeReq()
        {
            // false is both the default answer and the answer after an error, so the return value
            // alone cannot tell a false reply from a failed call or an empty group list.
            bool ret = false;
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                // The answer comes from the last proxy whose result is true. Example: answers
                // (true, judge=true) then (true, judge=false) return false. (true, judge=true)
                // then (false, anything) return true. The method returns false when no proxy
                // answers with true or when any call throws.
                foreach (IServer serverProxy in serviceList)
                {
                    // A null reply throws NullReferenceException on the result check. The catch
                    // then logs it, and the proxies after it are not asked.
                    SvJudgePcMorModeReqDataRes wcfData = serverProxy.SvJudgePcMorModeReq();
                    if (wcfData.result == true)
                    {
                        ret = wcfData.judgePcMor;
                    }
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                // The catch leaves ret as it was. If a later proxy throws, the value that an
                // earlier proxy gave with result true is still returned, not the default false.
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
            return ret;
        }

        //#80 #10 [メニューバー]再接続ボタン押下 End 20150821

        //#84 ライブ画面の操作機能を強化　対応 Start 20150909
        /**
        * <summary>呼出元メソッド : 動作状態パネル</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>歪曲補正判定要求</summary>
        **/
        public bool DistortionCorrectionReq(int areaMode, int selectArea)
        {
            // An empty group list returns false without any call being made.
            bool ret = false;
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                SvDistortionCorrectionReqData wcfData = new SvDistortionCorrectionReqData();
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;
                // The same rule applies here: the last proxy with result true decides, and the
                // default is false when none does or a call fails.
                foreach (IServer serverProxy in serviceList)
                {
                    // The same request object is sent to each proxy, and each call returns its own
                    // reply. Only a reply whose result is true can change ret.
                    SvDistortionCorrectionReqDataRes dataRes = serverProxy.SvDistortionCorrectionReq(wcfData);
                    if (dataRes.result == true)
                    {
                        ret = dataRes.getDisioration;
                    }
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                // As in JudgePcMorModeReq, a throw after an earlier reply with result true keeps
                // that reply's getDisioration value as the return value instead of resetting it to
                // false.
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
            return ret;
        }
        //#84 ライブ画面の操作機能を強化　対応 End 20150909

        /**
        * <summary>呼出元メソッド : 再生動作状態パネル</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>エリア変更されたことを通知する</summary>
        **/
        public void AreaChangeNty()
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // No data is sent at all. The call itself is the whole notification, so it
                    // carries no area number.
                    serverProxy.SvAreaChangeNty();
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネル</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>グループ切換通知</summary>
        **/
        public void GroupChangeNty(int seq)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                SvGroupChangeNtyData wcfData = new SvGroupChangeNtyData();
                // The group sequence number goes into groupSeq. No check is made that it names an
                // existing group.
                wcfData.groupSeq = seq;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvGroupChangeNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド : 各種パネル</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>シーケンス切り替え通知</summary>
        **/
        public void SequenceNty(SvSequenceNtyData.SequenceType type, int seq)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                SvSequenceNtyData wcfData = new SvSequenceNtyData();
                wcfData.SequenceSeq = seq;

                foreach (IServer serverProxy in serviceList)
                {
                    // The argument order is the data object first and the type second, the reverse
                    // of VolumeNty and most other typed sends in this class.
                    serverProxy.SvSequenceNty(wcfData, type);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド : 再生モードパネル</summary>
        * <summary>呼出先         : なし</summary>
        * <summary>モニタチェックボタンチェック通知</summary>
        **/
        public void MoniCheckNty(SvMoniCheckNtyData.MoniCheckType type, int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                SvMoniCheckNtyData wcfData = new SvMoniCheckNtyData();
                // The int goes into val, and the monitor-check type is passed beside the object.
                wcfData.val = value;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvMoniCheckNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド : 再生モードパネル</summary>
        * <summary>呼出先         : なし</summary>
        * <summary>カメラ日時表示切替通知</summary>
        **/
        public void CamDateChangeNty(bool flg)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                SvCamDateChangeNtyData wcfData = new SvCamDateChangeNtyData();
                // flg becomes statusIndication. SequenceStateNty below fills a field of the same
                // name in its own data type.
                wcfData.statusIndication = flg;
                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvCamDateChangeNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 再生モードパネル</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>全画面枠以外の再生モードパネルを操作不可にする通知</summary>
        **/
        public void FullScreenNty(int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                foreach (IServer serverProxy in serviceList)
                {
                    // value is sent as a bare int. Unlike most methods, there is no END line
                    // inside the try, which the line after the catch handles.
                    serverProxy.SvFullScreenNty(value);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
            // Here the END log sits outside the try block, so it is written even after a failure
            // was logged.
            APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
        }

        /**
        * <summary>呼出元メソッド : 各種パネル</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>ビデオオフ通知</summary>
        **/
        public void VideoOffNty(SvVideoOffNtyData.VideoOffType type, int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                SvVideoOffNtyData wcfData = new SvVideoOffNtyData();
                wcfData.val = value;

                foreach (IServer serverProxy in serviceList)
                {
                    // The data object carries only val, and the video-off type is passed beside
                    // it.
                    serverProxy.SvVideoOffNty(type, wcfData);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
            // As in FullScreenNty, END is written even when the catch ran, so an END line does not
            // mean every proxy was reached.
            APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
        }


        //-------------------------------------------------------------------------
        // #64 カメラ1x1押下時に起動中のeventlistが終了しないことがある。解消 20150629
        //-------------------------------------------------------------------------
        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>カメラ1x1押下時 スクリーンモード1に戻す通知</summary>
        **/
        public void CamLayoutNty(int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // The layout value is passed as a bare int. A failed run leaves an ERROR line
                    // followed by END, because END is written after the catch.
                    serverProxy.SvCamLayoutNty(value);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
            APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
        }
        //#96 カメラの自動リトライが起動しているとカメラ画像の再生ができないの対応 20151028
        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : メインタグ</summary>
        * <summary>自動再試行状態通知</summary>
        **/
        public void AlarmAutoRetNty(int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // The value is passed through unchanged to each proxy. END is logged after the
                    // catch here too.
                    serverProxy.SvAlarmAutoRetNty(value);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
            APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
        }


        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>静止画ダイアログ表示通知</summary>
        **/
        public void StillPictureNty(SvStillPictureNtyData.PicutureType type, int saveType)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                SvStillPictureNtyData wcfData = new SvStillPictureNtyData();
                // saveType goes in the data object, and the picture type travels as the separate
                // type argument.
                wcfData.saveType = saveType;
                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvStillPictureNty(type, wcfData);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
            // END comes after the catch, so it is logged whether or not a proxy call failed.
            APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>ワイパーボタン押し下げ通知</summary>
        **/
        public void WiperNty(SvWiperNtyData.Type type, int areaMode, int selectArea, int wiperType)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                // Three values are copied into the wiper data object, and the wiper type travels
                // as the separate argument.
                SvWiperNtyData wcfData = new SvWiperNtyData();
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;
                wcfData.wiperType = wiperType;
                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvWiperNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : なし</summary>
        * <summary>画像クリアボタンチェック通知</summary>
        **/
        public void VideoClearNty(int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                SvVideoClearNtyData wcfData = new SvVideoClearNtyData();
                // The int goes into val, and no type argument is sent with it.
                wcfData.val = value;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvVideoClearNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド : 再生動作状態パネル</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>エリア映像表示/非表示変更通知</summary>
        **/

        public void AreaRefleshNty(bool visible)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // The visibility flag is sent as a bare bool to every proxy.
                    serverProxy.SvAreaRefleshNty(visible);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド : 再生動作状態パネル</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>HDD障害・回復したことを通知する</summary>
        **/
        public void HddCommandNty(SvHddCommandNtyData.CommandType type, IntPtr iptr)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                SvHddCommandNtyData wcfData = new SvHddCommandNtyData();
                // The pointer value itself is copied into IParam. This method never reads the
                // memory it points to.
                wcfData.IParam = iptr;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvHddCommandNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>カメラテキスト要求</summary>
        **/
        public void CamTextReq(int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                SvCamTextReqData wcfData = new SvCamTextReqData();
                wcfData.val = value;

                foreach (IServer serverProxy in serviceList)
                {
                    // No reply is read from the proxies, and the method returns nothing, so the
                    // camera text has to come back by some other path.
                    serverProxy.SvCamTextReq(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        //---------------- #70 [プリセット切りモード]描画エラー対応 start 20150909
        /**
        * <summary>呼出元メソッド : ファイル出力要求ウィンドウ</summary>
        * <summary>呼出先         : カメラ切り替え</summary>
        * <summary>カメラ切り出し枠へDL開始ダイアログ表示を通知</summary>
        **/
        public void FlgDownloadNty(int flg, int chk)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                SvFlgDownloadNtyData wcfData = new SvFlgDownloadNtyData();
                // flg goes to flgDlForm and chk to CtlPnlChk. Both are ints and are forwarded
                // unchanged.
                wcfData.flgDlForm = flg;
                wcfData.CtlPnlChk = chk;
                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvFlgDownloadNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }
        //---------------- #70 [プリセット切りモード]描画エラー対応 end 20150909

        //#81 [フォーカス]ボタン押下で設定化完了通知を取得できないことがある Start 20150828
        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>カメラ日時要求</summary>
        **/
        public void CamDateTimeReq(int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                SvCamDateTimeReqData wcfData = new SvCamDateTimeReqData();
                wcfData.val = value;

                foreach (IServer serverProxy in serviceList)
                {
                    // As in CamTextReq, this request returns nothing to its caller, because each
                    // proxy call is made only for its effect.
                    serverProxy.SvCamDateTimeReq(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }
        //#81 [フォーカス]ボタン押下で設定化完了通知を取得できないことがある End 20150828


        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>SDバックアップ通知</summary>
        **/
        public void SdBackupNty(int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                SvSdBackupNtyData wcfData = new SvSdBackupNtyData();
                // The backup value goes into val, and no type argument is sent with it.
                wcfData.val = value;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvSdBackupNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド : 各種パネル</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>サウンドオンオフ切替ボタンチェック通知</summary>
        **/
        public void SoundNty(SvSoundNtyData.SoundType type, int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                SvSoundNtyData wcfData = new SvSoundNtyData();
                wcfData.val = value;

                foreach (IServer serverProxy in serviceList)
                {
                    // The sound type is passed beside the data object, which carries only val.
                    serverProxy.SvSoundNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
       * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
       * <summary>呼出先         : 再接続メニュー</summary>
       * <summary>画面再起動通知</summary>
       **/
        public void DelAndRestartNty(int equipmentId, int cameraId)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];
                SvDelAndRestartNtyData wcfData = new SvDelAndRestartNtyData();
                // Both ids are sent together in one object, and the order of the two assignments
                // does not matter.
                wcfData.cameraId = cameraId;
                wcfData.equipmentId = equipmentId;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvDelAndRestartNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : 再接続メニュー</summary>
        * <summary>カメラ切り替え通知</summary>
        **/
        public void RestartNogoodNty(int equipmentId, int cameraId)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];
                // This has the same two fields as DelAndRestartNty but a different data type and
                // call, so the receiver gets a separate notification.
                SvRestartNogoodNtyData wcfData = new SvRestartNogoodNtyData();
                wcfData.cameraId = cameraId;
                wcfData.equipmentId = equipmentId;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvRestartNogoodNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : 再接続メニュー</summary>
        * <summary>再起動完了・中止通知</summary>
        **/
        public void MoniRestartNty(SvMoniRestartNtyData.RestartType type, int equipmentId, int cameraId)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];
                SvMoniRestartNtyData wcfData = new SvMoniRestartNtyData();
                // This data type spells its fields EquipmentId and CameraId with capitals, unlike
                // the two methods above. The restart type is passed beside it.
                wcfData.EquipmentId = equipmentId;
                wcfData.CameraId = cameraId;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvMoniRestartNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : メインタグ</summary>
        * <summary>アラーム連動</summary>
        **/
        public void AlarmLinkageNty(int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // The alarm value is passed as a bare int with no data object.
                    serverProxy.SvAlarmLinkageNty(value);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : なし</summary>
        * <summary>AVMDチェックボタンチェック通知</summary>
        **/
        public void AvmdCheckNty(SvAvmdCheckNtyData.AvmdType type, int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                SvAvmdCheckNtyData wcfData = new SvAvmdCheckNtyData();
                // The int goes into val, and the AVMD type is passed beside the object.
                wcfData.val = value;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvAvmdCheckNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        //#86 LTCで室内カメラのみ接続時対応 20150926
        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : なし</summary>
        * <summary>FACEFRAMEチェックボタンチェック通知</summary>
        **/
        public void FaceflameCheckNty(int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                SvFaceflameCheckNtyData wcfData = new SvFaceflameCheckNtyData();
                // The int goes into val, and no type argument is sent with it.
                wcfData.val = value;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvFaceflameCheckNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }
        //#86 LTCで室内カメラのみ接続時対応 20150926

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : なし</summary>
        * <summary>EVMODEチェックボタンチェック通知</summary>
        **/
        public void EvmodeCheckNty(SvEvmodeCheckNtyData.EvmodeCheckType type, int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                SvEvmodeCheckNtyData wcfData = new SvEvmodeCheckNtyData();
                // The int goes into val, and the EV-mode type travels as the separate argument.
                wcfData.val = value;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvEvmodeCheckNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }



        /**
        * <summary>呼出元メソッド : 再生動作状態パネル</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>再試行ボタン押し下げ通知</summary>
        **/
        public void RestartAllAreaNty(int value)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                SvRestartAllAreaNtyData wcfData = new SvRestartAllAreaNtyData();
                // The int goes into val and is sent to every proxy of the group.
                wcfData.val = value;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvRestartAllAreaNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド : ライブ映像</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>カメラ映像死活監視状態通知</summary>
        **/
        public void HealthCheckNty(SvHealthCheckNtyData.HealthCheckSetType type, int equipmentId)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                SvHealthCheckNtyData wcfData = new SvHealthCheckNtyData();
                // equipmentId goes into equipmentID, and the health-check type is passed beside
                // the object. No camera id is sent.
                wcfData.equipmentID = equipmentId;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvHealthCheckNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        //-------------------------------------------------------------------------
        // #107 726 再接続処理ステータスリフレッシュ漏れ対応
        //-------------------------------------------------------------------------
        /**
        * <summary>呼出元メソッド : 再生動作状態パネル</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>装置個別再接続実施フラグOFF通知</summary>
        **/
        public void EquipExclusionClearNty()
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // The call carries no argument, so the notification itself is the whole
                    // message.
                    serverProxy.SvEquipExclusionClearNty();
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }
        //-------------------------------------------------------------------------
        // #107 726 再接続処理ステータスリフレッシュ漏れ対応
        //-------------------------------------------------------------------------

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>映像クリア通知</summary>
        **/
        public void ImageAreaClearNty()
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // This is a no-argument call, like EquipExclusionClearNty, made once per
                    // proxy.
                    serverProxy.SvImageAreaClearNty();
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }



        /**
        * <summary>呼出元メソッド : 再生動作状態パネル</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>シーケンス状態表示切替フラグ通知</summary>
        **/
        public void SequenceStateNty(bool flg)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                SvSequenceStateNtyData wcfData = new SvSequenceStateNtyData();
                // The flag becomes statusIndication in this method's own data type.
                wcfData.statusIndication = flg;
                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvSequenceStateNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>暗号鍵セット通知</summary>
        **/
        public void SetCipherKeyNty(int cameraId, string cipherKey, int selectArea)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                SvSetCipherKeyNtyData wcfData = new SvSetCipherKeyNtyData();
                wcfData.selectArea = selectArea;
                wcfData.cameraId = cameraId;
                // The key string is sent as given, and the log lines of this method hold only the
                // method name, not the key.
                wcfData.cipherKey = cipherKey;
                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvSetCipherKeyNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : カメラ切り替え</summary>
        * <summary>魚眼補正ボタン押下通知</summary>
        **/
        public void FisheyeCtlNty(SvFisheyeCtlNtyData.FisheyeCtlDataType type, int equipmentId, int cameraId)
        {
            try
            {
                // The thread rule is the same as in CroppingNty. From a foreground thread the call
                // is reposted to the pool and returns before anything is sent.
                if (Thread.CurrentThread.ThreadState != System.Threading.ThreadState.Background)
                {
                    Task.Run(() =>
                    {

                        // Each repost runs on its own pool task, so two quick calls from the UI
                        // thread can reach the proxies in either order.
                        FisheyeCtlNty(type, equipmentId, cameraId);
                    });
                    return;
                }

                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];
                SvFisheyeCtlNtyData wcfData = new SvFisheyeCtlNtyData();
                // Only the two ids go into the data object, and the fisheye control type is passed
                // beside it.
                wcfData.cameraID = cameraId;
                wcfData.equipmentID = equipmentId;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvFisheyeCtlNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド : 各種パネル</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>カメラ切り出し枠 － パンチルトを閉じる通知</summary>
        **/
        public void ASR500PantiltCloseNty()
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // The call takes no argument and is made once per proxy.
                    serverProxy.SvASR500PantiltCloseNty();
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        //-------------------------------------------------------------------------
        // #415 AS-VIEW BOXPCの“ハイバネーション”、“スリープ”切り替えで異常データが表示される 対応
        //-------------------------------------------------------------------------
        public int LifeCheckReq()
        {
            // rc starts at -1, so an empty group list returns -1 without any call being made.
            int rc = -1;
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                foreach (IServer serverProxy in serviceList)
                {
                    int ret = serverProxy.SvLifeCheckReq();
                    // Worked example: replies 0, -1, 3 return -1 at the second proxy, and the
                    // third proxy is never asked. Replies 0, 2 return 2, the last proxy's value.
                    if (ret == -1)
                    {
                        // This early return skips the END log line.
                        return ret;
                    }
                    rc = ret;
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (TimeoutException ex)
            {
                // Both catches set -1. A timeout, a group missing after Close, or any other error
                // therefore looks the same to the caller as a -1 reply.
                rc = -1;
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
            catch (Exception ex)
            {
                rc = -1;
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
            return rc;
        }

        /**
        * <summary>呼出元メソッド : ファイル出力要求</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>映像クリアメソッド</summary>
        **/
        public void AreaClearNty(int area)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                SvAreaClearNtyData wcfData = new SvAreaClearNtyData();
                // The area number goes into the area field, and no type argument is sent with it.
                wcfData.area = area;
                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvAreaClearNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド :　各種パネル</summary>
        * <summary>呼出先 :　カメラ切り出し枠</summary>
        * <summary>エリア選択変更時　枠移動を通知する</summary>
        **/
        public void AreaSelectNty(int ipIdx, int areaMode, int selectArea)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                SvAreaSelectNtyData wcfData = new SvAreaSelectNtyData();
                // ipIdx is stored as procIdx, next to the area mode and the selected area.
                wcfData.procIdx = ipIdx;
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvAreaSelectNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>SDダイナミックボタン押し下げ通知</summary>
        **/
        public void CamSuperdynamicNty(SvCamSuperdynamicNtyData.SuperdynamicType type, int areaMode, int selectArea)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                SvCamSuperdynamicNtyData wcfData = new SvCamSuperdynamicNtyData();
                // The area mode and selected area are copied, and the super-dynamic type is passed
                // beside them.
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvCamSuperdynamicNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>オートバックフォーカス通知</summary>
        **/
        public void CamAutoBackForcusNty(int areaMode, int selectArea)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                SvCamAutoBackForcusNtyData wcfData = new SvCamAutoBackForcusNtyData();
                // Only the area mode and the selected area are sent, with no type argument.
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvCamAutoBackForcusNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>補正ボタン押し下げ通知メソッド</summary>
        **/
        public void CamCompensationNty(SvCamCompensationNtyData.CompensationType type, int areaMode, int selectArea, String compensationValue)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                SvCamCompensationNtyData wcfData = new SvCamCompensationNtyData();
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;
                // compensationValue is a string, passed unchanged and possibly null, together with
                // the area mode and the selected area.
                wcfData.compensationValue = compensationValue;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvCamCompensationNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 再生検索</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>再生結果のマルチ映像表示要求</summary>
        **/
        public void PlayContinueNty(int equipmentID, int playMode, int playSpeed)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                SvPlayContinueNtyData wcfData = new SvPlayContinueNtyData();
                // The equipment id, play mode and play speed are copied without any range check.
                wcfData.equipmentID = equipmentID;
                wcfData.playMode = playMode;
                wcfData.playSpeed = playSpeed;
                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvPlayContinueNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
         * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
         * <summary>呼出先         : エリア映像</summary>
         * <summary>プライバシーボタン押し下げ通知</summary>
         **/
        public void CamPrivacyModeNty(SvCamPrivacyModeNtyData.PrivacyModeType type, int areaMode, int selectArea)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                SvCamPrivacyModeNtyData wcfData = new SvCamPrivacyModeNtyData();
                // The area mode and selected area are copied, and the privacy-mode type travels
                // beside them.
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvCamPrivacyModeNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /// <summary>
        /// Nine arguments are copied field by field into one SvEdgeRecordingNtyData, which is sent
        /// through SvEdgeRecordingNty to every proxy of the group.
        /// </summary>
        public void SdgeRecordingNty(
                         int equipmentID
                       , int cameraCH
                       , int cameraID
                       , DateTime searchTime
                       , int timeZone
                       , int summertime
                       , int sdSearchStatus
                       , int sdStream
                       , int sdDstType)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                SvEdgeRecordingNtyData wcfData = new SvEdgeRecordingNtyData();
                wcfData.equipmentID = equipmentID;
                wcfData.cameraCH = cameraCH;
                wcfData.cameraID = cameraID;
                // searchTime is copied as a DateTime value, Kind included. No conversion with
                // timeZone or summertime is done here, and those two go into TimeZone and
                // summertime as given.
                wcfData.searchTime = searchTime;
                wcfData.TimeZone = timeZone;
                wcfData.summertime = summertime;
                wcfData.sdSearchStatus = sdSearchStatus;
                wcfData.sdStream = sdStream;
                wcfData.sdDstType = sdDstType;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvEdgeRecordingNty(wcfData);
                }

                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        public void EdgeRecordingCtlNty(SvEdgeRecordingCtlNtyData controlData)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                SvEdgeRecordingCtlNtyData wcfData = new SvEdgeRecordingCtlNtyData();
                // The new instance is replaced by the argument at once, so the caller's own object
                // is what gets sent.
                wcfData = controlData;

                foreach (IServer serverProxy in serviceList)
                {
                    // The caller's object, possibly null, reaches every proxy.
                    serverProxy.SvEdgeRecordingCtlNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>SD録画制御通知</summary>
        **/
        public void SdRecordingCtlNty(SvSdRecordingCtlNtyData.SdRecordingType type, int areaMode, int selectArea)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                // The area mode and selected area go into recordingData, and the recording type is
                // passed beside it.
                SvSdRecordingCtlNtyData recordingData = new SvSdRecordingCtlNtyData();
                recordingData.areaMode = areaMode;
                recordingData.selectArea = selectArea;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvSdRecordingCtlNty(type, recordingData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>映像補正表示通知</summary>
        **/
        public void VisibleEnhancementNty(SvVisibleEnhancementNtyData.EnhancementType type, SvVisibleEnhancementNtyData Edata)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                SvVisibleEnhancementNtyData enhancementData = new SvVisibleEnhancementNtyData();
                // As in EdgeRecordingCtlNty, the caller's object is sent as it is.
                enhancementData = Edata;

                foreach (IServer serverProxy in serviceList)
                {
                    // The same caller-supplied object reaches every proxy together with the
                    // enhancement type.
                    serverProxy.SvVisibleEnhancementNty(type, enhancementData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>画像送付通知</summary>
        **/
        public void ImageSendNty(SvImageSendNtyData.SendType type)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // Only the send type is passed, with no data object.
                    serverProxy.SvImageSendNty(type);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>終了通知</summary>
        **/
        public void CloseNty()
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // This only notifies the proxies. It does not close channels or remove the
                    // group, so Close is still needed afterwards, and CloseNty has to run before
                    // Close because after Close the group lookup fails.
                    serverProxy.SvCloseNty();
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>検索時の映像クリア通知</summary>
        **/
        public void AreaClearSearchNty(int areaMode, int selectArea)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                // The area mode and selected area are copied into clearData, and no type argument
                // is sent with it.
                SvAreaClearSearchNtyData clearData = new SvAreaClearSearchNtyData();
                clearData.areaMode = areaMode;
                clearData.selectArea = selectArea;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvAreaClearSearchNty(clearData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>ライブアラーム実行通知</summary>
        **/
        public void LiveAlarmExecNty(int areaMode, int dispScrNo, int equipmentID, int cameraID, string message)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                // Five values, including a message string that may be null, are copied into
                // alarmData.
                SvLiveAlarmExecNtyData alarmData = new SvLiveAlarmExecNtyData();
                alarmData.areaMode = areaMode;
                alarmData.dispScrNo = dispScrNo;
                alarmData.equipmentID = equipmentID;
                alarmData.cameraID = cameraID;
                alarmData.message = message;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvLiveAlarmExecNty(alarmData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>画像情報通知</summary>
        **/
        public void ImageInfoNty(SvImageInfoNtyData infoData)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                SvImageInfoNtyData imageData = new SvImageInfoNtyData();
                // The caller's object is sent; the fresh instance above is discarded.
                imageData = infoData;

                foreach (IServer serverProxy in serviceList)
                {
                    // The caller's object is passed to every proxy without a copy being made.
                    serverProxy.SvImageInfoNty(imageData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>FullHDボタン押し下げ通知</summary>
        **/
        public void CamZoomNty(SvCamZoomNtyData.ZoomType type, int areaMode, int selectArea)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                // The area mode and selected area are copied, and the zoom type is passed beside
                // them.
                SvCamZoomNtyData wcfData = new SvCamZoomNtyData();
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;



                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvCamZoomNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>フォーカスボタン押し下げ通知メソッド</summary>
        **/
        public void CamFocusNty(SvCamFocusNtyData.FocusType type, int areaMode, int selectArea)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                // This follows the same shape as CamZoomNty, with the focus type and its own data
                // type.
                SvCamFocusNtyData wcfData = new SvCamFocusNtyData();
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvCamFocusNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>オートボタン押し下げ通知メソッド</summary>
        **/
        public void CamAutoMoveNty(SvCamAutoMoveNtyData.MoveType type, int areaMode, int selectArea)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                // The area mode and selected area are copied, and the move type is passed beside
                // them.
                SvCamAutoMoveNtyData wcfData = new SvCamAutoMoveNtyData();
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvCamAutoMoveNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         :	エリア映像</summary>
        * <summary>アイリス制御通知メソッド</summary>
        **/
        public void CamLumiNty(SvCamLumiNtyData.LumiType type, int areaMode, int selectArea)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                // The area mode and selected area are copied, and the lumi type is passed beside
                // them.
                SvCamLumiNtyData wcfData = new SvCamLumiNtyData();
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvCamLumiNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }



        /**
        * <summary>呼出元メソッド : 各種パネル</summary>
        * <summary>呼出先         : なし</summary>
        * <summary>プリセットボタン押下時にプリセット設定を行う。</summary>
        **/
        public void CamPresetReq(SvCamPresetReqData.PresetType type, int areaMode, int selectArea, int presetId, bool returnFlag, string presetName)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                // Five values, including presetName and returnFlag, are sent. Despite the request
                // name, no reply is read.
                SvCamPresetReqData wcfData = new SvCamPresetReqData();
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;
                wcfData.presetId = presetId;
                wcfData.returnFlag = returnFlag;
                wcfData.presetName = presetName;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvCamPresetReq(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>補助制御通知メソッド</summary>
        **/
        public void CamAuxNty(SvCamAuxNtyData.AuxType type, int areaMode, int selectArea, int auxtId)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                SvCamAuxNtyData wcfData = new SvCamAuxNtyData();
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;
                // The auxiliary id goes into auxtId next to the area values, and the aux type
                // travels beside them.
                wcfData.auxtId = auxtId;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvCamAuxNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : エリア映像</summary>
        * <summary>呼出先         : なし</summary>
        * <summary>エリア映像パンチルトボタン押し下げメソッド</summary>
        **/
        public void CamPantiltNty(SvCamPantiltNtyData.PantiltPantiltType type, int areaMode, int selectArea, int panTiltX, int panTiltY)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                SvCamPantiltNtyData wcfData = new SvCamPantiltNtyData();

                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;
                // panTiltX and panTiltY go into X and Y unchanged, with no scaling or limit
                // applied here.
                wcfData.X = panTiltX;
                wcfData.Y = panTiltY;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvCamPantiltNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 動作状態パネル</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>画像送付可判定要求</summary>
        **/
        public SvJudgeImaegReqDataRes JudgeImaegReq(int areaMode, int selectArea)
        {
            // null is the default, so an empty group list or a group where no proxy replies with
            // result true returns null.
            SvJudgeImaegReqDataRes ret = null;
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                SvJudgeImaegReqData wcfData = new SvJudgeImaegReqData();
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;

                // The reply kept is the last one with result true. The method returns null when
                // none has result true or when a call throws, so callers must handle null.
                foreach (IServer serverProxy in serviceList)
                {
                    // A null reply throws on the result check, and the catch then ends the loop.
                    SvJudgeImaegReqDataRes resData = serverProxy.SvJudgeImaegReq(wcfData);
                    if (resData.result == true)
                    {
                        ret = resData;
                    }
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                // The catch does not reset ret. A throw from a later proxy still returns a reply
                // with result true that an earlier proxy gave.
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
            return ret;
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : カメラ切り替え</summary>
        * <summary>画像送付可判定用クライアント送付通知</summary>
        * <summary>制御部から呼ばれる契約で作成しない。</summary>
        **/
        public void CamCtlJudgeImaegNty(ClCamCtlJudgeImaegNtyData.MethodType type, int areaMode, int selectArea)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                SvCamCtlJudgeImaegNtyData wcfData = new SvCamCtlJudgeImaegNtyData();
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;

                foreach (IServer serverProxy in serviceList)
                {
                    // The type argument is of the client-side ClCamCtlJudgeImaegNtyData.MethodType
                    // enum and is passed unchanged to the server call, while the data object is
                    // the server-side SvCamCtlJudgeImaegNtyData.
                    serverProxy.SvCamCtlJudgeImaegNty(type, wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>エリアの表示数変更通知</summary>
        **/
        public void ChangeRaiseNumberOfAreaNty(int areaMode, int selectArea)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                // The data type here is named SvChangeRaiseNumberOfAreaData, without Nty, and
                // carries the area mode and the selected area.
                SvChangeRaiseNumberOfAreaData wcfData = new SvChangeRaiseNumberOfAreaData();
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;
                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvChangeRaiseNumberOfAreaNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>カメラテキスト通知</summary>
        **/
        public void CamTextNty(String text)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // The text is sent as a bare string, and a null value is passed on as null.
                    serverProxy.SvCamTextNty(text);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 検索結果一覧</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>再生ボタン押下通知</summary>
        **/
        public void SearchPlayNty(SvSearchPlayNtyData.SearchPlayType type, SvSearchPlayNtyData data)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                foreach (IServer serverProxy in serviceList)
                {
                    // The caller's data object and type go to each proxy as they are.
                    serverProxy.SvSearchPlayNty(type, data);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 再生検索パネル</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>日時情報送信（エリア再生中に再生モードパネルで日時を変更した場合）通知</summary>
        **/
        public void PlayTimeNty(DateTime searchTime, int timeZone, int summertime)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                SvPlayTimeNtyData wcfData = new SvPlayTimeNtyData();
                // The three values are copied. timeZone goes into the capitalized TimeZone field,
                // as in SdgeRecordingNty.
                wcfData.searchTime = searchTime;
                wcfData.TimeZone = timeZone;
                wcfData.summertime = summertime;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvPlayTimeNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 再生モードパネル</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>NTMSカメラサムネイル切替通知</summary>
        **/
        public void PlayMultiNty(SvPlayMultiNtyData multiData)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                SvPlayMultiNtyData wcfData = new SvPlayMultiNtyData();
                // The caller's object is sent unchanged.
                wcfData = multiData;

                foreach (IServer serverProxy in serviceList)
                {
                    // The caller's object is what every proxy receives.
                    serverProxy.SvPlayMultiNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド :　各種パネル</summary>
        * <summary>呼出先 :　カメラ切り出し枠</summary>
        * <summary>画像受信停止通知</summary>
        **/
        public void StopAreaNty(int equipmentID, int cameraID, int networkErrorInfo, bool statusReset)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                SvStopAreaNtyData wcfData = new SvStopAreaNtyData();
                wcfData.equipmentId = equipmentID;
                wcfData.cameraId = cameraID;
                wcfData.networkErrorInfo = networkErrorInfo;
                // Four values are copied, including the statusReset flag and the network error
                // information, with no checks.
                wcfData.statusReset = statusReset;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvStopAreaNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド    :	PLAYメニュー</summary>
        * <summary>呼出先            :　カメラ切り替え</summary>
        * <summary>PT制御ダイアログのカメラ制御ボタンを押下通知</summary>
        **/
        public void CtrlerPantiltNty(SvCtrlerPantiltNtyData.PantiltType type, int areaMode, int selectArea, int pan, int tilt, int zoom, string direct)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                // #585 PTZDialogの引数追加　Start 20160212
                SvCtrlerPantiltNtyData wcfData = new SvCtrlerPantiltNtyData();
                wcfData.areaMode = areaMode;
                wcfData.selectArea = selectArea;
                wcfData.pan = pan;
                wcfData.tilt = tilt;
                wcfData.zoom = zoom;
                // Six values, including the direct string, are copied, and the pan-tilt type is
                // passed beside them.
                wcfData.direct = direct;

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvCtrlerPantiltNty(type, wcfData);
                }
                // #585 PTZDialogの引数追加　End 20160212
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : カメラ切り出し枠</summary>
        * <summary>呼出先         : メインタグ</summary>
        * <summary>ダイレクト再生一回目表示通知</summary>
        **/
        public void DirectFirstPlayNty(bool playFlags, int directStep)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];

                SvDirectFirstPlayNtyData wcfData = new SvDirectFirstPlayNtyData();
                // The play flag and the step number are copied into the data object.
                wcfData.playFlags = playFlags;
                wcfData.directStep = directStep;



                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvDirectFirstPlayNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド : 転倒アラーム 対応 </summary>
        * <summary>呼出先 : メインタグ </summary>
        * <summary>置換え先カメラのExistFlagをWCF経由でセットしてもらう</summary>
        **/
        public void ForcusCamExistNty(bool forcusCameraExistFlg)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                SvForcusCamExistNtyData wcfData = new SvForcusCamExistNtyData();
                // The flag is the only field that is set.
                wcfData.forcusCameraExistFlg = forcusCameraExistFlg;
                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvForcusCamExistNty(wcfData);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : メインタグ Contextメニューの制御</summary>
        * <summary>呼出先         : カメラ切り出し枠</summary>
        * <summary>Contextメニューへの設定通知</summary>
        **/
        public void SetContextMenuNty(SvSetContextMenuNtyData.ContextMenuType type)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // Only the context-menu type is sent, with no data object.
                    serverProxy.SvSetContextMenuNty(type);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネル</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>カメラ状態情報要求WCF処理部</summary>
        **/
        public void GetStatusReq(SvGetStatusReqData data)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                foreach (IServer serverProxy in serviceList)
                {
                    // The call made is SvGetStatusNty, a notification, and the caller's data is
                    // passed on without a copy.
                    serverProxy.SvGetStatusNty(data);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>アラームフレーム初期化指示（通知）</summary>
        **/
        public void AlarmFrameNty(SvAlarmFrameNtyData data)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // The caller's data is forwarded unchanged to every proxy.
                    serverProxy.SvAlarmFrameNty(data);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }


        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : アラーム映像（再生）パネル</summary>
        * <summary>アラームフレーム初期化指示（応答）</summary>
        **/
        public void ClearFrameNty(SvClearFrameNtyData data)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // This is the same pattern as AlarmFrameNty, with the clear-frame data type
                    // and its own call.
                    serverProxy.SvClearFrameNty(data);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネル</summary>
        * <summary>呼出先         : 各種パネル</summary>
        * <summary>シーケンスモード変更予告通知</summary>
        **/
        public void SetSeqModeNty(int screenMode)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];
                foreach (IServer serverProxy in serviceList)
                {
                    // The screen mode is sent as a bare int.
                    serverProxy.SvSetSeqModeNty(screenMode);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : エリア映像</summary>
        * <summary>拡張処理要求</summary>
        **/
        public void GetEnhancement(SvGetEnhancementNtyData data)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                foreach (IServer serverProxy in serviceList)
                {
                    // The call made is SvGetEnhancementNty, and the caller's data is passed
                    // unchanged.
                    serverProxy.SvGetEnhancementNty(data);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 各種パネルウィンドウ</summary>
        * <summary>呼出先         : サムネイルイメージ画面</summary>
        * <summary>倍率通知</summary>
        **/
        public void SetDisplayScaleNty(double scale)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                foreach (IServer serverProxy in serviceList)
                {
                    // The scale is a double sent as is, with no rounding or range check.
                    serverProxy.SvSetDisplayScaleNty(scale);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 再生動作パネル</summary>
        * <summary>呼出先         : カメラ切り出し枠		</summary>
        * <summary>起動グループ設定通知</summary>
        **/
        public void SetStartGroupNty(int groupId)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                // An empty list means no call at all. Otherwise the proxy that is told is the
                // first one, in urlList order, among those whose Initialize succeeded.
                List<IServer> serviceList = serciceDic[_grupId];

                foreach (IServer serverProxy in serviceList)
                {
                    serverProxy.SvSetStartGroupNty(groupId);
                    // The break means only the first proxy of the group receives the start group.
                    // The other display processes are not told.
                    break;
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 再生動作パネル</summary>
        * <summary>呼出先         : カメラ切り出し枠		</summary>
        * <summary>起動シーケンス設定通知</summary>
        **/
        public void SetStartSequenceNty(int sequenceId)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                foreach (IServer serverProxy in serviceList)
                {
                    // Unlike SetStartGroupNty, the sequence id reaches every proxy of the group.
                    serverProxy.SvSetStartSequenceNty(sequenceId);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        /**
        * <summary>呼出元メソッド : 再生動作パネル</summary>
        * <summary>呼出先         :	カメラ切り出し枠		</summary>
        * <summary>映像表示中ステータスにより再生動作パネルのボタン要件を判定する</summary>
        **/
        public void AudioStopNty(SvAudioStopNtyData.AudioStatus status)
        {
            try
            {
                APLog.Print("WCF →　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                List<IServer> serviceList = serciceDic[_grupId];

                foreach (IServer serverProxy in serviceList)
                {
                    // Only the audio status is sent, with no data object.
                    serverProxy.SvAudioStopNty(status);
                }
                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("WCF", APLog.LogLevel.ERROR,
                    System.Reflection.MethodBase.GetCurrentMethod().Name + ex.Message);
            }
        }

        //---------------------------------------------------------------------
        // 変数
        //---------------------------------------------------------------------
        private AutoResetEvent _autoEvent;
        /// <summary>
        /// The group id keys the static dictionary for every send and for Close. The constructor
        /// sets it once.
        /// </summary>
        private int _grupId;
        /// <summary>
        /// The queue is shared by SetAction, the worker and Close, which all lock on the queue
        /// object itself when they change it.
        /// </summary>
        private Queue<Action> _actionQueue = new Queue<Action>();
        /// <summary>
        /// Read by the worker loop. Close sets it to false so the loop exits.
        /// </summary>
        private bool _mainFlag = true;
        /// <summary>
        /// Static and shared by all instances, keyed by group id. An entry lives from construction
        /// until Close.
        /// </summary>
        private static Dictionary<int, List<IServer>> serciceDic = new Dictionary<int, List<IServer>>();
        /// <summary>
        /// This holds one factory per URL whose Initialize succeeded, in urlList order. Close
        /// closes the factories and empties the list.
        /// </summary>
        private List<DuplexChannelFactory<IServer>> _channelList = new List<DuplexChannelFactory<IServer>>();
        private static Dictionary<string, Queue<Action>> queueDic = new Dictionary<string, Queue<Action>>();

        //---------------------------------------------------------------------
        // 終了処理
        //---------------------------------------------------------------------
        protected virtual void Dispose(bool disposing)
        {
            // This only releases the wait handle. It neither closes the channels nor stops the
            // worker, so Close has to run first. Close after Dispose would fail on the null
            // _autoEvent.
            if (disposing)
            {
                // The null check makes repeated Dispose calls harmless.
                if (_autoEvent != null)
                {
                    _autoEvent.Dispose();
                    // After this, SetAction logs a NullReferenceException instead of waking the
                    // worker.
                    _autoEvent = null;
                }
            }
        }

        /// <summary>
        /// This only calls Dispose(true), so code that relies on Dispose at the end of a using
        /// block must still call Close inside the block.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}
