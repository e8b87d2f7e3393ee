/*
 * Searches one ASR500 recorder through the evAPI client when the search manager raises a start
 * event. searchMgr_SearchStart checks the target and condition, reads the recorder's address and
 * login through SetRecorderInfo, builds the channel list and the time range, then opens the client
 * and starts the search. Results arrive asynchronously: evSearchStatusComplete parses the returned
 * text through SearchResultOrganization into _tempSearchResultItems, and EvApiControl_Error ends
 * the search on error code -13. Every path that ends a search updates the count label and the
 * progress dialog and reports SearchComplete to searchManager with _outerStatus; _Opened tells the
 * handlers whether the client is still open.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using EquipmentManager = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 検索画面の ASR500 の検索（evAPI）：SearchManager が ASR500 の録画機を渡すと、その録画機に evAPI で
    /// 検索し、結果を一覧に入れて SearchManager に終了を知らせる。4K の検索画面（SearchForm_4K.2、.3）の処理
    /// と同じで、この画面にはそれが無かった。
    /// </summary>
    public partial class SearchForm
    {
        /// <summary>
        /// Search実験機能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void searchMgr_SearchStart(object sender, ASR500StartSearchEventArgs e)
        {
            #region パラメータ検査
            // Both null checks come first because every later step dereferences the target and the
            // condition.
            if (e.SearchTargetEquipmentInfo == null)
            {
                throw new ArgumentNullException("_targetEquipment");
            }

            if (e.SearchCondition == null)
            {
                throw new ArgumentNullException("_condition");
            }
            #endregion

            #region アクセス検査
            // 検索対象情報チェック
            CheckTargetId(e.SearchTargetEquipmentInfo);

            // An SD backup search may not be combined with any of the eight event kinds listed
            // below, so such a condition is rejected before any client is created.
            if (e.SearchCondition.SdBackupSearch == SearchEventExistence.Yes)
            {
                if (e.SearchCondition.CamAlmSearch == SearchEventExistence.Yes ||
                    e.SearchCondition.ComSearch == SearchEventExistence.Yes ||
                    e.SearchCondition.EmergencySearch == SearchEventExistence.Yes ||
                    e.SearchCondition.ManualSearch == SearchEventExistence.Yes ||
                    e.SearchCondition.ScheduleSearch == SearchEventExistence.Yes ||
                    e.SearchCondition.TrmSearch == SearchEventExistence.Yes ||
                    e.SearchCondition.VmdSearch == SearchEventExistence.Yes ||
                    e.SearchCondition.LossSearch == SearchEventExistence.Yes)
                {
                    throw new ArgumentException("Invalid search _condition(SD and other event).", "_condition");
                }
            }

            #endregion

            //検索対象機器情報の格納
            _ASR500_SearchCondition = e.SearchCondition;

            //検索対象機器情報
            _ASR500_SearchTargetEquipmentInfo = e.SearchTargetEquipmentInfo;

            //取得最大結果件数
            _ASR500_MaxSearchNums = e.MaxSearchNum;

            //1台毎のカメラ接続数
            int maxCamConnection = int.Parse(Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.GetInfo(_ASR500_SearchTargetEquipmentInfo.EquipmentId, "MaxCameraConnection"));

            //機器情報の収集
            SetRecorderInfo(_ASR500_SearchTargetEquipmentInfo.EquipmentId);


            // Holds the return values of Open and Search; zero is treated as success by the checks
            // below.
            int nRetryCount = 0;

            // A fresh client is built for each search and wired to this form's two handlers; every
            // ending path detaches them before Dispose.
            this._evAPI = new CALRIVEX.Lib.EvApi.UserEvAPI();
            this._evAPI.SearchStatusEnable = 1;
            this._evAPI.ErrorEnable = 1;

            this._evAPI.evSearchStatus += new EventHandler<CALRIVEX.Lib.VIApi.SearchStatus>(this.evSearchStatusComplete);
            this._evAPI.evError += new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs>(EvApiControl_Error);
            // These four fields come from SetRecorderInfo, so that call must run before this
            // point.
            this._evAPI.IPAddr = _HostName;
            this._evAPI.Port = (ushort)_HttpPort;
            this._evAPI.UserName = _UserName;
            this._evAPI.Password = _Password;

            this._evAPI.SearchStatusEnable = 1;

            //記録番号保持用テーブルのデータを全削除しておく
            this._resultItemRecordNoList.Clear();


            // ChannelNo配列の作成
            int idx = 0;
            // The flag string has one character per camera slot of the recorder, all '0' at first.
            int cntMax = maxCamConnection;

            System.Text.StringBuilder str = new System.Text.StringBuilder(new string('0', cntMax));
            // Each target camera's channel number is 1-based, so it marks position channelNo - 1.
            // For example, with four slots and cameras on channels 1 and 3 the string becomes
            // "1010".
            foreach (int condCamId in _ASR500_SearchTargetEquipmentInfo.TargetCameraIdList)
            {
                short channelNo = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.GetCameraKeyFromId(_ASR500_SearchTargetEquipmentInfo.EquipmentId, condCamId).ChannelNo;
                str[channelNo - 1] = '1';
                idx = idx + 1;
            }

            // The array is sized by the number of target cameras, and the loop below fills it with
            // the 0-based positions of the '1' flags; "1010" yields 0 and 2.
            uint[] vchList = new uint[idx];
            idx = 0;

            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '1')
                {
                    vchList[idx] = (uint)i;
                    idx++;
                }
            }

            // EvApi2.0の場合はEvOpen,EvSearch
            nRetryCount = this._evAPI.Open();

            if (nRetryCount == 0)
            {
                // Each selected condition ORs in its own bit; the other event kinds add no bit
                // here.
                uint uSearchCtrl = 0;

                if (this._ASR500_SearchCondition.EVLSearch == SearchEventExistence.Yes)
                {
                    uSearchCtrl |= Convert.ToUInt32("0x80000000", 16);
                }
                if (this._ASR500_SearchCondition.VmdSearch == SearchEventExistence.Yes)
                {
                    uSearchCtrl |= Convert.ToUInt32("0x00000100", 16);
                }
                if (this._ASR500_SearchCondition.ScheduleSearch == SearchEventExistence.Yes)
                {
                    uSearchCtrl |= Convert.ToUInt32("0x00000004", 16);
                }

                // Set before Search so that evSearchStatusComplete and EvApiControl_Error, which
                // act only while this flag is true, can handle the reply.
                this._Opened = true;

                string dtSt = _ASR500_SearchCondition.StartTime.Gmt.ToString(DATE_TIME_PARAM_FORMAT_EVAPI);
                // The letter U is inserted right after the first space of the formatted GMT time,
                // so a value of the form "datepart timepart" becomes "datepart Utimepart"; the end
                // time below is built the same way.
                string stTime = dtSt.Substring(0, dtSt.IndexOf(" ") + 1) + "U" + dtSt.Substring(dtSt.IndexOf(" ") + 1);

                string dtEd = _ASR500_SearchCondition.EndTime.Gmt.ToString(DATE_TIME_PARAM_FORMAT_EVAPI);
                string edTime = dtEd.Substring(0, dtEd.IndexOf(" ") + 1) + "U" + dtEd.Substring(dtEd.IndexOf(" ") + 1);

                nRetryCount = this._evAPI.Search(vchList, stTime, edTime, uSearchCtrl, 1);

                // When Search fails, the client was opened, so it is closed before being disposed,
                // and the search is reported as an application error with whatever counts are held
                // so far.
                if (nRetryCount != 0)
                {
                    this._evAPI.Close();
                    this._Opened = false;
                    this._evAPI.evSearchStatus -= new EventHandler<CALRIVEX.Lib.VIApi.SearchStatus>(this.evSearchStatusComplete);
                    this._evAPI.evError -= new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs>(EvApiControl_Error);
                    this._evAPI.Dispose();
                    this._outerStatus = SearchProcessStatus.AppError;
                    lblEventSearchResultCount.Text = lvwEventSearchResult.Items.Count.ToString();
                    workProgressEventDialog.ReportProgress(100, lvwEventSearchResult.Items.Count);
                    SearchCompleteEventArgs sargs = new SearchCompleteEventArgs(this._ASR500_SearchTargetEquipmentInfo, this._searchMatchCount, this._resultItemRecordNoList.Count, this._outerStatus);
                    searchManager.SearchComplete(sargs);
                    return;
                }
            }
            else
            {
                // When Open fails there is nothing to close; the client is only detached and
                // disposed, and the failure is reported as AppError.
                this._Opened = false;
                this._evAPI.evSearchStatus -= new EventHandler<CALRIVEX.Lib.VIApi.SearchStatus>(this.evSearchStatusComplete);
                this._evAPI.evError -= new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs>(EvApiControl_Error);
                this._evAPI.Dispose();
                this._outerStatus = SearchProcessStatus.AppError;
                lblEventSearchResultCount.Text = lvwEventSearchResult.Items.Count.ToString();

                workProgressEventDialog.ReportProgress(100, lvwEventSearchResult.Items.Count);
                SearchCompleteEventArgs sargs = new SearchCompleteEventArgs(this._ASR500_SearchTargetEquipmentInfo, this._searchMatchCount, this._resultItemRecordNoList.Count, this._outerStatus);
                searchManager.SearchComplete(sargs);
            }
        }

        /// <summary>
        /// ターゲットデータチェック
        /// </summary>
        /// <param name="searchTargetInfo">検索対象機器情報</param>
        private void CheckTargetId(SearchTargetEquipmentInfo searchTargetInfo)
        {
            // Three cases throw ArgumentException: the equipment is not in EquipmentManager, it
            // has no target cameras, or one of its camera IDs has no camera key.
            int assumedEquipmentId = searchTargetInfo.EquipmentId;

            //調査対象の機器情報が取得できているなら
            if ((Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.Equipments.ContainsKey(assumedEquipmentId) == true))
            {
                //検索対象のカメラ情報が取得できているなら
                if (searchTargetInfo.TargetCameraIdList.Count != 0)
                {
                    foreach (int cId in searchTargetInfo.TargetCameraIdList)
                    {
                        if (Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.GetCameraKeyFromId(assumedEquipmentId, cId) == null)
                        {
                            string msg = string.Format("Camera ID({0}) is not registration in ASM200 Database(T_MCAMERA).", cId);
                            throw new ArgumentException(msg, "searchTargetList");
                        }
                    }

                }
                else
                {
                    string msg = string.Format("Equipment (ID:{0}) is not stored to Camera ID.", assumedEquipmentId);
                    throw new ArgumentException(msg, "searchTargetList");
                }
            }
            else
            {
                string msg = string.Format("Equipment ID({0}) is not registration in ASM200 Database(T_MEQUIPMENT).", assumedEquipmentId);
                throw new ArgumentException(msg, "searchTargetList");
            }


        }

        /// <summary>
        /// 機器情報の設定
        /// </summary>
        /// <param name="EquipmentId">機器ID</param>
        private void SetRecorderInfo(int EquipmentId)
        {
            // Logs at performance level before reading the recorder record.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print(
                "Asr500",
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Performance,
                "MainAP.SearchForm.SetRecorderInfo"
            );
            EquipmentModel em;
            // The recorder record is read through a short-lived EquipmentInfo that is disposed
            // right after the read; only the model it returns is used.
            using (EquipmentInfo eInfo = new EquipmentInfo())
            {
                eInfo.GetEquipmentInfo(EquipmentId, out em);
            }

            // These four values become the client's address, port and login in
            // searchMgr_SearchStart.
            this._HostName = em.IPAddress;
            this._HttpPort = em.HttpPortNo;
            this._UserName = em.EquipmentLoginId;
            this._Password = em.EquipmentLoginPass;
        }



        /// <summary>
        /// 検索完了通知イベント
        /// </summary>
        /// <param name="sender">通知元</param>
        /// <param name="e">イベント引数</param>
        public void evSearchStatusComplete(object sender, CALRIVEX.Lib.VIApi.SearchStatus e)
        {
            // Only a status of 1 while the client is still open is handled; any other status
            // leaves the search running.
            if (e.Status == 1 && this._Opened)
            {
                // The result text is read before Close, since the client is disposed right after.
                string temStr = this._evAPI.SearchResult;

                if (temStr.Length > 0)
                {
                    //検索結果を処理する
                    SearchResultOrganization(temStr);
                }

                // A stop request keeps its SearchStop status; any other status, including
                // MaxResultReach set while parsing, becomes normalEnd.
                if (this._outerStatus != SearchProcessStatus.SearchStop)
                {
                    this._outerStatus = SearchProcessStatus.normalEnd;
                }
                this._evAPI.Close();
                this._Opened = false;
                this._evAPI.evSearchStatus -= new EventHandler<CALRIVEX.Lib.VIApi.SearchStatus>(this.evSearchStatusComplete);
                this._evAPI.evError -= new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs>(EvApiControl_Error);
                this._evAPI.Dispose();
                lblEventSearchResultCount.Text = lvwEventSearchResult.Items.Count.ToString();
                workProgressEventDialog.ReportProgress(100, lvwEventSearchResult.Items.Count);
                SearchCompleteEventArgs sargs = new SearchCompleteEventArgs(this._ASR500_SearchTargetEquipmentInfo, this._searchMatchCount, this._resultItemRecordNoList.Count, this._outerStatus);
                searchManager.SearchComplete(sargs);
            }
        }

        /// <summary>
        /// 検索結果を設定する。
        /// </summary>
        /// <param name="source">検索結果テキスト</param>
        private void SearchResultOrganization(String source)
        {
            // The source is a CRLF-separated list of lines; destination holds the current line,
            // and start and end mark its bounds within source.
            string destination = "";
            int start = 0;
            int end = 0;
            SearchResultItem resultItem = new SearchResultItem();
            VISearchResultItem temp = new VISearchResultItem();
            Asr500SearchResultCollection ASR500_ResultItems = new Asr500SearchResultCollection();

            // The first line runs up to the first CRLF, or is the whole text when no CRLF is
            // present.
            end = source.IndexOf("\r\n");
            if (end >= 0)
            {
                destination = source.Substring(start, end);
            }
            else
            {
                if (start < source.Length)
                {
                    destination = source.Substring(start);
                }
            }

            // Each line holds seven comma-separated fields in order: camera index, start time, end
            // time, type, audio, time zone and time mode; the last field runs to the end of the
            // line.
            while (destination.Length > 0)
            {
                temp = new VISearchResultItem();

                int resultstart = 0;
                int resultend = 0;

                //カンマ区切りで検索結果のステータスを格納
                resultend = destination.IndexOf(",");
                String unit = destination.Substring(0, resultend);

                // An empty camera index field counts as index 0.
                if (unit.Length > 0)
                {
                    temp.CameraIdx = int.Parse(unit);
                }
                else
                {
                    temp.CameraIdx = 0;
                }

                resultstart = resultend + 1;
                resultend = destination.IndexOf(",", resultstart);

                unit = destination.Substring(resultstart, resultend - resultstart);
                temp.StartTimeDate = unit;

                resultstart = resultend + 1;
                resultend = destination.IndexOf(",", resultstart);

                unit = destination.Substring(resultstart, resultend - resultstart);
                temp.EndTimeDate = unit;

                resultstart = resultend + 1;
                resultend = destination.IndexOf(",", resultstart);

                unit = destination.Substring(resultstart, resultend - resultstart);
                temp.Type = unit;

                resultstart = resultend + 1;
                resultend = destination.IndexOf(",", resultstart);

                unit = destination.Substring(resultstart, resultend - resultstart);
                temp.Audio = int.Parse(unit);

                resultstart = resultend + 1;
                resultend = destination.IndexOf(",", resultstart);

                unit = destination.Substring(resultstart, resultend - resultstart);
                temp.TimeZone = unit;

                resultstart = resultend + 1;
                unit = destination.Substring(resultstart);
                temp.TimeMode = int.Parse(unit);

                ASR500_ResultItems.Add(temp);

                //スタート、及びエンドページ格納変数入替
                start = (end >= 0) ? end + 2 : source.Length;

                end = source.IndexOf("\r\n", start);
                if (end >= 0)
                {
                    destination = source.Substring(start, end - start);
                }
                else
                {
                    if (start < source.Length)
                    {
                        destination = source.Substring(start);
                    }
                    else
                    {
                        destination = "";
                    }
                }
            }

            foreach (VISearchResultItem ASR500Item in ASR500_ResultItems)
            {
                resultItem = new SearchResultItem();
                DateTime currentTime = new DateTime();
                // The start field is parsed with the current culture's date rules.
                currentTime = DateTime.Parse(ASR500Item.StartTimeDate);

                // Falls back to the local zone when the equipment model cannot be read or no entry
                // of timeZoneInfos matches its TimeZone index.
                TimeZoneInfo timeZoneInfo = TimeZoneInfo.Local;

                EquipmentModel equipmentModel = getEquipmentModelInfo(this._ASR500_SearchTargetEquipmentInfo.EquipmentId);

                if (equipmentModel != null)
                {
                    // The first entry whose RegistIdx equals the equipment's TimeZone supplies the
                    // system zone ID; FindSystemTimeZoneById throws if the ID is not known on this
                    // machine.
                    for (int i = 0; i < this.timeZoneInfos.Length; i++)
                    {
                        if (this.timeZoneInfos[i].RegistIdx == equipmentModel.TimeZone)
                        {
                            String timeZoneId = this.timeZoneInfos[i].TimeZoneID;
                            timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
                            break;
                        }
                    }
                }

                // -------------------------------------------------------------
                // 標準時刻 = 記録時刻 + 基本UTCオフセット
                DateTime adjustTime = currentTime + new TimeSpan(timeZoneInfo.BaseUtcOffset.Hours, timeZoneInfo.BaseUtcOffset.Minutes, 0);

                // DST -> ローカル時刻
                // 記録時刻をUtcとしてタイムゾーンの時刻に変換する
                DateTime currentToUtcTime = TimeZoneInfo.ConvertTimeFromUtc(currentTime, timeZoneInfo);

                // タイムゾーン設定で DST設定＝ 使用しているかを判別する　 使用している:true 使用していない:false
                bool useDST = false;
                // The two times differ only when the zone's rules give a different offset at that
                // instant than its base offset, which is taken as DST being in use.
                if ((adjustTime.CompareTo(currentToUtcTime) != 0))
                {
                    useDST = true;
                }
                // -------------------------------------------------------------

                // 機器が所属しているタイムゾーンでの時間を取得する
                int offset = timeZoneInfo.BaseUtcOffset.Hours * 60 + timeZoneInfo.BaseUtcOffset.Minutes;
                // The offset is the base offset in minutes; for example +9:00 gives 540 and -3:30
                // gives -210, since both parts carry the sign.
                AsDateTime temp_time = new AsDateTime(currentTime, offset, useDST);

                // The 0-based camera index from the result maps back to channel index + 1, the
                // reverse of the channelNo - 1 mapping used when building the channel list.
                resultItem.ChannelId = ASR500Item.CameraIdx + 1;
                resultItem.CameraId = EquipmentManager.GetCameraKeyFromChannel(_ASR500_SearchTargetEquipmentInfo.EquipmentId, ASR500Item.CameraIdx + 1).CameraId;
                resultItem.EquipmentId = _ASR500_SearchTargetEquipmentInfo.EquipmentId;
                // These results carry no file name, frame or record number, so the fields are set
                // empty or zero.
                resultItem.FileName = "";
                resultItem.FrameNo = 0;
                resultItem.RecordDateTime = temp_time;
                resultItem.RecordNo = "";
                resultItem.RecordTrigger = ASR500Item.Type;
                resultItem.TextExistence = 0;

                this._tempSearchResultItems.Add(resultItem);
                // One empty record number is added per item, so this list's count equals the
                // number of items kept and is reported as such in SearchCompleteEventArgs.
                this._resultItemRecordNoList.Add(resultItem.RecordNo);

                // Stops converting once the collected items reach the requested maximum and marks
                // the status so the caller can tell the list was cut.
                if (this._tempSearchResultItems.Count >= this._ASR500_MaxSearchNums)
                {
                    this._outerStatus = SearchProcessStatus.MaxResultReach;
                    break;
                }
            }

            // This counts every parsed line, including those not converted after the maximum was
            // reached.
            this._searchMatchCount = ASR500_ResultItems.Count;

        }
        /// <summary>
        /// 機器情報を取得する。
        /// </summary>
        /// <returns>機器情報を返却する。</returns>
        private EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            // Returns null when the command query fails or GetEquipmentInfo returns nonzero, which
            // makes the caller keep the local time zone.
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);
            if ((commandInfo != null) && (commandInfo.CommandStatus == CommandStatus.Success))
            {
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)commandInfo.Command;
                EquipmentModel eqModel;

                if (equipmentInfo.GetEquipmentInfo(equipmentID, out eqModel) == 0)
                    return eqModel;
                else
                    return null;

            }
            else
                return null;
        }

        /// <summary>
        /// EvApi - Error時イベント処理。
        /// </summary>
        /// <param name="sender">イベント送信者。</param>
        /// <param name="e">エラー引数。</param>
        private void EvApiControl_Error(object sender, CALRIVEX.Lib.VIApi.ErrorArgs e)
        {
            // 該当イベントなしで検索終了
            if (e.ErrorCode == -13)
            {
                // The status is set whether or not the client is still open; closing, detaching
                // and disposing happen only if it is.
                _outerStatus = SearchProcessStatus.NoneOfResult;
                if (_Opened)
                {
                    _evAPI.Close();
                    _Opened = false;

                    _evAPI.evSearchStatus -= new EventHandler<CALRIVEX.Lib.VIApi.SearchStatus>(
                        this.evSearchStatusComplete);
                    _evAPI.evError -= new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs> (this.EvApiControl_Error);
                    _evAPI.Dispose();
                }

                this.lblEventSearchResultCount.Text =
                    this.lvwEventSearchResult.Items.Count.ToString();

                // Progress is pushed to 100 with the current list count so the progress dialog can
                // finish.
                this.workProgressEventDialog.ReportProgress(100, lvwEventSearchResult.Items.Count);

                // 検索正常完了
                SearchCompleteEventArgs args = new SearchCompleteEventArgs(this._ASR500_SearchTargetEquipmentInfo, this._searchMatchCount, this._resultItemRecordNoList.Count, this._outerStatus);
                // Reported the same way as a normal end, carrying the NoneOfResult status.
                searchManager.SearchComplete(args);
            }
        }
    }
}
