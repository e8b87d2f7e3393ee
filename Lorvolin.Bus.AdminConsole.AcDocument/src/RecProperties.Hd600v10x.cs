/*
 * Supplies, for one recorder model family, the fixed choices and input limits that the admin
 * console's setting screens offer. Each getter fills a ref argument (an int array of option codes,
 * a string array of user names, or a TextProperty of text-entry limits) and returns a
 * RecPropResult code cast to int. Most getters build a constant list and always return OK. Many
 * reuse a sibling: monitor 2, network and preset getters call the monitor 1 or site versions, so
 * one edit reaches several screens. Others hand out shared base-class arrays such as m_optOnOff by
 * reference. Only the frame-rate and auto-login-user getters read stored settings, so only their
 * lists depend on stored data, and only they can pass a failure code back.
 */
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecPropertiesHd600v10x : RecPropertiesHd600
    {
        #region MonitorLive機能

        /// <summary>
        /// モニター1向LIVE-SEQ  SEQ-画面
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptDispMon1LiveSeqScreen(ref int[] propOptions)
        {
            // A new 30-element array is made on each call: the quad layout code, channels 1 to 20,
            // S1 to S8, and last the sequence code. The returned array keeps the initializer's
            // order. GetOptDispMon2LiveSeqScreen returns this same list by delegation, so any edit
            // here also changes the monitor 2 screen. Because the method is virtual, an override
            // in a subclass changes both lists too.
            propOptions = new int[]
            {
                // 自FW仕様
                (int)SharedEnum.MON_LIVE.SCREEN_LS_4,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH1,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH2,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH3,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH4,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH5,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH6,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH7,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH8,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH9,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH10,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH11,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH12,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH13,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH14,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH15,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH16,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH17,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH18,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH19,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_CH20,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_S1,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_S2,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_S3,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_S4,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_S5,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_S6,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_S7,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_S8,
                (int)SharedEnum.MON_LIVE.SCREEN_LS_SEQ
            };

            // Nothing is read from stored settings or from arguments, so the result code is always
            // OK and the list never varies between calls.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// モニター1向LIVE-SEQ  SEQ-滞留時間
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptDispMon1LiveSeqDwellTime(ref int[] propOptions)
        {
            // There are five dwell codes, from 2 to 20 seconds. The trailing comma after DWELL_20S
            // is legal C# and adds no sixth element. Monitor 2 and both network sequence dwell
            // getters call this method. A change to this list therefore reaches four screens at
            // once.
            propOptions = new int[]
            {
                (int)SharedEnum.MON_LIVE.DWELL_2S,
                (int)SharedEnum.MON_LIVE.DWELL_3S,
                (int)SharedEnum.MON_LIVE.DWELL_5S,
                (int)SharedEnum.MON_LIVE.DWELL_10S,
                (int)SharedEnum.MON_LIVE.DWELL_20S,
            };

            // Each call allocates a fresh array, so a caller that edits its copy does not change
            // what later callers receive.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// モニター1向LIVE-SEQ  SEQ-表示切替基準
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptDispMon1SequenceTiming(ref int[] propOptions)
        {
            // Three switching-timing codes are offered here. GetOptDispMon2SequenceTiming does not
            // call this method; it builds its own list. Editing this list leaves monitor 2
            // unchanged.
            propOptions = new int[]
            {
                (int)SharedEnum.MON_LIVE.SEQ_TIMING_ANY,
                (int)SharedEnum.MON_LIVE.SEQ_TIMING_START,
                (int)SharedEnum.MON_LIVE.SEQ_TIMING_END
            };

            return (int)RecPropResult.OK;
        }

        #endregion MonitorLive機能

        #region MonitorLive2機能

        /// <summary>
        /// モニター2向ステータス表示/IP-No.表示
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptDispMon2StatusDisplay(ref int[] propOptions)
        {
            // Monitor 2 gets just two display modes, status or IP number, in that order. Each call
            // builds a fresh two-element array.
            propOptions = new int[]
            {
                (int)SharedEnum.MON_LIVE.DISPLAY_STATUS,
                (int)SharedEnum.MON_LIVE.DISPLAY_IPNO
            };
            // Always OK; the list does not depend on the channel or on any stored value.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// モニター2向タイトル表示
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptDispMon2CameraTitleDisplay(ref int[] propOptions)
        {
            // The field's array is assigned by reference, not copied. The caller therefore holds
            // the same instance that many other on/off getters in this class return. Writing into
            // an element would change the choices those getters hand out as well.
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// モニター2向ログイン時画面
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptDispMon2LoginScreen(ref int[] propOptions)
        {
            // Monitor 2's login-screen choices come from GetOptDispMon1LoginScreen, which is
            // defined elsewhere in the hierarchy. Both the array and the result code are whatever
            // that method produces, including any failure code. Any override of it therefore
            // reaches this screen as well.
            return GetOptDispMon1LoginScreen(ref propOptions);
        }

        /// <summary>
        /// モニター2向LIVE-SEQ SEQ-画面
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptDispMon2LiveSeqScreen(ref int[] propOptions)
        {
            // This delegation yields the 30-element list built in GetOptDispMon1LiveSeqScreen, so
            // both monitors always offer the same sequence screens.
            return GetOptDispMon1LiveSeqScreen(ref propOptions);
        }

        /// <summary>
        /// モニター2向LIVE-SEQ  SEQ-滞留時間
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptDispMon2LiveSeqDwellTime(ref int[] propOptions)
        {
            // Monitor 2 reuses monitor 1's five dwell codes rather than keeping its own list.
            return GetOptDispMon1LiveSeqDwellTime(ref propOptions);
        }

        /// <summary>
        /// モニター2向LIVE-SEQ  SEQ-表示切替基準
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptDispMon2SequenceTiming(ref int[] propOptions)
        {
            // The list is built locally and holds only ANY and START, without the END code that
            // monitor 1 offers. Because it does not delegate, changes to monitor 1's timing list
            // do not reach it.
            propOptions = new int[]
            {
                (int)SharedEnum.MON_LIVE.SEQ_TIMING_ANY,
                (int)SharedEnum.MON_LIVE.SEQ_TIMING_START
            };

            // Always OK; the two-element list is fixed.
            return (int)RecPropResult.OK;
        }

        #endregion MonitorLive2機能

        #region NetWatch機能

        /// <summary>
        /// ネット向LIVE-SEQ SEQ-表示方法
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptDispNetMethodSequence(ref int[] propOptions)
        {
            // Two sequence delivery-method codes from the NET enum are offered, with
            // METHOD_HTTP_11 first.
            propOptions = new int[]
            {
                (int)SharedEnum.NET.METHOD_HTTP_11,
                (int)SharedEnum.NET.METHOD_HTTP_12
            };

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ネット向 Liveモード独自 1分割 SEQ-画面
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptDispNetLiveSeq1Screen(ref int[] propOptions)
        {
            // There are 17 entries: the quad layout, then channels 1 to 16 only, four fewer
            // channels than the monitor lists. The codes come from SharedEnum.NET, not MON_LIVE,
            // so their integer values follow that enum's definitions.
            propOptions = new int[]
            {
                (int)SharedEnum.NET.LIVE_LS_4,
                (int)SharedEnum.NET.LIVE_LS_CH1,
                (int)SharedEnum.NET.LIVE_LS_CH2,
                (int)SharedEnum.NET.LIVE_LS_CH3,
                (int)SharedEnum.NET.LIVE_LS_CH4,
                (int)SharedEnum.NET.LIVE_LS_CH5,
                (int)SharedEnum.NET.LIVE_LS_CH6,
                (int)SharedEnum.NET.LIVE_LS_CH7,
                (int)SharedEnum.NET.LIVE_LS_CH8,
                (int)SharedEnum.NET.LIVE_LS_CH9,
                (int)SharedEnum.NET.LIVE_LS_CH10,
                (int)SharedEnum.NET.LIVE_LS_CH11,
                (int)SharedEnum.NET.LIVE_LS_CH12,
                (int)SharedEnum.NET.LIVE_LS_CH13,
                (int)SharedEnum.NET.LIVE_LS_CH14,
                (int)SharedEnum.NET.LIVE_LS_CH15,
                (int)SharedEnum.NET.LIVE_LS_CH16
            };

            // Always OK; the network single-view list is constant.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ネット向 Liveモード独自 1分割 SEQ-滞留時間
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptDispNetLiveSeq1DwellTime(ref int[] propOptions)
        {
            // The network single-view sequence reuses monitor 1's dwell list. Its choices are the
            // same five codes and move with any edit there.
            return GetOptDispMon1LiveSeqDwellTime(ref propOptions);
        }

        /// <summary>
        /// ネット向 Liveモード独自 4分割 SEQ-画面
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptDispNetLiveSeq4Screen(ref int[] propOptions)
        {
            // The quad-view sequence offers five entries: the quad layout and the four sequence
            // groups SEQ1 to SEQ4. It lists no individual channels.
            propOptions = new int[]
            {
                // 自FW仕様
                (int)SharedEnum.NET.LIVE_LS_4,
                (int)SharedEnum.NET.LIVE_LS_SEQ1,
                (int)SharedEnum.NET.LIVE_LS_SEQ2,
                (int)SharedEnum.NET.LIVE_LS_SEQ3,
                (int)SharedEnum.NET.LIVE_LS_SEQ4
            };

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ネット向 Liveモード独自 4分割 SEQ-滞留時間
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptDispNetLiveSeq4DwellTime(ref int[] propOptions)
        {
            // The quad-view dwell time also comes from monitor 1's list. Both network sequence
            // modes therefore share one set of dwell values.
            return GetOptDispMon1LiveSeqDwellTime(ref propOptions);
        }

        /// <summary>
        /// Cascade Connection機能
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptDispCascade(ref int[] propOptions)
        {
            // The cascade switch returns the shared on/off array. Its contents are defined in the
            // base class, not here.
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// Cascade Connection: Sequence Viewer機能
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptDispCascadeSequence(ref int[] propOptions)
        {
            // The same array instance as the cascade switch above is returned. The two screens
            // cannot offer different on/off choices unless one of them stops using the field.
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }
        #endregion NetWatch機能

        #region カメラ名称管理(Screen Stepping2機能)

        /// <summary>
        /// カメラ名称管理 Step Screen 1枠配置カメラチャンネル
        /// </summary>
        /// <param name="propOptions">該当するOption。配列の要素数は0以上を期待する</param>
        /// <returns>API結果</returns>
        protected override int GetOptCamStepScreen1seq(ref int[] propOptions)
        {
            // The channel choices are whatever m_optCamChannel holds, passed by reference. Per the
            // parameter note, that array may be empty, and callers must handle a zero-length list.
            propOptions = m_optCamChannel;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// カメラ名称管理 Step 切替間隔
        /// </summary>
        /// <param name="propOptions">該当するOption。配列の要素数は0以上を期待する</param>
        /// <returns>API結果</returns>
        protected override int GetOptCamStepInterval1seq(ref int[] propOptions)
        {
            // Five interval codes from the INTERVAL enum cover 2, 3, 5, 10 and 20 seconds. They
            // match the dwell steps in name, but they come from a different enum.
            propOptions = new int[]
            {
                (int)SharedEnum.INTERVAL.INTERVAL_2SEC,
                (int)SharedEnum.INTERVAL.INTERVAL_3SEC,
                (int)SharedEnum.INTERVAL.INTERVAL_5SEC,
                (int)SharedEnum.INTERVAL.INTERVAL_10SEC,
                (int)SharedEnum.INTERVAL.INTERVAL_20SEC
            };

            // Always OK; no stored setting affects the stepping interval list.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// カメラ名称管理 Sequence Only 連続表示チャンネル
        /// </summary>
        /// <param name="propOptions">該当するOption。配列の要素数は0以上を期待する</param>
        /// <returns>API結果</returns>
        protected override int GetOptCamStepScreen4seq(ref int[] propOptions)
        {
            // There are 17 entries: sequence slots 1 to 16 followed by the SEQ_END marker as the
            // last element.
            propOptions = new int[]
            {
                // 自FW仕様
                (int)SharedEnum.SCREEN_STEPPING.SEQ_1,
                (int)SharedEnum.SCREEN_STEPPING.SEQ_2,
                (int)SharedEnum.SCREEN_STEPPING.SEQ_3,
                (int)SharedEnum.SCREEN_STEPPING.SEQ_4,
                (int)SharedEnum.SCREEN_STEPPING.SEQ_5,
                (int)SharedEnum.SCREEN_STEPPING.SEQ_6,
                (int)SharedEnum.SCREEN_STEPPING.SEQ_7,
                (int)SharedEnum.SCREEN_STEPPING.SEQ_8,
                (int)SharedEnum.SCREEN_STEPPING.SEQ_9,
                (int)SharedEnum.SCREEN_STEPPING.SEQ_10,
                (int)SharedEnum.SCREEN_STEPPING.SEQ_11,
                (int)SharedEnum.SCREEN_STEPPING.SEQ_12,
                (int)SharedEnum.SCREEN_STEPPING.SEQ_13,
                (int)SharedEnum.SCREEN_STEPPING.SEQ_14,
                (int)SharedEnum.SCREEN_STEPPING.SEQ_15,
                (int)SharedEnum.SCREEN_STEPPING.SEQ_16,
                (int)SharedEnum.SCREEN_STEPPING.SEQ_END
            };

            // Always OK; the slot list is constant.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// カメラ名称管理 Sequence Only 切替間隔
        /// </summary>
        /// <param name="propOptions">該当するOption。配列の要素数は0以上を期待する</param>
        /// <returns>API結果</returns>
        protected override int GetOptCamStepInterval4seq(ref int[] propOptions)
        {
            // This list has the same five interval codes as GetOptCamStepInterval1seq, but it is a
            // separate literal. Keeping the two screens alike means editing both lists.
            propOptions = new int[]
            {
                (int)SharedEnum.INTERVAL.INTERVAL_2SEC,
                (int)SharedEnum.INTERVAL.INTERVAL_3SEC,
                (int)SharedEnum.INTERVAL.INTERVAL_5SEC,
                (int)SharedEnum.INTERVAL.INTERVAL_10SEC,
                (int)SharedEnum.INTERVAL.INTERVAL_20SEC
            };

            return (int)RecPropResult.OK;
        }

        #endregion カメラ名称管理(Screen Stepping2機能)

        #region クライアント機能メールタブ

        /// <summary>
        /// SMTP認証方式
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptSrvMailAuthMethod(ref int[] propOptions)
        {
            // Three SMTP authentication choices are offered: none, PLAIN and CRAM-MD5. NONE comes
            // first in the array.
            propOptions = new int[]
            {
                (int)SharedEnum.SRV_MAIL.NONE,
                (int)SharedEnum.SRV_MAIL.PLAIN,
                (int)SharedEnum.SRV_MAIL.CRAM_MD5
            };

            // Always OK; the authentication list is fixed for this model.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// クライアント機能メール情報(アラーム/エラーメール)エラーメール
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptSrvMailErrMail(ref int[] propOptions)
        {
            // The error-mail switch shares the on/off array instance with the alarm-mail switch
            // below.
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// クライアント機能メール情報(アラーム/エラーメール)アラームメール
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptSrvMailAlmMail(ref int[] propOptions)
        {
            // The alarm mail switch returns the shared on/off field, the same instance used for
            // error mail.
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        #endregion クライアント機能メールタブ

        #region ネットワーク設定-カメラ制御/PS・Data/RS485

        /// <summary>
        /// ネットワーク設定-カメラ制御-Comp
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptNetCamCtrlComp(int chNo, ref int[] propOptions)
        {
            // Only channels below 8 get choices, and the test is written with the constant first.
            // Any chNo under 8, negative values included, takes the first branch. For example,
            // chNo 7 yields {0, 1, 2} and chNo 8 yields an empty array.
            if (8 > chNo)
            {
                // Raw integers are used here instead of SharedEnum constants. Their meaning is
                // defined by whatever reads the selected value.
                propOptions = new int[] { 0, 1, 2 };
            }
            else
            {
                // 対象外のチャンネルは選択肢なし
                propOptions = new int[0];
            }

            // OK is returned for both branches, so an empty option list is not reported as an
            // error; callers must check the array length themselves.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ネットワーク設定-カメラ制御-種別
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptNetCamCtrlType(int chNo, ref int[] propOptions)
        {
            // Channels below 8 get four type codes. Channel 8 and above get three, with code 1
            // left out. For example, chNo 10 yields {0, 2, 3}.
            if (8 > chNo)
            {
                propOptions = new int[] { 0, 1, 2, 3 };
            }
            else
            {
                propOptions = new int[] { 0, 2, 3 };
            }

            // Always OK, whichever branch ran; chNo is not range-checked beyond the comparison
            // with 8.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// PS・Data-ユニットアドレス(システム)
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptNetPSDataUnitAddressSystem(ref int[] propOptions)
        {
            int i;
            // Ninety-nine slots are allocated, one for each selectable unit address.
            propOptions = new int[99];

            // 1～99
            for (i = 0; i < propOptions.Length; i++)
            {
                // Each slot holds its index plus one, so index 0 holds 1 and index 98 holds 99.
                // Zero is never offered.
                propOptions[i] = i + 1;
            }

            // Always OK; the 1–99 list does not depend on stored data.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// PS・Data-ユニットアドレス(コントローラ)
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptNetPSDataUnitAddressController(ref int[] propOptions)
        {
            // The controller address reuses the system address range. Both screens offer 1 to 99,
            // and each call still gets a freshly allocated array.
            return GetOptNetPSDataUnitAddressSystem(ref propOptions);
        }

        /// <summary>
        /// PS・Data-ボーレート
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptNetPSDataBaudRate(ref int[] propOptions)
        {
            // Five raw baud-rate codes, 0 through 4, are offered in ascending order.
            propOptions = new int[] { 0, 1, 2, 3, 4 };

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// PS・Data-データビット
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptNetPSDataDataBit(ref int[] propOptions)
        {
            // A single choice, code 1, is offered, so the data-bit selector has one fixed value
            // and it is not code 0.
            propOptions = new int[] { 1 };

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// PS・Data-パリティ
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptNetPSDataParity(ref int[] propOptions)
        {
            // Parity is fixed to the one code 0.
            propOptions = new int[] { 0 };

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// PS・Data-ストップビット
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptNetPSDataStopBit(ref int[] propOptions)
        {
            // Stop bit is also a single fixed code 0.
            propOptions = new int[] { 0 };

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// PS・Data-リトライタイミング
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptNetPSDataRetryTiming(ref int[] propOptions)
        {
            // Retry timing offers only code 0, so the selector has nothing else to choose.
            propOptions = new int[] { 0 };

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// PS・Data-アラームデータ
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptNetPSDataAlarmData(ref int[] propOptions)
        {
            // Alarm data is fixed to code 2, a single-element list.
            propOptions = new int[] { 2 };

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// RS485-プロトコル
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptNetRS485Protocol(ref int[] propOptions)
        {
            // Two protocol codes, 0 and 1, are offered for the RS485 line.
            propOptions = new int[] { 0, 1 };

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// RS485-ボーレート
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptNetRS485BaudRate(ref int[] propOptions)
        {
            // Four raw baud-rate codes are offered for RS485, one fewer than the PS·Data baud
            // list.
            propOptions = new int[] { 0, 1, 2, 3 };

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// RS485-データビット
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptNetRS485DataBit(ref int[] propOptions)
        {
            // Two data-bit codes are offered; unlike the PS·Data link, RS485 lets this value vary.
            propOptions = new int[] { 0, 1 };

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// RS485-パリティ
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptNetRS485Parity(ref int[] propOptions)
        {
            // Three parity codes, 0 to 2, are offered for RS485.
            propOptions = new int[] { 0, 1, 2 };

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// RS485-ストップビット
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptNetRS485StopBit(ref int[] propOptions)
        {
            // Two stop-bit codes, 0 and 1, are offered.
            propOptions = new int[] { 0, 1 };

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// RS485-カメラ制御チャンネル
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptNetRS485ControlCameraCh(ref int[] propOptions)
        {
            // Two codes, 0 and 1, are offered for the RS485 camera control channel.
            propOptions = new int[] { 0, 1 };

            return (int)RecPropResult.OK;
        }

        #endregion ネットワーク設定-カメラ制御/PS・Data/RS485

        #region ネットワーク設定(IPv4)

        /// <summary>
        /// ネットワーク設定(IPv4)-カメラ(DHCP)
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptNetIpv4CamDhcp(ref int[] propOptions)
        {
            // The camera DHCP switch returns the shared on/off array by reference.
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ネットワーク設定(IPv4)-パソコン(DHCP)
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptNetIpv4PcDhcp(ref int[] propOptions)
        {
            // PC DHCP uses the same on/off instance as the camera DHCP switch.
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ネットワーク設定(IPv4)-ネットワーク監視(DHCP)
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptNetIpv4NetDhcp(ref int[] propOptions)
        {
            // The network-monitoring DHCP switch gives the same shared on/off choices.
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ネットワーク設定(IPv4)-保守(DHCP)
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptNetIpv4MntDhcp(ref int[] propOptions)
        {
            // The maintenance DHCP switch also shares m_optOnOff, so all four DHCP switches show
            // one set of choices.
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        #endregion ネットワーク設定(IPv4)

        #region ネットワーク設定-ネットワークスペックタブ

        /// <summary>
        /// ネットワーク設定-ネットワークスペック-インターネットの回線速度
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptNetLineSpeed(ref int[] propOptions)
        {
            // Six line-speed codes are offered: full, light, ADSL, then three modem-port speeds.
            propOptions = new int[]
            {
                (int)SharedEnum.NET.LINE_SPEED_FULL,
                (int)SharedEnum.NET.LINE_SPEED_LIGHT,
                (int)SharedEnum.NET.LINE_SPEED_ADSL,
                (int)SharedEnum.NET.LINE_SPEED_UPORT_28,
                (int)SharedEnum.NET.LINE_SPEED_UPORT_33,
                (int)SharedEnum.NET.LINE_SPEED_UPORT_56
            };

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ネットワーク設定-ネットワークスペック-保守の回線速度
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptNetMntLineSpeed(ref int[] propOptions)
        {
            // The maintenance line speed has the same six codes, but as its own literal. The
            // internet and maintenance lists stay alike only if both are edited.
            propOptions = new int[]
            {
                (int)SharedEnum.NET.LINE_SPEED_FULL,
                (int)SharedEnum.NET.LINE_SPEED_LIGHT,
                (int)SharedEnum.NET.LINE_SPEED_ADSL,
                (int)SharedEnum.NET.LINE_SPEED_UPORT_28,
                (int)SharedEnum.NET.LINE_SPEED_UPORT_33,
                (int)SharedEnum.NET.LINE_SPEED_UPORT_56
            };

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ネットワーク設定-ネットワークスペック-PANP通信回線のリトライ回数
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptNetPanpRetryCnt(ref int[] propOptions)
        {
            // 設定値域0～8
            int i;
            // Nine slots are allocated for retry counts.
            propOptions = new int[9];

            // A do-while runs its body before testing the condition. This guard stops a
            // zero-length array from being written at index 0, which would throw. With the current
            // size of 9 the guard is always true.
            if (0 < propOptions.Length)
            {
                // The loop index starts at zero, so the first count offered is 0, not 1.
                i = 0;
                // Each pass stores the index as the value. For example, slot 0 holds 0 and slot 8
                // holds 8, giving nine counts in all.
                do
                {
                    // 0～8
                    propOptions[i] = i;
                    // The increment comes before the length test, so the loop stops after writing
                    // index 8.
                    i++;
                } while (i < propOptions.Length);
            }

            // Always OK; the 0–8 list does not depend on stored data.
            return (int)RecPropResult.OK;
        }

        #endregion ネットワーク設定-ネットワークスペックタブ

        #region ネットワーク設定-ネットワークスペックタブ

        /// <summary>
        /// ネットワーク設定-ネットワークスペック-ネットワーク設定
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptNetNetCtrl(ref int[] propOptions)
        {
            // Seven MTU codes are offered, from 1500 down to 1200 in steps of 50, listed largest
            // first.
            propOptions = new int[]
            {
                (int)SharedEnum.NET.MTU_1500,
                (int)SharedEnum.NET.MTU_1450,
                (int)SharedEnum.NET.MTU_1400,
                (int)SharedEnum.NET.MTU_1350,
                (int)SharedEnum.NET.MTU_1300,
                (int)SharedEnum.NET.MTU_1250,
                (int)SharedEnum.NET.MTU_1200
            };

            // Always OK; the MTU list is fixed.
            return (int)RecPropResult.OK;
        }

        #endregion ネットワーク設定-ネットワークスペックタブ

        #region ネットワーク設定-ネットワーク伝送タブ

        /// <summary>
        /// ネットワーク設定-ネットワーク伝送-再生/ライブ映像の解像度
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptNetTrnsLiveVideoResolution(ref int[] propOptions)
        {
            // NTSC
            propOptions = new int[]
            {
                (int)SharedEnum.NET.RESOLUTION_VGA,
                (int)SharedEnum.NET.RESOLUTION_QVGA
            };

            // The resolution choices are the fixed VGA and QVGA pair. Unlike the frame-rate getter
            // that follows, this method does not consult the recording screen setting.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ネットワーク設定-ネットワーク伝送-再生/ライブ映像のフレームレートVGA/記録解像度HVGA
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptNetTrnsLiveVideoRateRecResolution(ref int[] propOptions)
        {
            // The function's result code is held in i; despite its name, it is not used as an
            // index.
            int i;
            // recType starts at 0 so it has a defined value to pass by ref into GetValue.
            int recType = 0;
            // The current recording screen setting is read here. The frame-rate list offered
            // depends on it, so the choices change when that setting changes.
            i = GetValue((int)SharedEnum.PROP_NO_RECORDING.REC_SCREEN, ref recType);
            // If the read fails, its code is returned at once. propOptions is then left as the
            // caller passed it, with no list assigned.
            if ((int)RecPropResult.OK != i)
            {
                // The GetValue failure code goes back to the caller unchanged.
                return i;
            }
            // Only the 720×240 recording screen selects the combined VGA/QVGA/QCIF rate codes. Any
            // other stored value gets the VGA-only codes. Either way four entries are returned:
            // three B rates of 30, 15 and 10, then one R rate of 30.
            if ((int)SharedEnum.RECORDING.REC_SCREEN_720X240 == recType)
            {
                // NTSC（記録解像度=720×240(表示：HVGA)）
                propOptions = new int[]
                {
                    (int)SharedEnum.NET.LIVE_VGA_QVGA_QCIF_B30P,
                    (int)SharedEnum.NET.LIVE_VGA_QVGA_QCIF_B15P,
                    (int)SharedEnum.NET.LIVE_VGA_QVGA_QCIF_B10P,
                    (int)SharedEnum.NET.LIVE_VGA_QVGA_QCIF_R30P
                };
            }
            else
            {
                // NTSC（上記以外の場合）
                propOptions = new int[]
                {
                    (int)SharedEnum.NET.LIVE_VGA_B30P,
                    (int)SharedEnum.NET.LIVE_VGA_B15P,
                    (int)SharedEnum.NET.LIVE_VGA_B10P,
                    (int)SharedEnum.NET.LIVE_VGA_R30P
                };
            }

            // OK is reached only after a successful read and one of the two assignments.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ネットワーク設定-ネットワーク伝送-再生/ライブ映像の画質VGA解像度
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptNetTrnsLiveVideoQualityRecResolution(ref int[] propOptions)
        {
            // NTSC
            propOptions = new int[]
              {
                  (int)SharedEnum.NET.QUALITY_LEVEL_1,
                  (int)SharedEnum.NET.QUALITY_LEVEL_2,
                  (int)SharedEnum.NET.QUALITY_LEVEL_3,
                  (int)SharedEnum.NET.QUALITY_LEVEL_4,
                  (int)SharedEnum.NET.QUALITY_LEVEL_5
              };

            // Five quality levels are offered, from LEVEL_1 to LEVEL_5. Unlike the frame-rate
            // getter, nothing stored is read here.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ネットワーク設定-ネットワーク伝送-再生/ライブ映像のフレームレートQVGA解像度
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptNetTrnsLiveVideoRateQVGA(ref int[] propOptions)
        {
            // Three QVGA rate codes are offered, 30, 15 and 10 of the B kind. There is no R
            // variant, unlike the two VGA rate lists.
            propOptions = new int[]
            {
                (int)SharedEnum.NET.LIVE_B_30P,
                (int)SharedEnum.NET.LIVE_B_15P,
                (int)SharedEnum.NET.LIVE_B_10P
            };

            // Always OK; the QVGA rate list is constant.
            return (int)RecPropResult.OK;
        }

        #endregion ネットワーク設定-ネットワーク伝送タブ

        #region ユーザ基本-前面パネル収集/PSD&アラーム制御データタブ

        /// <summary>
        /// 前面パネル収集-自動ログイン-ユーザー名
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptUsrBaseFrontPanelAutoLoginUser(ref string[] propOptions)
        {
            // rtn carries each call's result code so any failure can be returned; i indexes the
            // user slots.
            int rtn, i;
            // str is reused for every read, so each GetValue call overwrites the previous name.
            string str = null;
            List<string> opts;
            // loginCount starts at 0 to be passed by ref; it stays 0 if the stored array is empty.
            int loginCount = 0;

            // ログインユーザー数
            rtn = GetArrayLength((int)SharedEnum.PROP_NO_BASE.PROP_NOLOGIN_NUM, ref loginCount);
            // A failure reading the array length stops the method before any list is built.
            // propOptions then keeps its incoming value.
            if ((int)RecPropResult.OK != rtn)
            {
                return rtn;
            }

            // Names are gathered in a list because the final count is only known after empty
            // entries are skipped.
            opts = new List<string>();

            // admin
            str = string.Empty;
            // The admin name is read first so that it is always element 0 of the result.
            rtn = GetValue(
                (int)SharedEnum.PROP_NO_BASE.PROP_ADMIN_USER,
                ref str);
            // A failed admin read returns that code, and nothing is assigned to propOptions.
            if ((int)RecPropResult.OK != rtn)
            {
                return rtn;
            }
            // The admin name is added without the empty check that the other users get, so element
            // 0 can be an empty string.
            opts.Add(str);

            // その他ユーザ
            i = 0;
            // With loginCount 0 the loop is skipped and the result holds only the admin name.
            if (0 < loginCount)
            {
                // A do-while runs once before its test, so the check above keeps it from reading
                // slot 0 when there are no users.
                do
                {
                    // Each stored user name is read by index, from 0 up to loginCount - 1.
                    rtn = GetValue(
                        (int)SharedEnum.PROP_NO_BASE.PROP_NOLOGIN,
                        i,
                        ref str);
                    // A failure partway through returns at once and throws away the names gathered
                    // so far. The caller gets no partial list.
                    if ((int)RecPropResult.OK != rtn)
                    {
                        return rtn;
                    }

                    // 空白文字以外を値に置く
                    if (!string.IsNullOrEmpty(str))
                    {
                        // Only non-empty names are kept. For example, slots "guest", "" and "op"
                        // after the admin give a three-element result: the admin, "guest" and
                        // "op".
                        opts.Add(str);
                    }
                    // The index moves forward whether or not the name was kept, so empty slots are
                    // skipped and never re-read.
                    i++;
                } while (i < loginCount);
            }

            // The list becomes a fresh string array, so its length equals one plus the number of
            // non-empty user names.
            propOptions = opts.ToArray();

            // OK is reached only after every read has succeeded.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// 前面パネル収集-自動ログイン
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptUsrBaseFrontPanelAutoLogin(ref int[] propOptions)
        {
            // The auto-login switch returns the shared on/off field by reference.
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// 前面パネル収集-自動ログアウト
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptUsrBaseFrontPanelAutoLogout(ref int[] propOptions)
        {
            // Seven auto-logout choices are offered: off first, then 1, 3, 5, 10, 30 and 60
            // minutes.
            propOptions = new int[]
            {
                (int)SharedEnum.USR_BASE.LOGOUT_OFF,
                (int)SharedEnum.USR_BASE.LOGOUT_1MIN,
                (int)SharedEnum.USR_BASE.LOGOUT_3MIN,
                (int)SharedEnum.USR_BASE.LOGOUT_5MIN,
                (int)SharedEnum.USR_BASE.LOGOUT_10MIN,
                (int)SharedEnum.USR_BASE.LOGOUT_30MIN,
                (int)SharedEnum.USR_BASE.LOGOUT_60MIN
            };

            // Always OK; the logout list is fixed.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// 前面パネル収集-簡易ログイン
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptUsrBaseFrontPanelQuickLogin(ref int[] propOptions)
        {
            // The quick-login switch is the same shared on/off instance as auto-login.
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// PSD&アラーム制御データタブ
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetOptUsrBasePSDataPSDuser(ref string[] propOptions)
        {
            // The PSD user choices are the same list as the auto-login user. They are built from
            // the stored admin and user names, and any read failure passes through unchanged.
            return GetOptUsrBaseFrontPanelAutoLoginUser(ref propOptions);
        }

        #endregion ユーザ基本-前面パネル収集タブ

        #region ユーザ管理

        /// <summary>
        /// ユーザ管理 Admin-起動時モニター
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrAdminStartMoni(ref int[] propOptions)
        {
            // The admin start-monitor choices are the shared m_optStartMoni array, and the user
            // getter below returns the same instance.
            propOptions = m_optStartMoni;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-ユーザ-Bandwidth/Recording 優先モード
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrUserPriority(ref int[] propOptions)
        {
            // The user priority mode returns m_optPriority, the same instance the host priority
            // getter gives out.
            propOptions = m_optPriority;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-ユーザ-起動時モニター
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrUserStartMoni(ref int[] propOptions)
        {
            // The user start monitor shares m_optStartMoni with the admin getter, so both offer
            // the same choices.
            propOptions = m_optStartMoni;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-Bandwidth/Recording 優先モード
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrHostPriority(ref int[] propOptions)
        {
            // The host priority mode reuses the same m_optPriority array as the user screen.
            propOptions = m_optPriority;
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-起動時モニター
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrHostStartMoni(ref int[] propOptions)
        {
            // Unlike the admin and user getters, the host start monitor builds its own list
            // instead of using m_optStartMoni. It has 25 entries: monitor 1 live channels 1 to 24,
            // then the sequence code.
            propOptions = new int[]
            {
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH1,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH2,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH3,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH4,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH5,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH6,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH7,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH8,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH9,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH10,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH11,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH12,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH13,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH14,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH15,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH16,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH17,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH18,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH19,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH20,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH21,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH22,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH23,
                (int)SharedEnum.USR_USER.STARTMONI_M1_LIVE_CH24,
                (int)SharedEnum.USR_USER.STARTMONI_M1_SEQ
            };

            // Always OK; the host start-monitor list is constant.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelSetup(ref int[] propOptions)
        {
            // All eighteen permission getters in this region, from here to the copy permission,
            // return this one on/off array instance. An element changed through any of them shows
            // up in all the others.
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-かんたん設定
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelSetupSimple(ref int[] propOptions)
        {
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-カメラ
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelSetupCam(ref int[] propOptions)
        {
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-サーバー
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelSetupServer(ref int[] propOptions)
        {
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-ネットワーク
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelSetupNet(ref int[] propOptions)
        {
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-ユーザー
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelSetupUser(ref int[] propOptions)
        {
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-保守
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelSetupMaint(ref int[] propOptions)
        {
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-カメラ制御
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelCamCtrl(ref int[] propOptions)
        {
            // The camera control permission uses the same on/off instance as the setup permissions
            // above.
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-エラーログ
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelErrorLog(ref int[] propOptions)
        {
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-アクセスログ
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelAccessLog(ref int[] propOptions)
        {
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-イベントログ
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelEventLog(ref int[] propOptions)
        {
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-ネットワークログ
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelNetworkLog(ref int[] propOptions)
        {
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-アラームリセット
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelAlarmReset(ref int[] propOptions)
        {
            // The alarm reset permission also shares the on/off field; the reset and suspend
            // permissions use the same array instance.
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-エラーリセット
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelErrorReset(ref int[] propOptions)
        {
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-アラーム中断
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelAlarmSpnd(ref int[] propOptions)
        {
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-手動録画
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelManualRec(ref int[] propOptions)
        {
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-再生
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelPlay(ref int[] propOptions)
        {
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理-Host User-権限設定-コピー
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptUsrLevelCopy(ref int[] propOptions)
        {
            // The copy permission is the last getter that returns the shared on/off array in this
            // region.
            propOptions = m_optOnOff;

            return (int)RecPropResult.OK;
        }

        #endregion ユーザ管理

        #region サーバの状態

        /// <summary>
        /// サーバの状態-ノーマル
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptMntDiskEndNomal(ref int[] propOptions)
        {
            // The normal disk-end choices come from m_optDiskEnd, which is shared with the event
            // and copy disk-end getters.
            propOptions = m_optDiskEnd;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// サーバの状態-イベント
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptMntDiskEndEvent(ref int[] propOptions)
        {
            // The event disk-end choices use the same m_optDiskEnd instance as normal recording.
            propOptions = m_optDiskEnd;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// サーバの状態-コピー
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptMntDiskEndCopy(ref int[] propOptions)
        {
            // The copy disk-end choices use the same m_optDiskEnd instance, so all three disk-end
            // screens match.
            propOptions = m_optDiskEnd;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// サーバの状態-ノーマル
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptMntDiskRestNomal(ref int[] propOptions)
        {
            // The normal remaining-disk choices come from m_optDiskRest, shared with the event and
            // copy variants below.
            propOptions = m_optDiskRest;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// サーバの状態-イベント
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptMntDiskRestEvent(ref int[] propOptions)
        {
            // The event remaining-disk choices use the same m_optDiskRest instance.
            propOptions = m_optDiskRest;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// サーバの状態-コピー
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptMntDiskRestCopy(ref int[] propOptions)
        {
            // The copy remaining-disk choices use m_optDiskRest too, so all three screens offer
            // one set.
            propOptions = m_optDiskRest;

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// サーバの状態-稼働時間積算
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptMntDiskHourMeter(ref int[] propOptions)
        {
            // Six hour-meter display codes are offered: four decimal forms, then two hex forms.
            // The trailing comma after the last entry adds no element.
            propOptions = new int[]
            {
                (int)SharedEnum.MNT_SERVER.HOUR_METER_DECIMAL_HIGHT,
                (int)SharedEnum.MNT_SERVER.HOUR_METER_DECIMAL_LOW,
                (int)SharedEnum.MNT_SERVER.HOUR_METER_DECIMAL_INC,
                (int)SharedEnum.MNT_SERVER.HOUR_METER_DECIMAL_SQR,
                (int)SharedEnum.MNT_SERVER.HOUR_METER_HEXCHANGE_HIGHT,
                (int)SharedEnum.MNT_SERVER.HOUR_METER_HEXCHANGE_LOW,
            };

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// サーバの状態-ディスク使用量
        /// </summary>
        /// <param name="propOptions">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetOptMntDiskDelAuto(ref int[] propOptions)
        {
            // Twenty auto-delete codes are offered, CHECK_AUTO_DEL_1 through CHECK_AUTO_DEL_20, in
            // ascending order.
            propOptions = new int[]
            {
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_1,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_2,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_3,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_4,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_5,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_6,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_7,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_8,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_9,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_10,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_11,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_12,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_13,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_14,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_15,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_16,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_17,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_18,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_19,
                (int)SharedEnum.USR_DISK.CHECK_AUTO_DEL_20
            };

            return (int)RecPropResult.OK;
        }
        #endregion サーバーの状態

        #region Login Screen Lock

        /// <summary>
        /// セキュリティー-シャットダウンパスワード
        /// </summary>
        /// <param name="properties">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetTxtPropSysBasLockPass(ref TextProperty properties)
        {
            // Six arguments are used here: a length pair, three flags and an attribute. The length
            // pair is MIN5 and MAX5, so the bounds are equal, and the entry is limited to digits.
            // No extra character string is passed.
            properties = new TextProperty(
                TextProperty.MIN5, TextProperty.MAX5, true, false, true, TextProperty.ATTR_DIGIT);
            return (int)RecPropResult.OK;

        }

        #endregion Login Screen Lock

        #region エリア設定 --エリア基本

        /// <summary>
        /// エリア基本-構成-エリア-プリセット
        /// </summary>
        /// <param name="properties">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetTxtPropEveTermTrmPreset(ref TextProperty properties)
        {
            // 制約値
            properties = new TextProperty(
                TextProperty.MIN0,
                TextProperty.MAX3,
                (int)SharedEnum.EVENT.CTRL_PRESET_MIN,
                (int)SharedEnum.EVENT.CTRL_PRESET_MAX,
                false,
                true,
                true,
                TextProperty.ATTR_DIGIT);
            // The eight-argument form adds a numeric range after the length pair. The port getters
            // show how the pairs relate: MAX5 digits matches the five digits of MAX65535. Here a
            // value of up to three digits must fall between CTRL_PRESET_MIN and CTRL_PRESET_MAX.
            // GetTxtPropEveSiteCamPreset and GetTxtPropEveCmdCamPreset repeat this same
            // construction separately.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// エリア基本-構成-エリア-プリセット表示設定
        /// </summary>
        /// <param name="properties">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetTxtPropEveTermTrmPresetDisp(ref TextProperty properties)
        {
            // 制約値
            properties = new TextProperty(
                TextProperty.MIN0,
                TextProperty.MAX3,
                (int)SharedEnum.EVENT.CTRL_PRESET_DISP_MIN,
                (int)SharedEnum.EVENT.CTRL_PRESET_DISP_MAX,
                false,
                true,
                true,
                TextProperty.ATTR_DIGIT);
            // The preset display setting has the same shape as the preset, but its value range
            // comes from the CTRL_PRESET_DISP bounds.
            return (int)RecPropResult.OK;
        }
        #endregion エリア設定 --エリア基本

        #region エリア設定 --エリア拡張

        /// <summary>
        /// エリア拡張-構成-サイト-アラーム端子
        /// </summary>
        /// <param name="properties">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetTxtPropEveSiteAlmPort(ref TextProperty properties)
        {
            // 制約値
            properties = new TextProperty(
                TextProperty.MIN1,
                TextProperty.MAX5,
                TextProperty.MIN1,
                TextProperty.MAX65535,
                false,
                true,
                true,
                TextProperty.ATTR_DIGIT);
            // The alarm port takes one to five digits within MIN1 to MAX65535. The camera and SMTP
            // port getters build the same limits separately.
            return (int)RecPropResult.OK;
        }

        #endregion エリア設定 --エリア拡張

        #region アクションプロパティエディタのタブ画面-共通設定

        /// <summary>
        /// 共通設定-プリセットポジション
        /// </summary>
        /// <param name="properties">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetTxtPropEveSiteCamPreset(ref TextProperty properties)
        {
            // 制約値
            properties = new TextProperty(
                TextProperty.MIN0,
                TextProperty.MAX3,
                (int)SharedEnum.EVENT.CTRL_PRESET_MIN,
                (int)SharedEnum.EVENT.CTRL_PRESET_MAX,
                false,
                true,
                true,
                TextProperty.ATTR_DIGIT);
            // The site preset has the same limits as the area preset. Many virtual preset getters
            // below delegate here, so an override of this method changes all of them.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// 共通設定-プリセットポジション表示設定
        /// </summary>
        /// <param name="properties">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetTxtPropEveSiteCamPresetDisp(ref TextProperty properties)
        {
            // 制約値
            properties = new TextProperty(
                TextProperty.MIN0,
                TextProperty.MAX3,
                (int)SharedEnum.EVENT.CTRL_PRESET_DISP_MIN,
                (int)SharedEnum.EVENT.CTRL_PRESET_DISP_MAX,
                false,
                true,
                true,
                TextProperty.ATTR_DIGIT);
            // The site preset display repeats the display range used in the area preset display
            // getter.
            return (int)RecPropResult.OK;
        }

        #endregion アクションプロパティエディタのタブ画面-共通設定

        #region アクションプロパティエディタのはがきタブ-カメラ-制御

        /// <summary>
        /// アクションプロパティエディタのはがきタブ-カメラ-制御-プリセットポジション
        /// </summary>
        /// <param name="properties">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetTxtPropEveCmdCamPreset(ref TextProperty properties)
        {
            // 制約値
            properties = new TextProperty(
                TextProperty.MIN0,
                TextProperty.MAX3,
                (int)SharedEnum.EVENT.CTRL_PRESET_MIN,
                (int)SharedEnum.EVENT.CTRL_PRESET_MAX,
                false,
                true,
                true,
                TextProperty.ATTR_DIGIT);
            // The command preset is a separate copy of the same preset limits, not a delegation.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// アクションプロパティエディタのはがきタブ-カメラ-制御-プリセットポジション表示設定
        /// </summary>
        /// <param name="properties">該当するOption</param>
        /// <returns>API結果</returns>
        protected override int GetTxtPropEveCmdCamPresetDisp(ref TextProperty properties)
        {
            // 制約値
            properties = new TextProperty(
                TextProperty.MIN0,
                TextProperty.MAX3,
                (int)SharedEnum.EVENT.CTRL_PRESET_DISP_MIN,
                (int)SharedEnum.EVENT.CTRL_PRESET_DISP_MAX,
                false,
                true,
                true,
                TextProperty.ATTR_DIGIT);
            // The command preset display is a separate copy of the display-range limits.
            return (int)RecPropResult.OK;
        }

        #endregion アクションプロパティエディタのはがきタブ-カメラ-制御

        #region アクションプロパティエディタのはがきタブ-入力-映像

        /// <summary>
        /// アクションプロパティエディタのはがきタブ-入力-映像-プリセットポジション
        /// </summary>
        /// <param name="properties">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetTxtPropEveVideoCamPreset(ref TextProperty properties)
        {
            // Video input presets take their limits from the site camera preset getter.
            return (GetTxtPropEveSiteCamPreset(ref properties));
        }

        /// <summary>
        /// アクションプロパティエディタのはがきタブ-入力-映像-プリセットポジション表示
        /// </summary>
        /// <param name="properties">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetTxtPropEveVideoCamPresetDisp(ref TextProperty properties)
        {
            return (GetTxtPropEveSiteCamPreset(ref properties));
        }

        #endregion アクションプロパティエディタのはがきタブ-入力-映像

        #region アクションプロパティエディタのはがきタブ-入力-VMD

        /// <summary>
        /// アクションプロパティエディタのはがきタブ-入力-VMD-プリセットポジション
        /// </summary>
        /// <param name="properties">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetTxtPropEveVmdCamPreset(ref TextProperty properties)
        {
            // VMD input presets also delegate to the site camera preset getter.
            return (GetTxtPropEveSiteCamPreset(ref properties));
        }

        /// <summary>
        /// アクションプロパティエディタのはがきタブ-入力-VMD-プリセットポジション表示設定
        /// </summary>
        /// <param name="properties">該当するOption</param>
        /// <returns>API結果</returns>
        protected virtual int GetTxtPropEveVmdCamPresetDisp(ref TextProperty properties)
        {
            return (GetTxtPropEveSiteCamPreset(ref properties));
        }

        #endregion アクションプロパティエディタのはがきタブ-入力-VMD

        #region モニタ1向LIVE-SEQ

        /// <summary>
        /// モニタ1向LIVE-SEQ-プリセットポジションのPropertyを返します。
        /// </summary>
        /// <param name="properties">値を格納するプロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected virtual int GetTxtPropDispMon1LiveSeqPreset(ref TextProperty properties)
        {
            // Monitor 1 sequence presets use the site camera preset limits by delegation.
            return (GetTxtPropEveSiteCamPreset(ref properties));
        }

        /// <summary>
        /// モニタ1向LIVE-SEQ-プリセットポジションPropertyを返します。
        /// </summary>
        /// <param name="properties">値を格納するプロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected virtual int GetTxtPropDispMon1LiveSeqPresetDisp(ref TextProperty properties)
        {
            return (GetTxtPropEveSiteCamPreset(ref properties));
        }
        #endregion モニタ1向LIVE-SEQ

        #region モニタ2向LIVE-SEQ

        /// <summary>
        /// モニタ2向LIVE-SEQ-プリセットポジションのPropertyを返します。
        /// </summary>
        /// <param name="properties">値を格納するプロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected virtual int GetTxtPropDispMon2LiveSeqPreset(ref TextProperty properties)
        {
            // Monitor 2 sequence presets delegate to the same site preset getter as monitor 1.
            return (GetTxtPropEveSiteCamPreset(ref properties));
        }

        /// <summary>
        /// モニタ2向LIVE-SEQ-プリセットポジションPropertyを返します。
        /// </summary>
        /// <param name="properties">値を格納するプロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected virtual int GetTxtPropDispMon2LiveSeqPresetDisp(ref TextProperty properties)
        {
            return (GetTxtPropEveSiteCamPreset(ref properties));
        }
        #endregion モニタ2向LIVE-SEQ

        #region モニタ2向ステータス表示/IP-No.表示

        /// <summary>
        /// モニタ2向ステータス表示/IP-No.表示-タイトルの表示
        /// </summary>
        /// <param name="properties">値を格納するプロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected virtual int GetTxtPropDispCamtitleDisplay(ref TextProperty properties)
        {
            // 旧仕様と同等の値
            properties = new TextProperty(
                TextProperty.MIN0,
                TextProperty.MAX14,
                false,
                true,
                false,
                TextProperty.ATTR_NONE,
                "\t\r\n");	// 除外文字
            // The title display limit spans MIN0 to MAX14 with no attribute set. The character
            // string passed here holds only tab, carriage return and line feed.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// モニタ2向ステータス表示/IP-No.表示-タイトルの埋込録画
        /// </summary>
        /// <param name="properties">値を格納するプロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected virtual int GetTxtPropDispCamtitleEmbeddedRec(ref TextProperty properties)
        {
            // 旧仕様タイトルタイトルの表示と同等の値
            if (WordingCtrl.LanguageType.JPN == SharedInstance.Language)
            {
                // Japanese mode uses length bounds MIN0 to MAX14, with letters, digits and
                // symbols, and a character string of full- and half-width kana and full-width
                // forms.
                properties = new TextProperty(
                    TextProperty.MIN0,
                    TextProperty.MAX14,
                    false,
                    true,
                    true,
                    TextProperty.ATTR_ALL_UP_CHAR | TextProperty.ATTR_ALL_LOW_CHAR | TextProperty.ATTR_NUM | TextProperty.ATTR_SYMBOL,
                    // 全角カナ / 全記号 (全キャラクター組合せ文字は使用不可)
                    "アイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨラリルレロワヲンガギグゲゴザジズゼゾダヂヅデドバビブベボパピプペポァィゥェォャュョッｱｲｳｴｵｶｷｸｹｺｻｼｽｾｿﾀﾁﾂﾃﾄﾅﾆﾇﾈﾉﾊﾋﾌﾍﾎﾏﾐﾑﾒﾓﾔﾕﾖﾗﾘﾙﾚﾛﾜｦﾝｶﾞｷﾞｸﾞｹﾞｺﾞｻﾞｼﾞｽﾞｾﾞｿﾞﾀﾞﾁﾞﾂﾞﾃﾞﾄﾞﾊﾞﾋﾞﾌﾞﾍﾞﾎﾞﾊﾟﾋﾟﾌﾟﾍﾟﾎﾟｧｨｩｪｫｬｭｮｯＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺａｂｃｄｅｆｇｈｉｊｋｌｍｎｏｐｑｒｓｔｕｖｗｘｙｚ１２３４５６７８９０ー”＃＆()＊＋，－．／：；？　\"#&()*+,-./:;? ");
            }
            else
            {
                // Any language other than Japanese uses MIN1 to MAX16 with a different character
                // string. For example, switching SharedInstance.Language away from Japanese widens
                // the maximum from MAX14 to MAX16 on the next call.
                properties = new TextProperty(
                    TextProperty.MIN1,
                    TextProperty.MAX16,
                    false,
                    true,
                    true,
                    TextProperty.ATTR_ALL_UP_CHAR | TextProperty.ATTR_ALL_LOW_CHAR | TextProperty.ATTR_NUM | TextProperty.ATTR_SYMBOL,
                    // FWのエラー用文字作成
                    "À Ä Â Æ Ç É Ì Ñ Ò Ö Ù Ü Ø ß à á â ä å æ ç è é ê ë ì í î ï ñ ò ó ô ö ù ú û ü øАБВГДЕЁЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺａｂｃｄｅｆｇｈｉｊｋｌｍｎｏｐｑｒｓｔｕｖｗｘｙｚ１２３４５６７８９０”＃＆()＊＋，－．／：；？　\"#&()*+,-./:;? ");
            }
            // OK is returned for both language branches; the language is read on every call, not
            // cached.
            return (int)RecPropResult.OK;
        }
        #endregion モニタ2向ステータス表示/IP-No.表示

        #region ネットの向LIVE-SEQ

        /// <summary>
        /// ネットの向LIVE-SEQ-プリセットポジションのPropertyを返します。
        /// </summary>
        /// <param name="properties">値を格納するプロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected virtual int GetTxtPropDispNetLiveSeq1Preset(ref TextProperty properties)
        {
            // The network single-view preset also delegates to the site camera preset limits.
            return (GetTxtPropEveSiteCamPreset(ref properties));
        }

        /// <summary>
        /// ネットの向LIVE-SEQ-プリセットポジションPropertyを返します。
        /// </summary>
        /// <param name="properties">値を格納するプロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected virtual int GetTxtPropDispNetLiveSeq1PresetDisp(ref TextProperty properties)
        {
            return (GetTxtPropEveSiteCamPreset(ref properties));
        }

        #endregion ネットの向LIVE-SEQ

        #region ユーザ管理 ユーザ基本 前面パネルタブ / PSD&アラーム制御データタブ

        /// <summary>
        /// ユーザ管理 ユーザ基本 前面パネル収集-自動ログイン-ユーザー
        /// </summary>
        /// <param name="properties">値を格納するプロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected virtual int GetTxtPropUsrBaseFrontPanelAutoLoginUser(ref TextProperty properties)
        {
            //新FW仕様
            properties = new TextProperty(
                TextProperty.MIN5,
                TextProperty.MAX14,
                false,
                false,
                true,
                TextProperty.ATTR_ALNUM);
            // The auto-login user name is limited to MIN5 to MAX14 alphanumeric characters. No
            // extra character string is passed.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// ユーザ管理 ユーザ基本 PSD&アラーム制御データタブ
        /// </summary>
        /// <param name="properties">値を格納するプロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected virtual int GetTxtPropUsrBasePSDataPSDuser(ref TextProperty properties)
        {
            // PSD user names take the same limits as the auto-login user, by delegation.
            return GetTxtPropUsrBaseFrontPanelAutoLoginUser(ref properties);
        }

        #endregion ユーザ管理 ユーザ基本 前面パネルタブ / PSD&アラーム制御データタブ

        #region オーバーライド

        /// <summary>
        /// カメラ名称管理-アドレス 登録を更新する
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultの値</returns>
        protected override int GetTxtPropCamNetAddress(ref TextProperty properties)
        {
            // The camera address allows up to MAX255 alphanumeric characters plus the hyphen and
            // dot string. The NTP, FTP, SMTP and POP server address getters build the same limits
            // separately.
            properties = new TextProperty(
                TextProperty.MIN0,
                TextProperty.MAX255,
                false, true, true,
                TextProperty.ATTR_ALNUM,
                "-.");

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// カメラ名称管理-ポート 登録を更新する
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultの値</returns>
        protected override int GetTxtPropCamNetPort(ref TextProperty properties)
        {
            // The camera port takes one to five digits within MIN1 to MAX65535, the same as the
            // other port getters.
            properties = new TextProperty(
                TextProperty.MIN1,
                TextProperty.MAX5,
                TextProperty.MIN1,
                TextProperty.MAX65535,
                false, true, true,
                TextProperty.ATTR_DIGIT);

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// カメラ名称管理-タイトル 登録を更新する
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultの値</returns>
        protected override int GetTxtPropCamNetTitle(ref TextProperty properties)
        {
            // 新FWのタイトルの禁止文字
            properties = new TextProperty(
                TextProperty.MIN1,
                TextProperty.MAX16,
                false,
                true,
                false,
                TextProperty.ATTR_NONE,
                "\t\r\n" +
                "!$%'<=>@[\\]^_`{|}~");
            // The title limit is MIN1 to MAX16 with no attribute. Its string joins tab, CR and LF
            // with a run of symbols; the escaped "\\" in the literal is a single backslash
            // character.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// カメラ名称管理-ユーザ 登録を更新する
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultの値</returns>
        protected override int GetTxtPropCamNetUser(ref TextProperty properties)
        {
            // The camera user allows zero to MAX32 alphanumeric characters plus a symbol string.
            // The third argument is false here, while the password getter below sets it true.
            properties = new TextProperty(
                TextProperty.MIN0,  // 空も可能
                TextProperty.MAX32,
                false,
                true,
                true,
                TextProperty.ATTR_ALNUM,
                // 旧仕様を踏襲
                "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// カメラ名称管理-パスワード 登録を更新する
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultの値</returns>
        protected override int GetTxtPropCamNetPassword(ref TextProperty properties)
        {
            // The password uses the same length, attribute and symbol string as the camera user.
            // The second flag is false here, unlike the user getter.
            properties = new TextProperty(
                TextProperty.MIN0,  // 空も可能
                TextProperty.MAX32,
                true,   // マスクする
                false,
                true,
                TextProperty.ATTR_ALNUM,
                // 旧仕様を踏襲
                "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// カメラ名称管理-タイトル 複数編集時
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultの値</returns>
        protected override int GetTxtPropCamGroupTitle(ref TextProperty properties)
        {
            // 新FWのタイトル入力文字です
            properties = new TextProperty(
                TextProperty.MIN1,
                TextProperty.MAX16,
                false,
                true,
                false,
                TextProperty.ATTR_NONE,
                "\t\n" +
                "!\"$%&'<=>@[\\]^_`{|}~");
            // Compared with GetTxtPropCamNetTitle, this string leaves out the carriage return and
            // adds the double quote and ampersand. The two title screens therefore handle those
            // characters differently.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// カメラ名称管理-プリセットポジション を更新する
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultの値</returns>
        protected override int GetTxtPropCamStepPreset1seq(ref TextProperty properties)
        {
            // MIN0は"Fixed Cam"か"---"
            properties = new TextProperty(
                TextProperty.MIN0,
                TextProperty.MAX3,
                (int)SharedEnum.SCREEN_STEPPING.STS_PRESET_VALUE_MIN,
                (int)SharedEnum.SCREEN_STEPPING.STS_PRESET_VALUE_MAX,
                false,
                true,
                true,
                TextProperty.ATTR_DIGIT);
            // The step preset has a length of up to three digits, with the value between
            // STS_PRESET_VALUE_MIN and STS_PRESET_VALUE_MAX.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// カメラ名称管理-プリセットポジション表示設定を更新する
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultの値</returns>
        protected override int GetTxtPropCamStepPresetDis1seq(ref TextProperty properties)
        {
            // MIN0は"Fixed Cam"か"---"
            properties = new TextProperty(
                TextProperty.MIN0,
                TextProperty.MAX3,
                (int)SharedEnum.SCREEN_STEPPING.STS_PRESET_VIEW_VALUE_MIN,
                (int)SharedEnum.SCREEN_STEPPING.STS_PRESET_VIEW_VALUE_MAX,
                false,
                true,
                true,
                TextProperty.ATTR_DIGIT);
            // The step preset display uses the STS_PRESET_VIEW range in place of the preset value
            // range.
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// クライアント機能時刻設定 NTPサーバIPアドレス
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected override int GetTxtPropSrvNtpServerAddress(ref TextProperty properties)
        {
            // The NTP server address takes the same alphanumeric, hyphen and dot limits as the
            // camera address.
            properties = new TextProperty(
                TextProperty.MIN0,
                TextProperty.MAX255,
                false,
                true,
                true,
                TextProperty.ATTR_ALNUM,
                "-.");

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// クライアント機能FTP情報[インターネット]FTPサーバ
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected override int GetTxtPropSrvFtpServerAddress(ref TextProperty properties)
        {
            // The FTP server address repeats the same host-address limits in a separate
            // construction.
            properties = new TextProperty(
                TextProperty.MIN0,
                TextProperty.MAX255,
                false,
                true,
                true,
                TextProperty.ATTR_ALNUM,
                "-.");

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// クライアント機能FTP情報[インターネット]ユーザー名
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected override int GetTxtPropSrvFtpUserName(ref TextProperty properties)
        {
            // The FTP user name has the same length and symbol string as the camera user. Its
            // second flag is false, where the camera user's is true.
            properties = new TextProperty(
                TextProperty.MIN0,  // 空白許可
                TextProperty.MAX32,
                false,
                false,
                true,
                TextProperty.ATTR_ALNUM,
                "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// クライアント機能FTP情報[インターネット]パスワード
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected override int GetTxtPropSrvFtpPassword(ref TextProperty properties)
        {
            // The FTP password matches the camera password getter flag for flag, including the
            // symbol string.
            properties = new TextProperty(
                TextProperty.MIN0,  // 空白許可
                TextProperty.MAX32,
                true,   // Mask
                false,
                true,
                TextProperty.ATTR_ALNUM,
                "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");

            return (int)RecPropResult.OK;
        }

        #region ネットワーク設定のIPアドレスを編集する

        /// <summary>
        /// クライアント機能FTP情報[インターネット]保存先ディレクトリ
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected override int GetTxtPropSrvFtpIntSrvDir(ref TextProperty properties)
        {
            // The directory string is shorter than the user-name symbol set. It leaves out, for
            // example, the asterisk, colon, question mark and angle brackets.
            properties = new TextProperty(
                TextProperty.MIN0,
                TextProperty.MAX255,
                false,
                true,
                true,
                TextProperty.ATTR_ALNUM,
                "!#$%'()+,-./;=@[\\]^_`{}");
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// クライアント機能FTP情報[インターネット]保存先ディレクトリ
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected override int GetTxtPropSrvFtpAlmSrvDir(ref TextProperty properties)
        {
            // The alarm FTP directory uses a string identical to the internet directory, built as
            // a separate literal.
            properties = new TextProperty(
                TextProperty.MIN0,
                TextProperty.MAX255,
                false,
                true,
                true,
                TextProperty.ATTR_ALNUM,
                "!#$%'()+,-./;=@[\\]^_`{}");
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// クライアント機能メール情報(アラーム/エラーメール)[SMTP送信]ポート番号
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected override int GetTxtPropSrvMailSmtpPortNum(ref TextProperty properties)
        {
            // The SMTP port repeats the one-to-five digit, MIN1 to MAX65535 limits of the other
            // port getters.
            properties = new TextProperty(
                TextProperty.MIN1,
                TextProperty.MAX5,
                TextProperty.MIN1,
                TextProperty.MAX65535,
                false,
                true,
                true,
                TextProperty.ATTR_DIGIT);
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// クライアント機能メール情報(アラーム/エラーメール)[SMTP送信]メールサーバーアドレス
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected override int GetTxtPropSrvMailSmtpSrvAdr(ref TextProperty properties)
        {
            // The SMTP server address takes the same alphanumeric, hyphen and dot limits as the
            // other server addresses.
            properties = new TextProperty(
                TextProperty.MIN0,
                TextProperty.MAX255,
                false,
                true,
                true,
                TextProperty.ATTR_ALNUM,
                "-.");

            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// クライアント機能メール情報(アラーム/エラーメール)[受信(POP3認証)]メールサーバーアドレス
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <returns>RecPropResultに該当する整数値</returns>
        protected override int GetTxtPropSrvMailPopSrvAdr(ref TextProperty properties)
        {
            // The POP3 server address repeats the SMTP address limits as a separate construction.
            properties = new TextProperty(
                TextProperty.MIN0,
                TextProperty.MAX255,
                false,
                true,
                true,
                TextProperty.ATTR_ALNUM,
                "-.");

            return (int)RecPropResult.OK;
        }
        #endregion

        #endregion オーバーライド
    }
}
