/*
 * Registers the Nx4 model's handlers in two lookup tables keyed by integer item IDs: m_fGetValue,
 * which reads a setting's current value, and m_fGetOption, which supplies its selectable options.
 * Both overrides call the base class first and then add or replace entries, so the inherited
 * tables stay in place and the Nx4 handlers are layered on top. Value handlers are wrapped in
 * several delegate types according to what they return, while every option handler here is a
 * GetOptNone. The two tables are filled separately, and many IDs have a value getter but no option
 * getter.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecordingPropertiesNx4 : RecordingPropertiesNv3
    {
        /// <summary>
        /// 値取得デレゲートにデリゲートを登録する
        /// </summary>
        protected override void CreateGetValueTable()
        {
            // The inherited entries are registered first. Every Add below then uses an ID from 861
            // to 976 and depends on none of those IDs being in the table already. The range is
            // filled with no gaps, giving 116 entries.
            base.CreateGetValueTable();

            // 時刻形式
            //    この項目は<SysBasDateSummerTimeMethod 861>で最初の項目である。
            m_fGetValue.Add(861,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeMethodNx4));
            // サマータイム設定
            m_fGetValue.Add(862,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeWdayInMonthNx4));
            // IDs 863 to 866 carry week, weekday, hour and minute for the WdayIn group. They
            // follow its month at 862 in consecutive order, and all are plain GetValInt.
            m_fGetValue.Add(863,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeWdayInWeekNx4));
            m_fGetValue.Add(864,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeWdayInWdayNx4));
            m_fGetValue.Add(865,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeWdayInHourNx4));
            m_fGetValue.Add(866,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeWdayInMinuteNx4));
            // 867 has a value getter but no option getter in CreateGetOptionTable, unlike 862 to
            // 866. The same holds for 873, 878, 879, 884 and 885.
            m_fGetValue.Add(867,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeWdayInDateNx4));

            // The WdayOut group, 868 to 873, repeats the WdayIn group's field order six IDs
            // higher. For example, 862 WdayInMonth pairs with 868 WdayOutMonth.
            m_fGetValue.Add(868,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeWdayOutMonthNx4));
            m_fGetValue.Add(869,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeWdayOutWeekNx4));
            m_fGetValue.Add(870,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeWdayOutWdayNx4));
            m_fGetValue.Add(871,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeWdayOutHourNx4));
            m_fGetValue.Add(872,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeWdayOutMinuteNx4));
            m_fGetValue.Add(873,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeWdayOutDateNx4));

            // The DateIn group, 874 to 879, uses a different field order from the Wday groups.
            // Month, date, hour and minute come first, and week and weekday come last.
            m_fGetValue.Add(874,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeDateInMonthNx4));
            m_fGetValue.Add(875,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeDateInDateNx4));
            m_fGetValue.Add(876,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeDateInHourNx4));
            m_fGetValue.Add(877,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeDateInMinuteNx4));
            m_fGetValue.Add(878,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeDateInWeekNx4));
            m_fGetValue.Add(879,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeDateInWdayNx4));

            // The DateOut group, 880 to 885, repeats the DateIn order six IDs higher, so 874
            // DateInMonth pairs with 880 DateOutMonth.
            m_fGetValue.Add(880,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeDateOutMonthNx4));
            m_fGetValue.Add(881,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeDateOutDateNx4));
            m_fGetValue.Add(882,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeDateOutHourNx4));
            m_fGetValue.Add(883,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeDateOutMinuteNx4));
            m_fGetValue.Add(884,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeDateOutWeekNx4));
            m_fGetValue.Add(885,    new RecProperties.GetValInt(this.GetValSysDateSummerTimeDateOutWdayNx4));

            // ネットワークカメラ設定
            m_fGetValue.Add(886,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetRegAdmStsNx4));
            // From 886 the camera entries use GetValInt_Idx instead of GetValInt. A caller holding
            // one of these entries has to dispatch on the delegate type before invoking it,
            // because the two signatures are not interchangeable.
            m_fGetValue.Add(887,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetProtocolNx4));
            m_fGetValue.Add(888,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetCamTimeZoneNx4));
            m_fGetValue.Add(889,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetCamSummerTimeNx4));

            // IDs 890 to 914 repeat the system summer-time block 861 to 885 field for field,
            // shifted up by 29, but with GetValInt_Idx getters. For example, 861 SummerTimeMethod
            // pairs with 890, and 885 DateOutWday pairs with 914.
            m_fGetValue.Add(890,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeMethodNx4));
            m_fGetValue.Add(891,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeWdayInMonthNx4));
            m_fGetValue.Add(892,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeWdayInWeekNx4));
            m_fGetValue.Add(893,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeWdayInWdayNx4));
            m_fGetValue.Add(894,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeWdayInHourNx4));
            m_fGetValue.Add(895,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeWdayInMinuteNx4));
            m_fGetValue.Add(896,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeWdayInDateNx4));

            m_fGetValue.Add(897,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeWdayOutMonthNx4));
            m_fGetValue.Add(898,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeWdayOutWeekNx4));
            m_fGetValue.Add(899,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeWdayOutWdayNx4));
            m_fGetValue.Add(900,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeWdayOutHourNx4));
            m_fGetValue.Add(901,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeWdayOutMinuteNx4));
            m_fGetValue.Add(902,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeWdayOutDateNx4));

            m_fGetValue.Add(903,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeDateInMonthNx4));
            m_fGetValue.Add(904,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeDateInDateNx4));
            m_fGetValue.Add(905,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeDateInHourNx4));
            m_fGetValue.Add(906,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeDateInMinuteNx4));
            m_fGetValue.Add(907,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeDateInWeekNx4));
            m_fGetValue.Add(908,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeDateInWdayNx4));

            m_fGetValue.Add(909,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeDateOutMonthNx4));
            m_fGetValue.Add(910,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeDateOutDateNx4));
            m_fGetValue.Add(911,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeDateOutHourNx4));
            m_fGetValue.Add(912,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeDateOutMinuteNx4));
            m_fGetValue.Add(913,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeDateOutWeekNx4));
            m_fGetValue.Add(914,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSummerTimeDateOutWdayNx4));

            // The camera security entries 915 to 919 are integer _Idx getters. Of these, only 915
            // and 916 get an option getter further down.
            m_fGetValue.Add(915,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSecuritySslNx4));
            m_fGetValue.Add(916,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSecurityEncryptNx4));
            m_fGetValue.Add(917,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSecuritySslPortNx4));
            m_fGetValue.Add(918,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSecuritySslStatusNx4));
            m_fGetValue.Add(919,    new RecProperties.GetValInt_Idx(this.GetValNWCamSetSecurityEncStatusNx4));
            // 920 is the only entry in the camera block that is wrapped as GetValString. Code that
            // expects an integer delegate for every camera ID would not match it.
            m_fGetValue.Add(920,    new RecProperties.GetValString(this.GetValNWCamSetSecurityCommonPasswordNx4));

            // 事前録画スケジュール設定
            m_fGetValue.Add(921,    new RecProperties.GetValInt_Idx(this.GetValRECEvtSchQuickSchTblSchEnableNx4));
            // The pre-recording block mixes delegate types entry by entry. 921 and 922 are
            // GetValInt_Idx, 923 and 924 are GetValInt_tIdx, 925 is plain GetValInt, and 926 to
            // 928 go back to GetValInt_Idx.
            m_fGetValue.Add(922,    new RecProperties.GetValInt_Idx(this.GetValRECEvtSchQuickSchTblEventEnableNx4));
            // 923 and 924 are the only entries in this file that use GetValInt_tIdx. Their option
            // getters are still plain GetOptNone.
            m_fGetValue.Add(923,    new RecProperties.GetValInt_tIdx(this.GetValRECEvtSchAdvschTimeSchTblSchEnableNx4));
            m_fGetValue.Add(924,    new RecProperties.GetValInt_tIdx(this.GetValRECEvtSchAdvschTimeSchTblEventEnableNx4));
            // 925 sits between indexed entries but is a plain GetValInt. The delegate type
            // therefore cannot be inferred from the neighbouring IDs.
            m_fGetValue.Add(925,    new RecProperties.GetValInt(this.GetValRECEvtSchQuickRecAudioNx4));
            m_fGetValue.Add(926,    new RecProperties.GetValInt_Idx(this.GetValRECEvtSchAdvRecCamEveRateNx4));
            m_fGetValue.Add(927,    new RecProperties.GetValInt_Idx(this.GetValRECEvtSchAdvRecCamEmgRateNx4));
            m_fGetValue.Add(928,    new RecProperties.GetValInt_Idx(this.GetValRECEvtSchAdvRecCamNwMicParingCamNx4));

            // 動作録画スケジュール設定
            m_fGetValue.Add(929,    new RecProperties.GetValInt(this.GetValRECEvtEvntSpotViewNx4));
            // 929 is a plain GetValInt, while 930 in the same group is GetValInt_Idx. Only 929
            // receives an option getter.
            m_fGetValue.Add(930,    new RecProperties.GetValInt_Idx(this.GetValRECEvtEvntSpotEventNx4));

            // タッチパネル操作アラーム設定
            m_fGetValue.Add(931,    new RecProperties.GetValInt_Idx(this.GetValRECEvtFaceAlmAlmNoUseFormNx4));
            // 932 and 933 follow 931 with the same GetValInt_Idx type but get no option getters.
            // Only 931 does.
            m_fGetValue.Add(932,    new RecProperties.GetValInt_Idx(this.GetValRECEvtFaceAlmTokNoAlmOutNx4));
            m_fGetValue.Add(933,    new RecProperties.GetValInt_Idx(this.GetValRECEvtFaceAlmTokNoAlmInNx4));

            // SD録画設定
            m_fGetValue.Add(934,    new RecProperties.GetValInt_Idx(this.GetValRECEvtEvntCommExtRecNx4));
            // 934 and 935 are indexed and 936 is plain. All three have option getters registered
            // at the same IDs.
            m_fGetValue.Add(935,    new RecProperties.GetValInt_Idx(this.GetValRECEvtEvntCommSdMemoryNx4));
            m_fGetValue.Add(936,    new RecProperties.GetValInt(this.GetValRECEvtEvntCommEmgTimeNx4));

            // サブストリーム録画設定
            m_fGetValue.Add(937,    new RecProperties.GetValInt(this.GetValRECEvtEvntCommSubStreamRecNx4));

            // 固定画質画像保存レートと固定ビットレートを変更
            m_fGetValue.Add(938,    new RecProperties.GetValInt(this.GetValRECEvtEvntCommFixPreRateNx4));
            // 938 and 939 are adjacent plain GetValInt entries. Each has a matching option getter
            // at the same ID.
            m_fGetValue.Add(939,    new RecProperties.GetValInt(this.GetValRRECEvtEvntCommFixBitRateNx4));

            // 特定日検索設定
            m_fGetValue.Add(940,    new RecProperties.GetValInt_Idx(this.GetValRECEvtEvntCommSpecialDayMonthNx4));
            // All three special-day entries, 940 to 942, are GetValInt_Idx. Each also has an
            // option getter.
            m_fGetValue.Add(941,    new RecProperties.GetValInt_Idx(this.GetValRECEvtEvntCommSpecialDayDayNx4));
            m_fGetValue.Add(942,    new RecProperties.GetValInt_Idx(this.GetValRECEvtEvntCommSpecialDayDateNx4));

            // モニタ設定
            m_fGetValue.Add(943,    new RecProperties.GetValInt(this.GetValDISPMainMoniCamTitleDispNx4));
            // Within the monitor block 943 to 952, only 947 and 952 are GetValInt_Idx and the rest
            // are plain. Only 943 to 945 get option getters.
            m_fGetValue.Add(944,    new RecProperties.GetValInt(this.GetValDISPMainMoniSeqModeNx4));
            m_fGetValue.Add(945,    new RecProperties.GetValInt(this.GetValDISPMainMoniDurationNx4));
            m_fGetValue.Add(946,    new RecProperties.GetValInt(this.GetValDISPMainMoniNoFitModeNx4));
            m_fGetValue.Add(947,    new RecProperties.GetValInt_Idx(this.GetValDISPMainMoniLiveSeqNx4));
            m_fGetValue.Add(948,    new RecProperties.GetValInt(this.GetValDISPMainMoniAutoHiddenNx4));
            m_fGetValue.Add(949,    new RecProperties.GetValInt(this.GetValDISPMainMoniFitModeMoniNx4));
            m_fGetValue.Add(950,    new RecProperties.GetValInt(this.GetValDISPMainMoniHdmiFixedNx4));
            m_fGetValue.Add(951,    new RecProperties.GetValInt(this.GetValDISPMainMoniHdmiResolNx4));
            m_fGetValue.Add(952,    new RecProperties.GetValInt_Idx(this.GetValDISPMainMoniScreenSelNx4));

            // ライブ/ブラウザ表示設定
            m_fGetValue.Add(953,    new RecProperties.GetValInt(this.GetValDIPSLiveMoniCamTitleDispNx4));
            // The live and browser block 953 to 958 is mostly plain ints. 957 is GetValInt_Idx.
            m_fGetValue.Add(954,    new RecProperties.GetValInt(this.GetValDISPLiveMoniNoFitModeNx4));
            m_fGetValue.Add(955,    new RecProperties.GetValInt(this.GetValDISPBrowserGroupDispNx4));
            m_fGetValue.Add(956,    new RecProperties.GetValInt(this.GetValDISPBrowserFitModeNetNx4));
            m_fGetValue.Add(957,    new RecProperties.GetValInt_Idx(this.GetValDISPBrowserGroupNoNx4));
            // 958 is the only GetValString_Idx entry in the file, and it has no option getter.
            m_fGetValue.Add(958,    new RecProperties.GetValString_Idx(this.GetValDISPBrowserGroupDispTitleNx4));

            // 共通設定
            m_fGetValue.Add(959,    new RecProperties.GetValInt(this.GetValDISPCommonAudioHoldNx4));
            // 959 and 960 have option getters, and 961 does not.
            m_fGetValue.Add(960,    new RecProperties.GetValInt(this.GetValDISPCommonNtscPalNx4));
            m_fGetValue.Add(961,    new RecProperties.GetValInt(this.GetValDISPCommonSubDetectNx4));

            // ネットワーク設定
            m_fGetValue.Add(962,    new RecProperties.GetValInt(this.GetValNWNwBaseInterNetModeNx4));
            // The network block 962 to 973 is mostly plain GetValInt. The exceptions are 964 and
            // 971, which are indexed, and 967 to 969, which are strings.
            m_fGetValue.Add(963,    new RecProperties.GetValInt(this.GetValNWNwBaseIpSetAccTimeNx4));
            m_fGetValue.Add(964,    new RecProperties.GetValInt_Idx(this.GetValNWNwBaseIpAdrLineSpeedNx4));
            m_fGetValue.Add(965,    new RecProperties.GetValInt(this.GetValNWNwBaseIpAdr6UseNx4));
            m_fGetValue.Add(966,    new RecProperties.GetValInt(this.GetValNWNwDNSv6ModeNx4));
            // 967 to 969 are returned through GetValString. None of the three has an option
            // getter.
            m_fGetValue.Add(967,    new RecProperties.GetValString(this.GetValNWNwDNSv6PrimaryAdrNx4));
            m_fGetValue.Add(968,    new RecProperties.GetValString(this.GetValNWNwDNSv6SecondaryAdrNx4));
            m_fGetValue.Add(969,    new RecProperties.GetValString(this.GetValNWNwDNSv6DomainNameNx4));
            m_fGetValue.Add(970,    new RecProperties.GetValInt(this.GetValNWNwPortForwardingModeNx4));
            // 971 is the only indexed entry among the port-forwarding IDs. Option getters exist
            // for 970 but not for 971.
            m_fGetValue.Add(971,    new RecProperties.GetValInt_Idx(this.GetValNWNwPortForwardingPortNx4));
            m_fGetValue.Add(972,    new RecProperties.GetValInt(this.GetValNWNwSecurityPcSslNx4));
            // 973 gets no option getter, while 972 does.
            m_fGetValue.Add(973,    new RecProperties.GetValInt(this.GetValNWNwSecurityPcSslPortNx4));

            // アカウント操作
            m_fGetValue.Add(974,    new RecProperties.GetValInt_Idx(this.GetValUSRAddHostStartMoniEditNx4));

            // メンテナンス
            m_fGetValue.Add(975,    new RecProperties.GetValInt(this.GetValMAINTSafeTermTimeNx4));
            // 976 closes the contiguous value range that starts at 861. The option table below
            // also ends at 976.
            m_fGetValue.Add(976,    new RecProperties.GetValInt(this.GetValMAINTHddPowerSaveNx4));
        }

        /// <summary>
        /// 選択リスト取得デレゲートにデリゲートを登録する
        /// </summary>
        protected override void CreateGetOptionTable()
        {
            // The base options are registered first, so the index assignments below replace
            // inherited handlers instead of being replaced by them. This covers 22, 461, 20 and
            // the other IDs under 861. New IDs are added with Add.
            base.CreateGetOptionTable();

            // 日付・時刻の表示形式
            m_fGetOption[22] = new RecProperties.GetOptNone(this.GetOptSysDateTimeFormatNx4);

            // 表示言語
            m_fGetOption[461] = new RecProperties.GetOptNone(this.GetOptSysBasLanguageNx4);            

            // 日付の表示形式
            m_fGetOption[20] = new RecProperties.GetOptNone(this.GetOptSysDateDateFormatNx4);

            // 時刻方式
            //    この項目は<SysBasDateSummerTimeMethod 861>で最初の項目である。            
            m_fGetOption.Add(861,   new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeMethodNx4));

            // サマータイム設定
            m_fGetOption.Add( 862,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeWdayInMonthNx4));
            // Option getters exist only for 862 to 866 of the WdayIn group. 867 has a value getter
            // and no entry here.
            m_fGetOption.Add( 863,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeWdayInWeekNx4));
            m_fGetOption.Add( 864,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeWdayInWdayNx4));
            m_fGetOption.Add( 865,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeWdayInHourNx4));
            m_fGetOption.Add( 866,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeWdayInMinuteNx4));

            // 868 to 872 mirror 862 to 866 six IDs higher. 873 is left without an option getter,
            // like 867.
            m_fGetOption.Add( 868,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeWdayOutMonthNx4));
            m_fGetOption.Add( 869,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeWdayOutWeekNx4));
            m_fGetOption.Add( 870,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeWdayOutWdayNx4));
            m_fGetOption.Add( 871,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeWdayOutHourNx4));
            m_fGetOption.Add( 872,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeWdayOutMinuteNx4));

            // Only 874 to 877 of the DateIn group get option getters. 878 and 879 are skipped.
            m_fGetOption.Add(874,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeDateInMonthNx4));
            m_fGetOption.Add(875,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeDateInDateNx4));
            m_fGetOption.Add(876,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeDateInHourNx4));
            m_fGetOption.Add(877,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeDateInMinuteNx4));

            // 880 to 883 mirror 874 to 877 six IDs higher. 884 and 885 are skipped.
            m_fGetOption.Add(880,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeDateOutMonthNx4));
            m_fGetOption.Add(881,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeDateOutDateNx4));
            m_fGetOption.Add(882,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeDateOutHourNx4));
            m_fGetOption.Add(883,	new RecProperties.GetOptNone(this.GetOptSysDateSummerTimeDateOutMinuteNx4));

            // ネットワークカメラ設定
            m_fGetOption.Add(887,	new RecProperties.GetOptNone(this.GetOptNWCamSetProtocolNx4));

            // ネットワークカメラのセキュリティ設定
            m_fGetOption.Add(915,	new RecProperties.GetOptNone(this.GetOptNWCamSetSecuritySslNx4));
            // Among the camera security IDs 915 to 920, only 915 and 916 have option getters.
            m_fGetOption.Add(916,	new RecProperties.GetOptNone(this.GetOptNWCamSetSecurityEncryptNx4));

            // 事前録画スケジュール設定
            m_fGetOption[503] = new RecProperties.GetOptNone(this.GetOptRECEvtSchAdvschDateLayoutNx4);//日付表示
            // Every option handler in this method is a GetOptNone, whichever delegate type the
            // value getter at the same ID uses. For example, 923 and 924 are GetValInt_tIdx on the
            // value side.
            m_fGetOption.Add(923,	new RecProperties.GetOptNone(this.GetOptRECEvtSchAdvschTimeSchTblSchEnableNx4));
            m_fGetOption.Add(924,	new RecProperties.GetOptNone(this.GetOptRECEvtSchAdvschTimeSchTblEventEnableNx4));
            // 925 is the only plain-int value entry in the pre-recording block, and it also gets
            // an option getter.
            m_fGetOption.Add(925,	new RecProperties.GetOptNone(this.GetOptRECEvtSchQuickRecAudioNx4));
            // 507 and 508 are assigned by index amid the Add calls. Any handler the base put at
            // those IDs is overwritten.
            m_fGetOption[507] = new RecProperties.GetOptNone(this.GetOptRECEvtSchAdvschTimeSchTblAlmMailSendNx4);//アラーム送信
            // Like 507, this index assignment keeps the Nx4 handler at 508 whatever the base
            // registered there.
            m_fGetOption[508] = new RecProperties.GetOptNone(this.GetOptRECEvtSchAdvschTimeSchTblPANPSendNx4);//PANP送信

            // 525 and 528 replace inherited handlers by index. 926 and 927 are new IDs added with
            // Add.
            m_fGetOption[525] = new RecProperties.GetOptNone(this.GetOptRECEvtSchAdvRecCamAudioNx4);//音声
            // 528 is assigned by index for the same reason as 525 just above.
            m_fGetOption[528] = new RecProperties.GetOptNone(this.GetOptRECEvtSchAdvRecCamScheduleNx4);//スケジュール
            // 926 and 927 get option getters, but 928 does not, although all three have value
            // getters.
            m_fGetOption.Add(926,	new RecProperties.GetOptNone(this.GetOptRECEvtSchAdvRecCamEveRateNx4));
            // 927 is added the same way as 926 directly above.
            m_fGetOption.Add(927,	new RecProperties.GetOptNone(this.GetOptRECEvtSchAdvRecCamEmgRateNx4));

            // 動作録画スケジュール設定
            m_fGetOption.Add(929,	new RecProperties.GetOptNone(this.GetOptRECEvtEvntSpotViewNx4));


            // トラブルアラーム設定
            m_fGetOption[536] = new RecProperties.GetOptNone(this.GetOptRECEvtTrmAlmLogWriteNx4);//ログ記録
            // The trouble alarm uses 536, 537 and 539, skipping 538. The site block at 543, 544,
            // 546 and the command block at 550, 551, 553 follow the same pattern, each seven IDs
            // higher.
            m_fGetOption[537] = new RecProperties.GetOptNone(this.GetOptRECEvtTrmAlmAlmNoAlmOutNx4);//アラームアウト端子
            // 539 completes the trouble-alarm trio that begins at 536.
            m_fGetOption[539] = new RecProperties.GetOptNone(this.GetOptRECEvtTrmAlmAlmNoCamRecNx4);//カメラ録画

            // 閉塞アラーム設定
            m_fGetOption[543] = new RecProperties.GetOptNone(this.GetOptRECEvtSiteAlmLogWriteNx4);
            // These are 537 and 539 shifted by seven. 545 is left to the base class, matching the
            // skipped 538.
            m_fGetOption[544] = new RecProperties.GetOptNone(this.GetOptRECEvtSiteAlmAlmNoAlmOutNx4);
            // 546 is 539 plus seven.
            m_fGetOption[546] = new RecProperties.GetOptNone(this.GetOptRECEvtSiteAlmAlmNoCamRecNx4);

            // コマンドアラーム検出
            m_fGetOption[550] = new RecProperties.GetOptNone(this.GetOptRECEvtCmdAlmLogWriteNx4);
            // These are 544 and 546 shifted by seven. 552 is left to the base class.
            m_fGetOption[551] = new RecProperties.GetOptNone(this.GetOptRECEvtCmdAlmAlmNoAlmOutNx4);
            // 553 is 546 plus seven.
            m_fGetOption[553] = new RecProperties.GetOptNone(this.GetOptRECEvtCmdAlmAlmNoCamRecNx4);

            // タッチパネル操作アラーム設定
            m_fGetOption[558] = new RecProperties.GetOptNone(this.GetOptRECEvtFaceAlmLogWriteNx4);
            // 931 gets an option getter, while 932 and 933, which have value getters, do not.
            m_fGetOption.Add(931,	new RecProperties.GetOptNone(this.GetOptRECEvtFaceAlmAlmNoUseFormNx4));

            // SD録画設定
            m_fGetOption.Add(934,	new RecProperties.GetOptNone(this.GetOptRRECEvtEvntCommExtRecNx4));
            // 934 to 936 each get an option getter, matching their value entries at the same IDs.
            m_fGetOption.Add(935,	new RecProperties.GetOptNone(this.GetOptRECEvtEvntCommSdMemoryNx4));
            // 936 is plain on the value side, unlike 934 and 935.
            m_fGetOption.Add(936,	new RecProperties.GetOptNone(this.GetOptRECEvtEvntCommEmgTimeNx4));

            // サブストリーム録画設定
            m_fGetOption.Add(937,	new RecProperties.GetOptNone(this.GetOptRECEvtEvntCommSubStreamRecNx4));

            // 固定画質画像保存レート・固定ビットレートの表示・非表示を追加
            m_fGetOption.Add(938,	new RecProperties.GetOptNone(this.GetOptRECEvtEvntCommFixPreRateNx4));
            // 938 and 939 pair with the value getters registered at the same IDs.
            m_fGetOption.Add(939,	new RecProperties.GetOptNone(this.GetOptRECEvtEvntCommFixBitRateNx4));

            // 特定日検索設定
            m_fGetOption.Add(940,	new RecProperties.GetOptNone(this.GetOptRECEvtEvntCommSpecialDayMonthNx4));
            // All three special-day IDs, 940 to 942, get option getters.
            m_fGetOption.Add(941,	new RecProperties.GetOptNone(this.GetOptRECEvtEvntCommSpecialDayDayNx4));
            // 942 completes the 940 to 942 group.
            m_fGetOption.Add(942,	new RecProperties.GetOptNone(this.GetOptRECEvtEvntCommSpecialDayDateNx4));

            // モニタ設定
            m_fGetOption.Add(943,	new RecProperties.GetOptNone(this.GetOptDISPMainMoniCamTitleDispNx4));
            // Only 943 to 945 of the monitor block get option getters. 946 to 952 have value
            // getters only.
            m_fGetOption.Add(944,	new RecProperties.GetOptNone(this.GetOptDISPMainMoniSeqModeNx4));
            // 945 is the last monitor ID with an option getter.
            m_fGetOption.Add(945,	new RecProperties.GetOptNone(this.GetOptDISPMainMoniDurationNx4));

            // ライブ/ブラウザ表示設定
            m_fGetOption.Add(953,	new RecProperties.GetOptNone(this.GetOptDIPSLiveMoniCamTitleDispNx4));
            // 569 is assigned by index, so the Nx4 handler replaces any inherited one at that ID.
            m_fGetOption[569] = new RecProperties.GetOptNone(this.GetOptDISPLiveMoniModeNx4);
            // 955 and 957 lie in the new range but are assigned by index rather than Add. Unlike
            // the Add calls, they do not depend on the slot being empty.
            m_fGetOption[955] = new RecProperties.GetOptNone(this.GetOptDISPBrowserGroupDispNx4);
            // 957 is indexed on the value side, but its option handler here is a GetOptNone like
            // all the others.
            m_fGetOption[957] = new RecProperties.GetOptNone(this.DISPBrowserGroupNoNx4);

            // 共通設定
            m_fGetOption[959] = new RecProperties.GetOptNone(this.GetOptDISPCommonAudioHoldNx4);
            // 959 and 960 are also assigned by index within the new range. 961 has no option
            // getter.
            m_fGetOption[960] = new RecProperties.GetOptNone(this.GetOptDISPCommonNtscPalNx4);

            // ネットワーク設定
            m_fGetOption.Add(962,	new RecProperties.GetOptNone(this.GetOptNWNwBaseInterNetModeNx4));
            // 962 to 966 get option getters, including 964, which is indexed on the value side.
            m_fGetOption.Add(963,	new RecProperties.GetOptNone(this.GetOptNWNwBaseIpSetAccTimeNx4));
            m_fGetOption.Add(964,	new RecProperties.GetOptNone(this.GetOptNWNwBaseIpAdrLineSpeedNx4));
            m_fGetOption.Add(965,	new RecProperties.GetOptNone(this.GetOptNWNwBaseIpAdr6UseNx4));
            m_fGetOption.Add(966,	new RecProperties.GetOptNone(this.GetOptNWNwDNSv6ModeNx4));
            // 604 and 621 are inherited IDs replaced by index in the middle of the new-range Add
            // calls.
            m_fGetOption[604] = new RecProperties.GetOptNone(this.GetOptNWNwDdnsModeNx4);
            m_fGetOption[621] = new RecProperties.GetOptNone(this.GetOptNWNwMailSslNx4);
            // 970 gets an option getter. 967 to 969 and 971 do not.
            m_fGetOption.Add(970,	new RecProperties.GetOptNone(this.GetOptNWNwPortForwardingModeNx4));

            // PC SSL
            m_fGetOption.Add(972,	new RecProperties.GetOptNone(this.GetOptNWNwSecurityPcSslNx4));

            // アカウント操作
            m_fGetOption[656] = new RecProperties.GetOptNone(this.GetOptUSRUsrBaseNWHostNx4);
            // 669, 674, 679 and 680 replace inherited handlers by index. Only 974 is a new ID.
            m_fGetOption[669] = new RecProperties.GetOptNone(this.GetOptUSRAddAdminStartMoniNx4);
            m_fGetOption[674] = new RecProperties.GetOptNone(this.GetOptUSRAddUserStartMoniNx4);
            m_fGetOption[679] = new RecProperties.GetOptNone(this.GetOptUSRAddHostLevelNx4);
            m_fGetOption[680] = new RecProperties.GetOptNone(this.GetOptUSRAddHostStartMoniNx4);
            // 974 is the only value entry in the account block. Its getter is GetValInt_Idx, while
            // the option handler here is GetOptNone.
            m_fGetOption.Add(974,	new RecProperties.GetOptNone(this.GetOptUSRAddHostStartMoniEditNx4));

            // HDDメンテナンス
            m_fGetOption[685] = new RecProperties.GetOptNone(this.GetOptMAINTHDDAutoDelNx4);

            // メンテナンス
            m_fGetOption.Add(975,	new RecProperties.GetOptNone(this.GetOptMAINTSafeTermTimeNx4));
            // 976 is the last ID in both tables.
            m_fGetOption.Add(976,	new RecProperties.GetOptNone(this.GetOptMAINTHddPowerSaveNx4));
        }
    }
}
