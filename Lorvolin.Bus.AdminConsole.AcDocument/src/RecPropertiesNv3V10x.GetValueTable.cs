/*
 * Builds the NV3 class's table that maps numeric setting IDs to getter delegates, on top of
 * whatever the parent class registers. The override first lets the base version fill m_fGetValue,
 * then adds one entry per ID. Each getter is wrapped in a delegate type that matches its value
 * (int, bool, string or byte array) and its parameter form (plain, _Idx, _dIdx or _tIdx). A caller
 * can then reach a setting's getter through its ID rather than its method name. Lookups of these
 * IDs can find an entry only after this method has run.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// NV3システムの設定値を管理するクラス
    /// </summary>
    public partial class RecPropertiesNv3V10x : RecPropertiesNv2V21x
    {
        /// <summary>
        /// *設定取得用デリゲートテーブルの作成.
        /// </summary>
        protected override void CreateGetValueTable()
        {
            // The parent's registration runs before the NV3 entries, so the table ends up holding
            // the base entries plus the IDs below. Without this call only the NV3 IDs would be
            // present. Because the base runs first, an ID added here that the base already uses
            // would collide in m_fGetValue, so new IDs must be checked against both tables.
            base.CreateGetValueTable();

            // セットアップ情報
            m_fGetValue.Add(477,new GetValInt(GetValSetupVerModelNv3));
            // Each Add pairs a numeric ID (the key) with a delegate (the value). The delegate type
            // named in the new expression must accept the getter's signature or the code does not
            // compile. So changing what a getter returns or takes means changing its delegate type
            // on this line too.
            m_fGetValue.Add(478,new GetValInt(GetValSetupVerInfoNv3));
            // IDs 477 to 481 are consecutive, but the system group below goes back to 461 and 441.
            // Add order here does not follow ID order, because entries are addressed by their key
            // and not by their position.
            m_fGetValue.Add(479, new GetValInt(GetValSetupVerMaxChNv3));
            m_fGetValue.Add(480, new GetValInt(GetValSetupVerRegionNv3));
            // All five setup entries share the plain GetValInt type. An entry moves to a suffixed
            // type such as GetValInt_Idx only when its getter's parameter list changes to match
            // that type.
            m_fGetValue.Add(481, new GetValInt(GetValSetupVerCheckSumNv3));
            // システム
            m_fGetValue.Add(461, new GetValInt(GetValSysBasLangageNv3));
            // 441 sits well below the setup IDs and 461 just above the base range. A new ID
            // therefore cannot be taken as the next number in a block; it has to be checked
            // against every key in this table and the base table.
            m_fGetValue.Add(441, new GetValInt(GetValSysDateTimeZoneNv3));
            // This is the first GetValBool in the table. Code that reads ID 483 gets a GetValBool
            // delegate rather than a GetValInt, so it must treat the entry as that type.
            m_fGetValue.Add(483, new GetValBool(GetValSysDateTimeAdjModeNv3));
            // ネットワーク
            m_fGetValue.Add(462, new GetValInt(GetValNwCamPortNv3));
            // The camera network IDs interleave: 462, then 482, then 463, and the per-camera
            // entries begin at 484.
            m_fGetValue.Add(482, new GetValInt(GetValNwCamStartAdrNv3));
            m_fGetValue.Add(463, new GetValInt(GetValNwCamAllotNv3));
            // From 484 on, the entries use _Idx delegate types. Their getters take a different
            // parameter list from the plain ones. The _Idx shape is shared by int, string and
            // byte-array values and differs only in the leading type name.
            m_fGetValue.Add(484, new GetValInt_Idx(GetValNWCamSetFindResultNv3));
            m_fGetValue.Add(485, new GetValInt_Idx(GetValNWCamSetStatusNv3));
            m_fGetValue.Add(486, new GetValInt_Idx(GetValNWCamSetChkBoxNv3));
            m_fGetValue.Add(487, new GetValString_Idx(GetValNWCamSetModelNameNv3));
            // 494 is registered between 487 and 488, out of numeric order, and carries the
            // existing tag. Its place in the call list does not change how it is found; only the
            // key 494 does.
            m_fGetValue.Add(494, new GetValInt_Idx(GetValNWCamSetRegAdmStsNv3));  //### NV3 change ###
            m_fGetValue.Add(488, new GetValInt_Idx(GetValNWCamSetCamModelNv3));
            m_fGetValue.Add(489, new GetValString_Idx(GetValNWCamSetCamAdrNv3));
            // The camera address at 489 is registered as a string, while 490 returns bytes through
            // GetValArrayByte_Idx. Readers of these two IDs therefore use two different delegate
            // types.
            m_fGetValue.Add(490, new GetValArrayByte_Idx(GetValNWCamSetCamMACAdrNv3));
            m_fGetValue.Add(491, new GetValInt_Idx(GetValNWCamSetCamPortNumNv3));
            m_fGetValue.Add(492, new GetValString_Idx(GetValNWCamSetUserNameNv3));
            m_fGetValue.Add(493, new GetValString_Idx(GetValNWCamSetPasswordNv3));
            // スケジュール録画
            m_fGetValue.Add(495, new GetValInt_Idx(GetValRESQDateLayoutNv3));
            // Every ID from 495 to 502 uses GetValInt_Idx, so all eight getters share one indexed
            // signature.
            m_fGetValue.Add(496, new GetValInt_Idx(GetValRESQDiskSaveNv3));
            m_fGetValue.Add(497, new GetValInt_Idx(GetValRESQAlmMailSendNv3));
            m_fGetValue.Add(498, new GetValInt_Idx(GetValRESQPANPSendNv3));
            // Start and end times are split into separate hour and minute IDs (499–502) rather
            // than one time value, so a full range takes four lookups.
            m_fGetValue.Add(499, new GetValInt_Idx(GetValRESQStHourNv3));
            m_fGetValue.Add(500, new GetValInt_Idx(GetValRESQStMinNv3));
            m_fGetValue.Add(501, new GetValInt_Idx(GetValRESQEnHourNv3));
            m_fGetValue.Add(502, new GetValInt_Idx(GetValRESQEnMinNv3));
            // 予約録画
            m_fGetValue.Add(503, new GetValInt_dIdx(GetValRESADateLayoutNv3));
            // In the reserved-recording group the delegate shape changes three times. 503 uses
            // _dIdx, 504–505 use _Idx, and 506–519 use _tIdx. Each getter must keep the parameter
            // form of its own type.
            m_fGetValue.Add(504, new GetValInt_Idx(GetValRESAPosttimeNv3));
            m_fGetValue.Add(505, new GetValInt_Idx(GetValRESAPreTimetNv3));
            // 506–512 and 513–519 are two parallel runs of seven IDs in the same field order: disk
            // save, alarm mail, PANP, start hour, start minute, end hour, end minute. The getter
            // names differ only by Sch versus Evt. For example, Evt start hour 516 equals Sch
            // start hour 509 plus 7, and keeping the two runs aligned keeps that offset true.
            m_fGetValue.Add(506, new GetValInt_tIdx(GetValRESATimeSchTblDiskSaveNv3));
            m_fGetValue.Add(507, new GetValInt_tIdx(GetValRESATimeSchTblAlmMailSendNv3));
            m_fGetValue.Add(508, new GetValInt_tIdx(GetValRESATimeSchTblPANPSendNv3));
            m_fGetValue.Add(509, new GetValInt_tIdx(GetValRESATimeSchTblStHourNv3));
            m_fGetValue.Add(510, new GetValInt_tIdx(GetValRESATimeSchTblStMinNv3));
            m_fGetValue.Add(511, new GetValInt_tIdx(GetValRESATimeSchTblEnHourNv3));
            m_fGetValue.Add(512, new GetValInt_tIdx(GetValRESATimeSchTblEnMinNv3));
            // This Evt run repeats the Sch run's delegate type _tIdx for all seven IDs. A getter
            // added to one run without a matching entry in the other would break the plus-7
            // pairing.
            m_fGetValue.Add(513, new GetValInt_tIdx(GetValRESATimeEvtTblDiskSaveNv3));
            m_fGetValue.Add(514, new GetValInt_tIdx(GetValRESATimeEvtTblAlmMailSendNv3));
            m_fGetValue.Add(515, new GetValInt_tIdx(GetValRESATimeEvtTblPANPSendNv3));
            m_fGetValue.Add(516, new GetValInt_tIdx(GetValRESATimeEvtTblStHourNv3));
            m_fGetValue.Add(517, new GetValInt_tIdx(GetValRESATimeEvtTblStMinNv3));
            m_fGetValue.Add(518, new GetValInt_tIdx(GetValRESATimeEvtTblEnHourNv3));
            m_fGetValue.Add(519, new GetValInt_tIdx(GetValRESATimeEvtTblEnMinNv3));
            // 録画
            m_fGetValue.Add(520, new GetValInt(GetValRESQRRateNv3));
            // 520 and 521 are device-wide plain ints. 522 to 528 repeat per index through
            // GetValInt_Idx, and their getter names carry the RESARCam prefix.
            m_fGetValue.Add(521, new GetValInt(GetValRESQRRateQualityNv3));
            m_fGetValue.Add(522, new GetValInt_Idx(GetValRESARCamRateNv3));
            m_fGetValue.Add(523, new GetValInt_Idx(GetValRESARCamResolveNv3));
            m_fGetValue.Add(524, new GetValInt_Idx(GetValRESARCamQualityNv3));
            m_fGetValue.Add(525, new GetValInt_Idx(GetValRESARCamAudioNv3));
            m_fGetValue.Add(526, new GetValInt_Idx(GetValRESARCamSchRecNv3));
            m_fGetValue.Add(527, new GetValInt_Idx(GetValRESARCamDiskSaveNv3));
            m_fGetValue.Add(528, new GetValInt_Idx(GetValRESARCamScheduleNv3));
            // 警報
            m_fGetValue.Add(529, new GetValInt(GetValREEAlmOutTimeNv3));
            // 529 to 533 are unindexed alarm settings. The per-source alarm groups start at 534.
            m_fGetValue.Add(530, new GetValInt(GetValREEAlmBuzzNv3));
            m_fGetValue.Add(531, new GetValInt(GetValREEAlmAutoResetNv3));
            m_fGetValue.Add(532, new GetValInt(GetValREEAlmMessageNv3));
            m_fGetValue.Add(533, new GetValInt(GetValREEMainMoniSpotNv3));
            // The Trm, Site and Cmd groups each take seven consecutive IDs in the same order.
            // First come three plain ints (alarm mode, Toukei mode, log write), then two _Idx ints
            // (alarm out, alarm in), then two _dIdx ints (camera rec, camera preset). So Site's
            // alarm-in 545 is Trm's 538 plus 7, and Cmd's 552 is 538 plus 14.
            m_fGetValue.Add(534, new GetValInt(GetValRETrmAlmAlmModeNv3));
            m_fGetValue.Add(535, new GetValInt(GetValRETrmAlmToukeiModeNv3));
            m_fGetValue.Add(536, new GetValInt(GetValRETrmAlmLogWriteNv3));
            m_fGetValue.Add(537, new GetValInt_Idx(GetValRETrmAlmAlmNoAlmOutNv3));
            m_fGetValue.Add(538, new GetValInt_Idx(GetValRETrmAlmAlmNoAlmInNv3));
            // Camera rec and camera preset use _dIdx, unlike the _Idx alarm out and alarm in just
            // above. Their getters therefore take the _dIdx parameter form.
            m_fGetValue.Add(539, new GetValInt_dIdx(GetValRETrmAlmAlmNoCamRecNv3));
            m_fGetValue.Add(540, new GetValInt_dIdx(GetValRETrmAlmAlmNoCamPresetNv3));
            // The Site group begins at 541 and follows the Trm layout field for field.
            m_fGetValue.Add(541, new GetValInt(GetValRESiteAlmAlmModeNv3));
            m_fGetValue.Add(542, new GetValInt(GetValRESiteAlmToukeiModeNv3));
            m_fGetValue.Add(543, new GetValInt(GetValRESiteAlmLogWriteNv3));
            m_fGetValue.Add(544, new GetValInt_Idx(GetValRESiteAlmAlmNoAlmOutNv3));
            m_fGetValue.Add(545, new GetValInt_Idx(GetValRESiteAlmAlmNoAlmInNv3));
            m_fGetValue.Add(546, new GetValInt_dIdx(GetValRESiteAlmAlmNoCamRecNv3));
            m_fGetValue.Add(547, new GetValInt_dIdx(GetValRESiteAlmAlmNoCamPresetNv3));
            // The Cmd group begins at 548 with the same seven-field layout.
            m_fGetValue.Add(548, new GetValInt(GetValRECmdAlmAlmModeNv3));
            m_fGetValue.Add(549, new GetValInt(GetValRECmdAlmToukeiModeNv3));
            m_fGetValue.Add(550, new GetValInt(GetValRECmdAlmLogWriteNv3));
            m_fGetValue.Add(551, new GetValInt_Idx(GetValRECmdAlmAlmNoAlmOutNv3));
            m_fGetValue.Add(552, new GetValInt_Idx(GetValRECmdAlmAlmNoAlmInNv3));
            m_fGetValue.Add(553, new GetValInt_dIdx(GetValRECmdAlmAlmNoCamRecNv3));
            m_fGetValue.Add(554, new GetValInt_dIdx(GetValRECmdAlmAlmNoCamPresetNv3));
            // The Face group spans eight IDs, 555 to 562. Its alarm out, alarm in, camera rec and
            // camera preset entries sit at 559–562.
            m_fGetValue.Add(555, new GetValInt(GetValREFaceAlmAlmModeNv3));
            m_fGetValue.Add(556, new GetValInt(GetValREFaceAlmAlmModeNv3));
            m_fGetValue.Add(557, new GetValInt(GetValREFaceAlmToukeiModeNv3));
            m_fGetValue.Add(558, new GetValInt(GetValREFaceAlmLogWriteNv3));
            m_fGetValue.Add(559, new GetValInt_Idx(GetValREFaceAlmAlmNoAlmOutNv3));
            m_fGetValue.Add(560, new GetValInt_Idx(GetValREFaceAlmAlmNoAlmInNv3));
            m_fGetValue.Add(561, new GetValInt_dIdx(GetValREFaceAlmAlmNoCamRecNv3));
            m_fGetValue.Add(562, new GetValInt_dIdx(GetValREFaceAlmAlmNoCamPresetNv3));
            // 563 to 565 are plain ints for the common event settings and close the alarm range.
            m_fGetValue.Add(563, new GetValInt(GetValREEvntCommRecModeNv3));
            m_fGetValue.Add(564, new GetValInt(GetValREEvntCommAlmHoldNv3));
            m_fGetValue.Add(565, new GetValInt(GetValREEvntCommSiteAlmPortNv3));
            // 表示
            m_fGetValue.Add(566, new GetValInt(GetValDISPMainMoniCamTimePosiNv3));
            // The display group mixes types. 566–567 and 569–571 are ints, 568 is an indexed
            // string, 573 is an indexed int, and 586 is an indexed bool. The rest, 572 and 574–585
            // except 578, are plain bools.
            m_fGetValue.Add(567, new GetValInt(GetValDISPMainMoniCamTitlePosiNv3));
            // The camera title string is read per index through GetValString_Idx, while the time
            // and title positions above and below it are single ints.
            m_fGetValue.Add(568, new GetValString_Idx(GetValDISPMainMoniCamTitleCamDispTitleNv3));
            m_fGetValue.Add(569, new GetValInt(GetValDISPLiveMoniModeNv3));
            m_fGetValue.Add(570, new GetValInt(GetValDISPLiveMoniModeNv3));
            m_fGetValue.Add(571, new GetValInt(GetValDISPLiveMoniDurationNv3));
            m_fGetValue.Add(572, new GetValBool(GetValDISPLiveMoniSecretViewNv3));
            m_fGetValue.Add(573, new GetValInt_Idx(GetValDISPLiveMoniLiveSeqNv3));
            // Among the common display settings from 574 to 585, 578 is the only int; the others
            // return flags through GetValBool.
            m_fGetValue.Add(574, new GetValBool(GetValDISPCommonDispDimNv3));
            m_fGetValue.Add(575, new GetValBool(GetValDISPCommonDispOffNv3));
            m_fGetValue.Add(576, new GetValBool(GetValDISPCommonEventDimClearNv3));
            m_fGetValue.Add(577, new GetValBool(GetValDISPCommonErrorDimClearNv3));
            m_fGetValue.Add(578, new GetValInt(GetValDISPCommonAudioHoldNv3));
            m_fGetValue.Add(579, new GetValBool(GetValDISPCommonAutoHiddenNv3));
            m_fGetValue.Add(580, new GetValBool(GetValDISPCommonHighResolutionNv3));
            m_fGetValue.Add(581, new GetValBool(GetValDISPCommonFitModeMoniNv3));
            m_fGetValue.Add(582, new GetValBool(GetValDISPCommonFitModeNetNv3));
            m_fGetValue.Add(583, new GetValBool(GetValDISPCommonSubDetectNv3));
            m_fGetValue.Add(584, new GetValBool(GetValDISPCommonLiveOffNv3));
            m_fGetValue.Add(585, new GetValBool(GetValDISPCommonSubTitleOffNv3));
            // 586 is the only indexed bool in the display group.
            m_fGetValue.Add(586, new GetValBool_Idx(GetValDISPCommonScreenSelNv3));
            // ネットワーク
            m_fGetValue.Add(587, new GetValInt(GetValNWNwBaseLineSpeedNv3));
            // The second network group starts at 587 and runs without gaps to 651.
            m_fGetValue.Add(588, new GetValInt(GetValNWNwBaseNetCtrlNv3));
            m_fGetValue.Add(589, new GetValBool(GetValNWNwBaseFTPAlterNv3));
            m_fGetValue.Add(590, new GetValInt(GetValNWNwBaseFtpPortNv3));
            m_fGetValue.Add(591, new GetValInt(GetValNWNwBaseHttpPortNv3));
            // The IPv4 address, mask and gateway (592–594) are per-index byte arrays, and IPv4
            // DHCP mode (595) is a per-index bool. The IPv6 address and gateway (598–599) use the
            // unindexed GetValArrayByte, so by delegate type only the IPv4 entries take an index.
            m_fGetValue.Add(592, new GetValArrayByte_Idx(GetValNWNwBaseIpAdr4IpAdrNv3));
            m_fGetValue.Add(593, new GetValArrayByte_Idx(GetValNWNwBaseIpAdr4NetMaskNv3));
            m_fGetValue.Add(594, new GetValArrayByte_Idx(GetValNWNwBaseIpAdr4GateWayNv3));
            m_fGetValue.Add(595, new GetValBool_Idx(GetValNWNwBaseIpAdr4DhcpModeNv3));
            m_fGetValue.Add(596, new GetValBool(GetValNWNwBaseIpAdr6ModeNv3));
            // The IPv6 mode at 596 is a bool, and its prefix length is a plain int apart from the
            // address bytes.
            m_fGetValue.Add(597, new GetValInt(GetValNWNwBaseIpAdr6PrefixLenNv3));
            m_fGetValue.Add(598, new GetValArrayByte(GetValNWNwBaseIpAdr6IpAdrNv3));
            m_fGetValue.Add(599, new GetValArrayByte(GetValNWNwBaseIpAdr6GateWayNv3));
            m_fGetValue.Add(600, new GetValInt(GetValNWNwDNSModeNv3));
            // The DNS server addresses 601–602 are strings, not byte arrays like the IP entries
            // above, so readers receive text here.
            m_fGetValue.Add(601, new GetValString(GetValNWNwDNSPrimaryAdrNv3));
            m_fGetValue.Add(602, new GetValString(GetValNWNwDNSSecondaryAdrNv3));
            m_fGetValue.Add(603, new GetValString(GetValNWNwDNSDomainNameNv3));
            m_fGetValue.Add(604, new GetValInt(GetValNWNwDdnsModeNv3));
            // 605–607 are three enable flags. Three parallel groups follow: Tr069 at 608, ViewNet
            // at 612 and Update at 616. Each starts with an access interval int and a registration
            // status int. Tr069 and ViewNet then have two URL strings each, and Update has one
            // host name string.
            m_fGetValue.Add(605, new GetValBool(GetValNWNwDdnsTr069EnableNv3));
            m_fGetValue.Add(606, new GetValBool(GetValNWNwDdnsViewNetEnableNv3));
            m_fGetValue.Add(607, new GetValBool(GetValNWNwDdnsUpdateEnableNv3));
            m_fGetValue.Add(608, new GetValInt(GetValNWNwDdnsTr069AccessIntervalNv3));
            m_fGetValue.Add(609, new GetValInt(GetValNWNwDdnsTr069RegistStatusNv3));
            m_fGetValue.Add(610, new GetValString(GetValNWNwDdnsTr069RecorderURLNv3));
            m_fGetValue.Add(611, new GetValString(GetValNWNwDdnsTr069ServiceURLNv3));
            m_fGetValue.Add(612, new GetValInt(GetValNWNwDdnsViewNetAccessIntervalNv3));
            m_fGetValue.Add(613, new GetValInt(GetValNWNwDdnsViewNetRegistStatusNv3));
            m_fGetValue.Add(614, new GetValString(GetValNWNwDdnsViewNetRecorderURLNv3));
            m_fGetValue.Add(615, new GetValString(GetValNWNwDdnsViewNetServiceURLNv3));
            m_fGetValue.Add(616, new GetValInt(GetValNWNwDdnsUpdateAccessIntervalNv3));
            m_fGetValue.Add(617, new GetValInt(GetValNWNwDdnsUpdateRegistStatusNv3));
            m_fGetValue.Add(618, new GetValString(GetValNWNwDdnsUpdateHostNameNv3));

            // The mail settings run from 619 to 629. Port, auth check and SSL are ints; server
            // addresses and credentials are strings. 627–629 are the only indexed mail entries:
            // one address string and two int flags per index.
            m_fGetValue.Add(619, new GetValInt(GetValNWNwMailSmtpPortNv3));
            m_fGetValue.Add(620, new GetValInt(GetValNWNwMailAuthCheckNv3));
            m_fGetValue.Add(621, new GetValInt(GetValNWNwMailSslNv3));
            m_fGetValue.Add(622, new GetValString(GetValNWNwMailSmtpSvrAdrNv3));
            m_fGetValue.Add(623, new GetValString(GetValNWNwMailPopSvrAdrNv3));
            m_fGetValue.Add(624, new GetValString(GetValNWNwMailUserNameNv3));
            m_fGetValue.Add(625, new GetValString(GetValNWNwMailPasswordNv3));
            m_fGetValue.Add(626, new GetValString(GetValNWNwMailFromMailAdrNv3));
            m_fGetValue.Add(627, new GetValString_Idx(GetValNWNwMailToMailAdrMailAdrNv3));
            m_fGetValue.Add(628, new GetValInt_Idx(GetValNWNwMailToMailAdrErrorNv3));
            m_fGetValue.Add(629, new GetValInt_Idx(GetValNWNwMailToMailAdrAlarmNv3));
            // The PANP entries 630–632 are a protocol int, a retry count int and a per-index
            // address string.
            m_fGetValue.Add(630, new GetValInt(GetValNWNwPanpPanpProtNv3));
            m_fGetValue.Add(631, new GetValInt(GetValNWNwPanpRetryCountNv3));
            m_fGetValue.Add(632, new GetValString_Idx(GetValNWNwPanpToPanpAdrPanpAdrNv3));
            // NTP mode 633 is a bool, followed by two unindexed server address strings at 634–635.
            m_fGetValue.Add(633, new GetValBool(GetValNWNwNtpModeNv3));
            m_fGetValue.Add(634, new GetValString(GetValNWNwNtpSvrAdrNv3));
            m_fGetValue.Add(635, new GetValString(GetValNWNwNtpSvrAdr2Nv3));
            // The SNMP entries 636–639 are four unindexed strings.
            m_fGetValue.Add(636, new GetValString(GetValNWNwSnmpCommunityNv3));
            m_fGetValue.Add(637, new GetValString(GetValNWNwSnmpContactNv3));
            m_fGetValue.Add(638, new GetValString(GetValNWNwSnmpSystemNameNv3));
            m_fGetValue.Add(639, new GetValString(GetValNWNwSnmpLocationNv3));
            // The FTP entries 640–647 mix strings (server, user, password, directory) and ints
            // (control mode, alarm send and the pre/post send times).
            m_fGetValue.Add(640, new GetValString(GetValNWNwFtpFtpSvrAdrNv3));
            m_fGetValue.Add(641, new GetValString(GetValNWNwFtpUserNameNv3));
            m_fGetValue.Add(642, new GetValString(GetValNWNwFtpPasswordNv3));
            m_fGetValue.Add(643, new GetValInt(GetValNWNwFtpCtrlModeNv3));
            m_fGetValue.Add(644, new GetValString(GetValNWNwFtpFtpAlmSndSvrDirNameNv3));
            m_fGetValue.Add(645, new GetValInt(GetValNWNwFtpFtpAlmSndAlterNv3));
            m_fGetValue.Add(646, new GetValInt(GetValNWNwFtpFtpAlmSndSndTimePreSendNv3));
            m_fGetValue.Add(647, new GetValInt(GetValNWNwFtpFtpAlmSndSndTimePostSendNv3));
            // The proxy entries 648–651 are two ints followed by two address strings.
            m_fGetValue.Add(648, new GetValInt(GetValNWNwProxyProxyNv3));
            m_fGetValue.Add(649, new GetValInt(GetValNWNwProxyProxyPortNv3));
            m_fGetValue.Add(650, new GetValString(GetValNWNwProxyProxyAdrNv3));
            m_fGetValue.Add(651, new GetValString(GetValNWNwProxyProxyExceptAdrNv3));

            // ユーザ管理
            m_fGetValue.Add(652, new GetValBool(GetValUSRUsrBaseAutoLoginNv3));
            // In user management, 652–656 are unindexed. 657–663 are per-index bool level
            // permissions. 664 is the only GetValBool_dIdx in the table.
            m_fGetValue.Add(653, new GetValBool(GetValUSRUsrBaseEasyLoginNv3));
            m_fGetValue.Add(654, new GetValInt(GetValUSRUsrBaseAutoLogoutNv3));
            m_fGetValue.Add(655, new GetValBool(GetValUSRUsrBaseNWUserNv3));
            m_fGetValue.Add(656, new GetValBool(GetValUSRUsrBaseNWHostNv3));
            m_fGetValue.Add(657, new GetValBool_Idx(GetValUSRLevelLiveCtrlNv3));
            m_fGetValue.Add(658, new GetValBool_Idx(GetValUSRLevelCamCtrlNv3));
            m_fGetValue.Add(659, new GetValBool_Idx(GetValUSRLevelPlaySrchNv3));
            m_fGetValue.Add(660, new GetValBool_Idx(GetValUSRLevelCopyNv3));
            m_fGetValue.Add(661, new GetValBool_Idx(GetValUSRLevelAlarmResetNv3));
            m_fGetValue.Add(662, new GetValBool_Idx(GetValUSRLevelErrorResetNv3));
            m_fGetValue.Add(663, new GetValBool_Idx(GetValUSRLevelSetupRWNv3));
            m_fGetValue.Add(664, new GetValBool_dIdx(GetValUSRCamPratitionCamDispNv3));
            // 665–669 (AddAdmin) and 670–674 (AddUser) are parallel runs of five: user name,
            // password, registered flag, level and start monitor. Each user field is therefore its
            // admin field plus 5; for example, AddUser level 673 equals AddAdmin level 668 plus 5.
            m_fGetValue.Add(665, new GetValString_Idx(GetValUSRAddAdminUserNameNv3));
            m_fGetValue.Add(666, new GetValString_Idx(GetValUSRAddAdminPasswordNv3));
            m_fGetValue.Add(667, new GetValBool_Idx(GetValUSRAddAdminRegNv3));
            m_fGetValue.Add(668, new GetValInt_Idx(GetValUSRAddAdminLevelNv3));
            m_fGetValue.Add(669, new GetValInt_Idx(GetValUSRAddAdminStartMoniNv3));
            m_fGetValue.Add(670, new GetValString_Idx(GetValUSRAddUserUserNameNv3));
            m_fGetValue.Add(671, new GetValString_Idx(GetValUSRAddUserPasswordNv3));
            m_fGetValue.Add(672, new GetValBool_Idx(GetValUSRAddUserRegNv3));
            m_fGetValue.Add(673, new GetValInt_Idx(GetValUSRAddUserLevelNv3));
            m_fGetValue.Add(674, new GetValInt_Idx(GetValUSRAddUserStartMoniNv3));
            // 675 and 676 are single strings read without an index, unlike the per-index user
            // names above.
            m_fGetValue.Add(675, new GetValString(GetValUSRPsdUserUserNameNv3));
            m_fGetValue.Add(676, new GetValString(GetValUSRAutoLoginUserUserNameNv3));
            // The host entries 677–680 follow the user pattern with the address string in place of
            // name and password: address, registered flag, level and start monitor.
            m_fGetValue.Add(677, new GetValString_Idx(GetValUSRAddHostHostAdrNv3));
            m_fGetValue.Add(678, new GetValBool_Idx(GetValUSRAddHostRegNv3));
            m_fGetValue.Add(679, new GetValInt_Idx(GetValUSRAddHostLevelNv3));
            m_fGetValue.Add(680, new GetValInt_Idx(GetValUSRAddHostStartMoniNv3));

            // メンテナンス
            m_fGetValue.Add(681, new GetValInt(GetValMAINTErrorBuzzerNv3));
            // All maintenance entries 681–695 are unindexed. 686–687 are bools and the rest are
            // ints.
            m_fGetValue.Add(682, new GetValInt(GetValMAINTErrorOutNv3));
            m_fGetValue.Add(683, new GetValInt(GetValMAINTNwLinkCheckNv3));
            m_fGetValue.Add(684, new GetValInt(GetValMAINTHourMeterWarnNv3));
            m_fGetValue.Add(685, new GetValInt(GetValMAINTHDDAutoDelNv3));
            m_fGetValue.Add(686, new GetValBool(GetValMAINTPasswordRequiredNv3));
            m_fGetValue.Add(687, new GetValBool(GetValMAINTAutoSetTimeNv3));
            // 688–691 (DiskEnd) and 692–695 (DiskRest) are parallel quartets ordered Normal,
            // Event, DVD, SD, so each Rest ID is its End ID plus 4. For example, DiskRest SD 695
            // equals DiskEnd SD 691 plus 4.
            m_fGetValue.Add(688, new GetValInt(GetValMAINTDiskEndNormalNv3));
            m_fGetValue.Add(689, new GetValInt(GetValMAINTDiskEndEventNv3));
            m_fGetValue.Add(690, new GetValInt(GetValMAINTDiskEndDVDNv3));
            m_fGetValue.Add(691, new GetValInt(GetValMAINTDiskEndSDNv3));
            m_fGetValue.Add(692, new GetValInt(GetValMAINTDiskRestNormalNv3));
            m_fGetValue.Add(693, new GetValInt(GetValMAINTDiskRestEventNv3));
            m_fGetValue.Add(694, new GetValInt(GetValMAINTDiskRestDVDNv3));
            m_fGetValue.Add(695, new GetValInt(GetValMAINTDiskRestSDNv3));

            // シーケンス設定
            m_fGetValue.Add(696, new GetValInt_dIdx(GetValSCRCTtblTimeStHourNv3));
            // The sequence settings 696–742 all use GetValInt_dIdx, and 743–745 switch to
            // GetValInt_Idx.
            m_fGetValue.Add(697, new GetValInt_dIdx(GetValSCRCTtblTimeStMinNv3));
            m_fGetValue.Add(698, new GetValInt_dIdx(GetValSCRCTtblTimeEnHourNv3));
            m_fGetValue.Add(699, new GetValInt_dIdx(GetValSCRCTtblTimeEnMinNv3));
            m_fGetValue.Add(700, new GetValInt_dIdx(GetValSCRCTtblTimeScheduleRecModeNv3));
            m_fGetValue.Add(701, new GetValInt_dIdx(GetValSCRCTtblTimeEventModeNv3));
            m_fGetValue.Add(702, new GetValInt_dIdx(GetValSCRCTtblTimeFtpAlmSendNv3));
            m_fGetValue.Add(703, new GetValInt_dIdx(GetValSCRCTtblTimePanpSendNv3));
            m_fGetValue.Add(704, new GetValInt_dIdx(GetValSCRCTtblTimeAlmMailSendNv3));
            m_fGetValue.Add(705, new GetValInt_dIdx(GetValSCRCTtblTimeAlmMessageNv3));
            m_fGetValue.Add(706, new GetValInt_dIdx(GetValSCRCTtblTimeDiskSaveNv3));
            // 707–742 hold six modes in this order: Live, ManualRec, SchRec, EvntPreRec,
            // EvntPostRec, SDRec. Each mode has six fields in the same order: Rate, CamRate,
            // Audio, Resolve, Quality, Time. So a field sits at 707 plus 6 times the mode position
            // plus the field position, both counted from 0. For example, SchRec Quality is 707 +
            // 12 + 4 = 723, which matches its entry below.
            m_fGetValue.Add(707, new GetValInt_dIdx(GetValSCRCRCamLiveRateNv3));
            m_fGetValue.Add(708, new GetValInt_dIdx(GetValSCRCRCamLiveCamRateNv3));
            m_fGetValue.Add(709, new GetValInt_dIdx(GetValSCRCRCamLiveAudioNv3));
            m_fGetValue.Add(710, new GetValInt_dIdx(GetValSCRCRCamLiveResolveNv3));
            m_fGetValue.Add(711, new GetValInt_dIdx(GetValSCRCRCamLiveQualityNv3));
            m_fGetValue.Add(712, new GetValInt_dIdx(GetValSCRCRCamLiveTimeNv3));
            m_fGetValue.Add(713, new GetValInt_dIdx(GetValSCRCRCamManualRecRateNv3));
            m_fGetValue.Add(714, new GetValInt_dIdx(GetValSCRCRCamManualRecCamRateNv3));
            m_fGetValue.Add(715, new GetValInt_dIdx(GetValSCRCRCamManualRecAudioNv3));
            m_fGetValue.Add(716, new GetValInt_dIdx(GetValSCRCRCamManualRecResolveNv3));
            m_fGetValue.Add(717, new GetValInt_dIdx(GetValSCRCRCamManualRecQualityNv3));
            m_fGetValue.Add(718, new GetValInt_dIdx(GetValSCRCRCamManualRecTimeNv3));
            m_fGetValue.Add(719, new GetValInt_dIdx(GetValSCRCRCamSchRecRateNv3));
            m_fGetValue.Add(720, new GetValInt_dIdx(GetValSCRCRCamSchRecCamRateNv3));
            m_fGetValue.Add(721, new GetValInt_dIdx(GetValSCRCRCamSchRecAudioNv3));
            m_fGetValue.Add(722, new GetValInt_dIdx(GetValSCRCRCamSchRecResolveNv3));
            m_fGetValue.Add(723, new GetValInt_dIdx(GetValSCRCRCamSchRecQualityNv3));
            m_fGetValue.Add(724, new GetValInt_dIdx(GetValSCRCRCamSchRecTimeNv3));
            m_fGetValue.Add(725, new GetValInt_dIdx(GetValSCRCRCamEvntPreRecRateNv3));
            m_fGetValue.Add(726, new GetValInt_dIdx(GetValSCRCRCamEvntPreRecCamRateNv3));
            m_fGetValue.Add(727, new GetValInt_dIdx(GetValSCRCRCamEvntPreRecAudioNv3));
            m_fGetValue.Add(728, new GetValInt_dIdx(GetValSCRCRCamEvntPreRecResolveNv3));
            m_fGetValue.Add(729, new GetValInt_dIdx(GetValSCRCRCamEvntPreRecQualityNv3));
            m_fGetValue.Add(730, new GetValInt_dIdx(GetValSCRCRCamEvntPreRecTimeNv3));
            m_fGetValue.Add(731, new GetValInt_dIdx(GetValSCRCRCamEvntPostRecRateNv3));
            m_fGetValue.Add(732, new GetValInt_dIdx(GetValSCRCRCamEvntPostRecCamRateNv3));
            m_fGetValue.Add(733, new GetValInt_dIdx(GetValSCRCRCamEvntPostRecAudioNv3));
            m_fGetValue.Add(734, new GetValInt_dIdx(GetValSCRCRCamEvntPostRecResolveNv3));
            m_fGetValue.Add(735, new GetValInt_dIdx(GetValSCRCRCamEvntPostRecQualityNv3));
            m_fGetValue.Add(736, new GetValInt_dIdx(GetValSCRCRCamEvntPostRecTimeNv3));
            m_fGetValue.Add(737, new GetValInt_dIdx(GetValSCRCRCamSDRecRateNv3));
            m_fGetValue.Add(738, new GetValInt_dIdx(GetValSCRCRCamSDRecCamRateNv3));
            m_fGetValue.Add(739, new GetValInt_dIdx(GetValSCRCRCamSDRecAudioNv3));
            m_fGetValue.Add(740, new GetValInt_dIdx(GetValSCRCRCamSDRecResolveNv3));
            m_fGetValue.Add(741, new GetValInt_dIdx(GetValSCRCRCamSDRecQualityNv3));
            m_fGetValue.Add(742, new GetValInt_dIdx(GetValSCRCRCamSDRecTimeNv3));
            // Special-day month, day and date (743–745) are per index through GetValInt_Idx, not
            // the _dIdx form used above.
            m_fGetValue.Add(743, new GetValInt_Idx(GetValSCRCSpecialDayMonthNv3));
            m_fGetValue.Add(744, new GetValInt_Idx(GetValSCRCSpecialDayDayNv3));
            m_fGetValue.Add(745, new GetValInt_Idx(GetValSCRCSSpecialDayDateNv3));

            // 制御
            m_fGetValue.Add(746, new GetValInt(GetValCOMMUPsdSysUnitAdrNv3));
            // The control entries 746–753 are eight unindexed ints for addresses and serial
            // settings. 754 is the only indexed one.
            m_fGetValue.Add(747, new GetValInt(GetValCOMMUPsdCtrlUnitAdrNv3));
            m_fGetValue.Add(748, new GetValInt(GetValCOMMUPsdBaudRateNv3));
            m_fGetValue.Add(749, new GetValInt(GetValCOMMUPsdDataBitNv3));
            m_fGetValue.Add(750, new GetValInt(GetValCOMMUPsdParityNv3));
            m_fGetValue.Add(751, new GetValInt(GetValCOMMUPsdStopBitNv3));
            m_fGetValue.Add(752, new GetValInt(GetValCOMMUPsdWaittimeNv3));
            m_fGetValue.Add(753, new GetValInt(GetValCOMMUPsdAlmdataNv3));
            m_fGetValue.Add(754, new GetValInt_Idx(GetValCOMMUPsdCamAssignNv3));

            // 緊急録画
            m_fGetValue.Add(755, new GetValInt(GetValEMRRECTimeNv3));
            // Emergency recording time 755 is a single int, while 756–761 repeat per index with
            // the same fields as the camera recording entries.
            m_fGetValue.Add(756, new GetValInt_Idx(GetValEMRRECCamRateNv3));
            m_fGetValue.Add(757, new GetValInt_Idx(GetValEMRRECCamCamRateNv3));
            m_fGetValue.Add(758, new GetValInt_Idx(GetValEMRRECCamSDMemRecNv3));
            m_fGetValue.Add(759, new GetValInt_Idx(GetValEMRRECCamQualityNv3));
            m_fGetValue.Add(760, new GetValInt_Idx(GetValEMRRECCamAudioNv3));
            m_fGetValue.Add(761, new GetValInt_Idx(GetValEMRRECCamResolveNv3));

            // NVカメラ
            m_fGetValue.Add(853, new GetValInt(GetValNVCam_Number));
            // The NV camera entries jump to 853–854, and this override adds nothing between 762
            // and 852.
            m_fGetValue.Add(854, new GetValInt(GetValNVCam_FaceChNv3));
        }
    }
}
