/*
 * Extends the inherited property model with two table-building overrides, a long run of value
 * setters and one getter. Each override lets the base class fill its table first, then registers
 * or replaces delegates keyed by the integer form of PROPERTY_ID: validators go in m_fChkValue and
 * text readers in m_fGetTxtProp. Each setter writes one incoming int or string into a backing
 * field, narrowing ints to byte or ushort, and returns 0 without a range check of its own. Many
 * setters write one field of a shared structure, so filling a whole record, such as one
 * summer-time rule, takes one call per field in any order.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecordingPropertiesNx4 : RecordingPropertiesNv3
    {
        /// <summary>
        /// Builds the validator table in two steps: inherited entries first, then this layer's ids.
        /// Ids without a special rule share ChkValCommons, wrapped in the delegate type that
        /// matches the value kind (ChkValIntEx for integers, ChkValStringEx for strings). A few ids
        /// get their own Nx4 method instead.
        /// </summary>
        protected override void CreateCheckValueTable()
        {
            // The base call has to stay first. The indexer assignments below replace inherited
            // entries only because they run after it; if it ran afterwards, its registrations
            // would overwrite these or collide with the keys added here.
            base.CreateCheckValueTable();
            // Add is used for ids the inherited table should not already hold. With a
            // dictionary-style table, adding a key that is already present fails, so an id the
            // base starts registering has to move to the indexer form used further down. Each
            // entry wraps the same ChkValCommons method in a fresh delegate, so one change to
            // ChkValCommons changes the check for every id routed to it.
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_ON_VIDEO_TRANS_SEL_MENU, new ChkValIntEx(this.ChkValCommons));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_ON_VIDEO_TRANS_RESOLUTION_SEL_MENU, new ChkValIntEx(this.ChkValCommons));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_VIDEO_TRANS_FPS, new ChkValIntEx(this.ChkValCommons));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_VIDEO_TRANS_FORMAT_SEL_MENU, new ChkValIntEx(this.ChkValCommons));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_VIDEO_TRANS_GOV_LEN, new ChkValIntEx(this.ChkValCommons));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_VIDEO_TRANS_VBR_BIT_RATE, new ChkValIntEx(this.ChkValCommons));

            // Maximum and constant bit-rate ids go to the same shared integer rule as the plain
            // VBR rate. No relation between the VBR and VBR-maximum values is enforced by this
            // table.
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_VIDEO_TRANS_VBR_MAX_BIT_RATE, new ChkValIntEx(this.ChkValCommons));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_VIDEO_TRANS_CBR_BIT_RATE, new ChkValIntEx(this.ChkValCommons));
            // The ON_ variants of the format, GOV length and bit-rate ids get their own entries
            // with the same shared rule as their counterparts above.
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_ON_VIDEO_TRANS_FORMAT_SEL_MENU, new ChkValIntEx(this.ChkValCommons));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_ON_VIDEO_TRANS_GOV_LEN, new ChkValIntEx(this.ChkValCommons));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_ON_VIDEO_TRANS_VBR_BIT_RATE, new ChkValIntEx(this.ChkValCommons));

            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_ON_VIDEO_TRANS_VBR_MAX_BIT_RATE, new ChkValIntEx(this.ChkValCommons));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_ON_VIDEO_TRANS_CBR_BIT_RATE, new ChkValIntEx(this.ChkValCommons));
            // Substream resolution and image-quality ids for both H264 and MJPEG, plus the
            // substream bit rates, also route to ChkValCommons through separate entries.
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_SUBSTREAM_H264_SET_RESOLUTION_SEL_MENU, new ChkValIntEx(this.ChkValCommons));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_SUBSTREAM_H264_SET_IMAGE_QUALITY_SEL_MENU, new ChkValIntEx(this.ChkValCommons));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_SUBSTREAM_MJPEG_SET_RESOLUTION_SEL_MENU, new ChkValIntEx(this.ChkValCommons));

            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_SUBSTREAM_MJPEG_SET_IMAGE_QUALITY_SEL_MENU, new ChkValIntEx(this.ChkValCommons));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_SUBSTREAM_VBR_BIT_RATE, new ChkValIntEx(this.ChkValCommons));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_SUBSTREAM_VBR_MAX_BIT_RATE, new ChkValIntEx(this.ChkValCommons));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_SUBSTREAM_CBR_BIT_RATE, new ChkValIntEx(this.ChkValCommons));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_ON_SUBSTREAM_H264_SET_RESOLUTION_SEL_MENU, new ChkValIntEx(this.ChkValCommons));

            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_SET_CAM_ON_SUBSTREAM_H264_SET_IMAGE_QUALITY_SEL_MENU, new ChkValIntEx(this.ChkValCommons));
            // The common password is a string property, so it is wrapped in ChkValString rather
            // than ChkValIntEx. It uses a dedicated Nx4 rule instead of the shared one.
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_CAMSET_SECURITY_COMMON_PASSWORD, new ChkValString(this.ChkValNWCamSetSecurityCommonPasswordNx4)); // Nx4 was added
            // Indexer assignment rather than Add: the entry is set whether or not the base call
            // already registered one, so the shared rule replaces any inherited validator for this
            // id.
            this.m_fChkValue[(int)PROPERTY_ID.PROP_ID_NW_CAMSET_REG_ADM_STS] = new ChkValIntEx(this.ChkValCommons);
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_CAMSET_PROTOCOL, new ChkValIntEx(this.ChkValCommons));                 // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_CAMSET_CAMERA_NAME, new ChkValIntEx(this.ChkValCommons));              // Nx4 was added
            // Time zone, the summer-time flag and the summer-time in/out month ids are set through
            // the indexer, so they replace inherited entries. The summer-time method id between
            // them uses Add.
            this.m_fChkValue[(int)PROPERTY_ID.PROP_ID_NW_CAMSET_CAM_TIMEZONE] = new ChkValIntEx(this.ChkValCommons);
            this.m_fChkValue[(int)PROPERTY_ID.PROP_ID_NW_CAMSET_CAM_SUMMERTIME] = new ChkValIntEx(this.ChkValCommons);
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_CAMSET_CAM_SUMMERTIME_METHOD, new ChkValIntEx(this.ChkValCommons));     // Nx4 was added
            this.m_fChkValue[(int)PROPERTY_ID.PROP_ID_NW_CAMSET_CAM_SUMMERTIME_WDAY_IN_MONTH] = new ChkValIntEx(this.ChkValCommons);
            this.m_fChkValue[(int)PROPERTY_ID.PROP_ID_NW_CAMSET_CAM_SUMMERTIME_WDAY_OUT_MONTH] = new ChkValIntEx(this.ChkValCommons);
            // Event and emergency recording rates use ChkValInt with dedicated Nx4 methods rather
            // than ChkValIntEx around the shared rule, so their checks live entirely in those two
            // methods.
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_REC_EVT_SCH_ADV_REC_CAM_EVENT_REC_RATE, new ChkValInt(this.ChkValRECEvtSchAdvRecCamEveRateNx4));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_REC_EVT_SCH_ADV_REC_CAM_EMG_REC_RATE, new ChkValInt(this.ChkRECEvtSchAdvRecCamEmgRateNx4));
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_REC_EVT_EVNT_SPOT_VIEW, new ChkValIntEx(this.ChkValCommons));
            // Spot-event and face-alarm ids here are replaced through the indexer, while the
            // neighbouring spot-view and face-alarm output ids are added.
            this.m_fChkValue[(int)PROPERTY_ID.PROP_ID_REC_EVT_EVNT_SPOT_EVENT] = new ChkValIntEx(this.ChkValCommons);
            this.m_fChkValue[(int)PROPERTY_ID.PROP_ID_REC_EVT_FACE_ALM_ALM_NO_USE_FROM] = new ChkValIntEx(this.ChkValCommons);
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_REC_EVT_FACE_ALM_TOK_NO_ALM_OUT, new ChkValIntEx(this.ChkValCommons));	     // Nx4 was added
            // The communication site alarm port is validated as a string by a dedicated method.
            // The indexer replaces whatever the base registered for this id.
            this.m_fChkValue[(int)PROPERTY_ID.PROP_ID_REC_EVT_EVNT_COMM_SITE_ALM_PORT] = new ChkValString(this.ChkValRECEvtEvntCommSiteAlmPortNx4); // Nx4 was added
            // Each main-monitor display id is added with the shared integer rule. With a
            // dictionary-style table, none of these ids may already be present after the base
            // call.
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_DISP_MAIN_MONI_CAM_TITLE_DISP, new ChkValIntEx(this.ChkValCommons));          // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_DISP_MAIN_MONI_SEQ_MODE, new ChkValIntEx(this.ChkValCommons));              // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_DISP_MAIN_MONI_DURATION, new ChkValIntEx(this.ChkValCommons));              // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_DISP_MAIN_MONI_NO_FIT_MODE, new ChkValIntEx(this.ChkValCommons));           // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_DISP_MAIN_MONI_LIVE_SEQ_SEL_MENU, new ChkValIntEx(this.ChkValCommons));      // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_DISP_MAIN_MONI_AUTO_HIDDEN, new ChkValIntEx(this.ChkValCommons));           // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_DISP_MAIN_MONI_FITMODE_MONI, new ChkValIntEx(this.ChkValCommons));          // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_DISP_MAIN_MONI_HDMI_FIXED_SEL_MENU, new ChkValIntEx(this.ChkValCommons));   // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_DISP_MAIN_MONI_HDMI_RESOL_SEL_MENU, new ChkValIntEx(this.ChkValCommons));   // Nx4 was added
            // Network base, IPv6, DNSv6 and port-forwarding mode ids follow the same Add pattern
            // with the shared rule.
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_NW_BASE_INTERNET_MODE, new ChkValIntEx(this.ChkValCommons));            // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_NW_BASE_IPSET_ACC_TIME, new ChkValIntEx(this.ChkValCommons));           // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_NW_BASE_IPADR_LINE_SPEED, new ChkValIntEx(this.ChkValCommons));          // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_NW_BASE_IPADR6_USE, new ChkValIntEx(this.ChkValCommons));               // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_NW_DNSV6_MODE, new ChkValIntEx(this.ChkValCommons));                    // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_NW_PORTFORWARDING_MODE, new ChkValIntEx(this.ChkValCommons));           // Nx4 was added
            // These server-address ids switch to ChkValStringEx. The ChkValCommons method group is
            // bound here to a second delegate type, so the compiler picks the form whose signature
            // matches ChkValStringEx.
            this.m_fChkValue[(int)PROPERTY_ID.PROP_ID_NW_MAIL_SMTP_SVR_ADR] = new ChkValStringEx(this.ChkValCommons);
            this.m_fChkValue[(int)PROPERTY_ID.PROP_ID_NW_MAIL_POP_SVR_ADR] = new ChkValStringEx(this.ChkValCommons);
            this.m_fChkValue[(int)PROPERTY_ID.PROP_ID_NW_PANP_TO_PANP_ADR_PANP_ADR] = new ChkValStringEx(this.ChkValCommons);
            this.m_fChkValue[(int)PROPERTY_ID.PROP_ID_NW_NTP_SVR_ADR] = new ChkValStringEx(this.ChkValCommons);
            this.m_fChkValue[(int)PROPERTY_ID.PROP_ID_NW_NTP_SVR_ADR2] = new ChkValStringEx(this.ChkValCommons);
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_NW_SECURITY_PC_SSL, new ChkValIntEx(this.ChkValCommons));               // Nx4 was added
            // User-management and host-level ids are overridden in place, while the
            // START_MONI_EDIT companion id is added.
            this.m_fChkValue[(int)PROPERTY_ID.PROP_ID_USR_MNG_USER_AUTH] = new ChkValIntEx(this.ChkValCommons);
            this.m_fChkValue[(int)PROPERTY_ID.PROP_ID_USR_ADD_HOST_LEVEL] = new ChkValIntEx(this.ChkValCommons);
            this.m_fChkValue[(int)PROPERTY_ID.PROP_ID_USR_ADD_HOST_START_MONI] = new ChkValIntEx(this.ChkValCommons);
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_USR_ADD_HOST_START_MONI_EDIT, new ChkValIntEx(this.ChkValCommons));         // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_MAINT_SAFE_TERM_TIME, new ChkValIntEx(this.ChkValCommons));                 // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_MAINT_HDD_POWER_SAVE, new ChkValIntEx(this.ChkValCommons));                 // Nx4 was added
            // Both SSL port ids are checked as strings by dedicated methods, while the matching
            // setters below store the port as a ushort. A number above 65535 that reached those
            // setters would wrap; for example, 65536 would be stored as 0.
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_NW_SECURITY_PC_SSL_PORT, new ChkValString(this.ChkValNWNwSecurityPcSslPortNx4)); // Nx4 was added
            this.m_fChkValue.Add((int)PROPERTY_ID.PROP_ID_NW_CAMSET_SECURITY_SSL_PORT, new ChkValString(this.ChkValNWCamSetSecuritySslPortNx4));	// Nx4 was added
        }

        /// <summary>
        /// Builds the text-reader table the same way: base first, then Nx4 readers. Every entry
        /// here uses the indexer, so each one either replaces an inherited reader or adds a new id,
        /// and a dictionary-style table raises no duplicate-key failure.
        /// </summary>
        protected override void CreateGetTextPropTable()
        {
            // Must stay ahead of the assignments, or the base readers would overwrite the Nx4 ones
            // set below.
            base.CreateGetTextPropTable();
            // Camera network user and password readers are switched to Nx4 versions under the same
            // property ids.
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_NW_CAMSET_CAM_NET_USER] = new GetTextProp(this.GetTxtPropCamNetUserNx4);
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_NW_CAMSET_CAM_NET_PASSWORD] = new GetTextProp(this.GetTxtPropCamNetPasswordNx4);
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_NW_CAMSET_SECURITY_COMMON_PASSWORD] = new GetTextProp(this.GetTxtPropCamSetSecurityCommonPasswordNx4);
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_DISP_MAIN_MONI_CAM_DISP_TITLE] = new GetTextProp(this.GetTxtPropDISPMainMoniCamTitleCamDispTitleNx4);
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_DISP_BROWSER_GROUP_DISP_TITLE] = new GetTextProp(this.GetTxtPropDISPBrowserGroupDispTitleNx4);
            // Mail server, peer address and both NTP server ids get Nx4 readers. These are the
            // same ids that received ChkValStringEx validators in the validator table.
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_NW_MAIL_SMTP_SVR_ADR] = new GetTextProp(this.GetTxtPropNWNwMailSmtpSvrAdrNx4);
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_NW_MAIL_POP_SVR_ADR] = new GetTextProp(this.GetTxtPropNWNwMailPopSvrAdrNx4);
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_NW_PANP_TO_PANP_ADR_PANP_ADR] = new GetTextProp(this.GetTxtNWNwPanpToPanpAdrPanpAdrNx4);
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_NW_NTP_SVR_ADR] = new GetTextProp(this.GetTxtPropNWNwNtpSvrAdrNx4);
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_NW_NTP_SVR_ADR2] = new GetTextProp(this.GetTxtPropNWNwNtpSvrAdr2Nx4);
            // Admin and user account name and password readers, and the host address reader, are
            // replaced as well.
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_USR_ADD_ADMIN_USERNAME] = new GetTextProp(this.GetTxtPropUSRAddAdminUserNameNx4);
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_USR_ADD_ADMIN_PASSWORD] = new GetTextProp(this.GetTxtPropUSRAddAdminPasswordNx4);
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_USR_ADD_USER_USERNAME] = new GetTextProp(this.GetTxtPropUSRAddUserUserNameNx4);
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_USR_ADD_USER_PASSWORD] = new GetTextProp(this.GetTxtPropUSRAddUserPasswordNx4);
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_USR_ADD_HOST_HOST_ADR] = new GetTextProp(this.GetTxtPropUSRAddHostHostAdrNx4);
            // The SSL port ids get text readers here, matching the string validators registered
            // for them in the validator table.
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_NW_NW_SECURITY_PC_SSL_PORT] = new GetTextProp(this.GetTxtPropNWNwSecurityPcSslPortNx4);
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_NW_CAMSET_SECURITY_SSL_PORT] = new GetTextProp(this.GetTxtPropNWCamSetSecuritySslPortNx4);
            this.m_fGetTxtProp[(int)PROPERTY_ID.PROP_ID_NW_CAMSET_SECURITY_COMMON_PASSWORD] = new GetTextProp(this.GetTxtPropNWCamSetSecurityCommonPasswordNx4);
        }

        //=================================
        protected virtual int SetValSysDateSummerTimeMethodNx4(int value)
        {
            // The method selector is stored apart from both rule structures, and nothing here
            // clears or switches the other structure. Both the week-day and date structures
            // therefore keep whatever was last written to them. The byte cast keeps only the low
            // eight bits in an unchecked context, so 300 is stored as 44.
            this.m_bSummerTimeMethod = (byte)(value);
            return 0;
        }

        protected virtual int SetValSysDateSummerTimeWdayInMonthNx4(int value)
        {
            // The setters from here down to the method divider each write one field of a
            // summer-time rule. m_SummerTimeWeekDay is filled by the Wday setters and
            // m_SummerTimeDate by the Date setters, each with SummerIn and SummerOut halves. The
            // ushort cast keeps the low 16 bits, so -1 becomes 65535 and 70000 becomes 4464.
            this.m_SummerTimeWeekDay.SummerIn.TimeMonth = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeWdayInWeekNx4(int value)
        {
            // Week, weekday, hour and minute of the start point are each set by a separate call,
            // so between calls the rule can hold a mix of old and new fields.
            this.m_SummerTimeWeekDay.SummerIn.TimeWeek = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeWdayInWdayNx4(int value)
        {
            this.m_SummerTimeWeekDay.SummerIn.TimeWeekDay = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeWdayInHourNx4(int value)
        {
            this.m_SummerTimeWeekDay.SummerIn.TimeHour = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeWdayInMinuteNx4(int value)
        {
            this.m_SummerTimeWeekDay.SummerIn.TimeMinute = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeWdayInDateNx4(int value)
        {
            // The week-day structure also has a TimeDay field, written here, so it carries the
            // same six fields as the date structure.
            this.m_SummerTimeWeekDay.SummerIn.TimeDay = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeWdayOutMonthNx4(int value)
        {
            // The Out setters mirror the In ones but write the SummerOut half. Nothing here
            // compares the end point with the start point.
            this.m_SummerTimeWeekDay.SummerOut.TimeMonth = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeWdayOutWeekNx4(int value)
        {
            this.m_SummerTimeWeekDay.SummerOut.TimeWeek = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeWdayOutWdayNx4(int value)
        {
            this.m_SummerTimeWeekDay.SummerOut.TimeWeekDay = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeWdayOutHourNx4(int value)
        {
            this.m_SummerTimeWeekDay.SummerOut.TimeHour = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeWdayOutMinuteNx4(int value)
        {
            this.m_SummerTimeWeekDay.SummerOut.TimeMinute = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeWdayOutDateNx4(int value)
        {
            this.m_SummerTimeWeekDay.SummerOut.TimeDay = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeDateInMonthNx4(int value)
        {
            // The date-form setters write only m_SummerTimeDate and never touch
            // m_SummerTimeWeekDay, even for the same field name. The two forms can therefore hold
            // different months at the same time.
            this.m_SummerTimeDate.SummerIn.TimeMonth = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeDateInDateNx4(int value)
        {
            this.m_SummerTimeDate.SummerIn.TimeDay = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeDateInHourNx4(int value)
        {
            this.m_SummerTimeDate.SummerIn.TimeHour = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeDateInMinuteNx4(int value)
        {
            this.m_SummerTimeDate.SummerIn.TimeMinute = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeDateInWeekNx4(int value)
        {
            // Week and weekday fields exist on the date form too and are set the same way,
            // independently of the week-day structure.
            this.m_SummerTimeDate.SummerIn.TimeWeek = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeDateInWdayNx4(int value)
        {
            this.m_SummerTimeDate.SummerIn.TimeWeekDay = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeDateOutMonthNx4(int value)
        {
            // End point of the date form, written field by field like the start point.
            this.m_SummerTimeDate.SummerOut.TimeMonth = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeDateOutDateNx4(int value)
        {
            this.m_SummerTimeDate.SummerOut.TimeDay = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeDateOutHourNx4(int value)
        {
            this.m_SummerTimeDate.SummerOut.TimeHour = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeDateOutMinuteNx4(int value)
        {
            this.m_SummerTimeDate.SummerOut.TimeMinute = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeDateOutWeekNx4(int value)
        {
            this.m_SummerTimeDate.SummerOut.TimeWeek = (ushort)(value);
            return 0;
        }
        protected virtual int SetValSysDateSummerTimeDateOutWdayNx4(int value)
        {
            this.m_SummerTimeDate.SummerOut.TimeWeekDay = (ushort)(value);
            return 0;
        }

        protected virtual int SetValNWCamSetRegAdmStsNx4(int index, int value)
        {
            // Per-camera setters take an index into camera-indexed storage, and the index is not
            // checked here. An index outside the bounds throws from the indexer instead of
            // producing a nonzero return. The status is narrowed to byte, so 256 is stored as 0.
            this.m_camCameras[index].RegAdmSts = (byte)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetProtocolNx4(int index, int value)
        {
            // Protocol, time zone, summer-time flag and summer-time method live in separate
            // per-camera collections, all addressed by the same index. One camera's settings
            // therefore sit at the same position in each of them.
            this.m_CamProtocol[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetCamTimeZoneNx4(int index, int value)
        {
            this.m_bCamTimeZone[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetCamSummerTimeNx4(int index, int value)
        {
            this.m_bCamSummerTime[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeMethodNx4(int index, int value)
        {
            this.m_bCamSummerTimeMethod[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeWdayInMonthNx4(int index, int value)
        {
            // The per-camera summer-time structures mirror the system-wide ones:
            // m_CamSummerTimeWeekDay and m_CamSummerTimeDate each hold an entry per index with In
            // and Out halves. Each setter changes exactly one field of one entry.
            this.m_CamSummerTimeWeekDay[index].SummerIn.TimeMonth = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeWdayInWeekNx4(int index, int value)
        {
            this.m_CamSummerTimeWeekDay[index].SummerIn.TimeWeek = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeWdayInWdayNx4(int index, int value)
        {
            this.m_CamSummerTimeWeekDay[index].SummerIn.TimeWeekDay = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeWdayInHourNx4(int index, int value)
        {
            this.m_CamSummerTimeWeekDay[index].SummerIn.TimeHour = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeWdayInMinuteNx4(int index, int value)
        {
            this.m_CamSummerTimeWeekDay[index].SummerIn.TimeMinute = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeWdayInDateNx4(int index, int value)
        {
            this.m_CamSummerTimeWeekDay[index].SummerIn.TimeDay = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeWdayOutMonthNx4(int index, int value)
        {
            // End point of a camera's week-day rule. It is written independently of the start
            // point and is not compared with it.
            this.m_CamSummerTimeWeekDay[index].SummerOut.TimeMonth = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeWdayOutWeekNx4(int index, int value)
        {
            this.m_CamSummerTimeWeekDay[index].SummerOut.TimeWeek = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeWdayOutWdayNx4(int index, int value)
        {
            this.m_CamSummerTimeWeekDay[index].SummerOut.TimeWeekDay = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeWdayOutHourNx4(int index, int value)
        {
            this.m_CamSummerTimeWeekDay[index].SummerOut.TimeHour = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeWdayOutMinuteNx4(int index, int value)
        {
            this.m_CamSummerTimeWeekDay[index].SummerOut.TimeMinute = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeWdayOutDateNx4(int index, int value)
        {
            this.m_CamSummerTimeWeekDay[index].SummerOut.TimeDay = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeDateInMonthNx4(int index, int value)
        {
            // Date-form fields of a camera's rule are kept apart from its week-day form, just as
            // for the system-wide rule.
            this.m_CamSummerTimeDate[index].SummerIn.TimeMonth = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeDateInDateNx4(int index, int value)
        {
            this.m_CamSummerTimeDate[index].SummerIn.TimeDay = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeDateInHourNx4(int index, int value)
        {
            this.m_CamSummerTimeDate[index].SummerIn.TimeHour = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeDateInMinuteNx4(int index, int value)
        {
            this.m_CamSummerTimeDate[index].SummerIn.TimeMinute = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeDateInWeekNx4(int index, int value)
        {
            this.m_CamSummerTimeDate[index].SummerIn.TimeWeek = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeDateInWdayNx4(int index, int value)
        {
            this.m_CamSummerTimeDate[index].SummerIn.TimeWeekDay = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeDateOutMonthNx4(int index, int value)
        {
            // End point of a camera's date-form rule. As elsewhere, each call narrows its value to
            // ushort and returns 0.
            this.m_CamSummerTimeDate[index].SummerOut.TimeMonth = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeDateOutDateNx4(int index, int value)
        {
            this.m_CamSummerTimeDate[index].SummerOut.TimeDay = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeDateOutHourNx4(int index, int value)
        {
            this.m_CamSummerTimeDate[index].SummerOut.TimeHour = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeDateOutMinuteNx4(int index, int value)
        {
            this.m_CamSummerTimeDate[index].SummerOut.TimeMinute = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeDateOutWeekNx4(int index, int value)
        {
            this.m_CamSummerTimeDate[index].SummerOut.TimeWeek = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSummerTimeDateOutWdayNx4(int index, int value)
        {
            this.m_CamSummerTimeDate[index].SummerOut.TimeWeekDay = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSecuritySslNx4(int index, int value)
        {
            // SSL and encryption settings for a camera are single bytes per index. The status
            // bytes set below sit in other collections, so writing a setting leaves the matching
            // status unchanged.
            this.m_bCamSecuritySsl[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSecurityEncryptNx4(int index, int value)
        {
            this.m_bCamSecurityEncrypt[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSecuritySslPortNx4(int index, int value)
        {
            // Port numbers fit a ushort exactly, so 443 stays 443, while 65536 wraps to 0 and -1
            // to 65535.
            this.m_wCamSecuritySslPort[index] = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSecuritySslStatusNx4(int index, int value)
        {
            this.m_bCamSecuritySslStatus[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSecurityEncStatusNx4(int index, int value)
        {
            this.m_bCamSecurityEncStatus[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValNWCamSetSecurityCommonPasswordNx4(string value)
        {
            // Stores the string reference as given, with no null check. There is a single common
            // password field, not one per camera index.
            this.m_strCamSecurityCommonPassword = (value);
            return 0;
        }

        protected virtual int SetValRECEvtSchQuickSchTblSchEnableNx4(int index, int value)
        {
            // Quick-schedule entries carry separate Schedule and Event bytes, written by two
            // setters on the same index. Writing one byte leaves the other as it was.
            RecordScheduleTables[index].Schedule = (byte)(value);
            return 0;
        }
        protected virtual int SetValRECEvtSchQuickSchTblEventEnableNx4(int index, int value)
        {
            RecordScheduleTables[index].Event = (byte)(value);
            return 0;
        }
        protected virtual int SetValRECEvtSchAdvschTimeSchTblSchEnableNx4(int index1, int index2, int index3, int value)
        {
            // The advanced time table takes three indexes, and each must fall within its own
            // dimension. The Schedule and Event bytes of one cell are written by separate calls.
            m_sNx4REASSchTimeTbl[index1, index2, index3].Schedule = (byte)value;
            return 0;
        }
        protected virtual int SetValRECEvtSchAdvschTimeSchTblEventEnableNx4(int index1, int index2, int index3, int value)
        {
            m_sNx4REASSchTimeTbl[index1, index2, index3].Event = (byte)value;
            return 0;
        }
        protected virtual int SetValRECEvtSchQuickRecAudioNx4(int value)
        {
            // A single audio byte for quick recording; no index is involved.
            this.m_bNx4RESQRAudio = (byte)(value);
            return 0;
        }
		  protected virtual int SetValRECEvtSchAdvRecCamEveRateNx4(int index, int value)
        {
            // Event and emergency rates are stored as a ushort per index, so values up to 65535
            // are kept unchanged. The only rule tied to these ids in this file is the pair of
            // dedicated validators registered in the validator table.
            this.m_wNx4RESAREveRate[index] = (ushort)(value);
            return 0;
        }
        protected virtual int SetValRECEvtSchAdvRecCamEmgRateNx4(int index, int value)
        {
            this.m_wNx4RESAREmgRate[index] = (ushort)(value);
            return 0;
        }
        protected virtual int SetValRECEvtSchAdvRecCamNwMicParingCamNx4(int index, int value)
        {
            // Pairing byte for the index; the value written is not checked against the number of
            // cameras.
            this.m_bNx4RESARNWMICPairingCam[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValRECEvtEvntSpotViewNx4(int value)
        {
            // Spot view is a single byte, while spot event, just below, is one byte per index.
            this.m_bNx4REESpotView = (byte)(value);
            return 0;
        }
        protected virtual int SetValRECEvtEvntSpotEventNx4(int index, int value)
        {
            this.m_bNx4REESpotEvent[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValRECEvtFaceAlmAlmNoUseFormNx4(int index, int value)
        {
            // The face-alarm settings are three separate per-index byte collections. Each setter
            // writes only its own collection.
            this.m_bNx4REFaceAlmAlmNoUseForm[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValRECEvtFaceAlmTokNoAlmOutNx4(int index, int value)
        {
            this.m_bNx4REFaceAlmTokNoAlmOut[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValRECEvtFaceAlmTokNoAlmInNx4(int index, int value)
        {
            this.m_bNx4REFaceAlmTokNoAlmIn[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValRECEvtEvntCommExtRecNx4(int index, int value)
        {
            // Extra recording and SD memory flags are per index, while the emergency time,
            // substream and fixed-rate bytes below are single values.
            this.m_bNx4REEvtCommExtRec[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValRECEvtEvntCommSdMemoryNx4(int index, int value)
        {
            this.m_bNx4REEvtCommSdMemory[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValRECEvtEvntCommEmgTimeNx4(int value)
        {
            this.m_bNx4REEvtCommEmgTime = (byte)(value);
            return 0;
        }
        protected virtual int SetValRECEvtEvntCommSubStreamRecNx4(int value)
        {
            this.m_bNx4REEvtCommSubStreamRec = (byte)(value);
            return 0;
        }
        protected virtual int SetValRECEvtEvntCommFixPreRateNx4(int value)
        {
            // Fixed pre-rate and fixed bit rate are each one byte, so a value above 255 wraps: 260
            // becomes 4.
            this.m_bNx4REEvtCommFixPreRate = (byte)(value);
            return 0;
        }
        protected virtual int SetValRRECEvtEvntCommFixBitRateNx4(int value)
        {
            this.m_bNx4REEvtCommFixBitRate = (byte)(value);
            return 0;
        }
        protected virtual int SetValRECEvtEvntCommSpecialDayMonthNx4(int index, int value)
        {
            // A special-day entry has Month, Day and Date bytes written by three separate setters
            // on the same index. Nothing orders or validates them, so an entry can briefly hold a
            // new month with the old day.
            this.m_bNx4REEvtCommExtSpecialDay[index].Month = (byte)(value);
            return 0;
        }
        protected virtual int SetValRECEvtEvntCommSpecialDayDayNx4(int index, int value)
        {
            this.m_bNx4REEvtCommExtSpecialDay[index].Day = (byte)(value);
            return 0;
        }
        protected virtual int SetValRECEvtEvntCommSpecialDayDateNx4(int index, int value)
        {
            this.m_bNx4REEvtCommExtSpecialDay[index].Date = (byte)(value);
            return 0;
        }

        protected virtual int SetValDISPMainMoniCamTitleDispNx4(int value)
        {
            // The main-monitor display settings in this group are mostly single bytes with no
            // index.
            this.m_bNx4DISPMainMoniCamTitleDisp = (byte)(value);
            return 0;
        }
        protected virtual int SetValDISPMainMoniSeqModeNx4(int value)
        {
            this.m_bNx4DISPMainMoniSeqMode = (byte)(value);
            return 0;
        }
        protected virtual int SetValDISPMainMoniDurationNx4(int value)
        {
            // Duration is narrowed to byte, so the highest value it can keep is 255; 300 is stored
            // as 44.
            this.m_bNx4DISPMainMoniDuration = (byte)(value);
            return 0;
        }
        protected virtual int SetValDISPMainMoniNoFitModeNx4(int value)
        {
            this.m_bNx4DISPMainMoniNoFitMode = (byte)(value);
            return 0;
        }
        protected virtual int SetValDISPMainMoniLiveSeqNx4(int index, int value)
        {
            // Live sequence and screen selection are per index. The other main-monitor values are
            // single bytes.
            this.m_bNx4DISPMainMoniLiveSeq[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValDISPMainMoniAutoHiddenNx4(int value)
        {
            this.m_bNx4DISPMainMoniAutoHidden = (byte)(value);
            return 0;
        }
        protected virtual int SetValDISPMainMoniFitModeMoniNx4(int value)
        {
            this.m_bNx4DISPMainMoniFitModeMoni = (byte)(value);
            return 0;
        }
        protected virtual int SetValDISPMainMoniHdmiFixedNx4(int value)
        {
            this.m_bNx4DISPMainMoniHdmiFixed = (byte)(value);
            return 0;
        }
        protected virtual int SetValDISPMainMoniHdmiResolNx4(int value)
        {
            this.m_bNx4DISPMainMoniHdmiResol = (byte)(value);
            return 0;
        }
        protected virtual int SetValDISPMainMoniScreenSelNx4(int index, int value)
        {
            this.m_bNx4DISPMainMoniScreenSel[index] = (byte)(value);
            return 0;
        }

        protected virtual int SetValDIPSLiveMoniCamTitleDispNx4(int value)
        {
            // The live-monitor group holds two single bytes, set in the same way as the
            // main-monitor ones.
            this.m_bNx4DISPLiveMoniCamTitleDisp = (byte)(value);
            return 0;
        }
        protected virtual int SetValDISPLiveMoniNoFitModeNx4(int value)
        {
            this.m_bNx4DISPLiveMoniNoFitMode = (byte)(value);
            return 0;
        }

        protected virtual int SetValDISPBrowserGroupDispNx4(int value)
        {
            // Browser group display and fit mode are single bytes, while the group number and
            // display title below are per index.
            this.m_bNx4DISPBrowserGroupDisp = (byte)(value);
            return 0;
        }
        protected virtual int SetValDISPBrowserFitModeNetNx4(int value)
        {
            this.m_bNx4DISPBrowserFitModeNet = (byte)(value);
            return 0;
        }
        protected virtual int SetValDISPBrowserGroupNoNx4(int index, int value)
        {
            this.m_bNx4DISPBrowserGroupNo[index] = (byte)(value);
            return 0;
        }
        protected virtual int SetValDISPBrowserGroupDispTitleNx4(int index, String value)
        {
            // This array holds strings, as the assignment shows. The value is stored as given,
            // null included.
            this.m_bNx4DISPBrowserGroupDispTitle[index] = (value);
            return 0;
        }

        protected virtual int SetValDISPCommonAudioHoldNx4(int value)
        {
            // The common display settings in this group are each one byte.
            this.m_bNx4DISPCommonAudioHold = (byte)(value);
            return 0;
        }
        protected virtual int SetValDISPCommonNtscPalNx4(int value)
        {
            this.m_bNx4DISPCommonNtscPal = (byte)(value);
            return 0;
        }
        protected virtual int SetValDISPCommonSubDetectNx4(int value)
        {
            this.m_bNx4DISPCommonSubDetect = (byte)(value);
            return 0;
        }

        protected virtual int SetValNWNwBaseInterNetModeNx4(int value)
        {
            // The internet mode and IP-setting access time are single bytes.
            this.m_bNx4NSNBInterNetMode = (byte)(value);
            return 0;
        }
        protected virtual int SetValNWNwBaseIpSetAccTimeNx4(int value)
        {
            this.m_bNx4NSNBIpSetAccTime = (byte)(value);
            return 0;
        }
        protected virtual int SetValNWNwBaseIpAdrLineSpeedNx4(int index, int value)
        {
            // Line speed is one field of the per-index IPv4 address entry. Only that byte changes;
            // the entry's other fields keep their values.
            this.m_sNx4NSNBIPv4Add[index].LineSpeed = (byte)(value);
            return 0;
        }
        protected virtual int SetValNWNwBaseIpAdr6UseNx4(int value)
        {
            this.m_bNx4NSNBIPv6Use = (byte)(value);
            return 0;
        }
        protected virtual int SetValNWNwDNSv6ModeNx4(int value)
        {
            // The DNSv6 mode byte is stored apart from the address and domain strings set below.
            this.m_bNx4NSNDDnsv6Mode = (byte)(value);
            return 0;
        }
        protected virtual int SetValNWNwDNSv6PrimaryAdrNx4(String value)
        {
            // DNSv6 addresses and the domain are stored as raw strings. No address parsing happens
            // here, so any text is accepted.
            this.m_strNx4NSNDDnsv6Primary = (value);
            return 0;
        }
        protected virtual int SetValNWNwDNSv6SecondaryAdrNx4(String value)
        {
            this.m_strNx4NSNDDnsv6Secondary = (value);
            return 0;
        }
        protected virtual int SetValNWNwDNSv6DomainNameNx4(String value)
        {
            this.m_strNx4NSNDDnsv6Domain = (value);
            return 0;
        }
        protected virtual int SetValNWNwPortForwardingModeNx4(int value)
        {
            this.m_bNx4NSPrtFwdMode = (byte)(value);
            return 0;
        }
        protected virtual int SetValNWNwPortForwardingPortNx4(int index, int value)
        {
            // Forwarded ports are a ushort per index and wrap the same way as the SSL ports: 65537
            // would be stored as 1.
            this.m_wNx4NSPrtFwdPort[index] = (ushort)(value);
            return 0;
        }
        protected virtual int SetValNWNwSecurityPcSslNx4(int value)
        {
            this.m_bNx4NSPcSecuritySsl = (byte)(value);
            return 0;
        }
        protected virtual int SetValNWNwSecurityPcSslPortNx4(int value)
        {
            // The PC SSL port is a single ushort. Its text form is checked and read by the Nx4
            // methods registered in both tables above.
            this.m_wNx4NSPcSecuritySslPort = (ushort)(value);
            return 0;
        }
        protected virtual int SetValUSRAddHostStartMoniEditNx4(int index, int value)
        {
            // Writes only the StartMonitor byte of the host entry at index in m_sNvNv3USSLHost.
            // The other fields of that entry are left as they were.
            this.m_sNvNv3USSLHost[index].StartMonitor = (byte)(value);
            return 0;
        }
        protected virtual int SetValMAINTSafeTermTimeNx4(int value)
        {
            // Safe termination time and HDD power save are single bytes, written the same way.
            this.m_bNx4MNTSafeTermTime = (byte)(value);
            return 0;
        }
        protected virtual int SetValMAINTHddPowerSaveNx4(int value)
        {
            this.m_bNx4MNTHddPowerSave = (byte)(value);
            return 0;
        }

        //=================================
        protected virtual int GetValSysDateSummerTimeMethodNx4(ref int value)
        {
            // Reads back the byte stored by SetValSysDateSummerTimeMethodNx4, widened to int, so
            // the result is always between 0 and 255. A value of 300 passed to the setter reads
            // back as 44. Like the setters, this returns 0 in every case.
            value = m_bSummerTimeMethod;
            return 0;
        }
    }
}
