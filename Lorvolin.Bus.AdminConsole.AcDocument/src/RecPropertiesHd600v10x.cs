/*
 * Holds the recording unit's settings for this device model and makes independent copies of them.
 * The constructor allocates every array field and fills each element with a new object, an empty
 * string or zero, so the rest of the class can index and copy them without null checks.
 * AdjustSpDaySetting checks whether every time slot of one schedule day is empty and, if so,
 * erases the special days whose date matches that day. The public Copy builds a new instance of
 * the runtime type, runs the base copy and then the override of the protected Copy, which copies
 * scalar fields and rebuilds each array item by item.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// WJ-HD600V11/V12機器の録画ユニットの設定情報を演算取得する機能を扱うクラスです。
    /// </summary>
    public partial class RecPropertiesHd600v10x :
        RecPropertiesHd600
    {

        #region - Constructor -

        /// <summary>
        /// HD600シリーズ録画ユニットプロパティクラスを初期化します。
        /// </summary>
        public RecPropertiesHd600v10x() : base()
        {
            // 簡易設定　曜日別時間帯動作設定定義エリアの作成
            int iLoopCnt = 0;
            // The do-while loops in this constructor assign element 0 before they test the count,
            // so each count they use has to be at least one. The simple time table gets one entry
            // for each value counted by dlTime.Num.
            this.m_SimpleTimeTable = new SimpleTimeTable[(int)BusConst.Schedule.dlTime.Num];
            do
            {
                this.m_SimpleTimeTable[iLoopCnt] 
                    = new SimpleTimeTable();
                iLoopCnt++;
            } while (iLoopCnt < (int)BusConst.Schedule.dlTime.Num);                    
            // 22.14時制変更
            //システム サマータイム（10年分）定義エリアの作成
            this.m_sysSummerTimes = new SummerTime[N_SYSTEM_SUMMER_TIME_COUNT];
            // Each slot gets its own SummerTime object, so no two slots share an instance.
            for(int i = 0; i < this.m_sysSummerTimes.Length; i++)
            {
                this.m_sysSummerTimes[i] = new SummerTime();
            }
            //緊急録画定義エリアの作成
            this.m_emeRecCam = new EmeRecordingHD600[N_CAM_COUNT_HD600];
            // One emergency-recording entry per camera. Copy later rebuilds this array from each
            // entry's RecRate and RecQuality.
            for (int i = 0; i < this.m_emeRecCam.Length; i++)
            {
                this.m_emeRecCam[i] = new EmeRecordingHD600();
            }
            //アラーム定義エリアの作成
            this.m_eveAlarmSite = new AlarmSetHD600Site[N_ALARM_COUNT_SITE_ARRAY_HD600V];

            // The counter is reset here because it still holds the previous table's size. Without
            // the reset the first assignment would use an index equal to that size.
            iLoopCnt = 0;
            do
            {
                this.m_eveAlarmSite[iLoopCnt] = 
                    new AlarmSetHD600Site();
                iLoopCnt++;
            } while (iLoopCnt < N_ALARM_COUNT_SITE_ARRAY_HD600V);

            //頭出し信号（TC）定義エリアの作成
            this.m_eveAlarmTrmCmd = new AlarmSetHD600TrmCmd[N_ALARM_COUNT_TRM_HD600V];
            // The counter is reset again before the terminal-command alarm table is filled.
            iLoopCnt = 0;
            do
            {
                this.m_eveAlarmTrmCmd[iLoopCnt] = 
                    new AlarmSetHD600TrmCmd();
                iLoopCnt++;
            } while (iLoopCnt < N_ALARM_COUNT_TRM_HD600V);

            //映像ロス信号（VS）定義エリアの作成
            this.m_eveAlarmVideo = new AlarmSetHD600Video[N_ALARM_COUNT_VIDEO_HD600V];

            // The counter is reset again before the video-loss alarm table is filled.
            iLoopCnt = 0;
            do
            {
                this.m_eveAlarmVideo[iLoopCnt] = 
                    new AlarmSetHD600Video();
                iLoopCnt++;
            } while (iLoopCnt < N_ALARM_COUNT_VIDEO_HD600V);

            //VMD定義エリアの作成
            this.m_eveAlarmVmd = new AlarmSetHD600VMD[N_ALARM_COUNT_VMD_HD600V];
            // The counter is reset again before the VMD alarm table is filled.
            iLoopCnt = 0;
            do
            {
                this.m_eveAlarmVmd[iLoopCnt] = new AlarmSetHD600VMD();
                iLoopCnt++;
            } while (iLoopCnt < N_ALARM_COUNT_VMD_HD600V);

            //スケジュールタイマの定義エリアの作成
            this.m_schTimeTable =
                new TimeTableEvt[(int)BusConst.Schedule.dayKind.Num,
                    (int)BusConst.Schedule.dlTime.Num];
            // The schedule table is two-dimensional, with day kind first and time slot second.
            // Each cell has to exist because Copy writes into the target's cells through op_Assign
            // instead of replacing them. A null cell in the target would make that copy throw.
            for (int iDayCounter = 0; iDayCounter < m_schTimeTable.GetLength(0); iDayCounter++)
            {
                for (int iTimeCounter = 0; iTimeCounter < m_schTimeTable.GetLength(1); iTimeCounter++)
                {
                    m_schTimeTable[iDayCounter, iTimeCounter] = new TimeTableEvt();
                }
            } 

            //スケジュール、カメラ別録画定義エリアの作成
            this.m_schRecCam = new SchRecordingHD600[BMCLibrary.N_SCHEDULE_COUNT_V12, BMCLibrary.N_CAM_COUNT_V12];
            // The first dimension counts schedule patterns and the second counts cameras. Both
            // sizes come from the BMCLibrary V12 constants, not from the HD600 camera count used
            // above.
            for (int iPatternCounter = 0; iPatternCounter < this.m_schRecCam.GetLength(0); iPatternCounter++)
            {
                for (int iCamCounter = 0; iCamCounter < this.m_schRecCam.GetLength(1); iCamCounter++)
                {
                    this.m_schRecCam[iPatternCounter, iCamCounter] = new SchRecordingHD600();
                }
            }
            // 特殊日
            this.m_schSpDay = new SpecialDay[N_SCH_SPDAY_COUNT];
            // AdjustSpDaySetting scans these entries by their Date member, so each entry must be a
            // real object.
            for (int i = 0; i < this.m_schSpDay.Length; i++)
            {
                m_schSpDay[i] = new SpecialDay();
            }
            // Filled with zeros by the runtime.
            this.m_SchCamResolution = new byte[BMCLibrary.N_RESOLUTION_COUNT];  

            //画面表示準備モード設定定義エリアの作成
            this.m_DispSetScreen = new DisplaySetScreenHD600[N_DISP_SET_SCREEN_COUNT];
            // Copy calls Copy on each of these items, so every slot must be filled here.
            for (int i = 0; i < this.m_DispSetScreen.Length; i++)
            {
                this.m_DispSetScreen[i] = new DisplaySetScreenHD600();
            }
            //モニタ1-ライブ連続表示消去
            this.m_DispMon1LiveSequence = new DisplayLiveSequenceHD600[N_DISPLAY_MON1_CYCLE_MAX];
            // These are the live sequence entries for monitor 1.
            for (int i = 0; i < this.m_DispMon1LiveSequence.Length; i++)
            {
                this.m_DispMon1LiveSequence[i] = new DisplayLiveSequenceHD600();
            }
            //モニタ2-ライブ連続表示消去
            this.m_DispMon2LiveSequence = new DisplayLiveSequenceHD600[N_DISPLAY_MON2_CYCLE_MAX];
            // These are the live sequence entries for monitor 2, sized separately from monitor 1.
            for (int i = 0; i < this.m_DispMon2LiveSequence.Length; i++)
            {
                this.m_DispMon2LiveSequence[i] = new DisplayLiveSequenceHD600();
            }

            // ディスプレイ／録画時のカメラタイトル
            this.m_DispCamtitleDisplay = new string[N_DISPLAY_ENABLE_CAMERA];

            // Titles start as String.Empty, not null. Copy clones this array, which shares the
            // string references; because strings are immutable, the two objects can still change
            // titles independently.
            for (int i = 0; i < this.m_DispCamtitleDisplay.Length; i++)
            {
                this.m_DispCamtitleDisplay[i] = String.Empty;
            }

            // ディスプレイ／録画埋込み時のカメラタイトル
            this.m_DispCamtitleEmbeddedRec = new string[N_DISPLAY_ENABLE_CAMERA];

            for (int i = 0; i < this.m_DispCamtitleEmbeddedRec.Length; i++)
            {
                this.m_DispCamtitleEmbeddedRec[i] = String.Empty;
            }

            //ネットワーク大画面設定/ライブ連続表示消去
            this.m_DispNetLiveSeqScrn1 = new DisplayLiveSequenceHD600[N_DISPLAY_MON_SCRN1_CYCLE_MAX];
            // These are the sequence entries for the one-screen network layout.
            for (int i = 0; i < this.m_DispNetLiveSeqScrn1.Length; i++)
            {
                this.m_DispNetLiveSeqScrn1[i] = new DisplayLiveSequenceHD600();
            }
            // The four-screen network layout has its own sequence array with its own count.
            this.m_DispNetLiveSeqScrn4 = new DisplayLiveSequenceHD600[N_DISPLAY_MON_SCRN4_CYCLE_MAX];
            for (int i = 0; i < this.m_DispNetLiveSeqScrn4.Length; i++)
            {
                this.m_DispNetLiveSeqScrn4[i] = new DisplayLiveSequenceHD600();
            }

            //サーバ通知FTP送信用設定
            this.m_srvFtpIntCam = new byte[N_SERVER_FTP_CAMERA];

            //サーバ通知E-Mail送信用設定
            this.m_srvMailToAddress = new MailDestination[N_SERVER_MAIL_ADDRESS];
            // Copy rebuilds each destination from its MailAddress, ErrorMail and AlarmMail
            // members, so all three have to be readable on every item.
            for (int i = 0; i < this.m_srvMailToAddress.Length; i++)
            {
                this.m_srvMailToAddress[i] = new MailDestination();
            }

            //ネットワーク詳細設定 ネットワークA定義エリアの作成
            this.m_netV4Ip = new IPv4Address[(int)BusConst.Network.iptype.Num];
            // One IPv4 address object is created for each IP type counted by iptype.Num.
            for (int i = 0; i < this.m_netV4Ip.Length; i++)
            {
                this.m_netV4Ip[i] = new IPv4Address();
            }
            // The elements of this array stay null, unlike the title arrays above.
            this.m_netPanpAddress = new string[ConstDefine.PPPOE_COUNT];

            // ポート別転送有効／無効設定
            this.m_netPortFw = new UInt16[BusConst.NetworkHD600.PortForwarding.num];

            // ネットワークカメラ制御接続機器
            this.m_NetCamCtrlComp = new byte[N_CAM_COUNT_HD600];
            // ネットワークカメラ制御カメラ機種
            this.m_NetCamCtrlType = new byte[N_CAM_COUNT_HD600];
            //ネットワークPSデータ　カメラ台数設定
            this.m_NetPSDataCameraNumberSetup = new UInt16[N_CAM_COUNT_HD600];
            //ネットワークRS485(CAMERA) 制御カメラCH
            this.m_NetRS485ControlCameraCh = new byte[N_CAM_COUNT_HD600];

            //ネットワークカメラ定義エリアの作成
            this.NetworkCameras = new NwCamera[16];
            // The network camera, group title and sequence tables use a fixed length of 16, not
            // one of the named constants. Only the group titles are left null.
            for (int i = 0; i < this.NetworkCameras.Length; i++)
            {
                this.NetworkCameras[i] = new NwCamera();
            }
            //カメラグループタイトル
            this.m_camGroupTitle = new string[16];
            //1画シーケンス定義エリアの作成
            this.m_cam1Sequence = new Nw1Sequence[16];
            for (int i = 0; i < this.m_cam1Sequence.Length; i++)
            {
                this.m_cam1Sequence[i] = new Nw1Sequence();
            }
            //4画シーケンス定義エリアの作成
            this.m_cam4Sequence = new Nw4Sequence[16];
            for (int i = 0; i < this.m_cam4Sequence.Length; i++)
            {
                this.m_cam4Sequence[i] = new Nw4Sequence();
            }

            //ネットワーク認証 認証データユーザIDを初期化する
            this.m_athAdmin = new UserRegistUser();
            // The admin record, each user record and each host record are created and then passed
            // the same N_ATH_USER_CAM_CHANGE value through Init before anything else touches them.
            m_athAdmin.Init(N_ATH_USER_CAM_CHANGE);

            this.m_athUser = new UserRegistUserExt[N_ATH_USER_ENABLE_SUM]; // 20141107状態/50365対策
            // Every user slot is filled and initialized, so the length of the array equals the
            // number of available user entries.
            for (int i = 0; i < this.m_athUser.Length; i++)
            {
                this.m_athUser[i] = new UserRegistUserExt();
                m_athUser[i].Init(N_ATH_USER_CAM_CHANGE);
            }

            this.m_athHost = new HostRegistUser[N_ATH_USER_ENABLE_HOST];
            // Host entries go through the same create-then-Init sequence as the user entries.
            for (int i = 0; i < this.m_athHost.Length; i++)
            {
                this.m_athHost[i] = new HostRegistUser();
                m_athHost[i].Init(N_ATH_USER_CAM_CHANGE);
            }

            //ネットワーク認証 レベル4操作を初期化する //22.21認証仕様緩和化対策
            this.m_athLevel = new Nd4LevelPermitItem[N_LEVEL_PEMMIT_NUM_HD600]; // 22.46/22.47制御機器複数登録対応
            // Copy rebuilds these permit items through an object initializer that lists their
            // members one by one. A member added to Nd4LevelPermitItem is copied only if it is
            // added to that list.
            for (int i = 0; i < this.m_athLevel.Length; i++)
            {
                this.m_athLevel[i] = new Nd4LevelPermitItem();
            }            


            // HD612:録画埋込みタイトル
            m_RecEmbeddedTitle = 0;
            // HD612:録画埋込み日付時刻
            m_RecEmbeddedTimeDate = 0;
        }

        #endregion - Constructor -
       
        /// <summary>
        /// スケジュール設定 スケジュールユーザー項目で指定した日付に日付を更新し、
        /// 特殊日が既に登録ずみの場合、特殊日データを削除します
        /// （DisplayUpdateで下位４バイトの番号フィールドからm_ShedulerBasePatternを正しくセットすること）
        /// </summary>
        /// <param name="index">下位４バイトの番号フィールド</param>
        /// <returns>0:通常 1:特殊日削除</returns>
        public override int AdjustSpDaySetting(int index)
        {
            // bloIsEmpty is filled by IsEmptySchTimePeriodTblDisp for each time slot of the given
            // day row.
            bool bloIsEmpty = false;
            // The loop stops at the first non-empty slot, so bloIsEmpty ends true only when every
            // slot it checked reported empty. If the second dimension of the table had length 0,
            // the flag would stay false and nothing would be erased.
            for (int i = 0; i < m_schTimeTable.GetLength(1); i++)
            {
                // The day index goes to IsEmptySchTimePeriodTblDisp, which reports that slot's
                // emptiness through the ref flag. The flag is not reset between calls.
                this.IsEmptySchTimePeriodTblDisp(index, i, ref bloIsEmpty);
                if (!bloIsEmpty)
                {
                    break;
                }
            }

            if (bloIsEmpty)
            {
                // Special days store a one-based date while index is zero-based. For example,
                // index 4 is compared against Date 5.
                int userDay = index + 1;
                // 特殊日を削除する
                SpecialDay[] specialDay = this.m_schSpDay;
                // Every entry is tested, and EraseSchSpecialTbl is called for each index whose
                // Date matches when it is reached.
                for (int i = 0; i < specialDay.Length; i++)     // 回数判定
                {
                    if (userDay == specialDay[i].Date)
                    {
                        this.EraseSchSpecialTbl(i);
                    }
                }
            }

            // The method returns 0 on both paths, whether or not any special day was erased.
            return 0;
        }

        /// <summary>
        /// 指定したオブジェクトのフィールドデータをコピーする
        /// </summary>
        /// <param name="copyTargetObject">コピー対象オブジェクト</param>
        protected override void Copy(RecProperties copyTargetObject)
        {
            // The cast throws InvalidCastException unless the target is this class or a subclass.
            // The public Copy guarantees that by creating the target from GetType().
            RecPropertiesHd600v10x hd600Obj
                = (RecPropertiesHd600v10x)copyTargetObject;

            // Scalar settings are copied by value. The front-lock password is a string, so both
            // objects share an immutable reference.
            hd600Obj.m_sysFrontLock = this.m_sysFrontLock;
            hd600Obj.m_sysErrorTime = this.m_sysErrorTime;
            hd600Obj.m_sysFrontLockPass = this.m_sysFrontLockPass;

            hd600Obj.m_RecEmbeddedTitle = this.m_RecEmbeddedTitle;
            hd600Obj.m_RecEmbeddedTimeDate = this.m_RecEmbeddedTimeDate;

            // 簡易設定
            hd600Obj.m_SimpleChangeFlag = this.m_SimpleChangeFlag;
            hd600Obj.m_SimpleResolution = this.m_SimpleResolution;
            // Array.ConvertAll creates a new array holding each item's Copy. The
            // emergency-recording, mail-destination and level-permit arrays below are instead
            // rebuilt with object initializers that carry only the members they list; any other
            // member of a new item keeps its constructor value.
            hd600Obj.m_SimpleTimeTable = Array.ConvertAll(this.m_SimpleTimeTable, item => item.Copy());

            hd600Obj.m_AudioAudio1 = this.m_AudioAudio1;
            hd600Obj.m_AudioAudio2 = this.m_AudioAudio2;
            hd600Obj.m_AudioAudio3 = this.m_AudioAudio3;
            hd600Obj.m_AudioRcvIntForPC = this.m_AudioRcvIntForPC;
            hd600Obj.m_AudioAudio4 = this.m_AudioAudio4;
            hd600Obj.m_EmeRecResolution = this.m_EmeRecResolution;
            // 緊急録画定義エリアのオブジェクトコピー
            hd600Obj.m_emeRecCam = Array.ConvertAll(this.m_emeRecCam,
                item => new EmeRecordingHD600 { RecRate = item.RecRate, RecQuality = item.RecQuality });
            
            // Alarm reset and disarm values are plain bytes and are copied directly.
            hd600Obj.m_EveAlarmAutoReset = this.m_EveAlarmAutoReset;
            hd600Obj.m_EveAlarmDisarmTime = this.m_EveAlarmDisarmTime;

            // 頭出し信号（TC）定義エリアのオブジェクトコピー
            if (this.m_eveAlarmTrmCmd != null)
            {
                // Each alarm table is copied the same way. Clone creates a new array of the same
                // length that still points to the source items, and the loop then replaces every
                // slot with the item's own Copy. The operation mode is copied only inside the null
                // check, so a null source table leaves the target's table and mode unchanged.
                int iCount = this.m_eveAlarmTrmCmd.Length;

                hd600Obj.m_eveAlarmTrmCmd =
                     (AlarmSetHD600TrmCmd[])this.m_eveAlarmTrmCmd.Clone();
                for (int i = 0; i < iCount; i++)
                {
                    hd600Obj.m_eveAlarmTrmCmd[i] =
                        this.m_eveAlarmTrmCmd[i].Copy();
                }

                //頭出し信号（TC）動作方式:m_EveAlarmTrmCmdOperationMode
                hd600Obj.m_EveAlarmTrmCmdOperationMode
                    = this.m_EveAlarmTrmCmdOperationMode;
            }
            // アラーム定義エリアのオブジェクトコピー
            if (this.m_eveAlarmSite != null)
            {
                // Site alarms follow the clone-then-replace pattern, together with their operation
                // mode.
                int iCount = this.m_eveAlarmSite.Length;

                hd600Obj.m_eveAlarmSite =
                    (AlarmSetHD600Site[])this.m_eveAlarmSite.Clone();
                for (int i = 0; i < iCount; i++)
                {
                    hd600Obj.m_eveAlarmSite[i] =
                        this.m_eveAlarmSite[i].Copy();
                }
                //アラーム定義動作方式:m_EveAlarmSiteOperationMode
                hd600Obj.m_EveAlarmSiteOperationMode
                    = this.m_EveAlarmSiteOperationMode;
            }
            // 映像ロス信号（VS）定義エリアのオブジェクトコピー
            if (this.m_eveAlarmVideo != null)
            {
                // Video-loss alarms follow the same pattern and null rule.
                int iCount = this.m_eveAlarmVideo.Length;

                hd600Obj.m_eveAlarmVideo =
                    (AlarmSetHD600Video[])this.m_eveAlarmVideo.Clone();
                for (int i = 0; i < iCount; i++)
                {
                    hd600Obj.m_eveAlarmVideo[i] =
                        this.m_eveAlarmVideo[i].Copy();
                }

                //映像ロス信号（VS）動作方式:m_EveAlarmVideoOperationMode
                hd600Obj.m_EveAlarmVideoOperationMode
                    = this.m_EveAlarmVideoOperationMode;
            }
            // VMD定義エリアのオブジェクトコピー
            if (this.m_eveAlarmVmd != null)
            {
                // VMD alarms follow the same pattern and null rule.
                int iCount = this.m_eveAlarmVmd.Length;

                hd600Obj.m_eveAlarmVmd =
                    (AlarmSetHD600VMD[])this.m_eveAlarmVmd.Clone();
                for (int i = 0; i < iCount; i++)
                {
                    hd600Obj.m_eveAlarmVmd[i] =
                        this.m_eveAlarmVmd[i].Copy();
                }

                //VMD動作方式:m_EveAlarmVmdOperationMode
                hd600Obj.m_EveAlarmVmdOperationMode
                    = this.m_EveAlarmVmdOperationMode;
            }
            //スケジュール、カメラ別録画定義エリアのオブジェクトコピー
            if (this.m_schRecCam != null)
            {
                // Clone on a two-dimensional array keeps its shape. The nested loops then replace
                // each shared reference with a copied item.
                hd600Obj.m_schRecCam
                    = (SchRecordingHD600[,])this.m_schRecCam.Clone();

                for (int i = 0; i < this.m_schRecCam.GetLength(0); i++)
                {
                    for (int j = 0; j < this.m_schRecCam.GetLength(1); j++)
                    {
                        hd600Obj.m_schRecCam[i, j] =
                            this.m_schRecCam[i, j].Copy();
                    }
                }
            }
            //スケジュールタイマの定義エリアのコピー
            // The target's constructor built its own table of the same shape, so each of its
            // entries takes this entry's values.
            for (int i = 0; i < this.m_schTimeTable.GetLength(0); i++)
            {
                for (int j = 0; j < this.m_schTimeTable.GetLength(1); j++)
                {
                    hd600Obj.m_schTimeTable[i, j].op_Assign(this.m_schTimeTable[i, j]);
                }
            }
            // A byte array clone is a full copy, because the elements are values.
            hd600Obj.m_SchCamResolution = (byte[])this.m_SchCamResolution.Clone();

            hd600Obj.m_CamTimePosition = this.m_CamTimePosition;
            hd600Obj.m_CamTitlePosition = this.m_CamTitlePosition;
            hd600Obj.m_BoarderMode = this.m_BoarderMode;
            hd600Obj.m_BlackBelt = this.m_BlackBelt;
            // 画面表示準備モード設定定義エリアのオブジェクトコピー

            int iDispSetScreenCount = this.m_DispSetScreen.Length;

            // A new array of the source's length is allocated here instead of cloning, and each
            // entry is then copied. This has the same effect as the clone-then-replace pattern
            // above.
            hd600Obj.m_DispSetScreen
                = new DisplaySetScreenHD600[iDispSetScreenCount];
            for (int i = 0; i < iDispSetScreenCount; i++)
            {
                hd600Obj.m_DispSetScreen[i] =
                    this.m_DispSetScreen[i].Copy();
            }

            //ディスプレイ表示設定
            hd600Obj.m_DispMon1TimeDateDisplay = this.m_DispMon1TimeDateDisplay;
            hd600Obj.m_DispMon1CameraTitleDisplay = this.m_DispMon1CameraTitleDisplay;
            hd600Obj.m_DispMon1AlarmDisplay = this.m_DispMon1AlarmDisplay;
            hd600Obj.m_DispMon1LoginScreen = this.m_DispMon1LoginScreen;
            hd600Obj.m_DispMon1SecretView = this.m_DispMon1SecretView;

            // モニタＡライブ連続定義エリアのオブジェクトコピー
            int iDispMon1LiveSequenceCount
                = this.m_DispMon1LiveSequence.Length;
            // The monitor 1 sequence array is rebuilt with a fresh array and a Copy of each entry.
            hd600Obj.m_DispMon1LiveSequence
                = new DisplayLiveSequenceHD600[iDispMon1LiveSequenceCount];
            for (int i = 0; i < iDispMon1LiveSequenceCount; i++)
            {
                hd600Obj.m_DispMon1LiveSequence[i] =
                    this.m_DispMon1LiveSequence[i].Copy();
            }
            hd600Obj.m_DispMon1SequenceTiming = this.m_DispMon1SequenceTiming;

            hd600Obj.m_DispMon2StatusDisplay = this.m_DispMon2StatusDisplay;
            hd600Obj.m_DispMon2CameraTitleDisplay = this.m_DispMon2CameraTitleDisplay;
            hd600Obj.m_DispMon2LoginScreen = this.m_DispMon2LoginScreen;


            // モニタＣライブ連続定義エリアのオブジェクトコピー
            int iDispMon2LiveSequenceCount
                = this.m_DispMon2LiveSequence.Length;
            // The monitor 2 sequence array is rebuilt the same way, with its own length.
            hd600Obj.m_DispMon2LiveSequence
                = new DisplayLiveSequenceHD600[iDispMon2LiveSequenceCount];
            for (int i = 0; i < iDispMon2LiveSequenceCount; i++)
            {
                hd600Obj.m_DispMon2LiveSequence[i] =
                    this.m_DispMon2LiveSequence[i].Copy();
            }
            hd600Obj.m_DispMon2SequenceTiming = this.m_DispMon2SequenceTiming;
            // Cloning the title arrays gives the target its own arrays. Assigning a title on one
            // object does not change the other.
            hd600Obj.m_DispCamtitleDisplay = (string[])this.m_DispCamtitleDisplay.Clone();
            hd600Obj.m_DispCamtitleEmbeddedRec = (string[])this.m_DispCamtitleEmbeddedRec.Clone();

            hd600Obj.m_DispNetMethodSequence = this.m_DispNetMethodSequence;


            // ネットワーク大画面設定/ライブ連続表示消去
            int iDispNetSeqScreen1Count
                = this.m_DispNetLiveSeqScrn1.Length;
            // The one-screen network sequence is rebuilt entry by entry.
            hd600Obj.m_DispNetLiveSeqScrn1
                = new DisplayLiveSequenceHD600[iDispNetSeqScreen1Count];
            for (int i = 0; i < iDispNetSeqScreen1Count; i++)
            {
                hd600Obj.m_DispNetLiveSeqScrn1[i] =
                    this.m_DispNetLiveSeqScrn1[i].Copy();
            }

            int iDispNetSeqScreen4Coun
                = this.m_DispNetLiveSeqScrn4.Length;
            // The four-screen network sequence is rebuilt entry by entry.
            hd600Obj.m_DispNetLiveSeqScrn4
                = new DisplayLiveSequenceHD600[iDispNetSeqScreen4Coun];
            for (int i = 0; i < iDispNetSeqScreen4Coun; i++)
            {
                hd600Obj.m_DispNetLiveSeqScrn4[i] =
                    this.m_DispNetLiveSeqScrn4[i].Copy();
            }
            // Cascade settings are plain bytes. The SMTP port and mail destinations that follow
            // are copied in the same way as the items described above.
            hd600Obj.m_DispCascade = this.m_DispCascade;
            hd600Obj.m_DispCascadeSequence = this.m_DispCascadeSequence;

            //サーバ SMTPサーバ転送ポート番号:m_srvMailSmtpPort
            hd600Obj.m_srvMailSmtpPort = this.m_srvMailSmtpPort;
            //サーバ通知E-Mail送信先:m_srvMailToAddress
            hd600Obj.m_srvMailToAddress = Array.ConvertAll(this.m_srvMailToAddress,
                item => new MailDestination { MailAddress = item.MailAddress, ErrorMail = item.ErrorMail, AlarmMail = item.AlarmMail });
          
            //ネットワークカメラ制御接続機器:m_NetCamCtrlComp
            hd600Obj.m_NetCamCtrlComp = (byte[])this.m_NetCamCtrlComp.Clone();

            //ネットワークカメラ制御機種:m_NetCamCtrlType
            hd600Obj.m_NetCamCtrlType = (byte[])this.m_NetCamCtrlType.Clone();

            //ネットワークPSデータ ユニット
            hd600Obj.m_NetPSDataUnitAddressSystem = this.m_NetPSDataUnitAddressSystem;
            // Serial PS-data settings are single bytes and are copied directly. The per-camera
            // array after them is cloned.
            hd600Obj.m_NetPSDataUnitAddressController = this.m_NetPSDataUnitAddressController;
            hd600Obj.m_NetPSDataBaudRate = this.m_NetPSDataBaudRate;
            hd600Obj.m_NetPSDataDataBit = this.m_NetPSDataDataBit;
            hd600Obj.m_NetPSDataParity = this.m_NetPSDataParity;
            hd600Obj.m_NetPSDataStopBit = this.m_NetPSDataStopBit;
            hd600Obj.m_NetPSDataRetryTiming = this.m_NetPSDataRetryTiming;
            hd600Obj.m_NetPSDataAlarmData = this.m_NetPSDataAlarmData;

            //ネットワークPSデータ カメラ台数設定:m_NetPSDataCameraNumberSetup
            //"0”を有効の値に設定した場合の情報を保持する格納場所(but HD612)
            hd600Obj.m_NetPSDataCameraNumberSetup = (UInt16[])this.m_NetPSDataCameraNumberSetup.Clone();

            //ネットワークRS485(CAMERA)
            hd600Obj.m_NetRS485Protocol = this.m_NetRS485Protocol;
            // RS485 line settings are copied directly. The control channel array after them is
            // cloned.
            hd600Obj.m_NetRS485BaudRate = this.m_NetRS485BaudRate;
            hd600Obj.m_NetRS485DataBit = this.m_NetRS485DataBit;
            hd600Obj.m_NetRS485Parity = this.m_NetRS485Parity;
            hd600Obj.m_NetRS485StopBit = this.m_NetRS485StopBit;

            //ネットワークRS485(CAMERA) 制御カメラCH:m_NetRS485ControlCameraCh
            //"0”を有効の値に設定した場合の情報を保持する格納場所 (but HD612)
            hd600Obj.m_NetRS485ControlCameraCh = (byte[])this.m_NetRS485ControlCameraCh.Clone();

            // ポート別転送有効／無効設定
            hd600Obj.m_netPortFw
                = (UInt16[])this.m_netPortFw.Clone();                // プロパティ設定用
            // The forwarding mode is copied separately from the per-port flags cloned just above.
            hd600Obj.m_netPortFwMode
                = this.m_netPortFwMode;
            //画像設定トランスコード設定
            //ライブ画像の解像度
            hd600Obj.m_NetTrnsLiveVideoResolution = this.m_NetTrnsLiveVideoResolution;
            //ライブ画像伝送レートの録画解像度
            hd600Obj.m_NetTrnsLiveVideoRateRecResolution = this.m_NetTrnsLiveVideoRateRecResolution;
            //ライブ画像伝送中のカメラ
            hd600Obj.m_NetTrnsLiveVideoQualityRecResolution = this.m_NetTrnsLiveVideoQualityRecResolution;
            //ライブ画像伝送レートのQVGA設定
            hd600Obj.m_NetTrnsLiveVideoRateQVGA = this.m_NetTrnsLiveVideoRateQVGA;

            //パーティション容量
            hd600Obj.m_mainEndNormalPartition = this.m_mainEndNormalPartition;
            // Partition and HDD management values are plain bytes.
            hd600Obj.m_mainEndAlmPartition = this.m_mainEndAlmPartition;
            hd600Obj.m_mainEndCopyPartition = this.m_mainEndCopyPartition;
            hd600Obj.m_mainRestNormalPartition = this.m_mainRestNormalPartition;
            hd600Obj.m_mainRestAlmPartition = this.m_mainRestAlmPartition;
            hd600Obj.m_mainRestCopyPartition = this.m_mainRestCopyPartition;
            //上書録画の古い録画データのHDDからの削除
            hd600Obj.m_mainHDDAutoDel = this.m_mainHDDAutoDel;
            //イベント的取:セイフティモード
            hd600Obj.m_mainSafetyMode = this.m_mainSafetyMode;

            //認証 レベル操作:m_athLevel
            hd600Obj.m_athLevel = Array.ConvertAll(this.m_athLevel, item => new Nd4LevelPermitItem
            {
                Setup = item.Setup, CamSetup = item.CamSetup, UserSetup = item.UserSetup, Maintenance = item.Maintenance,
                CamCtrl = item.CamCtrl, ErrorLog = item.ErrorLog, AccessLog = item.AccessLog, EventLog = item.EventLog,
                NWLog = item.NWLog, AlarmReset = item.AlarmReset, AlarmSpnd = item.AlarmSpnd, ManualRec = item.ManualRec,
                Play = item.Play, SimpleSetup = item.SimpleSetup, NwSetup = item.NwSetup, ServerSetup = item.ServerSetup,
                ErrorReset = item.ErrorReset, Copy = item.Copy,
            });
            //ネットワーク認証ユーザ登録 追加情報
            hd600Obj.m_UsrBaseFrontPanelAutoLoginUser = this.m_UsrBaseFrontPanelAutoLoginUser;
            // The front-panel login values and the PS-data user name are copied directly. The
            // strings are shared, which is harmless because they are immutable.
            hd600Obj.m_UsrBaseFrontPanelAutoLogin = this.m_UsrBaseFrontPanelAutoLogin;
            hd600Obj.m_UsrBaseFrontPanelAutoLogout = this.m_UsrBaseFrontPanelAutoLogout;
            hd600Obj.m_UsrBaseFrontPanelQuickLogin = this.m_UsrBaseFrontPanelQuickLogin;
            hd600Obj.m_UsrBasePSDataPSDuser = this.m_UsrBasePSDataPSDuser;
            

            //存在テーブルを使用するプロパティのコピー
            if (null != this.m_optCamChannel)
            {
                // The option arrays and lookup tables are copied only when the source holds one.
                // Otherwise the target keeps its own value.
                hd600Obj.m_optCamChannel
                    = (int[])this.m_optCamChannel.Clone();
            }
            if (null != this.m_optProgram)
            {
                hd600Obj.m_optProgram
                    = (int[])this.m_optProgram.Clone();
            }
            if (null != this.m_optPriority)
            {
                hd600Obj.m_optPriority
                    = (int[])this.m_optPriority.Clone();
            }
            if (null != this.m_optStartMoni)
            {
                hd600Obj.m_optStartMoni
                    = (int[])this.m_optStartMoni.Clone();
            }
            if (null != this.m_tblCamAudio)
            {
                // Hashtable.Clone makes a new table holding the same key and value references, so
                // adding or removing entries in one table does not affect the other.
                hd600Obj.m_tblCamAudio
                    = (Hashtable)this.m_tblCamAudio.Clone();
            }
            if (null != this.m_tblRateType1)
            {
                hd600Obj.m_tblRateType1
                    = (Hashtable)this.m_tblRateType1.Clone();
            }
            if (null != this.m_tblRateType2)
            {
                hd600Obj.m_tblRateType2
                    = (Hashtable)this.m_tblRateType2.Clone();
            }
            if (null != this.m_tblRateType3)
            {
                hd600Obj.m_tblRateType3
                    = (Hashtable)this.m_tblRateType3.Clone();
            }
            if (null != this.m_tblRateType4)
            {
                hd600Obj.m_tblRateType4
                    = (Hashtable)this.m_tblRateType4.Clone();
            }
            if (null != this.m_tblRateTypeLive)
            {
                hd600Obj.m_tblRateTypeLive
                    = (Hashtable)this.m_tblRateTypeLive.Clone();
            }
            if (null != this.m_tblRegCameras)
            {
                hd600Obj.m_tblRegCameras
                    = (Hashtable)this.m_tblRegCameras.Clone();
            }
            if (null != this.m_tblRegCamComp)
            {
                hd600Obj.m_tblRegCamComp
                    = (Hashtable)this.m_tblRegCamComp.Clone();
            }


            // These tables are rebuilt on the target last, after every field above has its copied
            // value.
            hd600Obj.CreateGetValueTable();
            hd600Obj.CreateSetValueTable();
        }

        public override RecProperties Copy()
        {
            // Activator.CreateInstance(GetType()) runs the public parameterless constructor of the
            // runtime type, so a subclass is copied as itself and gets freshly allocated arrays. A
            // subclass without such a constructor makes this throw MissingMethodException.
            RecPropertiesHd600v10x copyRec 
                = (RecPropertiesHd600v10x)Activator.CreateInstance(GetType());
            // The base fields are copied first. The this.Copy call is virtual, so for a subclass
            // it runs that subclass's override of the protected Copy.
            base.Copy(copyRec);
            this.Copy(copyRec);
            return copyRec;
        }

        #region 変数

        #region システム

        // 簡易設定　曜日別時間帯動作設定
        protected byte m_SimpleChangeFlag; //切替えフラグ
        protected byte m_SimpleResolution; // 解像度
        /// <summary>
        /// Copy copies each entry of this table through the entry's own Copy.
        /// </summary>
        protected SimpleTimeTable[]  m_SimpleTimeTable; // 設定日付=0,休日=1,平日=2,土=3        
        protected byte m_sysFrontLock;
        protected byte m_sysErrorTime;
        protected string m_sysFrontLockPass;

        //HD612:録画埋込みタイトル
        protected byte m_RecEmbeddedTitle;
        //HD612:録画埋込み日付時刻
        protected byte m_RecEmbeddedTimeDate;

        #endregion

        #region 音声

        protected byte m_AudioAudio1;
        protected byte m_AudioAudio2;
        protected byte m_AudioAudio3;
        protected byte m_AudioAudio4;
        protected byte m_AudioRcvIntForPC;

        #endregion

        #region アラーム

        protected byte m_EmeRecResolution;
        /// <summary>
        /// This array is indexed per camera, and Copy rebuilds it from RecRate and RecQuality only.
        /// </summary>
        protected EmeRecordingHD600[] m_emeRecCam;
        protected byte m_EveAlarmAutoReset;
        protected byte m_EveAlarmDisarmTime;

        /// <summary>
        /// Each alarm operation mode is copied only together with its array, when that array is not
        /// null.
        /// </summary>
        protected byte m_EveAlarmTrmCmdOperationMode;
        protected AlarmSetHD600TrmCmd[] m_eveAlarmTrmCmd;
        
        protected byte m_EveAlarmSiteOperationMode;
        protected AlarmSetHD600Site[] m_eveAlarmSite;

        protected byte m_EveAlarmVideoOperationMode;
        protected AlarmSetHD600Video[] m_eveAlarmVideo;

        protected byte m_EveAlarmVmdOperationMode;
        protected AlarmSetHD600VMD[] m_eveAlarmVmd;
        #endregion

        #region スケジュール

        /// <summary>
        /// The first index is the day kind and the second is the time slot. AdjustSpDaySetting uses
        /// the length of the second dimension as its slot count.
        /// </summary>
        protected TimeTableEvt[,] m_schTimeTable;
        /// <summary>
        /// The first index is the schedule pattern and the second is the camera.
        /// </summary>
        protected SchRecordingHD600[,] m_schRecCam;
        protected byte[] m_SchCamResolution;

        #endregion

        #region 画面
        protected byte m_CamTimePosition;
        protected byte m_CamTitlePosition;
		protected byte m_BoarderMode;
        protected byte m_BlackBelt;
        protected DisplaySetScreenHD600[] m_DispSetScreen;

        protected byte m_DispMon1TimeDateDisplay;
        protected byte m_DispMon1CameraTitleDisplay;
        protected byte m_DispMon1AlarmDisplay;
        protected byte m_DispMon1LoginScreen;
        protected byte m_DispMon1SecretView;
        protected DisplayLiveSequenceHD600[] m_DispMon1LiveSequence;
        protected byte m_DispMon1SequenceTiming;

        protected byte m_DispMon2StatusDisplay;
        protected byte m_DispMon2CameraTitleDisplay;
        protected byte m_DispMon2LoginScreen;
        protected DisplayLiveSequenceHD600[] m_DispMon2LiveSequence;
        protected byte m_DispMon2SequenceTiming;
        /// <summary>
        /// Both title arrays hold strings and never null, from the constructor onward.
        /// </summary>
        protected string[] m_DispCamtitleDisplay;
        protected string[] m_DispCamtitleEmbeddedRec;

        protected byte m_DispNetMethodSequence;
        protected DisplayLiveSequenceHD600[] m_DispNetLiveSeqScrn1;
        protected DisplayLiveSequenceHD600[] m_DispNetLiveSeqScrn4;

        protected byte m_DispCascade;
        protected byte m_DispCascadeSequence;
        #endregion

        #region サーバ
        protected ushort m_srvMailSmtpPort;
        protected MailDestination[] m_srvMailToAddress;
        #endregion

        #region ネットワーク
        /// <summary>
        /// These per-camera byte arrays start zero-filled and are cloned as whole arrays.
        /// </summary>
        protected byte[] m_NetCamCtrlComp;
        protected byte[] m_NetCamCtrlType;

        //ネットワークPSデータ
        protected byte m_NetPSDataUnitAddressSystem;
        protected byte m_NetPSDataUnitAddressController;
        protected byte m_NetPSDataBaudRate;
        protected byte m_NetPSDataDataBit;
        protected byte m_NetPSDataParity;
        protected byte m_NetPSDataStopBit;
        protected byte m_NetPSDataRetryTiming;
        protected byte m_NetPSDataAlarmData;
        protected UInt16[] m_NetPSDataCameraNumberSetup;

        //ネットワークRS485(CAMERA)
        protected byte m_NetRS485Protocol;
        protected byte m_NetRS485BaudRate;
        protected byte m_NetRS485DataBit;
        protected byte m_NetRS485Parity;
        protected byte m_NetRS485StopBit;
        protected byte[] m_NetRS485ControlCameraCh;

        protected byte m_netPortFwMode;

        protected UInt16[] m_netPortFw;                          // ポート別転送有効／無効設定
		//画像設定トランスコード設定
        protected byte m_NetTrnsLiveVideoResolution;
        protected byte m_NetTrnsLiveVideoRateRecResolution;
        protected byte m_NetTrnsLiveVideoQualityRecResolution;
        protected byte m_NetTrnsLiveVideoRateQVGA;
        #endregion

        #region 認証
        /// <summary>
        /// Copy rebuilds this array through an initializer that lists every permit member
        /// explicitly.
        /// </summary>
        protected Nd4LevelPermitItem[] m_athLevel;
		
		//ネットワーク認証ユーザ登録　22.34追加情報設定
        protected string m_UsrBaseFrontPanelAutoLoginUser = null;							//フロントパネル自動ログインユーザー
        protected byte m_UsrBaseFrontPanelAutoLogin;										//フロントパネル自動ログイン
        protected byte m_UsrBaseFrontPanelAutoLogout;										//フロントパネル自動ログアウト
        protected byte m_UsrBaseFrontPanelQuickLogin;										//フロントパネルクイックログイン
        protected string m_UsrBasePSDataPSDuser = null;										//PSDATAユーザー名
		
        #endregion

        #region ﾒｲﾝ

        //パーティション容量
        protected byte m_mainEndNormalPartition;
        protected byte m_mainEndAlmPartition;
        protected byte m_mainEndCopyPartition;
        protected byte m_mainRestNormalPartition;
        protected byte m_mainRestAlmPartition;
        protected byte m_mainRestCopyPartition;

        //HDD管理
        protected byte m_mainHDDAutoDel;

        //セイフティモード
        protected byte m_mainSafetyMode;

        #endregion

        #region 機能

        /// <summary>
        /// Any of these option arrays and tables may be null, and Copy checks each one before
        /// cloning it.
        /// </summary>
        protected int[] m_optCamChannel;
        protected int[] m_optProgram;
        protected int[] m_optPriority;
        protected int[] m_optStartMoni;
        protected Hashtable m_tblCamAudio;
        protected Hashtable m_tblRateType1;
        protected Hashtable m_tblRateType2;
        protected Hashtable m_tblRateType3;
        protected Hashtable m_tblRateType4;
        protected Hashtable m_tblRateTypeLive;
        protected Hashtable m_tblRegCameras;
        protected Hashtable m_tblRegCamComp;
        /// <summary>
        /// This list is static, so all instances share it and Copy does not touch it.
        /// </summary>
        protected static ArrayList m_listPortNums;
        #endregion
        #endregion
    }
}
