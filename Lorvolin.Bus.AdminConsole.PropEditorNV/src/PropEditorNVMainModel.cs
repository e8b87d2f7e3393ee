/*
 * Converts between a recorder's property set (RecProperties) and the PageDataDS row tables the
 * settings screens display, and checks edited text against each property's rules. GetPageData_
 * methods read properties into rows keyed by ItemID, with choice lists, text rules and values; the
 * SetRecProperties methods write edited rows or camera entries back under the same ItemIDs.
 * Property numbers that differ by recorder level come from GetKind_ helpers, which read RecType
 * and RecVersion at call time. The constructor builds an in-memory SQLite database that
 * LoadCamData, the capacity lookup and GetDispVersion query, and LoadCamData fills the CamData
 * lists the page builders search.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;
using SystemAdmin = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// Maps the recorder's property set to and from page rows for the editing screens. RecType and
    /// RecVersion pick which property kinds the GetKind_ and SetValue_ helpers use, so set both
    /// before building or saving any page.
    /// </summary>
    public class PropEditorNVMainModel
    {
        /// <summary>
        /// Holds the in-memory database the constructor builds. MakeRateComboData, LoadCamData and
        /// GetDispVersion all cast it to SQLiteAccess and query it, so each of them depends on the
        /// create and insert scripts having run without error.
        /// </summary>
        private DBAccess _objDB;
        /// <summary>
        /// Camera lists shared by every page builder and save method. LoadCamData appends to
        /// CamDataList and SupportCamDataList rather than replacing them, so a second call adds
        /// another blank entry and every model row again.
        /// </summary>
        private PropEditorCameraData _camData;
        /// <summary>
        /// Public and settable at any time. The GetKind_ helpers, the level checks inside
        /// SetRecProperties, the LoadCamData and GetDispVersion queries and several page builders
        /// read it when they run. Changing it between building a page and saving it makes the save
        /// use different property kinds from the ones the page read.
        /// </summary>
        public Define.NvRecType RecType;
        /// <summary>
        /// Compared with ordering operators (&lt;, &gt;=) against the Nv3V1xx values in the level
        /// checks at the end of the class, so those checks rely on the enum values rising with the
        /// recorder level.
        /// </summary>
        public Define.NvRecVersion RecVersion;

        /// <summary>
        /// Reads SharedInstance.WordingCtrl on every access instead of keeping a copy, so a later
        /// SetupWordEnvironment call, from this instance or any other, changes what GetWord returns
        /// at once.
        /// </summary>
        WordingCtrl WordCtrl
        {
            get
            {
                return SharedInstance.WordingCtrl;
            }
        }
        public DBAccess ObjDB
        {
            get { return _objDB; }
        }
        public PropEditorCameraData CamData
        {
            get { return _camData; }
        }
        /// <summary>
        /// Builds the in-memory settings database from the create script first and the insert
        /// script second, because the inserts need the tables. The word table is loaded with
        /// language 0 only when no shared WordingCtrl exists yet.
        /// </summary>
        public PropEditorNVMainModel()
        {
            // A WordingCtrl that already exists is kept, with whatever language it was loaded in;
            // only a model created while none exists loads language 0.
            if (WordCtrl == null)
            {
                this.SetupWordEnvironment(0);
            }
            // The casts to SQLiteAccess assume DBMemAccess derives from it. If it does not,
            // construction throws InvalidCastException.
            this._objDB = new DBMemAccess();
            ((SQLiteAccess)_objDB).ExecFromFile(System.IO.Path.Combine(SharedInstance.DataPath, Define.DBCreate));
            ((SQLiteAccess)_objDB).ExecFromFile(System.IO.Path.Combine(SharedInstance.DataPath, Define.DBInsert));

            // CamData starts with the lists PropEditorCameraData's own constructor gives.
            // LoadCamData fills them from the database, and it reads RecType and RecVersion, so
            // those must be set before it is called.
            _camData = new PropEditorCameraData();
        }
        /// <summary>
        /// Every title and choice label built in this class comes through here, so page text
        /// follows the language of the shared WordingCtrl at the moment the page is built, not when
        /// the model was created.
        /// </summary>
        public string GetWord(int wordID)
        {
            return this.WordCtrl.GetWord(wordID);
        }
        /// <summary>
        /// Replaces the shared WordingCtrl for the whole process. It also sets the shared standard
        /// font face and size from word IDs 110000000 and 110000001.
        /// </summary>
        public void SetupWordEnvironment(int langId)
        {
            // The new control is stored in the shared field before any file is loaded, because the
            // WordCtrl property reads that field and the LoadFile call below goes through it.
            SharedInstance.WordingCtrl = new WordingCtrl();
            // The three word files are passed in one call for the same language ID, and all of
            // them are taken from SharedInstance.DataPath.
            string[] fileNames = new string[]
                {
                    System.IO.Path.Combine(SharedInstance.DataPath, "words_Common.csv"),
                    System.IO.Path.Combine(SharedInstance.DataPath, "words_prop_editor.csv"),
                    System.IO.Path.Combine(SharedInstance.DataPath, "words_PSICT.csv"),
                };
            this.WordCtrl.LoadFile(langId, fileNames);

            // The face name is the raw word text for that ID, taken as it is with no check for
            // empty text.
            SharedInstance.StdFontFaceName = this.WordCtrl.GetWord((int)Define.WordIds.FontName);
            // If the size word does not convert to a float, the size falls back to 13. The second
            // catch also covers FormatException and OverflowException.
            try
            {
                // Convert.ToSingle(string) parses with the current culture, so the size word must
                // use that culture's decimal separator. For example, the text 13.5 may not read as
                // 13.5 where the separator is a comma.
                SharedInstance.StdFontSize = System.Convert.ToSingle(this.WordCtrl.GetWord((int)Define.WordIds.FontSize));
            }
            catch (System.InvalidCastException)
            {
                SharedInstance.StdFontSize = 13f;
            }
            catch (Exception)
            {
                SharedInstance.StdFontSize = 13f;
            }
        }

        /// <summary>
        /// Checks each edited text row against the rule of its property kind. It stops at the first
        /// failure, leaves that row's ItemID in errItemID and returns false. Rows whose ItemID is
        /// not listed here are not checked.
        /// </summary>
        public bool CheckRecProperties(RecProperties recProp,PageDataDS pageDataDS, ref int errItemID)
        {
            // If no row fails, or the table has no row with a checked ItemID, the method returns
            // true and errItemID keeps the value the caller passed in, so callers read it only
            // after a false result.
            bool ret = true;
            int stat = 0;
            // Rows are visited in table order. When several rows fail, the reported ItemID is the
            // first failing row in that order, not the lowest ItemID.
            foreach (PageDataDS.PageDataDTRow row in pageDataDS.PageDataDT.Rows)
            {
                // Reset for each row, so a DBNull row is checked as empty text rather than with
                // the text of the row before it.
                string s = string.Empty;
                // Each case turns the row's Value into text and asks recProp to check it against a
                // property number; any non-zero status counts as failure. A Value that is neither
                // DBNull nor a string throws InvalidCastException at the cast.
                switch (row.ItemID)
                {
                    // The eight items share one address kind. SetRecProperties writes them to
                    // indexes 0 to 7 of it, while the check here passes no index, so every slot is
                    // held to the same rule.
                    case 219://メール送信1
                    case 220://メール送信2
                    case 221://メール送信3
                    case 222://メール送信4
                    case 223://メール送信5
                    case 224://メール送信6
                    case 225://メール送信7
                    case 226://メール送信8
                        // A DBNull value is checked as an empty string, so the property's rule
                        // decides whether blank is allowed.
                        if (!(row.Value.Equals(DBNull.Value)))
                        {
                            s = (string)row.Value;
                        }
                        // The status is read the same way in every case: zero passes, anything
                        // else stores this row's ItemID and ends the loop after the switch.
                        stat = recProp.CheckValue((int)RecProperties.PropRecKind.NWNwPanpToPanpAdrPanpAdrNv3, s);
                        if (stat != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    // Checked against the same kind SetRecProperties writes item 191 to, so text
                    // that passes here is stored in the kind whose rule it met.
                    case 191://送信元メールアドレス
                        if (!(row.Value.Equals(DBNull.Value)))
                        {
                            s = (string)row.Value;
                        }
                        stat = recProp.CheckValue((int)RecProperties.PropRecKind.NWNwDdnsUpdateHostNameNv3, s);
                        if (stat != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    // The SMTP server text is checked against the kind it is saved to on the mail
                    // page.
                    case 194: //SMTPサーバー
                        if (!(row.Value.Equals(DBNull.Value)))
                        {
                            s = (string)row.Value;
                        }
                        stat = recProp.CheckValue((int)RecProperties.PropRecKind.NWNwMailSmtpSvrAdrNv3, s);
                        if (stat != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    // Item 196 uses one kind for both checking and saving.
                    case 196: //POP before SMTP 接続先POP3サーバー
                        if (!(row.Value.Equals(DBNull.Value)))
                        {
                            s = (string)row.Value;
                        }
                        stat = recProp.CheckValue((int)RecProperties.PropRecKind.NWNwMailPopSvrAdrNv3, s);
                        if (stat != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    // 624 is the number the mail page passes to MakeTextProp for row 198, so the
                    // check uses the same rule set whose limits the screen was given for that row.
                    case 198: //POP before SMTP ユーザー名
                        if (!(row.Value.Equals(DBNull.Value)))
                        {
                            s = (string)row.Value;
                        }
                        // These items use CheckValueEx instead of CheckValue. Keep the same method
                        // when moving items between cases.
                        stat = recProp.CheckValueEx(624, s);
                        if (stat != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    // 625 likewise matches the text rules the mail page attaches to row 199.
                    case 199: //POP before SMTP パスワード
                        if (!(row.Value.Equals(DBNull.Value)))
                        {
                            s = (string)row.Value;
                        }
                        stat = recProp.CheckValueEx(625, s);
                        if (stat != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    // Item 200 is checked and saved against the same kind.
                    case 200: //POP before SMTP APOPサーバー名
                        if (!(row.Value.Equals(DBNull.Value)))
                        {
                            s = (string)row.Value;
                        }
                        stat = recProp.CheckValue((int)RecProperties.PropRecKind.NWNwMailFromMailAdrNv3, s);
                        if (stat != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    // The four destination address items share one kind, and SetRecProperties
                    // stores them at indexes 0 to 3. Each address has its own TO and CC items,
                    // which are not checked here.
                    case 203://送信先メールアドレス01
                    case 206://送信先メールアドレス02
                    case 209://送信先メールアドレス03
                    case 212://送信先メールアドレス04
                        if (!(row.Value.Equals(DBNull.Value)))
                        {
                            s = (string)row.Value;
                        }
                        stat = recProp.CheckValue((int)RecProperties.PropRecKind.NWNwMailToMailAdrMailAdrNv3, s);
                        if (stat != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    // Item 229 uses one kind for both checking and saving, and the NTP page gives
                    // the row text rules from property 634.
                    case 229: //時刻あわせ SNTPサーバー名
                        if (!(row.Value.Equals(DBNull.Value)))
                        {
                            s = (string)row.Value;
                        }
                        stat = recProp.CheckValue((int)RecProperties.PropRecKind.NWNwNtpSvrAdrNv3, s);
                        if (stat != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    // Item 230 is text, checked and saved against the same kind; the NTP page
                    // gives it text rules from property 635.
                    case 230: //タイムゾーン
                        if (!(row.Value.Equals(DBNull.Value)))
                        {
                            s = (string)row.Value;
                        }
                        stat = recProp.CheckValue((int)RecProperties.PropRecKind.NWNwNtpSvrAdr2Nv3, s);
                        if (stat != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    // Items 232 to 235 use CheckValueEx with the numbers the NTP page passes to
                    // MakeTextProp for those rows (636, 638, 639 and 637), so each check matches
                    // the text rules shown for its row.
                    case 232: //PING先サーバー1
                        if (!(row.Value.Equals(DBNull.Value)))
                        {
                            s = (string)row.Value;
                        }
                        stat = recProp.CheckValueEx(636, s);
                        if (stat != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    // Item 233 follows the same pattern with 638.
                    case 233: //PING先サーバー2
                        if (!(row.Value.Equals(DBNull.Value)))
                        {
                            s = (string)row.Value;
                        }
                        stat = recProp.CheckValueEx(638, s);
                        if (stat != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    // Item 234 follows the same pattern with 639.
                    case 234: //PING先サーバー3
                        if (!(row.Value.Equals(DBNull.Value)))
                        {
                            s = (string)row.Value;
                        }
                        stat = recProp.CheckValueEx(639, s);
                        if (stat != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    // Item 235 follows the same pattern with 637.
                    case 235: //共通 NTPサーバー名
                        if (!(row.Value.Equals(DBNull.Value)))
                        {
                            s = (string)row.Value;
                        }
                        stat = recProp.CheckValueEx(637, s);
                        if (stat != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                }
                // Only the first failing row is reported; later rows are not checked.
                if (!ret)
                {
                    break;
                }
            }
            // true means every row with a checked ItemID passed; rows with any other ItemID do not
            // affect the result.
            return ret;
        }
        /// <summary>
        /// Checks the camera address against the rule of kind 489, the kind SetRecPropertiesCam
        /// writes the address to.
        /// </summary>
        public bool CheckRecProperties_CamIPAddress(RecProperties recProp,string value)
        {
            bool ret = true;
            int stat = 0;
            // The value goes to CheckValue as given. Unlike CheckRecProperties there is no DBNull
            // step, so the caller passes plain text.
            stat = recProp.CheckValue((int)RecProperties.PropRecKind.NWCamSetCamAdrNv3, value);
            if (stat != 0)
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Checks one camera user name against NWCamSetUserNameNv3, the kind SetRecPropertiesCam
        /// writes RegistCameraData.UserName to; any non-zero status gives false.
        /// </summary>
        public bool CheckRecProperties_CamUserName(RecProperties recProp, string value)
        {
            bool ret = true;
            int stat = 0;
            stat = recProp.CheckValue((int)RecProperties.PropRecKind.NWCamSetUserNameNv3, value);
            if (stat != 0)
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Checks one camera password against NWCamSetPasswordNv3, the kind SetRecPropertiesCam
        /// writes RegistCameraData.Password to; any non-zero status gives false.
        /// </summary>
        public bool CheckRecProperties_CamPassword(RecProperties recProp, string value)
        {
            bool ret = true;
            int stat = 0;
            stat = recProp.CheckValue((int)RecProperties.PropRecKind.NWCamSetPasswordNv3, value);
            if (stat != 0)
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Checks a port given as text against NWCamSetCamPortNumNv3. The camera page reads that
        /// same kind as ints and SetRecPropertiesCam writes PortNo to it, so only the text form is
        /// checked here.
        /// </summary>
        public bool CheckRecProperties_CamPortNo(RecProperties recProp, string value)
        {
            bool ret = true;
            int stat = 0;
            stat = recProp.CheckValue((int)RecProperties.PropRecKind.NWCamSetCamPortNumNv3, value);
            if (stat != 0)
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// True only when the model on channel ch is set and CamData has a face-recognition
        /// counterpart for it. The mode cannot be turned on for an empty channel.
        /// </summary>
        public bool CheckRecProperties_AlarmMode(RecProperties recProp, int ch)
        {
            int model = 0;
            // Reads the model of channel ch from the per-channel model kind that
            // SetRecPropertiesCam writes.
            recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, ch, ref model);
            if (model == 0)
            {
                return false;
            }
            // A zero result from Convert_NormalCamToFaceCam means the model has no face
            // counterpart. SetRecProperties uses the same zero test before it converts channels
            // for alarm modes 3 and 4.
            int stat = CamData.Convert_NormalCamToFaceCam(model);
            if (stat == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the edited page rows back into recProp. The Value of each row must hold the type
        /// its case casts to, or the cast throws InvalidCastException. The alarm camera, preset and
        /// output tables are collected during the loop and applied after it. The rows can come in
        /// any order and still give the same result.
        /// </summary>
        public void SetRecProperties(ref RecProperties recProp, PageDataDS pageDataDS)
        {
            // One flag per alarm table. Each table is expanded only after every row is read,
            // because its camera numbers, presets and outputs arrive as separate rows that may
            // come in any order.
            bool isSetTrmAlm = false;
            bool isSetSiteAlm = false;
            bool isSetCmdAlm = false;
            // These arrays start with one element. If a camera-number row is applied without its
            // preset or output row, indexing past element 0 throws after the loop.
            int[] camNos = new int[1];
            int[] preNos = new int[1];
            int[] OutNos = new int[1];
            int[] InNos = new int[1];
            // Placeholders: faceAlmAlmOff, faceAlmAlmValid and faceAlmfacechkUse are replaced by
            // each row's own array before they are read, so their starting sizes do not matter.
            bool[] faceAlmAlmOff = new bool[1];
            int[] faceAlmAlmValid = new int[1];
            bool[,] faceAlmfacechkUse = new bool[1, 1];
            // These lists are also replaced by the row's own list before they are read; the empty
            // starting lists are not read by any case.
            List<int> schedules = new List<int>();
            List<string> mails = new List<string>();
            List<string> mailKeywords = new List<string>();
            List<int> diskSaves = new List<int>();
            List<int> sendAlarms = new List<int>();

            // Scratch value for the camera-use cells written after the loop: 0 clears a cell and 1
            // marks the camera as used by that alarm.
            int schUseValue = 0;
            // Buffer for the channel model reads in item 156; it is reused for every channel.
            int model = 0;
            int tmpValue;
            // Rows whose ItemID has no case here, such as heading and title rows, are skipped and
            // nothing is written for them.
            foreach (PageDataDS.PageDataDTRow row in pageDataDS.PageDataDT.Rows)
            {
                switch (row.ItemID)
                {
                    // Scalar items: each case casts Value to the type the page builder stored, an
                    // int from an int combo or a bool from a bool combo. A mismatch throws
                    // InvalidCastException and stops the save partway, with earlier rows already
                    // written.
                    case 2://再生設定 本ソフトが表示する映像デコード
                        recProp.SetValue((int)RecProperties.PropRecKind.SysDateDateFormat, (int)row.Value);
                        break;
                    case 3://再生設定 スケジュール優先設定
                        recProp.SetValue((int)RecProperties.PropRecKind.SysDateTimeFormat, (int)row.Value);
                        break;
                    case 5://再生設定 言語
                        recProp.SetValue((int)RecProperties.PropRecKind.SysDateTimeZoneNv2, (int)row.Value);
                        break;
                    // The display format page builds row 6 with a bool combo, so its Value here is
                    // a bool.
                    case 6://再生設定 メッセージバーを表示させる
                        recProp.SetValue((int)RecProperties.PropRecKind.SysDateTimeAdjModeNv3, (bool)row.Value);
                        break;
                    // Item 40 comes from the language page, where it is an int combo built from
                    // property 461.
                    case 40://時刻表示 アニメーション
                        recProp.SetValue((int)RecProperties.PropRecKind.SysBasLanguageNv3, (int)row.Value);
                        break;
                    // Item 9 comes from the summer-time page, where it is an int combo built from
                    // property 26.
                    case 9://時刻表示 時刻表示フォーマット
                        recProp.SetValue((int)RecProperties.PropRecKind.SysDateSummerTimeSw, (int)row.Value);
                        break;
                    // The summer-time page builds items 18 to 27 as List<int> values of ten
                    // entries each, one per index 0 to 9. Each case below copies index i of the
                    // list to index i of one kind.
                    case 18://時刻表示 スケジュール番号表示表示時間
                        schedules = (List<int>)row.Value;
                        // The list must have at least 10 entries; a shorter list throws
                        // ArgumentOutOfRangeException.
                        for (int i = 0; i < 10; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.SysDateInMonth, i, schedules[i]);
                        }
                        break;
                    case 19://時刻表示 スケジュール番号表示表示色
                        schedules = (List<int>)row.Value;
                        for (int i = 0; i < 10; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.SysDateOutMonth, i, schedules[i]);
                        }
                        break;
                    // Same ten-entry copy as item 18; only the target kind differs.
                    case 20://時刻表示 TRIGGER NO表示時間
                        schedules = (List<int>)row.Value;
                        for (int i = 0; i < 10; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.SysDateInDay, i, schedules[i]);
                        }
                        break;
                    case 21://時刻表示 TRIGGER NO表示色
                        schedules = (List<int>)row.Value;
                        for (int i = 0; i < 10; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.SysDateOutDay, i, schedules[i]);
                        }
                        break;
                    // Items 22 to 27 repeat the same copy into their own kinds.
                    case 22://時刻表示 SITE NO表示時間
                        schedules = (List<int>)row.Value;
                        for (int i = 0; i < 10; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.SysDateInYear, i, schedules[i]);
                        }
                        break;
                    case 23://時刻表示 SITE NO表示色
                        schedules = (List<int>)row.Value;
                        for (int i = 0; i < 10; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.SysDateOutYear, i, schedules[i]);
                        }
                        break;
                    case 24://時刻表示 コマンドNO表示時間
                        schedules = (List<int>)row.Value;
                        for (int i = 0; i < 10; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.SysDateInHour, i, schedules[i]);
                        }
                        break;
                    case 25://時刻表示 コマンドNO表示色
                        schedules = (List<int>)row.Value;
                        for (int i = 0; i < 10; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.SysDateOutHour, i, schedules[i]);
                        }
                        break;
                    case 26://時刻表示 顔認証番号表示時間
                        schedules = (List<int>)row.Value;
                        for (int i = 0; i < 10; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.SysDateInMinute, i, schedules[i]);
                        }
                        break;
                    case 27://時刻表示 顔認証番号表示色
                        schedules = (List<int>)row.Value;
                        for (int i = 0; i < 10; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.SysDateOutMinute, i, schedules[i]);
                        }
                        break;
                    // Items 56 to 59 each carry a ScheduleDataClass built by GetScheduleData. The
                    // case picks schedule index 0 to 3, and SetScheduleData writes every field of
                    // that schedule.
                    case 56://スケジュール設定 スケジュール1
                        SetScheduleData(0, ref recProp, (ScheduleDataClass)row.Value);
                        break;
                    case 57://スケジュール設定 スケジュール2
                        SetScheduleData(1, ref recProp, (ScheduleDataClass)row.Value);
                        break;
                    case 58://スケジュール設定 スケジュール3
                        SetScheduleData(2, ref recProp, (ScheduleDataClass)row.Value);
                        break;
                    case 59://スケジュール設定 スケジュール4
                        SetScheduleData(3, ref recProp, (ScheduleDataClass)row.Value);
                        break;
                    // Items 118 to 122 and the mode and log items below write through GetKind_
                    // helpers, so the kind written depends on RecType and RecVersion at save time
                    // rather than when the page was built.
                    case 118://イベント設定 アラーム出力 ONの時間[秒]
                        recProp.SetValue(GetKind_RECEvtEvntAlmOutTimeNv3(), (int)row.Value);
                        break;
                    case 119://イベント設定 アラーム発生時 ブザー
                        recProp.SetValue(GetKind_RECEvtEvntAlmBuzzNv3(), (int)row.Value);
                        break;
                    case 120://イベント設定 アラーム入力 アラームを自動解除する
                        recProp.SetValue(GetKind_RECEvtEvntAlmAutoResetNv3(), (int)row.Value);
                        break;
                    case 121://イベント設定 アラーム発生時 右下メッセージ表示
                        recProp.SetValue(GetKind_RECEvtEvntAlmMessageNv3(), (int)row.Value);
                        break;
                    // Item 122 uses the helper that switches at the 1.1.3 level on NV300, not at
                    // the 1.2.0 level the others use.
                    case 122://イベント設定 アラーム発生時 メインスポット
                        recProp.SetValue(GetKind_RECEvtntMainMoniSpotNv3(), (int)row.Value);
                        break;
                    // Items 124 to 127 set indexes 0 to 3 of one bool kind. The event page adds
                    // these rows only when row 116 is true, so on NV300 below 1.1.3 these cases do
                    // not run.
                    case 124://イベント設定 メール添付[TRIGGER ALARM] A映像 画像
                        recProp.SetValue((int)RecProperties.PropRecKind.MONISpotSpotEventNv3, 0, (bool)row.Value);
                        break;
                    case 125://イベント設定 メール添付[TRIGGER ALARM] B映像 画像
                        recProp.SetValue((int)RecProperties.PropRecKind.MONISpotSpotEventNv3, 1, (bool)row.Value);
                        break;
                    case 126://イベント設定 メール添付[TRIGGER ALARM] C映像 画像
                        recProp.SetValue((int)RecProperties.PropRecKind.MONISpotSpotEventNv3, 2, (bool)row.Value);
                        break;
                    case 127://イベント設定 メール添付[TRIGGER ALARM] D映像 画像
                        recProp.SetValue((int)RecProperties.PropRecKind.MONISpotSpotEventNv3, 3, (bool)row.Value);
                        break;
                    // Item 128 is on the page under the same condition as items 124 to 127.
                    case 128://イベント設定 アラームメール添付画像サイズ設定
                        recProp.SetValue((int)RecProperties.PropRecKind.MONISpotSpotViewNv3, (int)row.Value);
                        break;
                    // Items 130 and 131 are int combos whose kinds come from the trigger alarm
                    // helpers.
                    case 130://トリガーアラーム候補設定 アラームモード
                        recProp.SetValue(GetKind_RECEvtTrmAlmAlmModeNv3(), (int)row.Value);
                        break;
                    case 131://トリガーアラーム候補設定 ログ書き込み
                        recProp.SetValue(GetKind_RECEvtTrmAlmLogWriteNv3(), (int)row.Value);
                        break;
                    case 134://トリガーアラーム候補設定 カメラ番号
                        // Only the flag is set here. The loop after the rows spreads the camera
                        // numbers over the per-camera grid.
                        isSetTrmAlm = true;
                        // The trigger table has nine alarms; the row's int[] must hold at least
                        // nine entries, or the copy throws IndexOutOfRangeException.
                        camNos = new int[9];
                        for (int i = 0; i < 9; ++i)
                        {
                            camNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    case 135://トリガーアラーム候補設定 プリセット番号表示
                        // The preset and output arrays take the same nine-entry size as the camera
                        // array, so each alarm index lines up across the three.
                        preNos = new int[9];
                        for (int i = 0; i < 9; ++i)
                        {
                            preNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    case 136://トリガーアラーム候補設定 アラーム発生時出力番号
                        OutNos = new int[9];
                        for (int i = 0; i < 9; ++i)
                        {
                            OutNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    case 137://トリガーアラーム候補設定 アラーム入力
                        // InNos is read only by the trigger table; the site and command tables
                        // have no input column, so it stays at one element for those pages.
                        InNos = new int[9];
                        for (int i = 0; i < 9; ++i)
                        {
                            InNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    // Items 139 and 140 are the site alarm mode and log, written through their
                    // helpers.
                    case 139://拠点アラーム候補設定 アラームモード
                        recProp.SetValue(GetKind_RECEvtSiteAlmAlmModeNv3(), (int)row.Value);
                        break;
                    case 140://拠点アラーム候補設定 ログ書き込み
                        recProp.SetValue(GetKind_RECEvtSiteAlmLogWriteNv3(), (int)row.Value);
                        break;
                    case 143://拠点アラーム候補設定 カメラ番号
                        isSetSiteAlm = true;
                        // Trigger, site and command alarms share camNos, preNos and OutNos. Only
                        // one of the three groups can appear in one page's rows.
                        camNos = new int[Define.RecCamNum];
                        // Site tables have one alarm per camera, RecCamNum entries, and each row
                        // array must be at least that long.
                        for (int i = 0; i < Define.RecCamNum; ++i)
                        {
                            camNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    case 144://拠点アラーム候補設定 プリセット番号表示
                        preNos = new int[Define.RecCamNum];
                        for (int i = 0; i < Define.RecCamNum; ++i)
                        {
                            preNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    case 145://拠点アラーム候補設定 アラーム発生時出力番号
                        OutNos = new int[Define.RecCamNum];
                        for (int i = 0; i < Define.RecCamNum; ++i)
                        {
                            OutNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    // Items 147 and 148 are the command alarm mode and log, written through their
                    // helpers.
                    case 147://コマンドアラーム候補設定 アラームモード
                        recProp.SetValue(GetKind_RECEvtCmdAlmAlmModeNv3(), (int)row.Value);
                        break;
                    case 148://コマンドアラーム候補設定 ログ書き込み
                        recProp.SetValue(GetKind_RECEvtCmdAlmLogWriteNv3(), (int)row.Value);
                        break;
                    case 151://コマンドアラーム候補設定 カメラ番号
                        isSetCmdAlm = true;
                        // The command table has 128 alarms; its three row arrays must each hold at
                        // least 128 entries.
                        camNos = new int[128];
                        for (int i = 0; i < 128; ++i)
                        {
                            camNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    case 152://コマンドアラーム候補設定 プリセット番号表示
                        preNos = new int[128];
                        for (int i = 0; i < 128; ++i)
                        {
                            preNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    case 153://コマンドアラーム候補設定 アラーム発生時出力番号
                        OutNos = new int[128];
                        for (int i = 0; i < 128; ++i)
                        {
                            OutNos[i] = ((int[])row.Value)[i];
                        }
                        break;
                    case 156://顔認証候補設定 アラームモード
                        // The mode is saved first and the channel models are then converted from
                        // the same value, so the stored mode and the models agree after the save.
                        recProp.SetValue(GetKind_RECEvtFaceAlmAlmModeNv3(), (int)row.Value);
                        // Mode 0 turns every face channel's model back into its normal model. Mode
                        // 3 converts channel 0 and mode 4 converts channels 0 and 1 into face
                        // models. Any other non-zero mode converts no channel.
                        tmpValue = (int)row.Value;
                        if (tmpValue == 0)
                        {
                            // Only the first RecFaceNum channels are turned back. A zero model, or
                            // a zero result from Convert_FaceCamToNormalCam, leaves that channel's
                            // model as it was.
                            for (int ch = 0; ch < Define.RecFaceNum; ++ch)
                            {
                                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, ch, ref model);
                                if (model != 0)
                                {
                                    int stat = CamData.Convert_FaceCamToNormalCam(model);
                                    if (stat != 0)
                                    {
                                        recProp.SetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, ch, stat);
                                    }
                                }
                            }
                        }
                        else
                        {
                            int MAX = 0;
                            if (tmpValue == 3)
                            {
                                MAX = 1;
                            }
                            else if (tmpValue == 4)
                            {
                                MAX = 2;
                            }
                            // Example: mode 4 gives MAX 2, so channels 0 and 1 are converted; mode
                            // 3 converts only channel 0. A channel with model 0, or with no face
                            // counterpart, keeps its model and its recording values.
                            for (int ch = 0; ch < MAX; ++ch)
                            {
                                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, ch, ref model);
                                if (model != 0)
                                {
                                    int stat = CamData.Convert_NormalCamToFaceCam(model);
                                    if (stat != 0)
                                    {
                                        recProp.SetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, ch, stat);
                                        // A channel that becomes a face model gets resolution 2,
                                        // rate 500 and quality 1 written through the version-aware
                                        // setters.
                                        SetValue_RECEvtSchAdvRecCamResolveNv3(recProp, ch, 2);
                                        SetValue_RECEvtSchAdvRecCamRateNv3(recProp, ch, 500);
                                        SetValue_RECEvtSchAdvRecCamQualityNv3(recProp, ch, 1);
                                    }
                                }
                            }
                        }
                        break;
                    // Item 157 writes through its level-dependent helper like the other log items.
                    case 157://顔認証候補設定 ログ書き込み
                        recProp.SetValue(GetKind_RECEvtFaceAlmLogWriteNv3(), (int)row.Value);
                        break;
                    case 160://顔認証候補設定 カメラ番号有効設定
                        faceAlmAlmOff = new bool[Define.RecFaceNum]; ;
                        // The new array is thrown away at once. The row's own array is used, and
                        // it must hold at least RecFaceNum entries.
                        faceAlmAlmOff = (bool[])row.Value;
                        for (int i = 0; i < Define.RecFaceNum; ++i)
                        {
                            // The same flag is written to both kinds 844 and 847 for each face
                            // channel.
                            recProp.SetValue((int)RecProperties.PropRecKind.FACEAlmAlmNoAlmInNv3, i, faceAlmAlmOff[i]);
                            recProp.SetValue((int)RecProperties.PropRecKind.FACEAlmTokNoAlmInNv3, i, faceAlmAlmOff[i]);
                        }
                        break;
                    case 161://顔認証候補設定 アラーム発生時出力番号
                        // Values are tested per face channel, with 0 as off and any other value as
                        // on.
                        faceAlmAlmValid = new int[Define.RecFaceNum];
                        faceAlmAlmValid = (int[])row.Value;
                        for (int i = 0; i < Define.RecFaceNum; ++i)
                        {
                            // From the 1.3.0 level on, the alarm output kind holds a bool and kind
                            // 846 is written too. Older levels take 0 or 1 in the same kind.
                            if (faceAlmAlmValid[i] == 0)
                            {
                                if (Is_130AndOver(RecType, RecVersion))
                                {
                                    recProp.SetValue(GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), i, false);
                                }
                                else
                                {
                                    recProp.SetValue(GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), i, 0);
                                }
                                if (Is_130AndOver(RecType, RecVersion))
                                {
                                    recProp.SetValue((int)RecProperties.PropRecKind.FACEAlmTokNoAlmOutNv3, i, false);
                                }
                            }
                            else
                            {
                                if (Is_130AndOver(RecType, RecVersion))
                                {
                                    recProp.SetValue(GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), i, true);
                                }
                                else
                                {
                                    recProp.SetValue(GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), i, 1);
                                }
                                if (Is_130AndOver(RecType, RecVersion))
                                {
                                    recProp.SetValue((int)RecProperties.PropRecKind.FACEAlmTokNoAlmOutNv3, i, true);
                                }
                            }
                        }
                        break;
                    // Per-channel ints are copied unchanged; the face page reads them back from
                    // FACEAlmAlmNoUseFormNv3 for row 162.
                    case 162://顔認証候補設定 顔部分を丸く囲む
                        faceAlmAlmValid = new int[Define.RecFaceNum];
                        faceAlmAlmValid = (int[])row.Value;
                        for (int i = 0; i < Define.RecFaceNum; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.FACEAlmAlmNoUseFormNv3, i, faceAlmAlmValid[i]);
                        }
                        break;
                    // Items 163 to 166 are scalar ints written through GetKind_ helpers. Item 166
                    // was built with MakeTextData as an int, so its cast is to int as well.
                    case 163://共通設定 子機映像読込枚数
                        recProp.SetValue(GetKind_RECEvtEvntCommRecModeNv3(), (int)row.Value);
                        break;
                    case 165://共通設定 アラームランプ消灯アラーム検知後10秒
                        recProp.SetValue(GetKind_RECEvtEvntCommAlmHoldNv3(), (int)row.Value);
                        break;
                    case 166://共通設定 拠点アラームサーバーポート
                        recProp.SetValue(GetKind_RECEvtEvntCommSiteAlmPortNv3(), (int)row.Value);
                        break;
                    // Network items: text items cast Value to string, so a DBNull Value throws
                    // InvalidCastException here, while CheckRecProperties treats DBNull as empty
                    // text.
                    case 187://ダイレクトDNS サーバー
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwDdnsModeNv3, (int)row.Value);
                        break;
                    case 190://ダイナミックDNS DNSサーバー
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwDdnsViewNetAccessIntervalNv3, (int)row.Value);
                        break;
                    case 191://ダイナミックDNS ドメイン名
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwDdnsUpdateHostNameNv3, (string)row.Value);
                        break;
                    case 192://ダイナミックDNS 子機カメラ あり/なし
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwDdnsUpdateAccessIntervalNv3, (int)row.Value);
                        break;
                    case 194://SMTPサーバー
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailSmtpSvrAdrNv3, (string)row.Value);
                        break;
                    // Item 195 is a port; the mail page builds it with MakeTextData as an int, so
                    // the cast here is to int.
                    case 195:
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailSmtpPortNv3, (int)row.Value);
                        break;
                    case 196://POP3サーバー
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailPopSvrAdrNv3, (string)row.Value);
                        break;
                    case 197://メール認証方法
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailAuthCheckNv3, (int)row.Value);
                        break;
                    case 198://ユーザー名
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailUserNameNv3, (string)row.Value);
                        break;
                    case 199://パスワード
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailPasswordNv3, (string)row.Value);
                        break;
                    case 200://APOPサーバー名
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailFromMailAdrNv3, (string)row.Value);
                        break;
                    case 201://APOPの暗号化
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailSslNv3, (int)row.Value);
                        break;
                    // Items 203 to 214 come in threes per destination, an address, TO and CC, for
                    // indexes 0 to 3. The mail page builds TO and CC as int checkboxes, which is
                    // what these int casts read.
                    case 203://送信先メールアドレス01 宛先
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailToMailAdrMailAdrNv3, 0, (string)row.Value);
                        break;
                    case 204://送信先メールアドレス01 TO
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailToMailAdrErrorNv3, 0, (int)row.Value);
                        break;
                    case 205://送信先メールアドレス01 CC
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailToMailAdrAlarmNv3, 0, (int)row.Value);
                        break;
                    case 206://送信先メールアドレス02
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailToMailAdrMailAdrNv3, 1, (string)row.Value);
                        break;
                    case 207://送信先メールアドレス02 TO
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailToMailAdrErrorNv3, 1, (int)row.Value);
                        break;
                    case 208://送信先メールアドレス02 CC
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailToMailAdrAlarmNv3, 1, (int)row.Value);
                        break;
                    case 209://送信先メールアドレス03
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailToMailAdrMailAdrNv3, 2, (string)row.Value);
                        break;
                    case 210://送信先メールアドレス03 TO
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailToMailAdrErrorNv3, 2, (int)row.Value);
                        break;
                    case 211://送信先メールアドレス03 CC
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailToMailAdrAlarmNv3, 2, (int)row.Value);
                        break;
                    case 212://送信先メールアドレス04
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailToMailAdrMailAdrNv3, 3, (string)row.Value);
                        break;
                    case 213://送信先メールアドレス04 TO
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailToMailAdrErrorNv3, 3, (int)row.Value);
                        break;
                    case 214://送信先メールアドレス04 CC
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwMailToMailAdrAlarmNv3, 3, (int)row.Value);
                        break;
                    // Items 216 and 217 are scalar ints; 216 was built with MakeTextData as an
                    // int.
                    case 216://障害メール設定 ディスク容量残量値
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwPanpPanpProtNv3, (int)row.Value);
                        break;
                    case 217://障害メール設定 ディスク容量残量状態
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwPanpRetryCountNv3, (int)row.Value);
                        break;
                    // Items 219 to 226 fill indexes 0 to 7 of one address kind, the same index
                    // each row was read from on the alarm mail page.
                    case 219://障害メール設定詳細 送信先メールアドレス01
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwPanpToPanpAdrPanpAdrNv3, 0, (string)row.Value);
                        break;
                    case 220://障害メール設定詳細 送信先メールアドレス02
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwPanpToPanpAdrPanpAdrNv3, 1, (string)row.Value);
                        break;
                    case 221://障害メール設定詳細 送信先メールアドレス03
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwPanpToPanpAdrPanpAdrNv3, 2, (string)row.Value);
                        break;
                    case 222://障害メール設定詳細 送信先メールアドレス04
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwPanpToPanpAdrPanpAdrNv3, 3, (string)row.Value);
                        break;
                    case 223://障害メール設定詳細 送信先メールアドレス05
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwPanpToPanpAdrPanpAdrNv3, 4, (string)row.Value);
                        break;
                    case 224://障害メール設定詳細 送信先メールアドレス06
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwPanpToPanpAdrPanpAdrNv3, 5, (string)row.Value);
                        break;
                    case 225://障害メール設定詳細 送信先メールアドレス07
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwPanpToPanpAdrPanpAdrNv3, 6, (string)row.Value);
                        break;
                    case 226://障害メール設定詳細 送信先メールアドレス08
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwPanpToPanpAdrPanpAdrNv3, 7, (string)row.Value);
                        break;
                    case 228://時刻あわせ 自動時刻合わせを行う
                        tmpValue = (int)row.Value;
                        // Zero becomes false and any other int becomes true. Items 238, 240, 243
                        // and 288 use the same zero or non-zero rule.
                        if (tmpValue == 0)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.NWNwNtpModeNv3, false);
                        }
                        else
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.NWNwNtpModeNv3, true);
                        }
                        break;
                    case 229://時刻あわせ SNTPサーバー名
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwNtpSvrAdrNv3, (string)row.Value);
                        break;
                    case 230://時刻あわせ タイムゾーン
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwNtpSvrAdr2Nv3, (string)row.Value);
                        break;
                    // Items 232 to 235 are stored as text in four separate kinds.
                    case 232://PING先サーバー1
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwSnmpCommunityNv3, (string)row.Value);
                        break;
                    case 233://PING先サーバー2
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwSnmpSystemNameNv3, (string)row.Value);
                        break;
                    case 234://PING先サーバー3
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwSnmpLocationNv3, (string)row.Value);
                        break;
                    case 235://共通 NTPサーバー名
                        recProp.SetValue((int)RecProperties.PropRecKind.NWNwSnmpContactNv3, (string)row.Value);
                        break;
                    case 238://共通 ユーザー認証を行う
                        tmpValue = (int)row.Value;
                        if (tmpValue == 0)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.USRUsrBaseAutoLoginNv3, false);
                        }
                        else
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.USRUsrBaseAutoLoginNv3, true);
                        }
                        break;
                    case 239://共通 リモート用のユーザーIDを選択
                        // If no remote user is picked, the user falls back to the first
                        // server-application user ID, kind 665 index 0.
                        if ((string)row.Value == string.Empty)
                        {
                            string user1 = string.Empty;
                            recProp.GetValue((int)RecProperties.PropRecKind.USRAddAdminUserNameNv3, 0, ref user1);// サーバアプリケーション向けのユーザID認証用文字列[100]
                            recProp.SetValue((int)RecProperties.PropRecKind.USRAutoLoginUserUserNameNv3, user1);
                        }
                        else
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.USRAutoLoginUserUserNameNv3, (string)row.Value);
                        }
                        break;
                    case 240://共通 携帯向けのユーザーID認証を行う
                        tmpValue = (int)row.Value;
                        if (tmpValue == 0)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.USRUsrBaseEasyLoginNv3, false);
                        }
                        else
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.USRUsrBaseEasyLoginNv3, true);
                        }
                        break;
                    // Item 241 is an int combo value written as it is.
                    case 241://共通 携帯向けのユーザーIDを選択
                        recProp.SetValue((int)RecProperties.PropRecKind.USRUsrBaseAutoLogoutNv3, (int)row.Value);
                        break;
                    case 243://共通 操作禁止ボタンを有効
                        tmpValue = (int)row.Value;
                        if (tmpValue == 0)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.USRUsrBaseNWUserNv3, false);
                        }
                        else
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.USRUsrBaseNWUserNv3, true);
                        }
                        break;
                    // Items 250 to 256 each carry a bool[4], one flag per level index 0 to 3, and
                    // each case writes them to its own kind. The user base page reads the same
                    // kinds into the same layout.
                    case 250://カメラ操作のみ [再生映像] A映像 表示制限
                        faceAlmAlmOff = new bool[4];
                        faceAlmAlmOff = (bool[])row.Value;
                        for (int i = 0; i < 4; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.USRLevelLiveCtrlNv3, i, faceAlmAlmOff[i]);
                        }
                        break;
                    case 251://カメラ操作のみ [再生映像] B映像 表示制限
                        faceAlmAlmOff = new bool[4];
                        faceAlmAlmOff = (bool[])row.Value;
                        for (int i = 0; i < 4; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.USRLevelCamCtrlNv3, i, faceAlmAlmOff[i]);
                        }
                        break;
                    case 252://カメラ操作のみ [再生映像] C映像 表示制限
                        faceAlmAlmOff = new bool[4];
                        faceAlmAlmOff = (bool[])row.Value;
                        for (int i = 0; i < 4; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.USRLevelPlaySrchNv3, i, faceAlmAlmOff[i]);
                        }
                        break;
                    case 253://カメラ操作のみ [再生映像] D映像 表示制限
                        faceAlmAlmOff = new bool[4];
                        faceAlmAlmOff = (bool[])row.Value;
                        for (int i = 0; i < 4; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.USRLevelCopyNv3, i, faceAlmAlmOff[i]);
                        }
                        break;
                    case 254://カメラ操作のみ [再生操作] 画像の操作
                        faceAlmAlmOff = new bool[4];
                        faceAlmAlmOff = (bool[])row.Value;
                        for (int i = 0; i < 4; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.USRLevelAlarmResetNv3, i, faceAlmAlmOff[i]);
                        }
                        break;
                    case 255://カメラ操作のみ [再生操作] PTZ
                        faceAlmAlmOff = new bool[4];
                        faceAlmAlmOff = (bool[])row.Value;
                        for (int i = 0; i < 4; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.USRLevelErrorResetNv3, i, faceAlmAlmOff[i]);
                        }
                        break;
                    case 256://カメラ操作のみ [再生操作] AUDIO
                        faceAlmAlmOff = new bool[4];
                        faceAlmAlmOff = (bool[])row.Value;
                        for (int i = 0; i < 4; ++i)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.USRLevelSetupRWNv3, i, faceAlmAlmOff[i]);
                        }
                        break;
                    // Item 258 carries a bool[4, RecCamNum] grid; cell [i, j] goes to level i and
                    // camera j. The row's array must have at least those bounds.
                    case 258://高度な設定 カメラ操作禁止
                        faceAlmfacechkUse = new bool[4, Define.RecCamNum];
                        faceAlmfacechkUse = (bool[,])row.Value;
                        for (int i = 0; i < 4; ++i)
                        {
                            for (int j = 0; j < Define.RecCamNum; ++j)
                            {
                                recProp.SetValue((int)RecProperties.PropRecKind.USRCamPratitionCamDispNv3, i, j, faceAlmfacechkUse[i, j]);
                            }
                        }
                        break;
                    case 266://ユーザー一覧 ユーザーID
                        mails = (List<string>)row.Value;
                        // Up to 16 user slots. An entry is enabled exactly when the list holds a
                        // value for it; the rest are disabled and cleared. Extra list entries
                        // beyond 16 are ignored.
                        for (int i = 0; i < 16; ++i)
                        {
                            if (i < mails.Count)
                            {
                                recProp.SetValue((int)RecProperties.PropRecKind.USRAddUserRegNv3, i, true);
                                recProp.SetValue((int)RecProperties.PropRecKind.USRAddUserUserNameNv3, i, mails[i]);
                            }
                            else
                            {
                                recProp.SetValue((int)RecProperties.PropRecKind.USRAddUserRegNv3, i, false);
                                recProp.SetValue((int)RecProperties.PropRecKind.USRAddUserUserNameNv3, i, string.Empty);
                            }
                        }
                        break;
                    // Passwords use the same 16-slot rule as user names, but this case does not
                    // change the enabled flag; slots past the end of the list get empty text.
                    case 267://ユーザー一覧 パスワード
                        mailKeywords = (List<string>)row.Value;
                        for (int i = 0; i < 16; ++i)
                        {
                            if (i < mailKeywords.Count)
                            {
                                recProp.SetValue((int)RecProperties.PropRecKind.USRAddUserPasswordNv3, i, mailKeywords[i]);
                            }
                            else
                            {
                                recProp.SetValue((int)RecProperties.PropRecKind.USRAddUserPasswordNv3, i, string.Empty);
                            }
                        }
                        break;
                    // Levels past the end of the list are written as 0.
                    case 268://ユーザー一覧 認証レベル
                        diskSaves = (List<int>)row.Value;
                        for (int i = 0; i < 16; ++i)
                        {
                            if (i < diskSaves.Count)
                            {
                                recProp.SetValue((int)RecProperties.PropRecKind.USRAddUserLevelNv3, i, diskSaves[i]);
                            }
                            else
                            {
                                recProp.SetValue((int)RecProperties.PropRecKind.USRAddUserLevelNv3, i, 0);
                            }
                        }
                        break;
                    case 269://ユーザー一覧 アラーム
                        sendAlarms = (List<int>)row.Value;
                        for (int i = 0; i < 16; ++i)
                        {
                            if (i < sendAlarms.Count)
                            {
                                recProp.SetValue((int)RecProperties.PropRecKind.USRAddUserStartMoniNv3, i, sendAlarms[i]);
                            }
                            else
                            {
                                // Unused slots get alarm value 33.
                                recProp.SetValue((int)RecProperties.PropRecKind.USRAddUserStartMoniNv3, i, 33);//* 初期値はID33で固定
                            }
                        }
                        break;
                    case 274://カメラ登録 指定行 ユーザー認証用文字列
                        // Writing the default user also marks slot 0 of kind 667 as in use.
                        recProp.SetValue((int)RecProperties.PropRecKind.USRAddAdminRegNv3, 0, true);
                        recProp.SetValue((int)RecProperties.PropRecKind.USRAddAdminUserNameNv3, 0, (string)row.Value);
                        break;
                    // Items 275, 278 and 279 write slot 0 of the admin kinds without setting the
                    // enabled flag; only item 274 sets it.
                    case 275://カメラ登録 指定行 カメラ認証用文字列
                        recProp.SetValue((int)RecProperties.PropRecKind.USRAddAdminPasswordNv3, 0, (string)row.Value);
                        break;
                    case 278://カメラ登録 指定行 認証レベル
                        recProp.SetValue((int)RecProperties.PropRecKind.USRAddAdminLevelNv3, 0, (int)row.Value);
                        break;
                    case 279://カメラ登録 指定行 アラーム
                        recProp.SetValue((int)RecProperties.PropRecKind.USRAddAdminStartMoniNv3, 0, (int)row.Value);
                        break;
                    // Items 283 to 287 are scalar int combo values from the system management
                    // page.
                    case 283://システム管理 プログラム情報を表示
                        recProp.SetValue((int)RecProperties.PropRecKind.MAINTErrorOutNv3, (int)row.Value);
                        break;
                    case 284://システム管理 無操作時の再生映像消灯（15分毎にチェック）
                        recProp.SetValue((int)RecProperties.PropRecKind.MAINTErrorBuzzerNv3, (int)row.Value);
                        break;
                    case 285://システム管理 起動時に表示する初期画面
                        recProp.SetValue((int)RecProperties.PropRecKind.MAINTNwLinkCheckNv3, (int)row.Value);
                        break;
                    case 286://システム管理 ログイン時の機能選択状態への移行
                        recProp.SetValue((int)RecProperties.PropRecKind.MAINTHourMeterWarnNv3, (int)row.Value);
                        break;
                    case 287://システム管理 撮影の停止操作
                        recProp.SetValue((int)RecProperties.PropRecKind.MAINTHDDAutoDelNv3, (int)row.Value);
                        break;
                    case 288://システム管理 ログメッセージ詳細
                        tmpValue = (int)row.Value;
                        if (tmpValue == 0)
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.MAINTAutoSetTimeNv3, false);
                        }
                        else
                        {
                            recProp.SetValue((int)RecProperties.PropRecKind.MAINTAutoSetTimeNv3, true);
                        }
                        break;
                }
            }

            // Camera number 0 clears every camera bit for that alarm. 99 marks every camera with
            // the same preset. A value from 1 to RecCamNum selects that one camera. Example:
            // camNos[2] = 4 sets only j = 3 for alarm 2.
            if (isSetTrmAlm)
            {
                // The nine trigger alarms are spread over the RecCamNum camera columns. camNos,
                // preNos, OutNos and InNos must all have nine entries by now, which needs items
                // 134 to 137 in the same rows.
                for (int ch = 0; ch < 9; ++ch)
                {
                    if (camNos[ch] == 0)
                    {
                        schUseValue = 0;
                        for (int j = 0; j < Define.RecCamNum; ++j)
                        {
                            recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), ch, j, schUseValue);
                            recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamPresetNv3(), ch, j, schUseValue);
                        }
                    }
                    else if (camNos[ch] == 99)
                    {
                        for (int j = 0; j < Define.RecCamNum; ++j)
                        {
                            schUseValue = 1;
                            recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), ch, j, schUseValue);
                            recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamPresetNv3(), ch, j, preNos[ch]);
                        }
                    }
                    else
                    {
                        // Example: camNos[ch] = 3 writes 1 and preNos[ch] to camera j = 2, and 0
                        // to both cells of every other camera. A value above RecCamNum, other than
                        // 99, matches no camera, so every cell of that alarm is cleared.
                        int cam = camNos[ch];
                        for (int j = 0; j < Define.RecCamNum; ++j)
                        {
                            if (cam == j + 1)
                            {
                                schUseValue = 1;
                                recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), ch, j, schUseValue);
                                recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamPresetNv3(), ch, j, preNos[ch]);
                            }
                            else
                            {
                                schUseValue = 0;
                                recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), ch, j, schUseValue);
                                recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamPresetNv3(), ch, j, schUseValue);
                            }
                        }
                    }

                    // The output and input numbers are written for each alarm whatever camera
                    // choice was made.
                    recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoAlmOutNv3(), ch, OutNos[ch]);
                    recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoAlmInNv3(), ch, InNos[ch]);
                }
            }

            if (isSetSiteAlm)
            {
                // The site table has one alarm per camera and the same three camera cases; it
                // writes outputs only, with no input column.
                for (int ch = 0; ch < Define.RecCamNum; ++ch)
                {
                    if (camNos[ch] == 0)
                    {
                        schUseValue = 0;
                        for (int j = 0; j < Define.RecCamNum; ++j)
                        {
                            recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), ch, j, schUseValue);
                            recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamPresetNv3(), ch, j, schUseValue);
                        }
                    }
                    else if (camNos[ch] == 99)
                    {
                        for (int j = 0; j < Define.RecCamNum; ++j)
                        {
                            schUseValue = 1;
                            recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), ch, j, schUseValue);
                            recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamPresetNv3(), ch, j, preNos[ch]);
                        }
                    }
                    else
                    {
                        int cam = camNos[ch];
                        for (int j = 0; j < Define.RecCamNum; ++j)
                        {
                            if (cam == j + 1)
                            {
                                schUseValue = 1;
                                recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), ch, j, schUseValue);
                                recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamPresetNv3(), ch, j, preNos[ch]);
                            }
                            else
                            {
                                schUseValue = 0;
                                recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), ch, j, schUseValue);
                                recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamPresetNv3(), ch, j, schUseValue);
                            }
                        }
                    }
                    // The site output number is written for each alarm after its camera cells.
                    recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoAlmOutNv3(), ch, OutNos[ch]);
                }
            }
            // The command alarm table has 128 entries, and each spreads over RecCamNum camera
            // columns.
            if (isSetCmdAlm)
            {
                for (int ch = 0; ch < 128; ++ch)
                {
                    if (camNos[ch] == 0)
                    {
                        schUseValue = 0;
                        for (int j = 0; j < Define.RecCamNum; ++j)
                        {
                            recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), ch, j, schUseValue);
                            recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamPresetNv3(), ch, j, schUseValue);
                        }
                    }
                    else if (camNos[ch] == 99)
                    {
                        for (int j = 0; j < Define.RecCamNum; ++j)
                        {
                            schUseValue = 1;
                            recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), ch, j, schUseValue);
                            recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamPresetNv3(), ch, j, preNos[ch]);
                        }
                    }
                    else
                    {
                        int cam = camNos[ch];
                        for (int j = 0; j < Define.RecCamNum; ++j)
                        {
                            if (cam == j + 1)
                            {
                                schUseValue = 1;
                                recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), ch, j, schUseValue);
                                recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamPresetNv3(), ch, j, preNos[ch]);
                            }
                            else
                            {
                                schUseValue = 0;
                                recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), ch, j, schUseValue);
                                recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamPresetNv3(), ch, j, schUseValue);
                            }
                        }
                    }
                    // The command output number follows the camera cells for each of the 128
                    // alarms.
                    recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoAlmOutNv3(), ch, OutNos[ch]);
                }
            }
        }
        /// <summary>
        /// Runs in two passes. The first fills model data for each entry with Index &gt; 0 from the
        /// camera database and defaults rate, quality and audio. The second writes all RecCamNum
        /// channels. regDataList must hold at least RecCamNum entries.
        /// </summary>
        public void SetRecPropertiesCam(ref RecProperties recProp, List<RegistCameraData> regDataList)
        {
            // RegistCameraData is a class here, since its members are assigned through the loop
            // variable. The changes made in this loop land in the caller's list and are the values
            // the second loop writes.
            foreach (RegistCameraData regCamData in regDataList)
            {
                // Index 0 is the blank choice that LoadCamData adds first, so those entries keep
                // their model and recording values untouched.
                if (regCamData.Index > 0)
                {
                    // Microphone models are forced to compression 2 before the lookup, so they
                    // resolve to the H.264 entry.
                    if (CamData.IsMicrophoneFormIndex(regCamData.Index))
                    {
                        regCamData.Compression = 2;
                    }
                    // Codes other than 1 and 2 give empty text, which then goes to the lookup
                    // unchanged.
                    string compString = ConvertCompressModeToString(regCamData.Compression);
                    // Finds the model by supported-camera index and compression text; null means
                    // the pair matched no loaded model.
                    CameraData data = CamData.SearchCameraData(regCamData.Index, compString);
                    if (data != null)
                    {
                        regCamData.ModelID = data.ModelID;
                        regCamData.ModelName = data.ModelName;

                        int supportResol = 0;
                        // The model's default resolution is used if the model supports it;
                        // otherwise the supported value from IsSupportedResolution is used.
                        if (RecordingSettingDataClass.IsSupportedResolution(data.DefaultResol, data.Resolution, ref supportResol))
                        {
                            regCamData.Resolution = data.DefaultResol;
                        }
                        else
                        {
                            regCamData.Resolution = supportResol;
                        }
                        // Example: a model rated 750 starts at 500; a model rated 1000 or higher
                        // starts at 1000.
                        regCamData.Rate = 1000;
                        // Models rated below 1000 start at rate 500; all others start at 1000.
                        if (data.Rate < 1000)
                        {
                            regCamData.Rate = 500;
                        }
                        regCamData.Quality = 2; // 本ソフトはH.264固定にするようになったので
                        regCamData.Audio = 0;
                    }
                    else
                    {
                        // 規格外のモデルだったら初期値
                        regCamData.Resolution = 1;
                        regCamData.Rate = 1000;
                        regCamData.Quality = 2; // 本ソフトはH.264固定にするようになったので
                        regCamData.Audio = 0;
                    }
                }
            }

            //Cam情報を設定する
            for (int idx = 0; idx < Define.RecCamNum; ++idx)
            {
                // Channels are taken by position, so entry idx of the list is written to channel
                // idx.
                RegistCameraData data = regDataList[idx];

                // isDiffModel starts true and is cleared only when the stored model equals the new
                // one, so an empty channel that stays empty counts as unchanged.
                int oldModelID = 0;
                bool isDiffModel = true;
                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, idx, ref oldModelID);
                if (oldModelID == data.ModelID)
                {
                    isDiffModel = false;
                }
                // Model, name, address, user name, password and port are written for every channel
                // on each call, whether or not they changed.
                recProp.SetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, idx, data.ModelID);
                recProp.SetValue((int)RecProperties.PropRecKind.NWCamSetModelNameNv3, idx, data.ModelName);
                recProp.SetValue((int)RecProperties.PropRecKind.NWCamSetCamAdrNv3, idx, data.Address);
                // The MAC address is written as the conversion of an empty string on every save.
                recProp.SetValue((int)RecProperties.PropRecKind.NWCamSetCamMACAdrNv3, idx, Lorvolin.Bus.AdminConsole.AcCommon.ConvertMAC.ToByteArry(string.Empty));
                recProp.SetValue((int)RecProperties.PropRecKind.NWCamSetUserNameNv3, idx, data.UserName);
                recProp.SetValue((int)RecProperties.PropRecKind.NWCamSetPasswordNv3, idx, data.Password);
                recProp.SetValue((int)RecProperties.PropRecKind.NWCamSetCamPortNumNv3, idx, data.PortNo);

                // Recording settings are written only when the model changed, so a re-save keeps
                // the user's recording choices.
                if (isDiffModel)
                {
                    //Cam情報を変更する場合、録画設定も合わせて登録する
                    SetValue_RECEvtSchAdvRecCamResolveNv3(recProp, idx, data.Resolution);
                    SetValue_RECEvtSchAdvRecCamRateNv3(recProp, idx, data.Rate);
                    SetValue_RECEvtSchAdvRecCamQualityNv3(recProp, idx, data.Quality);
                    SetValue_RECEvtSchAdvRecCamAudioNv3(recProp, idx, data.Audio);
                }
            }
        }
        /// <summary>
        /// Entries with an empty ModelName are skipped and their recording settings are left
        /// unchanged. For a microphone model only audio is written, to kind 765.
        /// </summary>
        public void SetRecPropertiesRecordingSetting(ref RecProperties recProp, List<RegistCameraData> regDataList)
        {
            //録画カメラ情報を設定する
            for (int idx = 0; idx < Define.RecCamNum; ++idx)
            {
                RegistCameraData data = regDataList[idx];
                bool isEmptyEntry = true;
                // ModelName must not be null, or Length throws NullReferenceException; empty text
                // marks an unused channel.
                if (data.ModelName.Length > 0)
                {
                    isEmptyEntry = false;
                }

                if ( ! isEmptyEntry)
                {
                    // Reads the model already stored in recProp, so SetRecPropertiesCam must run
                    // first for a changed model to count here.
                    int model = 0;
                    recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, idx, ref model);
                    // The microphone test here uses the stored model ID, while SetRecPropertiesCam
                    // tests the supported-camera index.
                    bool tmpMicroFlag = _camData.IsMicrophoneFormModelID(model);

                    if ( tmpMicroFlag )
                    {
                        //指向性マイクモデルは音声のみ保存しておく
                        recProp.SetValue((int)RecProperties.PropRecKind.NWMicPairingCamNv3, idx, data.Audio);
                    }
                    else
                    {
                        // The schedule is written only here; SetRecPropertiesCam leaves it as it
                        // was even when the model changes.
                        SetValue_RECEvtSchAdvRecCamResolveNv3(recProp, idx, data.Resolution);
                        SetValue_RECEvtSchAdvRecCamRateNv3(recProp, idx, data.Rate);
                        SetValue_RECEvtSchAdvRecCamQualityNv3(recProp, idx, data.Quality);
                        SetValue_RECEvtSchAdvRecCamAudioNv3(recProp, idx, data.Audio);
                        SetValue_RECEvtSchAdvRecCamScheduleNv3(recProp, idx, data.Schedule);
                    }
                }
            }
        }
        /// <summary>
        /// Builds the display format page: a heading row and combo rows for items 2, 3, 5 and 6.
        /// Rows 3, 5 and 6 get their choices and value from MakeComboData, while row 2 gets only
        /// choices there and its value from a separate read.
        /// </summary>
        public PageDataDS GetPageData_PageTimeDispView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            int localValue = 0;
            //TM0 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 1;
            row.Title = GetWord((int)Define.WordIds.DisplayFormat);
            retList.PageDataDT.Rows.Add(row);

            //TM1 アニメーション
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 2;
            row.Title = GetWord((int)Define.WordIds.Date);
            // isListOnly is true, so MakeComboData sets Value to 0 and the read below supplies the
            // stored value.
            MakeComboData(21, row, recProp, false, true);
            recProp.GetValue((int)RecProperties.PropRecKind.SysDateDateFormat, ref localValue);
            row.Value = localValue;
            retList.PageDataDT.Rows.Add(row);

            //TM2 時刻表示フォーマット
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 3;
            row.Title = GetWord((int)Define.WordIds.Time);
            MakeComboData(22, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //再生設定 スケジュール優先設定
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 5;
            row.Title = GetWord((int)Define.WordIds.SetTimeZone);
            MakeComboData(441, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //再生設定 メッセージバーを表示させる
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 6;
            row.Title = GetWord((int)Define.WordIds.AutoTimeAdjustment);
            // isBool is true, so the row's Value is a bool, which SetRecProperties casts back for
            // item 6.
            MakeComboData(483, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// Builds the summer-time page: title rows, List&lt;int&gt; rows for items 18 to 27 with
        /// ten stored values each, and rows 28 to 37 that carry only choice lists. The value stored
        /// for row 7 decides which choice list some rows get.
        /// </summary>
        public PageDataDS GetPageData_PageTimeSummerVier(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            List<int> intList = null;
            int localValue = 0;

            //TM0 フォーマットが以下の際は「スケジュール N」にした方が誤操作が少なくてすむ
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 7;
            // Reads the kind item 2 writes; a value of 1 or 2 switches items 18, 19, 28 and 29 to
            // choice list 42.
            recProp.GetValue((int)RecProperties.PropRecKind.SysDateDateFormat, ref localValue);
            row.Value = localValue;
            retList.PageDataDT.Rows.Add(row);
            int comboIdx = -1;
            bool isNoNumSchName = false;
            if ((localValue == 1) || (localValue == 2))
            {
                isNoNumSchName = true;
            }

            //TM1 メッセージ
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 8;
            row.Title = GetWord((int)Define.WordIds.SumTimeChange);
            retList.PageDataDT.Rows.Add(row);

            //TM2 撮影グループ
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 9;
            row.Title = GetWord((int)Define.WordIds.SumTimeSummerTime);
            MakeComboData(26, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //TM3 スケジュール名
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 10;
            row.Title = GetWord((int)Define.WordIds.SumTimeMonth);
            retList.PageDataDT.Rows.Add(row);

            //TM4 本体名
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 11;
            row.Title = GetWord((int)Define.WordIds.SumTimeDay);
            retList.PageDataDT.Rows.Add(row);

            //TM5 日時
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 12;
            row.Title = GetWord((int)Define.WordIds.SumTimeYear);
            retList.PageDataDT.Rows.Add(row);

            //TM6 ログイン者名
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 13;
            row.Title = GetWord((int)Define.WordIds.SumTimeHour);
            retList.PageDataDT.Rows.Add(row);

            //TM7 撮影カメラ映像名
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 14;
            row.Title = GetWord((int)Define.WordIds.SumTimeMinute);
            retList.PageDataDT.Rows.Add(row);

            //TM8 子機IP情報
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 15;
            row.Title = GetWord((int)Define.WordIds.SumTimeDayOfWeek);
            retList.PageDataDT.Rows.Add(row);

            //TM9 IP-格納データ使用時情報
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 16;
            row.Title = GetWord((int)Define.WordIds.SumTimeInTitle);
            retList.PageDataDT.Rows.Add(row);

            //TM10 IP-閲覧者数
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 17;
            row.Title = GetWord((int)Define.WordIds.SumTimeOutTitle);
            retList.PageDataDT.Rows.Add(row);

            //TM11-18 スケジュール番号表示表示時間
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 18;
            if (isNoNumSchName)
            {
                // コンボID「42」は[スケジュール N]が含まれているバージョン
                comboIdx = 42;
            }
            else
            {
                comboIdx = 28;
            }
            MakeComboData(comboIdx, row, recProp, false, true);
            // A new list is made for each row, so the rows do not share one list object.
            intList = new List<int>();
            // Indexes 0 to 9 are read, the same ten that SetRecProperties writes back for item 18.
            for (int idx = 0; idx < 10; ++idx)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.SysDateInMonth, idx, ref localValue);
                intList.Add(localValue);
            }
            row.Value = intList;
            retList.PageDataDT.Rows.Add(row);

            //TM12-19 スケジュール番号表示表示色
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 19;
            if (isNoNumSchName)
            {   // コンボID「42」は[スケジュール N]が含まれているバージョン
                comboIdx = 42;
            }
            else
            {
                comboIdx = 33;
            }
            MakeComboData(comboIdx, row, recProp, false, true);
            intList = new List<int>();
            for (int idx = 0; idx < 10; ++idx)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.SysDateOutMonth, idx, ref localValue);
                intList.Add(localValue);
            }
            row.Value = intList;
            retList.PageDataDT.Rows.Add(row);

            //TM13-20 TRIGGER NO表示時間
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 20;
            // Items 20 to 27 use fixed choice lists, with no switch on row 7's value.
            MakeComboData(29, row, recProp, false, true);
            intList = new List<int>();
            for (int idx = 0; idx < 10; ++idx)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.SysDateInDay, idx, ref localValue);
                intList.Add(localValue);
            }
            row.Value = intList;
            retList.PageDataDT.Rows.Add(row);

            //TM14-21 TRIGGER NO表示色
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 21;
            MakeComboData(34, row, recProp, false, true);
            intList = new List<int>();
            for (int idx = 0; idx < 10; ++idx)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.SysDateOutDay, idx, ref localValue);
                intList.Add(localValue);
            }
            row.Value = intList;
            retList.PageDataDT.Rows.Add(row);

            //TM15-22 SITE NO表示時間
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 22;
            MakeComboData(27, row, recProp, false, true);
            intList = new List<int>();
            for (int idx = 0; idx < 10; ++idx)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.SysDateInYear, idx, ref localValue);
                intList.Add(localValue);
            }
            row.Value = intList;
            retList.PageDataDT.Rows.Add(row);

            //TM16-23 SITE NO表示色
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 23;
            MakeComboData(32, row, recProp, false, true);
            intList = new List<int>();
            for (int idx = 0; idx < 10; ++idx)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.SysDateOutYear, idx, ref localValue);
                intList.Add(localValue);
            }
            row.Value = intList;
            retList.PageDataDT.Rows.Add(row);

            //TM17-24 コマンドNO表示時間
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 24;
            MakeComboData(30, row, recProp, false, true);
            intList = new List<int>();
            for (int idx = 0; idx < 10; ++idx)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.SysDateInHour, idx, ref localValue);
                intList.Add(localValue);
            }
            row.Value = intList;
            retList.PageDataDT.Rows.Add(row);

            //TM18-25 コマンドNO表示色
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 25;
            MakeComboData(35, row, recProp, false, true);
            intList = new List<int>();
            for (int idx = 0; idx < 10; ++idx)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.SysDateOutHour, idx, ref localValue);
                intList.Add(localValue);
            }
            row.Value = intList;
            retList.PageDataDT.Rows.Add(row);

            //TM19-26 顔認証番号表示時間
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 26;
            MakeComboData(31, row, recProp, false, true);
            intList = new List<int>();
            for (int idx = 0; idx < 10; ++idx)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.SysDateInMinute, idx, ref localValue);
                intList.Add(localValue);
            }
            row.Value = intList;
            retList.PageDataDT.Rows.Add(row);

            //TM20-27 顔認証番号表示色
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 27;
            MakeComboData(36, row, recProp, false, true);
            intList = new List<int>();
            for (int idx = 0; idx < 10; ++idx)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.SysDateOutMinute, idx, ref localValue);
                intList.Add(localValue);
            }
            row.Value = intList;
            retList.PageDataDT.Rows.Add(row);

            //TM21-28 スケジュール番号表示表示時間（TRIGGER NO時）
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 28;
            if (isNoNumSchName)
            {   // コンボID「42」は[スケジュール N]が含まれているバージョン
                comboIdx = 42;
            }
            else
            {
                comboIdx = 28;
            }
            MakeComboData(comboIdx, row, recProp, false, true);
            // Rows 28 to 37 offer only the choice lists. Their value is 99, not a stored setting.
            row.Value = 99; // emptyにはならないので
            retList.PageDataDT.Rows.Add(row);

            //TM22-29 スケジュール番号表示表示時間（SITE NO時）
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 29;
            if (isNoNumSchName)
            {   // コンボID「42」は[スケジュール N]が含まれているバージョン
                comboIdx = 42;
            }
            else
            {
                comboIdx = 33;
            }
            MakeComboData(comboIdx, row, recProp, false, true);
            row.Value = 99;
            retList.PageDataDT.Rows.Add(row);

            //TM23-30 スケジュール番号表示表示時間（コマンド時）
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 30;
            MakeComboData(43, row, recProp, false, true);
            row.Value = 99; // emptyにはならないので
            retList.PageDataDT.Rows.Add(row);

            //TM24-31 スケジュール番号表示表示時間（顔認証時）
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 31;
            MakeComboData(43, row, recProp, false, true);
            row.Value = 99; // emptyにはならないので
            retList.PageDataDT.Rows.Add(row);

            //TM25-32 スケジュール番号表示表示色（TRIGGER NO時）
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 32;
            MakeComboData(44, row, recProp, false, true);
            row.Value = 99; // emptyにはならないので
            retList.PageDataDT.Rows.Add(row);

            //TM26-33 スケジュール番号表示表示色（SITE NO時）
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 33;
            MakeComboData(44, row, recProp, false, true);
            row.Value = 99; // emptyにはならないので
            retList.PageDataDT.Rows.Add(row);

            //TM27-34
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 34;
            MakeComboData(30, row, recProp, false, true);
            row.Value = 99; // emptyにはならないので
            retList.PageDataDT.Rows.Add(row);

            //TM28-35
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 35;
            MakeComboData(35, row, recProp, false, true);
            row.Value = 99; // emptyにはならないので
            retList.PageDataDT.Rows.Add(row);

            //TM29-36
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 36;
            MakeComboData(31, row, recProp, false, true);
            row.Value = 99; // emptyにはならないので
            retList.PageDataDT.Rows.Add(row);

            //TM30-37
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 37;
            MakeComboData(36, row, recProp, false, true);
            row.Value = 99; // emptyにはならないので
            retList.PageDataDT.Rows.Add(row);

            //TM31-38 下記は本設定が無効状態の場合に有効になる項目
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 38;
            // Rows 38 and 39 carry titles only.
            row.Title = GetWord((int)Define.WordIds.SumTimeBulkDescription);
            retList.PageDataDT.Rows.Add(row);

            //TM32-39 ※変更した状態で保存した場合は再起動が必要です。
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 39;
            row.Title = GetWord((int)Define.WordIds.SumTimeBulkUpdate);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// Single-row page: item 40 with the choices and current int value of property 461.
        /// </summary>
        public PageDataDS GetPageData_PageLanguageView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            //LA3 再生設定 言語
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 40;
            row.Title = GetWord((int)Define.WordIds.Language);
            MakeComboData(461, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// Builds the camera registration page from per-channel lists. The model row fills
        /// camDataList with one CameraData, or null, per channel, and the two icon rows read that
        /// list, so they must be built after it.
        /// </summary>
        public PageDataDS GetPageData_PageCameraRegistView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            List<string> stringList = null;
            string localString = string.Empty;
            List<int> intList = null;
            int localValue = 0;
            List<CameraData> camDataList = new List<CameraData>();
            List<SupportCameraData> supportCamDataList = null;

            //Cam0 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 42;
            row.Title = GetWord((int)Define.WordIds.Common_Camera);
            retList.PageDataDT.Rows.Add(row);

            //Cam1 IPアドレス
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 46;
            row.Title = GetWord((int)Define.WordIds.Common_Address);
            // Text rules come from property 489, the same number the address check uses.
            MakeTextProp(489, row, recProp);
            stringList = new List<string>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamAdrNv3, i, ref localString);
                stringList.Add(localString);
            }
            row.Value = stringList;
            retList.PageDataDT.Rows.Add(row);

            //Cam2 圧縮モード
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 47;
            row.Title = GetWord((int)Define.WordIds.Common_Compression);
            // Mask 3 with needSpace gives the H.264, MJPEG and blank choices in that order.
            MakeCompressComboData(row, 3, true);
            intList = new List<int>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, i, ref localValue);
                if (localValue > 0)
                {
                    // Kind 464's text for a model is expected as "name compression". Any other
                    // shape, or an unknown compression, is shown as 0, meaning empty.
                    localString = recProp.GetString((int)RecProperties.PropRecKind.CamNetModelCompressNv3, localValue);
                    // Example: text with one space gives two parts, and the second part is
                    // compared with the two compression strings; text with no space, or more than
                    // one, gives 0.
                    string[] modelParts = localString.Split(new char[] { ' ', });
                    if (modelParts.Count() == 2)
                    {
                        if (modelParts[1] == Define.CompressString_H264)
                        {
                            intList.Add(2);
                        }
                        else if (modelParts[1] == Define.CompressString_MJPEG)
                        {
                            intList.Add(1);
                        }
                        else
                        {
                            // ここにきてはいけない
                            intList.Add(0);
                        }
                    }
                    else
                    {
                        // ここにきてはいけない
                        intList.Add(0);
                    }
                }
                else
                {
                    intList.Add(0);
                }
            }
            row.Value = intList;
            retList.PageDataDT.Rows.Add(row);

            //Cam3 登録カメラ
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 43;
            row.Title = GetWord((int)Define.WordIds.Common_Model);
            // Choices come from the supported-camera list, limited to the entry block and the
            // blank entry.
            MakeModelComboData(row);
            intList = new List<int>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, i, ref localValue);
                // camDataList gets one entry per channel, null when the model is unknown. The icon
                // rows below index it by channel.
                CameraData data = CamData.SearchCameraData(localValue);
                camDataList.Add(data);
                int retIdx = 0;
                if (data != null)
                {
                    localString = data.ModelName; // saveのための抜き出し
                    // retIdx is the supported-camera index found by model name and face flag; an
                    // unknown model leaves it at 0, the blank choice.
                    retIdx = CamData.SearchSupportCamIndex(localString, data.FaceAlm);
                }
                else
                {
                    localString = string.Empty; // saveのための抜き出し
                }
                intList.Add(retIdx);
            }
            row.Value = intList;
            retList.PageDataDT.Rows.Add(row);

            //Cam4 顔認証カメラ識別アイコン
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 44;
            supportCamDataList = new List<SupportCameraData>();
            // Only the first RecFaceNum channels get a face-recognition icon entry.
            for (int i = 0; i < Define.RecFaceNum; i++)
            {
                localValue = 0;
                CameraData data = camDataList[i];
                SupportCameraData icondata = null;
                if (data != null)
                {
                    // Only models with FaceAlm 1 get a face icon; other models and unknown
                    // channels add null, so the list keeps one entry per channel.
                    if (data.FaceAlm == 1)
                    {
                        int supportId = CamData.SearchSupportCamIndex(data.ModelName, data.FaceAlm);
                        icondata = CamData.SearchSupportCam(supportId);
                    }
                }
                supportCamDataList.Add(icondata);
            }
            row.Value = supportCamDataList;
            retList.PageDataDT.Rows.Add(row);

            //Cam4 IP-通常通りのアイコン
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 45;
            supportCamDataList = new List<SupportCameraData>();
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                CameraData data = camDataList[i];
                SupportCameraData icondata = null;
                if (data != null)
                {
                    // Normal icons go to models that are neither entry cameras nor face models;
                    // all other channels add null.
                    if ( ! IsEnableEntryCamera(data.BrandID) && (data.FaceAlm == 0))
                    {
                        int supportId = CamData.SearchSupportCamIndex(data.ModelName, data.FaceAlm);
                        icondata = CamData.SearchSupportCam(supportId);
                    }
                }
                supportCamDataList.Add(icondata);
            }
            row.Value = supportCamDataList;
            retList.PageDataDT.Rows.Add(row);

            //Cam5 認証用ユーザID
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 48;
            row.Title = GetWord((int)Define.WordIds.Common_UserName);
            // Text rules for user name and password come from properties 492 and 493.
            MakeTextProp(492, row, recProp);
            stringList = new List<string>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetUserNameNv3, i, ref localString);
                stringList.Add(localString);
            }
            row.Value = stringList;
            retList.PageDataDT.Rows.Add(row);

            //Cam6 認証用パスワード
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 49;
            row.Title = GetWord((int)Define.WordIds.Common_Password);
            MakeTextProp(493, row, recProp);
            stringList = new List<string>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetPasswordNv3, i, ref localString);
                stringList.Add(localString);
            }
            row.Value = stringList;
            retList.PageDataDT.Rows.Add(row);

            //Cam7 Port番号
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 50;
            row.Title = GetWord((int)Define.WordIds.Common_PortNo);
            // The port row has text rules from property 491 but holds int values.
            MakeTextProp(491, row, recProp);
            intList = new List<int>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamPortNumNv3, i, ref localValue);
                intList.Add(localValue);
            }
            row.Value = intList;
            retList.PageDataDT.Rows.Add(row);

            //Cam8 （顔認証カメラの注意事項）
            row = retList.PageDataDT.NewPageDataDTRow();
            // Items 54 and 55 carry titles only.
            row.ItemID = 54;
            row.Title = GetWord((int)Define.WordIds.Common_Save);
            retList.PageDataDT.Rows.Add(row);

            //Cam9 説明文
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 55;
            row.Title = GetWord((int)Define.WordIds.Common_Cancel);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// Read-only list page: each column is a per-channel list of strings or ints, with no
        /// choice lists or text rules attached.
        /// </summary>
        public PageDataDS GetPageData_PageCameraRegistListView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            List<string> stringList = null;
            string localString = string.Empty;
            List<int> intList = null;
            int localValue = 0;

            //CamList0 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 41;
            row.Title = GetWord((int)Define.WordIds.CamRegistListTitle);
            retList.PageDataDT.Rows.Add(row);

            //CamList1 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 42;
            row.Title = GetWord((int)Define.WordIds.Common_Camera);
            retList.PageDataDT.Rows.Add(row);

            //CamList2 登録カメラ
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 43;
            row.Title = GetWord((int)Define.WordIds.Common_Model);
            stringList = new List<string>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, i, ref localValue);
                CameraData sp = CamData.SearchCameraData(localValue);
                if (sp != null)
                {
                    localString = sp.ModelName; // saveのための抜き出し
                }
                else
                {
                    localString = string.Empty; // saveのための抜き出し
                }
                // GetStringNullConvert turns a null model name into empty text.
                stringList.Add(GetStringNullConvert(localString));
            }
            row.Value = stringList;
            retList.PageDataDT.Rows.Add(row);

            //CamList3 IPアドレス
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 46;
            row.Title = GetWord((int)Define.WordIds.Common_Address);
            stringList = new List<string>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamAdrNv3, i, ref localString);
                stringList.Add(localString);
            }
            row.Value = stringList;
            retList.PageDataDT.Rows.Add(row);

            //CamList4 圧縮モード
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 47;
            row.Title = GetWord((int)Define.WordIds.Common_Compression);
            stringList = new List<string>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                // Empty for microphone models and empty channels, otherwise the second word of the
                // model's compression text.
                stringList.Add(GetEntryCamCompressionString(i, recProp));
            }
            row.Value = stringList;
            retList.PageDataDT.Rows.Add(row);

            //CamList5 認証用ユーザID
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 48;
            row.Title = GetWord((int)Define.WordIds.Common_UserName);
            stringList = new List<string>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetUserNameNv3, i, ref localString);
                stringList.Add(localString);
            }
            row.Value = stringList;
            retList.PageDataDT.Rows.Add(row);

            //CamList6 Port番号
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 50;
            row.Title = GetWord((int)Define.WordIds.Common_PortNo);
            intList = new List<int>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamPortNumNv3, i, ref localValue);
                intList.Add(localValue);
            }
            row.Value = intList;
            retList.PageDataDT.Rows.Add(row);

            //CamList7
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 53;
            row.Title = GetWord((int)Define.WordIds.Common_Edit2);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// Builds the shared schedule rows, then appends item 56 carrying schedule 0 as a
        /// ScheduleDataClass; the other three schedule pages differ only in item and index.
        /// </summary>
        public PageDataDS GetPageData_PageScheSchedule1View(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = GetPageData_PageScheduleViewCommon(recProp);
            PageDataDS.PageDataDTRow row;

            //P_Sche0 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 56;
            row.Title = GetWord((int)Define.WordIds.ScheSchedule1);
            row.Value = GetScheduleData(0, recProp);
            retList.PageDataDT.Rows.Add(row);
            return retList;
        }
        /// <summary>
        /// As schedule 1, with item 57 and schedule index 1.
        /// </summary>
        public PageDataDS GetPageData_PageScheSchedule2View(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = GetPageData_PageScheduleViewCommon(recProp);
            PageDataDS.PageDataDTRow row;

            //P_Sche1 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 57;
            row.Title = GetWord((int)Define.WordIds.ScheSchedule2);
            row.Value = GetScheduleData(1, recProp);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// As schedule 1, with item 58 and schedule index 2.
        /// </summary>
        public PageDataDS GetPageData_PageScheSchedule3View(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = GetPageData_PageScheduleViewCommon(recProp);
            PageDataDS.PageDataDTRow row;

            //P_Sche2 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 58;
            row.Title = GetWord((int)Define.WordIds.ScheSchedule3);
            row.Value = GetScheduleData(2, recProp);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// As schedule 1, with item 59 and schedule index 3.
        /// </summary>
        public PageDataDS GetPageData_PageScheSchedule4View(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = GetPageData_PageScheduleViewCommon(recProp);
            PageDataDS.PageDataDTRow row;

            //P_Sche3 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 59;
            row.Title = GetWord((int)Define.WordIds.ScheSchedule4);
            row.Value = GetScheduleData(3, recProp);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// Builds the rows shared by the four schedule pages: weekday and section titles, combos
        /// for event and pre-recording times, combos for mail and alarm sending, and item 78 with a
        /// stored value. The combos carry only choices; their values live in the ScheduleDataClass
        /// of the page's schedule row.
        /// </summary>
        private PageDataDS GetPageData_PageScheduleViewCommon(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            int intValue = 0;

            //P_Sche00 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 60;
            row.Title = GetWord((int)Define.WordIds.ScheRecDayTitle);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche01 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 61;
            row.Title = GetWord((int)Define.WordIds.ScheDayOfWeek);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche02 月曜日
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 62;
            row.Title = GetWord((int)Define.WordIds.ScheMon);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche03 火曜日
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 63;
            row.Title = GetWord((int)Define.WordIds.ScheTue);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche04 水曜日
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 64;
            row.Title = GetWord((int)Define.WordIds.ScheWed);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche05 木曜日
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 65;
            row.Title = GetWord((int)Define.WordIds.ScheThu);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche06 金曜日
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 66;
            row.Title = GetWord((int)Define.WordIds.ScheFri);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche07 土曜日
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 67;
            row.Title = GetWord((int)Define.WordIds.ScheSat);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche08 日曜日
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 68;
            row.Title = GetWord((int)Define.WordIds.ScheSun);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche09 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 69;
            row.Title = GetWord((int)Define.WordIds.ScheTimeTable1);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche10 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 70;
            row.Title = GetWord((int)Define.WordIds.ScheTimeTable2);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche11 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 71;
            row.Title = GetWord((int)Define.WordIds.ScheOff);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche12 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 72;
            row.Title = GetWord((int)Define.WordIds.ScheEventRec);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche13 イベント録画設定 イベント録画時間
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 73;
            row.Title = GetWord((int)Define.WordIds.ScheEventRecTime);
            // A placeholder index 0 is passed, but isListOnly skips the read, so Value is 0.
            MakeComboData(GetKind_RECEvtSchAdvschPosttimeNv3(), row, recProp, false, true, 0);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche14 プリレコード時間
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 74;
            row.Title = GetWord((int)Define.WordIds.SchePreRecTIme);
            MakeComboData(GetKind_RECEvtSchAdvschPreTimetNv3(), row, recProp, false, true, 0);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche15 STATUS
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 75;
            row.Title = GetWord((int)Define.WordIds.ScheScheduleRec);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche16 時間帯1 メール送信
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 76;
            row.Title = GetWord((int)Define.WordIds.ScheMail);
            // Two placeholder indexes are passed; with isListOnly they are not read either.
            MakeComboData(GetKind_RECEvtSchAdvschTimeEvtTblAlmMailSendNv3(), row, recProp, false, true, 0, 0);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche17 時間帯1 接点送信
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 77;
            row.Title = GetWord((int)Define.WordIds.ScheAlarm);
            MakeComboData(GetKind_RECEvtSchAdvschTimeEvtTblPANPSendNv3(), row, recProp, false, true, 0, 0);
            retList.PageDataDT.Rows.Add(row);

            //P_Sche18 スケジュール設定の状態
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 78;
            // Item 78 carries the value of the kind item 3 writes on the display format page.
            recProp.GetValue((int)RecProperties.PropRecKind.SysDateTimeFormat, ref intValue);
            row.Value = intValue;
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }

        /// <summary>
        /// Builds the recording setting page: heading rows, a template row set 100 to 104 whose
        /// Value is -1, then nine rows per channel (107 to 115), taken from the channel's model and
        /// the level-dependent recording kinds. Channel rows are added in channel order, with 112
        /// before 111.
        /// </summary>
        public PageDataDS GetPageData_PageRecordingSettingView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            int localValue = 0;
            // -1 leaves the combo empty at first, because it matches none of the choices.
            int tmpValue = -1;//未設定値含む場合は -1 を。そうじゃない場合は0で初期化する

            //P_Rec00 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 89;
            row.Title = GetWord((int)Define.WordIds.RecSettingRecSetup);
            retList.PageDataDT.Rows.Add(row);

            //P_Rec01 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 90;
            row.Title = GetWord((int)Define.WordIds.Common_Camera);
            retList.PageDataDT.Rows.Add(row);

            //P_Rec02  登録カメラ
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 91;
            row.Title = GetWord((int)Define.WordIds.Common_Model);
            retList.PageDataDT.Rows.Add(row);

            //P_Rec03  圧縮モード
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 92;
            row.Title = GetWord((int)Define.WordIds.Common_Compression);
            retList.PageDataDT.Rows.Add(row);

            //P_Rec04  撮影画像サイズ
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 93;
            row.Title = GetWord((int)Define.WordIds.RecSettingBaseSetup);
            retList.PageDataDT.Rows.Add(row);

            //P_Rec05 Rec 撮影フレームレート
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 94;
            row.Title = GetWord((int)Define.WordIds.RecSettingResolution);
            retList.PageDataDT.Rows.Add(row);

            //P_Rec06 Rec 画質設定
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 95;
            row.Title = GetWord((int)Define.WordIds.RecSettingRate);
            retList.PageDataDT.Rows.Add(row);

            //P_Rec07 Rec 音声録音
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 96;
            row.Title = GetWord((int)Define.WordIds.RecSettingQuality);
            retList.PageDataDT.Rows.Add(row);

            //P_Rec08 Rec スケジュール番号
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 97;
            row.Title = GetWord((int)Define.WordIds.RecSettingAudio);
            retList.PageDataDT.Rows.Add(row);

            //P_Rec09 二行目見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 98;
            row.Title = GetWord((int)Define.WordIds.RecSettingScheduleTitle);
            retList.PageDataDT.Rows.Add(row);

            //P_Rec10 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 99;
            row.Title = GetWord((int)Define.WordIds.Common_Schedule);
            retList.PageDataDT.Rows.Add(row);

            //P_Rec11 撮影画像サイズ
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 100;
            // The template rows take their choices from the full-range constants rather than from
            // one model.
            MakeResolutionComboData(row, RecordingSettingDataClass.FULL_RESOLUTION);
            row.Value = tmpValue; // 初期値をEmptyにするため
            retList.PageDataDT.Rows.Add(row);

            //P_Rec12 撮影フレームレート
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 101;
            MakeRateComboData(row, RecordingSettingDataClass.FULL_RATE);
            row.Value = tmpValue; // 初期値をEmptyにするため
            retList.PageDataDT.Rows.Add(row);

            //P_Rec13 画質設定
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 102;
            MakeQualityComboData(row, Define.CompressString_H264);
            row.Value = tmpValue; // 初期値をEmptyにするため
            retList.PageDataDT.Rows.Add(row);

            //P_Rec14 音声録音
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 103;
            MakeComboData(GetKind_RECEvtSchAdvRecCamAudioNv3(), row, recProp, false, true);
            row.Value = tmpValue; // 初期値をEmptyにするため
            retList.PageDataDT.Rows.Add(row);

            //P_Rec15 スケジュール番号
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 104;
            MakeComboData(GetKind_RECEvtSchAdvRecCamScheduleNv3(), row, recProp, false, true);
            row.Value = tmpValue; // 初期値をEmptyにするため
            retList.PageDataDT.Rows.Add(row);

            //P_Rec16 説明文
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 105;
            row.Title = GetWord((int)Define.WordIds.Common_Save);
            retList.PageDataDT.Rows.Add(row);

            //P_Rec17 説明文２行
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 106;
            row.Title = GetWord((int)Define.WordIds.Common_Cancel);
            retList.PageDataDT.Rows.Add(row);


            bool isMicroAudio = false;
            // カメラごとの行数分を設定する
            for (int ch = 0; ch < Define.RecCamNum; ++ch)
            {
                // localValue is reused: it holds the model here and then each recording value
                // below.
                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, ch, ref localValue);	// ローカル変数を使いまわしているので、注意
                CameraData tmpData = null;
                if (localValue > 0)
                {
                    // Unknown or empty channels use a blank CameraData, so the rows below never
                    // see null.
                    tmpData = _camData.SearchCameraData(localValue);
                }
                if (tmpData == null)
                {
                    tmpData = new CameraData();
                }

                // localValue still holds the model here; the rate read below overwrites it.
                isMicroAudio = _camData.IsMicrophoneFormModelID(localValue);

                // ItemID:107カメラ指向性マイクアイコン
                row = retList.PageDataDT.NewPageDataDTRow();
                row.ItemID = 107;
                row.Value = isMicroAudio;
                retList.PageDataDT.Rows.Add(row);
                // ItemID:108カメラ機種フラグ（設定画面のカメラ一覧の機種の表示色）
                row = retList.PageDataDT.NewPageDataDTRow();
                row.ItemID = 108;
                // For an empty or unknown channel these values come from a blank CameraData.
                row.Value = tmpData.FaceAlm;
                retList.PageDataDT.Rows.Add(row);
                // ItemID:109カメラ機種名
                row = retList.PageDataDT.NewPageDataDTRow();
                row.ItemID = 109;
                row.Value = tmpData.ModelName;
                retList.PageDataDT.Rows.Add(row);
                // ItemID:110 カメラ圧縮形式
                row = retList.PageDataDT.NewPageDataDTRow();
                row.ItemID = 110;
                row.Value = GetEntryCamCompressionString(ch, recProp);
                retList.PageDataDT.Rows.Add(row);

                // ItemID:112 カメラ撮影フレームレート
                row = retList.PageDataDT.NewPageDataDTRow();
                row.ItemID = 112;
                // Choices come from the model's rate; the value comes from the rate kind for the
                // current level.
                MakeRateComboData(row, tmpData.Rate);
                recProp.GetValue(GetKind_RECEvtSchAdvRecCamRateNv3(), ch, ref localValue);
                row.Value = localValue;
                retList.PageDataDT.Rows.Add(row);

                // ItemID:111 カメラ撮影画像サイズ
                row = retList.PageDataDT.NewPageDataDTRow();
                row.ItemID = 111;
                MakeResolutionComboData(row, tmpData.Resolution);
                recProp.GetValue(GetKind_RECEvtSchAdvRecCamResolveNv3(), ch, ref localValue);
                row.Value = localValue;
                retList.PageDataDT.Rows.Add(row);

                // ItemID:113 #6358 カメラ画質設定
                row = retList.PageDataDT.NewPageDataDTRow();
                row.ItemID = 113;
                // Quality choices follow the model's compression text.
                MakeQualityComboData(row, tmpData.Compression);
                recProp.GetValue(GetKind_RECEvtSchAdvRecCamQualityNv3(), ch, ref localValue);
                row.Value = localValue;
                retList.PageDataDT.Rows.Add(row);

                // ItemID:114 カメラ音声録音
                row = retList.PageDataDT.NewPageDataDTRow();
                row.ItemID = 114;
                if (isMicroAudio)
                {
                    // Microphone models get the pairing list and value from
                    // MakeMicroAudioComboData; other models read the normal audio kind at this
                    // channel.
                    MakeMicroAudioComboData(ch, row, recProp);
                }
                else
                {
                    MakeComboData(GetKind_RECEvtSchAdvRecCamAudioNv3(), row, recProp, false, false, ch);
                }
                retList.PageDataDT.Rows.Add(row);

                // ItemID:115 カメラ撮影スケジュール番号
                row = retList.PageDataDT.NewPageDataDTRow();
                row.ItemID = 115;
                row.Title = GetWord((int)Define.WordIds.Common_Schedule);
                // isListOnly is false and ch is the index, so the stored schedule of this channel
                // becomes Value.
                MakeComboData(GetKind_RECEvtSchAdvRecCamScheduleNv3(), row, recProp, false, false, ch);
                retList.PageDataDT.Rows.Add(row);
            }// ch

            return retList;
        }
        /// <summary>
        /// Builds a read-only list of per-channel recording values shown as word texts. A first
        /// pass records which channels hold microphone models; those channels show empty
        /// resolution, rate, quality and schedule text, and their audio text comes from the pairing
        /// kind.
        /// </summary>
        public PageDataDS GetPageData_PageRecordingSettingListView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            List<string> stringList = null;
            string localString = string.Empty;
            int localValue = 0;

            // 指向性マイク判別用に、先に値を保持しておく。
            Dictionary<int, bool> tmpDic = new Dictionary<int, bool>();
            int ch;
            for (ch = 0; ch < Define.RecCamNum; ++ch)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, ch, ref localValue);
                // Keys are channels 0 to RecCamNum-1, each added once.
                tmpDic.Add(ch, _camData.IsMicrophoneFormModelID(localValue));
            }

            //P_RecList0 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 79;
            row.Title = GetWord((int)Define.WordIds.RecSettingRecSetup);
            retList.PageDataDT.Rows.Add(row);

            //P_RecList1 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 80;
            row.Title = GetWord((int)Define.WordIds.Common_Camera);
            retList.PageDataDT.Rows.Add(row);

            //P_RecList2 登録カメラ
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 81;
            row.Title = GetWord((int)Define.WordIds.Common_Model);
            stringList = new List<string>();
            CameraData sp;
            for (ch = 0; ch < Define.RecCamNum; ++ch)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, ch, ref localValue);
                sp = CamData.SearchCameraData(localValue);
                if (sp != null)
                {
                    localString = sp.ModelName;	// saveのための抜き出し
                }
                else
                {
                    localString = string.Empty;	// saveのための抜き出し
                }
                stringList.Add(localString);
            }
            row.Value = stringList;
            retList.PageDataDT.Rows.Add(row);

            //P_RecList3 圧縮モード
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 82;
            row.Title = GetWord((int)Define.WordIds.Common_Compression);
            stringList = new List<string>();
            for (ch = 0; ch < Define.RecCamNum; ++ch)
            {
                stringList.Add(GetEntryCamCompressionString(ch, recProp));
            }
            row.Value = stringList;
            retList.PageDataDT.Rows.Add(row);

            //P_RecList5 撮影画像サイズ
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 83;
            row.Title = GetWord((int)Define.WordIds.RecSettingResolution);
            stringList = new List<string>();
            int intValue;
            for (ch = 0; ch < Define.RecCamNum; ++ch)
            {
                recProp.GetValue(GetKind_RECEvtSchAdvRecCamResolveNv3(), ch, ref localValue);
                // A zero word ID means the value has no text, so the cell is empty.
                intValue = RecordingSettingDataClass.GetWordID_Resolution(localValue);
                if (intValue != 0)
                {
                    localString = GetWord(intValue);
                }
                else
                {
                    localString = string.Empty;
                }
                // 指向性マイクの時はEmptyのまま
                if ( tmpDic[ch] )
                {
                    localString = string.Empty;
                }
                stringList.Add(localString);
            }
            row.Value = stringList;
            retList.PageDataDT.Rows.Add(row);

            //P_RecList6 撮影フレームレート
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 84;
            row.Title = GetWord((int)Define.WordIds.RecSettingRate);
            stringList = new List<string>();
            for (ch = 0; ch < Define.RecCamNum; ++ch)
            {
                recProp.GetValue(GetKind_RECEvtSchAdvRecCamRateNv3(), ch, ref localValue);
                intValue = RecordingSettingDataClass.GetWordID_Rate(localValue);
                if (intValue != 0)
                {
                    localString = GetWord(intValue);
                }
                else
                {
                    localString = string.Empty;
                }
                // 指向性マイクの時はEmptyのまま
                if (tmpDic[ch])
                {
                    localString = string.Empty;
                }
                stringList.Add(localString);
            }
            row.Value = stringList;
            retList.PageDataDT.Rows.Add(row);

            //P_RecList7 画質設定
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 85;
            row.Title = GetWord((int)Define.WordIds.RecSettingQuality);
            stringList = new List<string>();
            for (ch = 0; ch < Define.RecCamNum; ++ch)
            {
                recProp.GetValue(GetKind_RECEvtSchAdvRecCamQualityNv3(), ch, ref localValue);
                intValue = RecordingSettingDataClass.GetWordID_Quality(localValue);
                if (intValue != 0)
                {
                    localString = GetWord(intValue);
                }
                else
                {
                    localString = string.Empty;
                }
                // 指向性マイクの時はEmptyのまま
                if (tmpDic[ch])
                {
                    localString = string.Empty;
                }
                stringList.Add(localString);
            }
            row.Value = stringList;
            retList.PageDataDT.Rows.Add(row);

            //P_RecList8 音声録音
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 86;
            row.Title = GetWord((int)Define.WordIds.RecSettingAudio);
            stringList = new List<string>();
            for (ch = 0; ch < Define.RecCamNum; ++ch)
            {
                if (tmpDic[ch])
                {
                    // 指向性マイクの時は指向性マイクのIDを取ってくる
                    intValue = 0;	// ローカルのintValueを使いまわして
                    // For microphone channels the pairing kind holds 0 or a camera number.
                    recProp.GetValue((int)RecProperties.PropRecKind.NWMicPairingCamNv3, ch, ref localValue);
                    // For microphone models, 0 uses the normal audio word and other values use the
                    // microphone camera-number word.
                    if (localValue == 0)
                    {
                        intValue = RecordingSettingDataClass.GetWordID_Audio(localValue);
                    }
                    else
                    {
                        intValue = RecordingSettingDataClass.GetWordID_MicroAudio(localValue);
                    }
                    if (intValue != 0)
                    {
                        localString = GetWord(intValue);
                    }
                    else
                    {
                        localString = string.Empty;
                    }
                }
                else
                {
                    recProp.GetValue(GetKind_RECEvtSchAdvRecCamAudioNv3(), ch, ref localValue);
                    intValue = RecordingSettingDataClass.GetWordID_Audio(localValue);
                    if (intValue != 0)
                    {
                        localString = GetWord(intValue);
                    }
                    else
                    {
                        localString = string.Empty;
                    }
                }
                stringList.Add(localString);
            }
            row.Value = stringList;
            retList.PageDataDT.Rows.Add(row);

            //P_RecList9 撮影スケジュール番号
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 87;
            row.Title = GetWord((int)Define.WordIds.Common_Schedule);
            int[] scheduleIds = null;
            // scheduleIds must be filled by GetOption; a schedule value that is not among the
            // options shows as empty text.
            recProp.GetOption(GetKind_RECEvtSchAdvRecCamScheduleNv3(), ref scheduleIds);
            stringList = new List<string>();
            for (int ich = 0; ich < Define.RecCamNum; ++ich)
            {
                localString = string.Empty;
                recProp.GetValue(GetKind_RECEvtSchAdvRecCamScheduleNv3(), ich, ref localValue);
                for (int j = 0; j < scheduleIds.Length; ++j)
                {
                    if (localValue == scheduleIds[j])
                    {
                        // The first option equal to the stored value supplies the text.
                        localString = recProp.GetString(GetKind_RECEvtSchAdvRecCamScheduleNv3(), scheduleIds[j]);
                        break;
                    }
                }
                // 指向性マイクの時はEmptyのまま
                if ( tmpDic[ich] )
                {
                    localString = string.Empty;
                }
                stringList.Add(localString);
            }
            row.Value = stringList;
            retList.PageDataDT.Rows.Add(row);

            //P_RecList10 説明文
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 88;
            row.Title = GetWord((int)Define.WordIds.Common_Edit2);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// Builds the event setup page. Row 116 tells the screen whether the trigger mail fields
        /// exist, and rows 124 to 128 are added only when it is true.
        /// </summary>
        public PageDataDS GetPageData_PageEventSetupView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            bool isTrrigerAlamField = true;
            // NV300 below 1.1.3 has no trigger-alarm mail fields. Row 116 carries this flag and
            // rows 124 to 128 are left out.
            if (RecType == Define.NvRecType.NV300 && RecVersion < Define.NvRecVersion.Nv3V113)
            {
                // フィールドの書かれていない
                isTrrigerAlamField = false;
            }

            //P_EvtS0000 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 116;
            row.Value = isTrrigerAlamField;
            retList.PageDataDT.Rows.Add(row);
            //P_EvtS0001 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 117;
            row.Title = GetWord((int)Define.WordIds.AlarmActionTitle);
            retList.PageDataDT.Rows.Add(row);

            //P_EvtS0101 アラーム出力：ONの時間[秒]
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 118;
            row.Title = GetWord((int)Define.WordIds.AlarmOutputDuration);
            // Each combo reads its value from the kind its GetKind_ helper returns for the current
            // level, the same kind SetRecProperties writes.
            MakeComboData(GetKind_RECEvtEvntAlmOutTimeNv3(), row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //P_EvtS0102 アラーム発生時：ブザー
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 119;
            row.Title = GetWord((int)Define.WordIds.AlarmBuzzerDuration);
            MakeComboData(GetKind_RECEvtEvntAlmBuzzNv3(), row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //P_EvtS0103 アラーム入力：アラームを自動解除する
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 120;
            row.Title = GetWord((int)Define.WordIds.AlarmAutoResetTime);
            MakeComboData(GetKind_RECEvtEvntAlmAutoResetNv3(), row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //P_EvtS0104 アラーム発生時に右下メッセージ表示
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 121;
            row.Title = GetWord((int)Define.WordIds.AlarmMsgDisplay);
            MakeComboData(GetKind_RECEvtEvntAlmMessageNv3(), row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //P_EvtS0105 アラーム発生時のモニタ出力はメインスポットにする
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 122;
            row.Title = GetWord((int)Define.WordIds.AlarmMainMonitorAction);
            MakeComboData(GetKind_RECEvtntMainMoniSpotNv3(), row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //P_EvtS0110 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 123;
            row.Title = GetWord((int)Define.WordIds.AlarmEventKind);
            retList.PageDataDT.Rows.Add(row);

            if (isTrrigerAlamField)
            {
                //P_EvtS0111 メール添付[TRIGGER ALARM] A映像 画像
                row = retList.PageDataDT.NewPageDataDTRow();
                row.ItemID = 124;
                row.Title = GetWord((int)Define.WordIds.AlarmEventTermAlarm);
                // Rows 124 to 127 read indexes 0 to 3 of property 764 as bools.
                MakeCheckBoxData(764, row, recProp, true, 0);
                retList.PageDataDT.Rows.Add(row);

                //P_EvtS0112 メール添付[TRIGGER ALARM] B映像 画像
                row = retList.PageDataDT.NewPageDataDTRow();
                row.ItemID = 125;
                row.Title = GetWord((int)Define.WordIds.AlarmEventSiteAlarm);
                MakeCheckBoxData(764, row, recProp, true, 1);
                retList.PageDataDT.Rows.Add(row);

                //P_EvtS0113 メール添付[TRIGGER ALARM] C映像 画像
                row = retList.PageDataDT.NewPageDataDTRow();
                row.ItemID = 126;
                row.Title = GetWord((int)Define.WordIds.AlarmEventCmdAlarm);
                MakeCheckBoxData(764, row, recProp, true, 2);
                retList.PageDataDT.Rows.Add(row);

                //P_EvtS0114 メール添付[TRIGGER ALARM] D映像 画像
                row = retList.PageDataDT.NewPageDataDTRow();
                row.ItemID = 127;
                row.Title = GetWord((int)Define.WordIds.AlarmEventFaceAlarm);
                MakeCheckBoxData(764, row, recProp, true, 3);
                retList.PageDataDT.Rows.Add(row);

                //P_EvtS0110 アラームメール添付画像サイズ設定
                row = retList.PageDataDT.NewPageDataDTRow();
                row.ItemID = 128;
                row.Title = GetWord((int)Define.WordIds.AlarmEventDisp);
                MakeComboData(763, row, recProp, false);
                retList.PageDataDT.Rows.Add(row);
            }
            return retList;
        }
        /// <summary>
        /// Builds the trigger alarm page. The four table rows get their choices and text rules
        /// first, then their values, made by folding each alarm's row of the camera grid into one
        /// camera number and preset, the reverse of the spread in SetRecProperties.
        /// </summary>
        public PageDataDS GetPageData_PageEventTrmAlmView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row, rowCamNo, rowPresetNo, rowOutNo, rowInNo;
            int camCount, value, preset;
            int[] camNos = new int[9];
            int[] preNos = new int[9];
            int[] OutNos = new int[9];
            int[] InNos = new int[9];

            //TrmAlm00 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 129;
            row.Title = GetWord((int)Define.WordIds.AlarmTermTitle);
            retList.PageDataDT.Rows.Add(row);

            //TrmAlm01 アラームモード
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 130;
            row.Title = GetWord((int)Define.WordIds.AlarmTermAlarmMode);
            MakeComboData(GetKind_RECEvtTrmAlmAlmModeNv3(), row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //TrmAlm02 ログ書き込み
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 131;
            row.Title = GetWord((int)Define.WordIds.AlarmTermAlarmLog);
            MakeComboData(GetKind_RECEvtTrmAlmLogWriteNv3(), row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //TrmAlm03 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 132;
            row.Title = GetWord((int)Define.WordIds.AlarmTermTermTitle);
            retList.PageDataDT.Rows.Add(row);

            //TrmAlm04 説明文
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 133;
            row.Title = GetWord((int)Define.WordIds.AlarmTermTermNoTitle);
            retList.PageDataDT.Rows.Add(row);

            //TrmAlm05 カメラ番号 コンボ
            rowCamNo = retList.PageDataDT.NewPageDataDTRow();
            rowCamNo.ItemID = 134;
            rowCamNo.Title = GetWord((int)Define.WordIds.AlarmTermCamRec);
            // Choices only: Value is replaced by camNos after the loop.
            MakeComboData(GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), rowCamNo, recProp, false, true);
            //TrmAlm06 プリセット番号 テキスト
            rowPresetNo = retList.PageDataDT.NewPageDataDTRow();
            rowPresetNo.ItemID = 135;
            rowPresetNo.Title = GetWord((int)Define.WordIds.AlarmTermPreset);
            // Text rules come from the preset display kind, while the preset numbers come from the
            // grid kind.
            MakeTextProp(GetKind_RECEvtTrmAlmAlmNoCamPresetDispNv3(), rowPresetNo, recProp);
            //TrmAlm07 アラーム出力端子 コンボ
            rowOutNo = retList.PageDataDT.NewPageDataDTRow();
            rowOutNo.ItemID = 136;
            rowOutNo.Title = GetWord((int)Define.WordIds.AlarmTermAlarmOut);
            MakeComboData(GetKind_RECEvtTrmAlmAlmNoAlmOutNv3(), rowOutNo, recProp, false, true);
            //TrmAlm08 アラーム入力端子 コンボ
            rowInNo = retList.PageDataDT.NewPageDataDTRow();
            rowInNo.ItemID = 137;
            rowInNo.Title = GetWord((int)Define.WordIds.AlarmTermAlarmInt);
            MakeComboData(GetKind_RECEvtTrmAlmAlmNoAlmInNv3(), rowInNo, recProp, false, true);
            // Reads the camera grid back into one number per alarm. 0 means none, 1 to RecCamNum
            // means that camera, and 99 means several. The preset comes from the first enabled
            // camera. This mirrors the write in SetRecProperties.
            for (int i = 0; i < 9; ++i)
            {
                camCount = 0;
                camNos[i] = 0;
                preNos[i] = 0;
                OutNos[i] = 0;
                InNos[i] = 0;
                value = 0;
                preset = 0;

                //カメラ番号
                for (int j = 0; j < Define.RecCamNum; j++)
                {
                    recProp.GetValue(GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), i, j, ref value);
                    if (value != 0)
                    {
                        camCount++;
                        // Example: cameras 2 and 5 enabled for alarm 0 give camCount 2, camNos[0]
                        // = 99 and preNos[0] taken from camera 2; a single enabled camera 4 gives
                        // camNos[0] = 4.
                        if (camNos[i] == 0)
                        {
                            recProp.GetValue(GetKind_RECEvtTrmAlmAlmNoCamPresetNv3(), i, j, ref preset);
                            camNos[i] = j + 1;
                            preNos[i] = preset;
                        }
                    }
                }
                //複数のカメラが有効な場合
                if (camCount > 1)
                {
                    camNos[i] = 99;
                }

                // value is reused for the output and input reads after the grid loop.
                recProp.GetValue(GetKind_RECEvtTrmAlmAlmNoAlmOutNv3(), i, ref value);
                OutNos[i] = value;

                recProp.GetValue(GetKind_RECEvtTrmAlmAlmNoAlmInNv3(), i, ref value);
                InNos[i] = value;
            }
            rowCamNo.Value = camNos;
            rowPresetNo.Value = preNos;
            rowOutNo.Value = OutNos;
            rowInNo.Value = InNos;
            // The four table rows are added after the loop, so they follow the text rows above in
            // the page.
            retList.PageDataDT.Rows.Add(rowCamNo);
            retList.PageDataDT.Rows.Add(rowPresetNo);
            retList.PageDataDT.Rows.Add(rowOutNo);
            retList.PageDataDT.Rows.Add(rowInNo);

            return retList;
        }
        /// <summary>
        /// Builds the site alarm page the same way as the trigger page, with RecCamNum alarms and
        /// no input column.
        /// </summary>
        public PageDataDS GetPageData_PageEventSiteAlmView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row, rowCamNo, rowPresetNo, rowOutNo;
            int camCount, value, preset;
            int[] camNos = new int[Define.RecCamNum];
            int[] preNos = new int[Define.RecCamNum];
            int[] OutNos = new int[Define.RecCamNum];

            //SiteAlm00 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 138;
            row.Title = GetWord((int)Define.WordIds.AlarmCamSiteTitle);
            retList.PageDataDT.Rows.Add(row);

            //SiteAlm01 アラームモード
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 139;
            row.Title = GetWord((int)Define.WordIds.AlarmCamSiteAlarmMode);
            MakeComboData(GetKind_RECEvtSiteAlmAlmModeNv3(), row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //SiteAlm02 ログ書き込み
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 140;
            row.Title = GetWord((int)Define.WordIds.AlarmCamSiteAlarmLog);
            MakeComboData(GetKind_RECEvtSiteAlmLogWriteNv3(), row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //SiteAlm03 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 141;
            row.Title = GetWord((int)Define.WordIds.AlarmCamSiteCamTitle);
            retList.PageDataDT.Rows.Add(row);

            //SiteAlm04_01 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 142;
            row.Title = GetWord((int)Define.WordIds.AlarmCamSiteCamNoTitle);
            retList.PageDataDT.Rows.Add(row);

            //SiteAlm04_02 登録カメラ
            rowCamNo = retList.PageDataDT.NewPageDataDTRow();
            rowCamNo.ItemID = 143;
            rowCamNo.Title = GetWord((int)Define.WordIds.AlarmCamSiteCamRec);
            MakeComboData(GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), rowCamNo, recProp, false, true);

            //SiteAlm04_03 プリセット番号 テキスト
            rowPresetNo = retList.PageDataDT.NewPageDataDTRow();
            rowPresetNo.ItemID = 144;
            rowPresetNo.Title = GetWord((int)Define.WordIds.AlarmCamSitePreset);
            MakeTextProp(GetKind_RECEvtSiteAlmAlmNoCamPresetDispNv3(), rowPresetNo, recProp);

            //SiteAlm04_04 アラーム出力端子　コンボ
            rowOutNo = retList.PageDataDT.NewPageDataDTRow();
            rowOutNo.ItemID = 145;
            rowOutNo.Title = GetWord((int)Define.WordIds.AlarmCamSiteAlarmOut);
            MakeComboData(GetKind_RECEvtSiteAlmAlmNoAlmOutNv3(), rowOutNo, recProp, false, true);

            // One alarm per camera, each folded over RecCamNum camera columns.
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                camCount = 0;
                camNos[i] = 0;
                preNos[i] = 0;
                OutNos[i] = 0;
                value = 0;
                preset = 0;

                // カメラ番号
                for (int j = 0; j < Define.RecCamNum; j++)
                {
                    recProp.GetValue(GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), i, j, ref value);
                    if (value != 0)
                    {
                        camCount++;
                        if (camNos[i] == 0)
                        {
                            recProp.GetValue(GetKind_RECEvtSiteAlmAlmNoCamPresetNv3(), i, j, ref preset);
                            camNos[i] = j + 1;
                            preNos[i] = preset;

                        }
                    }
                }
                if (camCount > 1)
                {
                    camNos[i] = 99;
                }
                recProp.GetValue(GetKind_RECEvtSiteAlmAlmNoAlmOutNv3(), i, ref value);
                OutNos[i] = value;
            }
            rowCamNo.Value = camNos;
            rowPresetNo.Value = preNos;
            rowOutNo.Value = OutNos;
            retList.PageDataDT.Rows.Add(rowCamNo);
            retList.PageDataDT.Rows.Add(rowPresetNo);
            retList.PageDataDT.Rows.Add(rowOutNo);

            return retList;
        }
        /// <summary>
        /// Builds the command alarm page like the trigger page, with 128 alarms and no input
        /// column.
        /// </summary>
        public PageDataDS GetPageData_PageEventCmdAlmView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row, rowCamNo, rowPresetNo, rowOutNo;
            int camCount, value, preset;
            int[] camNos = new int[128];
            int[] preNos = new int[128];
            int[] OutNos = new int[128];

            //CmdAlm00 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 146;
            row.Title = GetWord((int)Define.WordIds.AlarmCmdTitle);
            retList.PageDataDT.Rows.Add(row);

            //CmdAlm01 アラームモード
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 147;
            row.Title = GetWord((int)Define.WordIds.AlarmCmdAlarmMode);
            MakeComboData(GetKind_RECEvtCmdAlmAlmModeNv3(), row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //CmdAlm02 ログ書き込み
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 148;
            row.Title = GetWord((int)Define.WordIds.AlarmCmdAlarmLog);
            MakeComboData(GetKind_RECEvtCmdAlmLogWriteNv3(), row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //CmdAlm03
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 149;
            row.Title = GetWord((int)Define.WordIds.AlarmCmdCamTitle);
            retList.PageDataDT.Rows.Add(row);

            //CmdAlm04
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 150;
            row.Title = GetWord((int)Define.WordIds.AlarmCmdCamNoTitle);
            retList.PageDataDT.Rows.Add(row);

            //CmdAlm05 登録カメラ x 128
            rowCamNo = retList.PageDataDT.NewPageDataDTRow();
            rowCamNo.ItemID = 151;
            rowCamNo.Title = GetWord((int)Define.WordIds.AlarmCmdCamRec);
            MakeComboData(GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), rowCamNo, recProp, false, true);

            //CmdAlm06 プリセット番号
            rowPresetNo = retList.PageDataDT.NewPageDataDTRow();
            rowPresetNo.ItemID = 152;
            rowPresetNo.Title = GetWord((int)Define.WordIds.AlarmCmdPreset);
            MakeTextProp(GetKind_RECEvtCmdAlmAlmNoCamPresetNv3Disp(), rowPresetNo, recProp);

            //CmdAlm07 出力端子　コンボ x 128
            rowOutNo = retList.PageDataDT.NewPageDataDTRow();
            rowOutNo.ItemID = 153;
            rowOutNo.Title = GetWord((int)Define.WordIds.AlarmCmdAlarmOut);
            MakeComboData(GetKind_RECEvtCmdAlmAlmNoAlmOutNv3(), rowOutNo, recProp, false, true);

            // Folds 128 alarms over RecCamNum columns, reading both the grid and the output kind
            // for each.
            for (int i = 0; i < 128; i++)
            {
                camCount = 0;
                camNos[i] = 0;
                preNos[i] = 0;
                OutNos[i] = 0;
                value = 0;
                preset = 0;

                //カメラ番号
                for (int j = 0; j < Define.RecCamNum; j++)
                {
                    recProp.GetValue(GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), i, j, ref value);
                    if (value != 0)
                    {
                        camCount++;
                        if (camNos[i] == 0)
                        {
                            recProp.GetValue(GetKind_RECEvtCmdAlmAlmNoCamPresetNv3(), i, j, ref preset);
                            camNos[i] = j + 1;
                            preNos[i] = preset;
                        }
                    }
                }
                if (camCount > 1)
                {
                    camNos[i] = 99;
                }

                recProp.GetValue(GetKind_RECEvtCmdAlmAlmNoAlmOutNv3(), i, ref value);
                OutNos[i] = value;
            }//for i
            rowCamNo.Value = camNos;
            rowPresetNo.Value = preNos;
            rowOutNo.Value = OutNos;
            retList.PageDataDT.Rows.Add(rowCamNo);
            retList.PageDataDT.Rows.Add(rowPresetNo);
            retList.PageDataDT.Rows.Add(rowOutNo);

            return retList;
        }
        /// <summary>
        /// Builds the face alarm page. Row 154 tells the screen whether the live view rows exist;
        /// when it is true, items 160 and 162 are added after the output row.
        /// </summary>
        public PageDataDS GetPageData_PageEventFaceAlmView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row, rowLiveOn, rowOutNo, rowPreView;
            int intValue = 0;
            bool boolValue = false;
            bool[] liveOnList = new bool[Define.RecFaceNum];
            bool[] alarmOutList = new bool[Define.RecFaceNum];
            int[] preViewList = new int[Define.RecFaceNum];
            bool isLiveView = false;
            // Live view rows exist only on NV300 at 1.3.0 or above. Row 154 carries the flag for
            // the screen.
            if (RecType == Define.NvRecType.NV300 && RecVersion >= Define.NvRecVersion.Nv3V130)
            {
                isLiveView = true;
            }

            //FaceAlm0000 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 154;
            row.Value = isLiveView;
            retList.PageDataDT.Rows.Add(row);

            //FaceAlm0001 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 155;
            row.Title = GetWord((int)Define.WordIds.AlarmFaceTitle);
            retList.PageDataDT.Rows.Add(row);

            //FaceAlm01 アラームモード
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 156;
            row.Title = GetWord((int)Define.WordIds.AlarmFaceAlarmMode);
            MakeComboData(GetKind_RECEvtFaceAlmAlmModeNv3(), row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //FaceAlm02 ログ書き込み
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 157;
            row.Title = GetWord((int)Define.WordIds.AlarmFaceAlarmLog);
            MakeComboData(GetKind_RECEvtFaceAlmLogWriteNv3(), row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //FaceAlm03 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 158;
            row.Title = GetWord((int)Define.WordIds.AlarmFaceCamTitle);
            retList.PageDataDT.Rows.Add(row);

            //FaceAlm04_01 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 159;
            row.Title = GetWord((int)Define.WordIds.AlarmFaceCamNoTitle);
            retList.PageDataDT.Rows.Add(row);

            //FaceAlm04_02 アラーム出力
            rowOutNo = retList.PageDataDT.NewPageDataDTRow();
            rowOutNo.ItemID = 161;
            rowOutNo.Title = GetWord((int)Define.WordIds.AlarmFaceAlarmOut);
            // Choices only; the per-channel values built below replace Value with a bool array.
            MakeComboData(GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), rowOutNo, recProp, false, true, 0);
            for (int i = 0; i < Define.RecFaceNum; ++i)
            {
                if (Is_130AndOver(RecType, RecVersion))
                {
                    // From the 1.3.0 level on, the output kind holds a bool. Older levels hold an
                    // int where only 1 counts as on.
                    recProp.GetValue(GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), i, ref boolValue);
                }
                else
                {
                    recProp.GetValue(GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), i, ref intValue);
                    if (intValue == 1)
                    {
                        boolValue = true;
                    }
                    else
                    {
                        boolValue = false;
                    }
                }
                alarmOutList[i] = boolValue;
            }
            rowOutNo.Value = alarmOutList;
            retList.PageDataDT.Rows.Add(rowOutNo);
            if (isLiveView)
            {
                //FaceAlm04_03 映像と検知枠を表示 — 有効チェックボックス
                rowLiveOn = retList.PageDataDT.NewPageDataDTRow();
                rowLiveOn.ItemID = 160;
                rowLiveOn.Title = GetWord((int)Define.WordIds.AlarmFaceCamRec);
                // Row 160 gets its first checkbox value from property 844 index 0; Value is then
                // replaced with the per-channel flags read below.
                MakeCheckBoxData(844, rowLiveOn, recProp, true, 0);
                //FaceAlm04_04 映像と検知枠を表示 — 顔部分を丸く囲む
                rowPreView = retList.PageDataDT.NewPageDataDTRow();
                rowPreView.ItemID = 162;
                rowPreView.Title = GetWord((int)Define.WordIds.AlarmFaceUseForm);
                MakeComboData(845, rowPreView, recProp, false, true, 0);
                for (int i = 0; i < Define.RecFaceNum; ++i)
                {
                    // Reads back the flags item 160 writes in SetRecProperties.
                    recProp.GetValue((int)RecProperties.PropRecKind.FACEAlmAlmNoAlmInNv3, i, ref boolValue);
                    liveOnList[i] = boolValue;
                    recProp.GetValue((int)RecProperties.PropRecKind.FACEAlmAlmNoUseFormNv3, i, ref intValue);
                    preViewList[i] = intValue;
                }
                rowLiveOn.Value = liveOnList;
                rowPreView.Value = preViewList;
                retList.PageDataDT.Rows.Add(rowLiveOn);
                retList.PageDataDT.Rows.Add(rowPreView);
            }

            return retList;
        }
        /// <summary>
        /// Builds the advanced event page: two combos and a port row whose text rules and int value
        /// come from the same kind.
        /// </summary>
        public PageDataDS GetPageData_PageEventAdvancedView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            //Advanced0001 子機映像読込枚数
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 163;
            row.Title = GetWord((int)Define.WordIds.AlarmAdvCommRecMode);
            MakeComboData(GetKind_RECEvtEvntCommRecModeNv3(), row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //Advanced0002 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 164;
            row.Title = GetWord((int)Define.WordIds.AlarmAdvCommReMark);
            retList.PageDataDT.Rows.Add(row);

            //Advanced0003 アラームランプ消灯：アラーム検知後10秒
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 165;
            row.Title = GetWord((int)Define.WordIds.AlarmAdvCommAlmHold);
            MakeComboData(GetKind_RECEvtEvntCommAlmHoldNv3(), row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //Advanced0004 拠点アラームサーバー：ポート
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 166;
            row.Title = GetWord((int)Define.WordIds.AlarmAdvCommSiteAlarm);
            MakeTextProp(GetKind_RECEvtEvntCommSiteAlmPortNv3(), row, recProp);
            // isText is false, so the port is an int.
            MakeTextData(GetKind_RECEvtEvntCommSiteAlmPortNv3(), row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// Builds the network base page from fixed property numbers: byte arrays for addresses,
        /// combos and text values. SetRecProperties has no cases for items 167 to 185, so it does
        /// not write these rows back.
        /// </summary>
        public PageDataDS GetPageData_PageNetworkBaseView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            // NetworkBase00 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 167;
            row.Title = GetWord((int)Define.WordIds.NwBaseNetworkTitle);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase01 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 168;
            row.Title = GetWord((int)Define.WordIds.NwBaseCamPcPort);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase02
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 169;
            row.Title = GetWord((int)Define.WordIds.NwBasePcPort);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase03 IPアドレス
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 170;
            row.Title = GetWord((int)Define.WordIds.NwBaseIpAddress);
            // Property 592 index 0 fills item 170 and index 1 fills item 172; 593 fills 171 and
            // 173 the same way.
            MakeByteArray(592, row, recProp, 0);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase04 サブネットマスク１
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 171;
            row.Title = GetWord((int)Define.WordIds.NwBaseSubnetMask);
            MakeByteArray(593, row, recProp, 0);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase05 IPアドレス = 2
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 172;
            MakeByteArray(592, row, recProp, 1);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase06 サブネットマスク１ = 2
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 173;
            MakeByteArray(593, row, recProp, 1);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase07 デフォルトゲートウェイ
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 174;
            row.Title = GetWord((int)Define.WordIds.NwBaseGatway);
            MakeByteArray(594, row, recProp, 0);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase08 DHCP
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 175;
            row.Title = GetWord((int)Define.WordIds.NwBaseSpeed);
            MakeComboData(587, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase09 プロキシサーバー使用設定
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 176;
            row.Title = GetWord((int)Define.WordIds.NwBaseDNSTitle);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase10  プロキシサーバー使用設定
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 177;
            row.Title = GetWord((int)Define.WordIds.NwBaseDNS);
            MakeComboData(600, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase11 接続先アドレス
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 178;
            row.Title = GetWord((int)Define.WordIds.NwBaseDNSPrimary);
            // isText is true: items 178 to 180 are strings.
            MakeTextData(601, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase12 ポート
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 179;
            row.Title = GetWord((int)Define.WordIds.NwBaseDNSSecondary);
            MakeTextData(602, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase13 ユーザー名
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 180;
            row.Title = GetWord((int)Define.WordIds.NwBaseDNSDomain);
            MakeTextData(603, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase14 送信設定
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 181;
            row.Title = GetWord((int)Define.WordIds.NwBaseOtherTitle);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase15 送信間隔（秒）
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 182;
            row.Title = GetWord((int)Define.WordIds.NwBaseHttpPort);
            // isText is false: items 182 and 183 are ints.
            MakeTextData(591, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase16 返信待ち受け時間（秒）
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 183;
            row.Title = GetWord((int)Define.WordIds.NwBaseFtpPort);
            MakeTextData(590, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase16 「１回」
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 184;
            row.Title = GetWord((int)Define.WordIds.NwBaseFtpAlter);
            // isBool is true: item 184 holds a bool.
            MakeComboData(589, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);

            // NetworkBase17 ポート番号 SV設定ポート
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 185;
            // NV3以前と以降で、ラベルが違うので注意
            if (RecType == Define.NvRecType.NV300)
            {
                row.Title = GetWord((int)Define.WordIds.NwBaseInternetMode);
            }
            else
            {
                row.Title = GetWord((int)Define.WordIds.NwBaseInternetModeNv2);
            }
            // The port combo is filled only from the 1.4.0 level on. Older levels get the row
            // without choices.
            if (Is_140AndOver(RecType, RecVersion))
            {
                MakeComboData(280, row, recProp, false);
            }
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// Builds the dynamic DNS page. Item 191 gets both text rules and a string value from
        /// property 618.
        /// </summary>
        public PageDataDS GetPageData_PageNetworkDDNSView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            // NetworkDDNS00 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 186;
            row.Title = GetWord((int)Define.WordIds.NwBaseDdnsTitle);
            retList.PageDataDT.Rows.Add(row);

            // NetworkDDNS01 ダイレクトDNS サーバー
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 187;
            row.Title = GetWord((int)Define.WordIds.NwBaseDdns);
            MakeComboData(604, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);
            // NetworkDDNS02 共有アドレスフォルダ
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 188;
            row.Title = GetWord((int)Define.WordIds.NwBaseDdnsViewnetURL);
            MakeTextData(614, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);
            // NetworkDDNS03 共有パスワードファイル名
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 189;
            row.Title = GetWord((int)Define.WordIds.NwBaseDdnsViewnetLink);
            MakeTextData(615, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);
            // NetworkDDNS04 ダイナミックDNS DNSサーバー
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 190;
            row.Title = GetWord((int)Define.WordIds.NwBaseDdnsViewnetInterval);
            MakeComboData(612, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);
            // NetworkDDNS05 ダイナミックDNS ドメイン名
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 191;
            row.Title = GetWord((int)Define.WordIds.NwBaseDdnsDynDNSHostName);
            MakeTextProp(618, row, recProp);
            MakeTextData(618, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);
            // NetworkDDNS06 ダイナミックDNS 子機カメラ あり/なし
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 192;
            row.Title = GetWord((int)Define.WordIds.NwBaseDdnsDynDNSInterval);
            MakeComboData(616, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// Builds the mail page: server and account rows with text rules and values, then four
        /// destinations, each an address string with int TO and CC checkboxes at the same index.
        /// </summary>
        public PageDataDS GetPageData_PageNetworkMailView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            // NetworkMail00 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 193;
            row.Title = GetWord((int)Define.WordIds.NwMailTitle);
            retList.PageDataDT.Rows.Add(row);

            // NetworkMail01 送信元メールアドレス
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 194;
            row.Title = GetWord((int)Define.WordIds.NwMailSMTPSrvAddress);
            MakeTextProp(622, row, recProp);
            MakeTextData(622, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);

            // NetworkMail03 SMTPサーバー
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 195;
            row.Title = GetWord((int)Define.WordIds.NwMailSMTPSrvPort);
            MakeTextProp(619, row, recProp);
            MakeTextData(619, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            // NetworkMail04 POP before SMTP 接続先POP3サーバー
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 196;
            row.Title = GetWord((int)Define.WordIds.NwMailPOPSrvAddress);
            MakeTextProp(623, row, recProp);
            MakeTextData(623, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);

            // NetworkMail05 メール認証方法
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 197;
            row.Title = GetWord((int)Define.WordIds.NwMailAuthMode);
            MakeComboData(620, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);
            // NetworkMail06 ユーザー名
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 198;
            row.Title = GetWord((int)Define.WordIds.NwMailAuthUserName);
            MakeTextProp(624, row, recProp);
            MakeTextData(624, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);
            // NetworkMail07 パスワード
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 199;
            row.Title = GetWord((int)Define.WordIds.NwMailAuthPassword);
            MakeTextProp(625, row, recProp);
            MakeTextData(625, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);
            // NetworkMail08 APOPサーバー名
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 200;
            row.Title = GetWord((int)Define.WordIds.NwMailFromMailAddr);
            MakeTextProp(626, row, recProp);
            MakeTextData(626, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);
            // NetworkMail09 APOPの暗号化
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 201;
            row.Title = GetWord((int)Define.WordIds.NwMailSSL);
            MakeComboData(621, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            // NetworkMail10 送信先メールアドレス 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 202;
            row.Title = GetWord((int)Define.WordIds.NwMailToMailAddrTitle);
            retList.PageDataDT.Rows.Add(row);
            // NetworkMail11 送信先メールアドレス01
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 203;
            row.Title = GetWord((int)Define.WordIds.NwMailToMailAddr1);
            MakeTextProp(627, row, recProp);
            // Destination 0 of property 627 as a string; items 206, 209 and 212 read indexes 1 to
            // 3.
            MakeTextData(627, row, recProp, true, 0);
            retList.PageDataDT.Rows.Add(row);
            // NetworkMail12 TO
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 204;
            row.Title = GetWord((int)Define.WordIds.NwMailToMailError1);
            // isBool is false, so TO and CC are ints.
            MakeCheckBoxData(628, row, recProp, false, 0);
            retList.PageDataDT.Rows.Add(row);
            // NetworkMail13 CC
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 205;
            row.Title = GetWord((int)Define.WordIds.NwMailToMailAlarm1);
            MakeCheckBoxData(629, row, recProp, false, 0);
            retList.PageDataDT.Rows.Add(row);

            // NetworkMail14 送信先メールアドレス02
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 206;
            row.Title = GetWord((int)Define.WordIds.NwMailToMailAddr2);
            MakeTextProp(627, row, recProp);
            MakeTextData(627, row, recProp, true, 1);
            retList.PageDataDT.Rows.Add(row);
            // NetworkMail15 TO
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 207;
            row.Title = GetWord((int)Define.WordIds.NwMailToMailError2);
            MakeCheckBoxData(628, row, recProp, false, 1);
            retList.PageDataDT.Rows.Add(row);
            // NetworkMail16 CC
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 208;
            row.Title = GetWord((int)Define.WordIds.NwMailToMailAlarm2);
            MakeCheckBoxData(629, row, recProp, false, 1);
            retList.PageDataDT.Rows.Add(row);
            // NetworkMail17 送信先メールアドレス03
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 209;
            row.Title = GetWord((int)Define.WordIds.NwMailToMailAddr3);
            MakeTextProp(627, row, recProp);
            MakeTextData(627, row, recProp, true, 2);
            retList.PageDataDT.Rows.Add(row);
            // NetworkMail18 TO
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 210;
            row.Title = GetWord((int)Define.WordIds.NwMailToMailError3);
            retList.PageDataDT.Rows.Add(row);
            // The row is added before its value is set. The value still appears because the row
            // object is shared.
            MakeCheckBoxData(628, row, recProp, false, 2);
            // NetworkMail19 CC
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 211;
            row.Title = GetWord((int)Define.WordIds.NwMailToMailAlarm3);
            MakeCheckBoxData(629, row, recProp, false, 2);
            retList.PageDataDT.Rows.Add(row);
            // NetworkMail20 送信先メールアドレス04
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 212;
            row.Title = GetWord((int)Define.WordIds.NwMailToMailAddr4);
            MakeTextProp(627, row, recProp);
            MakeTextData(627, row, recProp, true, 3);
            retList.PageDataDT.Rows.Add(row);
            // NetworkMail21 TO
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 213;
            row.Title = GetWord((int)Define.WordIds.NwMailToMailError4);
            MakeCheckBoxData(628, row, recProp, false, 3);
            retList.PageDataDT.Rows.Add(row);
            // NetworkMail22 CC
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 214;
            row.Title = GetWord((int)Define.WordIds.NwMailToMailAlarm4);
            MakeCheckBoxData(629, row, recProp, false, 3);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// Builds the alarm mail page: a port and a retry row, then eight addresses from indexes 0
        /// to 7 of property 632.
        /// </summary>
        public PageDataDS GetPageData_PageNetworkAlmView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            //Alm00 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 215;
            row.Title = GetWord((int)Define.WordIds.NwPanaAlmTitle);
            retList.PageDataDT.Rows.Add(row);
            //Alm01 障害メールを送信するディスク容量残量値（%）
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 216;
            row.Title = GetWord((int)Define.WordIds.NwPanaAlmPort);
            MakeTextProp(630, row, recProp);
            MakeTextData(630, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);
            //Alm02 障害メールを送信するディスク容量残量状態
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 217;
            row.Title = GetWord((int)Define.WordIds.NwPanaAlmRetry);
            MakeComboData(631, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);
            //Alm03 障害メール送信先メールアドレス
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 218;
            row.Title = GetWord((int)Define.WordIds.NwPanaAlmToAddrTitle);
            retList.PageDataDT.Rows.Add(row);
            //Alm03_1
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 219;
            row.Title = GetWord((int)Define.WordIds.NwPanaAlmToAddr1);
            MakeTextProp(632, row, recProp);
            MakeTextData(632, row, recProp, true, 0);
            retList.PageDataDT.Rows.Add(row);
            //Alm03_2
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 220;
            row.Title = GetWord((int)Define.WordIds.NwPanaAlmToAddr2);
            MakeTextProp(632, row, recProp);
            MakeTextData(632, row, recProp, true, 1);
            retList.PageDataDT.Rows.Add(row);
            //Alm03_3
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 221;
            row.Title = GetWord((int)Define.WordIds.NwPanaAlmToAddr3);
            MakeTextProp(632, row, recProp);
            MakeTextData(632, row, recProp, true, 2);
            retList.PageDataDT.Rows.Add(row);
            //Alm03_4
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 222;
            row.Title = GetWord((int)Define.WordIds.NwPanaAlmToAddr4);
            MakeTextProp(632, row, recProp);
            MakeTextData(632, row, recProp, true, 3);
            retList.PageDataDT.Rows.Add(row);
            //Alm03_5
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 223;
            row.Title = GetWord((int)Define.WordIds.NwPanaAlmToAddr5);
            MakeTextProp(632, row, recProp);
            MakeTextData(632, row, recProp, true, 4);
            retList.PageDataDT.Rows.Add(row);
            //Alm03_6
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 224;
            row.Title = GetWord((int)Define.WordIds.NwPanaAlmToAddr6);
            MakeTextProp(632, row, recProp);
            MakeTextData(632, row, recProp, true, 5);
            retList.PageDataDT.Rows.Add(row);
            //Alm03_7
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 225;
            row.Title = GetWord((int)Define.WordIds.NwPanaAlmToAddr7);
            MakeTextProp(632, row, recProp);
            MakeTextData(632, row, recProp, true, 6);
            retList.PageDataDT.Rows.Add(row);
            //Alm03_8
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 226;
            row.Title = GetWord((int)Define.WordIds.NwPanaAlmToAddr8);
            MakeTextProp(632, row, recProp);
            MakeTextData(632, row, recProp, true, 7);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// Builds the NTP page: a bool combo and text rows whose rules and string values come from
        /// properties 634 to 639.
        /// </summary>
        public PageDataDS GetPageData_PageNetworkNTPView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            // NTP00 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 227;
            row.Title = GetWord((int)Define.WordIds.NwNtpSnmpNTPTitle);
            retList.PageDataDT.Rows.Add(row);
            // NTP01 自動時刻合わせを行う
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 228;
            row.Title = GetWord((int)Define.WordIds.NwNtpSnmpNTPAuto);
            // isBool is true: item 228 holds a bool.
            MakeComboData(633, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);
            // NTP02 SNTPサーバー名
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 229;
            row.Title = GetWord((int)Define.WordIds.NwNtpSnmpNTPAddrPrimary);
            MakeTextProp(634, row, recProp);
            MakeTextData(634, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);
            // NTP03 タイムゾーン
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 230;
            row.Title = GetWord((int)Define.WordIds.NwNtpSnmpNTPAddrSecondary);
            MakeTextProp(635, row, recProp);
            MakeTextData(635, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);
            // NTP04 PING送信設定
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 231;
            row.Title = GetWord((int)Define.WordIds.NwNtpSnmpSNMPTitle);
            retList.PageDataDT.Rows.Add(row);
            // NTP05 PING先サーバー1
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 232;
            row.Title = GetWord((int)Define.WordIds.NwNtpSnmpSNMPCommunity);
            MakeTextProp(636, row, recProp);
            MakeTextData(636, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);
            // NTP06 PING先サーバー2
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 233;
            row.Title = GetWord((int)Define.WordIds.NwNtpSnmpSNMPName);
            MakeTextProp(638, row, recProp);
            MakeTextData(638, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);
            // NTP07 PING先サーバー3
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 234;
            row.Title = GetWord((int)Define.WordIds.NwNtpSnmpSNMPLocate);
            MakeTextProp(639, row, recProp);
            MakeTextData(639, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);
            // NTP08 NTPサーバー名
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 235;
            row.Title = GetWord((int)Define.WordIds.NwNtpSnmpSNMPContact);
            MakeTextProp(637, row, recProp);
            MakeTextData(637, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// Builds the user base page: login combos, the list of selectable user names, the
        /// auto-login user, permission rows for four levels and the per-camera grid.
        /// </summary>
        public PageDataDS GetPageData_PageUserBaseView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            string userStr = string.Empty;
            bool confUse = false;
            bool[,] faceAlmfacechkUse = new bool[4, Define.RecCamNum];
            List<string> DispUserID = new List<string>();

            //UpStr 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 237;
            row.Title = GetWord((int)Define.WordIds.UserBaseTitle);
            retList.PageDataDT.Rows.Add(row);

            //Up01a ユーザー認証を行う
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 238;
            row.Title = GetWord((int)Define.WordIds.UserBaseAutoLogin);
            MakeComboData(652, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);

            //User_00 #7891 ユーザID のテーブルへ表示するため配列へコピー
            DispUserID.Clear();
            recProp.GetValue((int)RecProperties.PropRecKind.USRAddAdminUserNameNv3, 0, ref userStr); // サーバアプリケーション向けのユーザID認証用文字列[100]
            if (!string.IsNullOrEmpty(userStr))
            {
                DispUserID.Add(userStr);
            }
            for (int idx = 0; idx < 16; idx++)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.USRAddUserRegNv3, idx, ref confUse);
                if (confUse == true)
                {
                    recProp.GetValue((int)RecProperties.PropRecKind.USRAddUserUserNameNv3, idx, ref userStr);
                    if (!string.IsNullOrEmpty(userStr))
                    {
                        DispUserID.Add(userStr);
                    }
                }
            }
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 236;
            row.Value = DispUserID;
            retList.PageDataDT.Rows.Add(row);

            //Up01c リモート用のユーザーIDを選択
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 239;
            row.Title = GetWord((int)Define.WordIds.UserBaseAutoLoginUser);
            // userStr is reused and now holds the auto-login user name for item 239.
            recProp.GetValue((int)RecProperties.PropRecKind.USRAutoLoginUserUserNameNv3, ref userStr);
            row.Value = userStr;
            retList.PageDataDT.Rows.Add(row);

            //Up01d 携帯向けのユーザーID認証を行う
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 240;
            row.Title = GetWord((int)Define.WordIds.UserBaseEasyLogin);
            MakeComboData(653, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);

            //Up01e 携帯向けのユーザーIDを選択
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 241;
            row.Title = GetWord((int)Define.WordIds.UserBaseAutoLogout);
            MakeComboData(654, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);

            //Up01f 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 242;
            row.Title = GetWord((int)Define.WordIds.UserBaseNwTitle);
            retList.PageDataDT.Rows.Add(row);
            //Up01g 操作禁止ボタンを有効
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 243;
            row.Title = GetWord((int)Define.WordIds.UserBaseNwUserAuth);
            MakeComboData(655, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);
            //Up01h
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 244;
            row.Title = GetWord((int)Define.WordIds.UserBaseLevelTitle);
            retList.PageDataDT.Rows.Add(row);
            //Up01i
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 245;
            row.Title = GetWord((int)Define.WordIds.UserBaseOpeContentTitle);
            retList.PageDataDT.Rows.Add(row);
            //Up01j 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 246;
            // The title joins two words with a CRLF line break.
            row.Title = GetWord((int)Define.WordIds.UserAdminLevel) + "\r\n" + GetWord((int)Define.WordIds.UserBaseAdminTitle);
            retList.PageDataDT.Rows.Add(row);
            //Up01 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 247;
            row.Title = GetWord((int)Define.WordIds.UserBaseOperatorTitle);
            retList.PageDataDT.Rows.Add(row);
            //Up02 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 248;
            row.Title = GetWord((int)Define.WordIds.UserBaseViewerTitle);
            retList.PageDataDT.Rows.Add(row);
            //Up03 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 249;
            row.Title = GetWord((int)Define.WordIds.UserBaseLogoutTitle);
            retList.PageDataDT.Rows.Add(row);
            //Up04 A映像 表示制限
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 250;
            row.Title = GetWord((int)Define.WordIds.UserBaseLiveCtrl);
            // Each permission row reads indexes 0 to 3 into a fresh bool[4], the layout
            // SetRecProperties writes back.
            bool[] treat = new bool[4];
            for (int i = 0; i < 4; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.USRLevelLiveCtrlNv3, i, ref confUse);
                treat[i] = confUse;
            }
            row.Value = treat;
            retList.PageDataDT.Rows.Add(row);
            //Up05 B映像 表示制限
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 251;
            row.Title = GetWord((int)Define.WordIds.UserBaseCamCtrl);
            treat = new bool[4];
            for (int i = 0; i < 4; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.USRLevelCamCtrlNv3, i, ref confUse);
                treat[i] = confUse;
            }
            row.Value = treat;
            retList.PageDataDT.Rows.Add(row);
            //Up06 C映像 表示制限
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 252;
            row.Title = GetWord((int)Define.WordIds.UserBasePlaySrch);
            treat = new bool[4];
            for (int i = 0; i < 4; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.USRLevelPlaySrchNv3, i, ref confUse);
                treat[i] = confUse;
            }
            row.Value = treat;
            retList.PageDataDT.Rows.Add(row);
            //Up07 D映像 表示制限
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 253;
            row.Title = GetWord((int)Define.WordIds.UserBaseCopy);
            treat = new bool[4];
            for (int i = 0; i < 4; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.USRLevelCopyNv3, i, ref confUse);
                treat[i] = confUse;
            }
            row.Value = treat;
            retList.PageDataDT.Rows.Add(row);
            //Up08 画像の操作
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 254;
            row.Title = GetWord((int)Define.WordIds.UserBaseAlarmReset);
            treat = new bool[4];
            for (int i = 0; i < 4; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.USRLevelAlarmResetNv3, i, ref confUse);
                treat[i] = confUse;
            }
            row.Value = treat;
            retList.PageDataDT.Rows.Add(row);
            //Up09 PTZ
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 255;
            row.Title = GetWord((int)Define.WordIds.UserBaseErrorReset);
            treat = new bool[4];
            for (int i = 0; i < 4; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.USRLevelErrorResetNv3, i, ref confUse);
                treat[i] = confUse;
            }
            row.Value = treat;
            retList.PageDataDT.Rows.Add(row);
            //Up10 AUDIO
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 256;
            row.Title = GetWord((int)Define.WordIds.UserBaseSetup);
            treat = new bool[4];
            for (int i = 0; i < 4; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.USRLevelSetupRWNv3, i, ref confUse);
                treat[i] = confUse;
            }
            row.Value = treat;
            retList.PageDataDT.Rows.Add(row);
            //Up11 機能操作
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 257;
            row.Title = GetWord((int)Define.WordIds.UserBaseCamView);
            retList.PageDataDT.Rows.Add(row);

            //Up12 カメラ操作禁止
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 258;
            row.Title = GetWord((int)Define.WordIds.UserBaseCamNo);
            // Fills the bool[4, RecCamNum] grid for item 258 cell by cell.
            for (int i = 0; i < 4; ++i)
            {
                for (int j = 0; j < Define.RecCamNum; ++j)
                {
                    recProp.GetValue((int)RecProperties.PropRecKind.USRCamPratitionCamDispNv3, i, j, ref confUse);
                    faceAlmfacechkUse[i, j] = confUse;
                }
            }
            row.Value = faceAlmfacechkUse;
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// Builds the user entry page: the 16 enabled flags, the admin name, per-slot lists of
        /// names, passwords, levels and alarms, and a row 239 for each slot that matches the
        /// auto-login name.
        /// </summary>
        public PageDataDS GetPageData_PageUserEntryView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            List<string> mailList = new List<string>();
            List<string> mKeywordtList = new List<string>();
            List<int> diskSaveList = new List<int>();
            List<int> sendAlarmList = new List<int>();
            List<bool> userflagList = new List<bool>();
            string s = string.Empty;
            string uper = string.Empty;
            int loopnum = 0;
            bool retFlag = false;

            //UsrList_a 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 260;
            row.Title = GetWord((int)Define.WordIds.UserEntryTitle);
            retList.PageDataDT.Rows.Add(row);

            //UsrList_b 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 261;
            row.Title = GetWord(4000856);
            retList.PageDataDT.Rows.Add(row);

            //UsrList_c 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 262;
            row.Title = GetWord(4000857);
            retList.PageDataDT.Rows.Add(row);

            //Users1 認証レベル
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 263;
            row.Title = GetWord(4000476);
            MakeComboData(673, row, recProp, false, true);
            retList.PageDataDT.Rows.Add(row);
            //Users2 アラーム
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 264;
            row.Title = GetWord(4000477);
            MakeComboData(674, row, recProp, false, true);
            retList.PageDataDT.Rows.Add(row);
            //Users3 見出し：保存後は再起動しないと反映しない
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 265;
            row.Title = GetWord((int)Define.WordIds.UserEntryEditTitle);
            retList.PageDataDT.Rows.Add(row);
            //Users30 ユーザー有効フラグ
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 259;
            // Item 259 holds the 16 enabled flags in slot order.
            for (int i = 0; i < 16; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.USRAddUserRegNv3, i, ref retFlag);
                userflagList.Add(retFlag);
            }
            row.Value = userflagList;
            retList.PageDataDT.Rows.Add(row);

            //Us00 デフォルトのユーザーID
            // ここは、一番最初の行なので、特別扱いな行
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 274;
            // Item 274 carries the admin name from slot 0.
            recProp.GetValue((int)RecProperties.PropRecKind.USRAddAdminUserNameNv3, 0, ref s); // サーバアプリケーション向けのユーザID認証用文字列[100]
            row.Value = s;
            retList.PageDataDT.Rows.Add(row);
            //Us01 ユーザーID
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 266;
            row.Title = GetWord(4000856);
            for (int i = 0; i < 16; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.USRAddUserUserNameNv3, i, ref s);
                mailList.Add(s);
            }
            MakeTextProp(670, row, recProp);
            row.Value = mailList;
            retList.PageDataDT.Rows.Add(row);
            // リモート用のユーザーIDと一致した行を追加する
            recProp.GetValue((int)RecProperties.PropRecKind.USRAutoLoginUserUserNameNv3, ref uper);
            // A row 239 is added for every slot whose name equals the auto-login name. Disabled
            // slots are included, so an empty auto-login name matches every empty slot and adds
            // one row for each.
            for (int j = 0; j < mailList.Count; j++)
            {
                if (mailList[j] == uper)
                {
                    row = retList.PageDataDT.NewPageDataDTRow();
                    row.ItemID = 239;
                    row.Value = uper;
                    retList.PageDataDT.Rows.Add(row);
                }
            }
            //Us02 パスワード
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 267;
            row.Title = GetWord(4000857);
            for (int i = 0; i < 16; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.USRAddUserPasswordNv3, i, ref s);
                mKeywordtList.Add(s);
            }
            row.Value = mKeywordtList;
            MakeTextProp(671, row, recProp);
            retList.PageDataDT.Rows.Add(row);
            //Us03 認証レベル
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 268;
            row.Title = GetWord(4000476);
            for (int i = 0; i < 16; ++i)
            {
                // loopnum is reused for the levels and then for the alarms.
                recProp.GetValue((int)RecProperties.PropRecKind.USRAddUserLevelNv3, i, ref loopnum);
                diskSaveList.Add(loopnum);
            }
            row.Value = diskSaveList;
            retList.PageDataDT.Rows.Add(row);
            //Us04 アラーム
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 269;
            row.Title = GetWord(4000477);
            for (int i = 0; i < 16; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.USRAddUserStartMoniNv3, i, ref loopnum);
                sendAlarmList.Add(loopnum);
            }
            row.Value = sendAlarmList;
            retList.PageDataDT.Rows.Add(row);
            //Us04b 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 270;
            row.Title = GetWord((int)Define.WordIds.Common_Entry);
            retList.PageDataDT.Rows.Add(row);
            //Us04c 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 271;
            row.Title = GetWord((int)Define.WordIds.Common_Edit);
            retList.PageDataDT.Rows.Add(row);
            //Us04d 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 272;
            row.Title = GetWord((int)Define.WordIds.Common_Delete);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// Builds the admin setup page: admin name and password with text rules, level and alarm
        /// combos at slot 0, and the names of enabled users.
        /// </summary>
        public PageDataDS GetPageData_PageUserAdminSetupView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            string s = string.Empty;
            string allb = string.Empty;
            List<string> mailList = new List<string>();
            bool retFlag = false;

            //CmnUser01a_CmnUser00a 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 273;
            row.Title = GetWord((int)Define.WordIds.UserAdminTitle);
            retList.PageDataDT.Rows.Add(row);

            // ユーザー認証用文字列
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 274;
            row.Title = GetWord((int)Define.WordIds.UserAdminUserName);
            recProp.GetValue((int)RecProperties.PropRecKind.USRAddAdminUserNameNv3, 0, ref s);
            row.Value = s;
            MakeTextProp(665, row, recProp);
            retList.PageDataDT.Rows.Add(row);

            // リモート用のユーザーIDと一致した場合は追加する
            recProp.GetValue((int)RecProperties.PropRecKind.USRAutoLoginUserUserNameNv3, ref allb);
            // s still holds the admin name here; the row 239 is added only when it equals the
            // auto-login name.
            if (s == allb)
            {
                row = retList.PageDataDT.NewPageDataDTRow();
                row.ItemID = 239;
                row.Value = allb;
                retList.PageDataDT.Rows.Add(row);
            }

            //CmnUser01b
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 275;
            row.Title = GetWord(4000857);
            // s is reused for the password.
            recProp.GetValue((int)RecProperties.PropRecKind.USRAddAdminPasswordNv3, 0, ref s);
            row.Value = s;
            MakeTextProp(666, row, recProp);
            retList.PageDataDT.Rows.Add(row);
            //CmnUser01bc 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 276;
            row.Title = GetWord((int)Define.WordIds.UserAdminPassword2);
            retList.PageDataDT.Rows.Add(row);
            //CmnUser04 認証レベル
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 277;
            row.Title = GetWord(4000476);
            retList.PageDataDT.Rows.Add(row);
            //CmnUser09 認証レベル
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 278;
            row.Title = GetWord((int)Define.WordIds.UserAdminLevel);
            MakeComboData(668, row, recProp, false, false, 0);
            retList.PageDataDT.Rows.Add(row);
            //CmnUser14 アラーム
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 279;
            row.Title = GetWord(4000477);
            MakeComboData(669, row, recProp, false, false, 0);
            retList.PageDataDT.Rows.Add(row);

            // 有効なユーザーIDの一覧
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 280;
            // Only enabled slots are listed, including those whose name is empty.
            for (int i = 0; i < 16; ++i)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.USRAddUserRegNv3, i, ref retFlag);
                recProp.GetValue((int)RecProperties.PropRecKind.USRAddUserUserNameNv3, i, ref s);
                if (retFlag == true)
                {
                    mailList.Add(s);
                }
            }
            row.Value = mailList;
            retList.PageDataDT.Rows.Add(row);

            //CmnUser02 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 281;
            row.Title = GetWord((int)Define.WordIds.Common_Entry);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }
        /// <summary>
        /// Builds the system management page from six combos; item 288 is a bool combo.
        /// </summary>
        public PageDataDS GetPageData_PageSystemManageView(Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp)
        {
            PageDataDS retList = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            //System00 見出し
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 282;
            row.Title = GetWord((int)Define.WordIds.SysMngTitle);
            retList.PageDataDT.Rows.Add(row);

            //System01 プログラム情報を表示
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 283;
            row.Title = GetWord((int)Define.WordIds.SysMngErrorOut);
            MakeComboData(682, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);
            //System02 無操作時の再生映像消灯(15分毎にチェック)
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 284;
            row.Title = GetWord((int)Define.WordIds.SysMngErrorBuzzer);
            MakeComboData(681, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);
            //System03 起動時に表示する初期画面
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 285;
            row.Title = GetWord((int)Define.WordIds.SysMngLinkError);
            MakeComboData(683, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);
            //System04 ログイン時の機能選択状態への移行
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 286;
            row.Title = GetWord((int)Define.WordIds.SysMngHDDHourMeter);
            MakeComboData(684, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);
            //System05 撮影の停止操作
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 287;
            row.Title = GetWord((int)Define.WordIds.SysMngAutoDelete);
            MakeComboData(685, row, recProp, false);
            retList.PageDataDT.Rows.Add(row);
            //System06 ログメッセージ詳細
            row = retList.PageDataDT.NewPageDataDTRow();
            row.ItemID = 288;
            row.Title = GetWord((int)Define.WordIds.SysMngCamTimeAutoSet);
            MakeComboData(687, row, recProp, true);
            retList.PageDataDT.Rows.Add(row);

            return retList;
        }

        /// <summary>
        /// Before the 1.2.0 level these properties use the 5xx kinds and from then on the 7xx and
        /// 8xx kinds. Reads use one kind, while the SetValue_ helpers write the old kind always and
        /// the new kind too from 1.2.0.
        /// </summary>
        public int GetKind_RECEvtSchAdvRecCamResolveNv3()
        {
            // Read by the recording page for item 111 and by the list page; writes go through
            // SetValue_RECEvtSchAdvRecCamResolveNv3.
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 523;
            }
            return 794;
        }

        /// <summary>
        /// Writes the first kind on every level and the x4 kind as well from 1.2.0, so both hold
        /// the same value on newer levels; reads use the kind the matching GetKind_ helper returns.
        /// </summary>
        public void SetValue_RECEvtSchAdvRecCamResolveNv3(RecProperties recProp, int index, int value)
        {
            recProp.SetValue((int)RecProperties.PropRecKind.RECEvtSchAdvRecCamResolveNv3, index, value);
            // V1.2.0以降は追加で対応
            if (Is_120AndOver(RecType, RecVersion))
            {
                recProp.SetValue((int)RecProperties.PropRecKind.RECEvtx4SchAdvRecCamResolveNv3, index, value);
            }
        }

        /// <summary>
        /// Read for rate on the recording page and list; SetValue_RECEvtSchAdvRecCamRateNv3 writes
        /// it.
        /// </summary>
        public int GetKind_RECEvtSchAdvRecCamRateNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 522;
            }
            return 793;
        }

        /// <summary>
        /// Same two-kind write as the resolution setter; used by camera registration, the face mode
        /// conversion and the recording save.
        /// </summary>
        public void SetValue_RECEvtSchAdvRecCamRateNv3(RecProperties recProp, int index, int value)
        {
            recProp.SetValue((int)RecProperties.PropRecKind.RECEvtSchAdvRecCamRateNv3, index, value);
            // V1.2.0以降は追加で対応
            if (Is_120AndOver(RecType, RecVersion))
            {
                recProp.SetValue((int)RecProperties.PropRecKind.RECEvtx4SchAdvRecCamRateNv3, index, value);
            }
        }

        /// <summary>
        /// Read for quality on the recording page and list.
        /// </summary>
        public int GetKind_RECEvtSchAdvRecCamQualityNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 524;
            }
            return 795;
        }

        /// <summary>
        /// Same two-kind write, for quality.
        /// </summary>
        public void SetValue_RECEvtSchAdvRecCamQualityNv3(RecProperties recProp, int index, int value)
        {
            recProp.SetValue((int)RecProperties.PropRecKind.RECEvtSchAdvRecCamQualityNv3, index, value);
            // V1.2.0以降は追加で対応
            if (Is_120AndOver(RecType, RecVersion))
            {
                recProp.SetValue((int)RecProperties.PropRecKind.RECEvtx4SchAdvRecCamQualityNv3, index, value);
            }
        }

        /// <summary>
        /// Read for audio; the recording page also takes the audio choice list from this kind.
        /// </summary>
        public int GetKind_RECEvtSchAdvRecCamAudioNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 525;
            }
            return 796;
        }

        /// <summary>
        /// Same two-kind write, for audio. SetRecPropertiesRecordingSetting skips it for microphone
        /// models and writes the pairing kind instead.
        /// </summary>
        public void SetValue_RECEvtSchAdvRecCamAudioNv3(RecProperties recProp, int index, int value)
        {
            recProp.SetValue((int)RecProperties.PropRecKind.RECEvtSchAdvRecCamAudioNv3, index, value);
            // V1.2.0以降は追加で対応
            if (Is_120AndOver(RecType, RecVersion))
            {
                recProp.SetValue((int)RecProperties.PropRecKind.RECEvtx4SchAdvRecCamAudioNv3, index, value);
            }
        }

        /// <summary>
        /// Read for the schedule choice and values; the list page also takes its option IDs from
        /// this kind.
        /// </summary>
        public int GetKind_RECEvtSchAdvRecCamScheduleNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 528;
            }
            return 799;
        }

        /// <summary>
        /// Called only by SetRecPropertiesRecordingSetting.
        /// </summary>
        public void SetValue_RECEvtSchAdvRecCamScheduleNv3(RecProperties recProp, int index, int value)
        {
            recProp.SetValue((int)RecProperties.PropRecKind.RECEvtSchAdvRecCamScheduleNv3, index, value);
            // V1.2.0以降は追加で対応
            if (Is_120AndOver(RecType, RecVersion))
            {
                recProp.SetValue((int)RecProperties.PropRecKind.RECEvtx4SchAdvRecCamScheduleNv3, index, value);
            }
        }

        /// <summary>
        /// Used by GetScheduleData and SetScheduleData for the seven recording-day values, indexed
        /// by schedule and day.
        /// </summary>
        public int GetKind_RECEvtSchAdvschDateLayoutNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 503;
            }
            return 774;
        }

        /// <summary>
        /// Event recording time per schedule; it also gives the choice list for item 73.
        /// </summary>
        public int GetKind_RECEvtSchAdvschPosttimeNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 504;
            }
            return 775;
        }

        /// <summary>
        /// Pre-recording time per schedule; it also gives the choice list for item 74.
        /// </summary>
        public int GetKind_RECEvtSchAdvschPreTimetNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 505;
            }
            return 776;
        }

        public int GetKind_RECEvtSchAdvschTimeSchTblDiskSaveNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 506;
            }
            return 777;
        }

        public int GetKind_RECEvtSchAdvschTimeSchTblAlmMailSendNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 507;
            }
            return 778;
        }

        public int GetKind_RECEvtSchAdvschTimeSchTblPANPSendNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 508;
            }
            return 779;
        }

        /// <summary>
        /// Start hour of the schedule recording ranges, read and written over the 2×3 grid.
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeSchTblStHourNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 509;
            }
            return 780;
        }


        /// <summary>
        /// The start minute, end hour and end minute helpers that follow use the same grid.
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeSchTblStMinNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 510;
            }
            return 781;
        }

        public int GetKind_RECEvtSchAdvschTimeSchTblEnHourNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 511;
            }
            return 782;
        }

        public int GetKind_RECEvtSchAdvschTimeSchTblEnMinNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 512;
            }
            return 783;
        }

        public int GetKind_RECEvtSchAdvschTimeEvtTblDiskSaveNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 513;
            }
            return 784;
        }

        /// <summary>
        /// Mail flag per event range; it also gives the choice list for item 76.
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeEvtTblAlmMailSendNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 514;
            }
            return 785;
        }

        /// <summary>
        /// Alarm flag per event range; it also gives the choice list for item 77.
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeEvtTblPANPSendNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 515;
            }
            return 786;
        }


        /// <summary>
        /// Start hour of the event ranges, the second table filled for each range in
        /// GetScheduleData.
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeEvtTblStHourNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 516;
            }
            return 787;
        }


        public int GetKind_RECEvtSchAdvschTimeEvtTblStMinNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 517;
            }
            return 788;
        }


        public int GetKind_RECEvtSchAdvschTimeEvtTblEnHourNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 518;
            }
            return 789;
        }


        public int GetKind_RECEvtSchAdvschTimeEvtTblEnMinNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 519;
            }
            return 790;
        }

        /// <summary>
        /// Item 118 on the event page.
        /// </summary>
        public int GetKind_RECEvtEvntAlmOutTimeNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 529;
            }
            return 800;
        }

        /// <summary>
        /// Item 119 on the event page.
        /// </summary>
        public int GetKind_RECEvtEvntAlmBuzzNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 530;
            }
            return 801;
        }

        /// <summary>
        /// Item 120 on the event page.
        /// </summary>
        public int GetKind_RECEvtEvntAlmAutoResetNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 531;
            }
            return 802;
        }

        /// <summary>
        /// Item 121 on the event page.
        /// </summary>
        public int GetKind_RECEvtEvntAlmMessageNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 532;
            }
            return 803;
        }

        public int GetKind_RECEvtEvntMainMoniSpotNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 533;
            }
            return 804;
        }

        /// <summary>
        /// Item 130 on the trigger alarm page.
        /// </summary>
        public int GetKind_RECEvtTrmAlmAlmModeNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 534;
            }
            return 805;
        }

        public int GetKind_RECEvtTrmAlmToukeiModeNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 535;
            }
            return 806;
        }

        /// <summary>
        /// Item 131 on the trigger alarm page.
        /// </summary>
        public int GetKind_RECEvtTrmAlmLogWriteNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 536;
            }
            return 807;
        }

        /// <summary>
        /// Output number per trigger alarm, indexed by alarm.
        /// </summary>
        public int GetKind_RECEvtTrmAlmAlmNoAlmOutNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 537;
            }
            return 808;
        }

        /// <summary>
        /// Input number per trigger alarm, indexed by alarm.
        /// </summary>
        public int GetKind_RECEvtTrmAlmAlmNoAlmInNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 538;
            }
            return 809;
        }

        /// <summary>
        /// Camera-use grid, indexed by alarm and camera, with 0 or 1 per cell.
        /// </summary>
        public int GetKind_RECEvtTrmAlmAlmNoCamRecNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 539;
            }
            return 810;
        }

        /// <summary>
        /// Preset grid with the same indexing; a cell holds the alarm's preset only where that
        /// camera is used.
        /// </summary>
        public int GetKind_RECEvtTrmAlmAlmNoCamPresetNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 540;
            }
            return 811;
        }

        /// <summary>
        /// Item 139 on the site alarm page.
        /// </summary>
        public int GetKind_RECEvtSiteAlmAlmModeNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 541;
            }
            return 812;
        }

        public int GetKind_RECEvtSiteAlmToukeiModeNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 542;
            }
            return 813;
        }

        /// <summary>
        /// Item 140 on the site alarm page.
        /// </summary>
        public int GetKind_RECEvtSiteAlmLogWriteNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 543;
            }
            return 814;
        }

        /// <summary>
        /// Output number per site alarm.
        /// </summary>
        public int GetKind_RECEvtSiteAlmAlmNoAlmOutNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 544;
            }
            return 815;
        }

        public int GetKind_RECEvtSiteAlmAlmNoAlmInNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 545;
            }
            return 816;
        }

        /// <summary>
        /// Site camera-use grid, indexed by alarm and camera.
        /// </summary>
        public int GetKind_RECEvtSiteAlmAlmNoCamRecNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 546;
            }
            return 817;
        }

        /// <summary>
        /// Site preset grid with the same indexing.
        /// </summary>
        public int GetKind_RECEvtSiteAlmAlmNoCamPresetNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 547;
            }
            return 818;
        }

        /// <summary>
        /// Item 147 on the command alarm page.
        /// </summary>
        public int GetKind_RECEvtCmdAlmAlmModeNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 548;
            }
            return 819;
        }

        public int GetKind_RECEvtCmdAlmToukeiModeNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 549;
            }
            return 820;
        }

        /// <summary>
        /// Item 148 on the command alarm page.
        /// </summary>
        public int GetKind_RECEvtCmdAlmLogWriteNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 550;
            }
            return 821;
        }

        /// <summary>
        /// Output number per command alarm.
        /// </summary>
        public int GetKind_RECEvtCmdAlmAlmNoAlmOutNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 551;
            }
            return 822;
        }

        public int GetKind_RECEvtCmdAlmAlmNoAlmInNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 552;
            }
            return 823;
        }

        /// <summary>
        /// Command camera-use grid, 128 alarms by RecCamNum cameras.
        /// </summary>
        public int GetKind_RECEvtCmdAlmAlmNoCamRecNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 553;
            }
            return 824;
        }

        /// <summary>
        /// Command preset grid with the same indexing.
        /// </summary>
        public int GetKind_RECEvtCmdAlmAlmNoCamPresetNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 554;
            }
            return 825;
        }

        /// <summary>
        /// NV300 uses 555, 826 at exactly 1.2.x and 839 above that. Other types use 556 or 827.
        /// </summary>
        public int GetKind_RECEvtFaceAlmAlmModeNv3()
        {
            // Item 156 reads and writes this kind; the NV300 branch returns before the shared
            // checks below.
            if (RecType == Define.NvRecType.NV300)
            {
                if (!Is_120AndOver(RecType, RecVersion))
                {
                    return 555;
                }
                else if (Is_120Equal(RecType, RecVersion))
                {
                    return 826;
                }
                return 839;
            }

            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 556;
            }
            return 827;
        }

        /// <summary>
        /// Exactly 1.2.0, or 1.2.1 on NV300, uses the 82x kinds and later levels the 83x and 84x
        /// kinds. Some of these kinds (842 to 844) are also used directly elsewhere, so check that
        /// there is no clash when changing them.
        /// </summary>
        public int GetKind_RECEvtFaceAlmToukeiModeNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 557;
            }
            else if (Is_120Equal(RecType, RecVersion))
            {
                return 828;
            }
            return 841;
        }

        /// <summary>
        /// Item 157 reads and writes this kind.
        /// </summary>
        public int GetKind_RECEvtFaceAlmLogWriteNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 558;
            }
            else if (Is_120Equal(RecType, RecVersion))
            {
                return 829;
            }
            return 842;
        }

        /// <summary>
        /// Item 161 reads and writes this kind per face channel.
        /// </summary>
        public int GetKind_RECEvtFaceAlmAlmNoAlmOutNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 559;
            }
            else if (Is_120Equal(RecType, RecVersion))
            {
                return 830;
            }
            return 843;
        }

        public int GetKind_RECEvtFaceAlmAlmNoAlmInNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 560;
            }
            else if (Is_120Equal(RecType, RecVersion))
            {
                return 831;
            }
            return 844;
        }

        public int GetKind_RECEvtFaceAlmAlmNoCamRecNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 561;
            }
            return 832;
        }

        public int GetKind_RECEvtFaceAlmAlmNoCamPresetNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 562;
            }
            return 833;
        }

        /// <summary>
        /// Item 163 on the advanced event page.
        /// </summary>
        public int GetKind_RECEvtEvntCommRecModeNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 563;
            }
            return 834;
        }

        /// <summary>
        /// Item 165 on the advanced event page.
        /// </summary>
        public int GetKind_RECEvtEvntCommAlmHoldNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 564;
            }
            return 835;
        }

        /// <summary>
        /// Item 166; the page reads it for both text rules and an int value.
        /// </summary>
        public int GetKind_RECEvtEvntCommSiteAlmPortNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 565;
            }
            return 836;
        }

        /// <summary>
        /// Text rules for the trigger preset column, item 135.
        /// </summary>
        public int GetKind_RECEvtTrmAlmAlmNoCamPresetDispNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 855;
            }
            return 858;
        }

        /// <summary>
        /// Text rules for the site preset column, item 144.
        /// </summary>
        public int GetKind_RECEvtSiteAlmAlmNoCamPresetDispNv3()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 856;
            }
            return 859;
        }

        /// <summary>
        /// Text rules for the command preset column, item 152.
        /// </summary>
        public int GetKind_RECEvtCmdAlmAlmNoCamPresetNv3Disp()
        {
            if (!Is_120AndOver(RecType, RecVersion))
            {
                return 857;
            }
            return 860;
        }

        /// <summary>
        /// This one is decided by the 1.1.3 level on NV300, not by 1.2.0.
        /// </summary>
        public int GetKind_RECEvtntMainMoniSpotNv3()
        {
            if (RecType == Define.NvRecType.NV300 && RecVersion < Define.NvRecVersion.Nv3V113)
            {
                return 533;
            }
            return 762;
        }

#region コンボ作成用 共通処理
        /// <summary>
        /// Fills the choices from the property's options. With isListOnly the value is a default
        /// (true or 0) and not read. One index or two pick an array element; a negative index means
        /// scalar. intAry must come back non-null or the loop throws.
        /// </summary>
        private void MakeComboData(int comboIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, bool isBool, bool isListOnly = false, int _iIdx = -1, int _iIdx2 = -1)
        {
            int[] intAry = null;
            ComboItemInfo comboInfo;
            List<ComboItemInfo> retList = new List<ComboItemInfo>();

            // Fills intAry with the option values for comboIdx; each one becomes a choice labeled
            // with recProp's text for that value.
            recProp.GetOption(comboIdx, ref intAry);
            for (int i = 0; i < intAry.Length; ++i)
            {
                comboInfo = new ComboItemInfo();
                comboInfo.Value = intAry[i];
                comboInfo.ValueString = recProp.GetString(comboIdx, intAry[i]);
                retList.Add(comboInfo);
            }
            // The choice list is set even when no value is read.
            row.SelectedRange = retList;

            if (isBool)
            {
                bool b = true;
                if (!isListOnly)
                {
                    // The bool branch ignores both indexes and reads the property as a scalar.
                    recProp.GetValue(comboIdx, ref b);
                }
                row.Value = b;
            }
            else
            {
                int intValue = 0;
                // Example: _iIdx 2 with _iIdx2 -1 reads index 2; _iIdx 2 with _iIdx2 0 reads cell
                // [2, 0].
                if (!isListOnly)
                {
                    if (_iIdx < 0)
                    {
                        recProp.GetValue(comboIdx, ref intValue);
                    }
                    else if (_iIdx2 < 0)
                    {
                        recProp.GetValue(comboIdx, _iIdx, ref intValue);
                    }
                    else
                    {
                        recProp.GetValue(comboIdx, _iIdx, _iIdx2, ref intValue);
                    }
                }
                row.Value = intValue;
            }
        }
        /// <summary>
        /// Reads a string (isText) or an int into row.Value. The string branch takes at most one
        /// index, since _iIdx2 is not read there.
        /// </summary>
        private void MakeTextData(int textIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, bool isText, int _iIdx = -1, int _iIdx2 = -1)
        {
            if (isText)
            {
                string sValue = string.Empty;
                if (_iIdx < 0)
                {
                    recProp.GetValue(textIdx, ref sValue);
                }
                else
                {
                    recProp.GetValue(textIdx, _iIdx, ref sValue);
                }
                row.Value = sValue;
            }
            else
            {
                int intValue = 0;
                if (_iIdx < 0)
                {
                    recProp.GetValue(textIdx, ref intValue);
                }
                else if (_iIdx2 < 0)
                {
                    recProp.GetValue(textIdx, _iIdx, ref intValue);
                }
                else
                {
                    recProp.GetValue(textIdx, _iIdx, _iIdx2, ref intValue);
                }
                row.Value = intValue;
            }
        }
        /// <summary>
        /// Same index rules as MakeComboData's int branch, but the value is always read and no
        /// choice list is built; here the bool branch uses the indexes too.
        /// </summary>
        private void MakeCheckBoxData(int chkboxIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, bool isBool, int _iIdx = -1, int _iIdx2 = -1)
        {
            if (isBool)
            {
                bool b = true;
                if (_iIdx < 0)
                {
                    recProp.GetValue(chkboxIdx, ref b);
                }
                else if (_iIdx2 < 0)
                {
                    recProp.GetValue(chkboxIdx, _iIdx, ref b);
                }
                else
                {
                    recProp.GetValue(chkboxIdx, _iIdx, _iIdx2, ref b);
                }
                row.Value = b;
            }
            else
            {
                int intValue = 0;
                if (_iIdx < 0)
                {
                    recProp.GetValue(chkboxIdx, ref intValue);
                }
                else if (_iIdx2 < 0)
                {
                    recProp.GetValue(chkboxIdx, _iIdx, ref intValue);
                }
                else
                {
                    recProp.GetValue(chkboxIdx, _iIdx, _iIdx2, ref intValue);
                }
                row.Value = intValue;
            }
        }
        /// <summary>
        /// Puts a byte array read from binIdx, as a scalar or at one index, into row.Value.
        /// </summary>
        private void MakeByteArray(int binIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, int _iIdx = -1)
        {
            byte[] byteValue;
            byte[] binTmp = new byte[4];
            byteValue = binTmp;
            if (_iIdx < 0)
            {
                // The 4-byte buffer is the starting value; GetValue may replace it.
                recProp.GetValue(binIdx, ref byteValue);
            }
            else
            {
                recProp.GetValue(binIdx, _iIdx, ref byteValue);
            }
            row.Value = byteValue;
        }
        /// <summary>
        /// Throws when the property has no text rules. Call it only for text kinds.
        /// </summary>
        private void MakeTextProp(int _iProp, PageDataDS.PageDataDTRow row, RecProperties recProp)
        {
            TextProperty textProperty = new TextProperty();
            int retCode = recProp.GetTextProperty(_iProp, ref textProperty);
            if (retCode != 0)
            {
                throw new System.Exception("MakeTextProp");
            }
            row.TextProp = textProperty;
        }
        /// <summary>
        /// Builds model choices from CamData.SupportCamDataList in list order, so the blank entry
        /// LoadCamData adds first is the first choice.
        /// </summary>
        private void MakeModelComboData(PageDataDS.PageDataDTRow row)
        {
            ComboItemInfo comInfo;
            List<ComboItemInfo> retList = new List<ComboItemInfo>();
            foreach (SupportCameraData data in CamData.SupportCamDataList)
            {
                // Only indexes 1 to 10000, the entry block, plus the blank entry at 0, appear in
                // the model combo.
                if (data.Index <= 10000)//一本目だけ表示する
                {
                    comInfo = new ComboItemInfo();
                    comInfo.Value = data.Index;
                    comInfo.ValueString = data.ModelName;
                    retList.Add(comInfo);
                }
            }
            row.SelectedRange = retList;
        }
        /// <summary>
        /// Choices come out in the order H.264, MJPEG, then blank, with values 2, 1 and 0.
        /// </summary>
        public void MakeCompressComboData(PageDataDS.PageDataDTRow row, int compressMode, bool needSpace)
        {
            ComboItemInfo comInfo;
            List<ComboItemInfo> retList = new List<ComboItemInfo>();

            // compressMode is a bit mask: 2 is H.264 and 1 is MJPEG. Example: 3 lists both. A
            // blank choice is added when needSpace is set or nothing matched.
            if ((compressMode & 2) == 2)
            {
                comInfo = new ComboItemInfo();
                comInfo.Value = 2;
                comInfo.ValueString = Define.CompressString_H264;
                retList.Add(comInfo);
            }
            if ((compressMode & 1) == 1)
            {
                comInfo = new ComboItemInfo();
                comInfo.Value = 1;
                comInfo.ValueString = Define.CompressString_MJPEG;
                retList.Add(comInfo);
            }

            if (needSpace || retList.Count <= 0)
            {
                comInfo = new ComboItemInfo();
                comInfo.Value = 0;
                comInfo.ValueString = string.Empty;
                retList.Add(comInfo);
            }
            row.SelectedRange = retList;
        }
        /// <summary>
        /// Each pair from ConvertResolution becomes a choice: the key is the stored value and the
        /// value is the word ID for the label.
        /// </summary>
        public void MakeResolutionComboData(PageDataDS.PageDataDTRow row, string supportResol)
        {
            ComboItemInfo comInfo;
            List<ComboItemInfo> retList;

            // Capacity Fileの値をIntList化する。
            List<KeyValuePair<int, int>> resolutionList = RecordingSettingDataClass.ConvertResolution(supportResol);

            // コンボ用のリストを作成する
            retList = new List<ComboItemInfo>();
            foreach (KeyValuePair<int, int> tmp in resolutionList)
            {
                comInfo = new ComboItemInfo();
                comInfo.Value = tmp.Key;
                comInfo.ValueString = GetWord(tmp.Value);
                retList.Add(comInfo);
            }
            row.SelectedRange = retList;
        }
        /// <summary>
        /// Same pair layout as the resolution list, from ConvertRate.
        /// </summary>
        public void MakeRateComboData(PageDataDS.PageDataDTRow row, int supportRate)
        {
            ComboItemInfo comInfo;
            List<ComboItemInfo> retList;
            // Capacity Fileの値をIntList化する。
            List<KeyValuePair<int, int>> rateList = RecordingSettingDataClass.ConvertRate(supportRate);

            // コンボ用のリストを作成する
            retList = new List<ComboItemInfo>();
            foreach (KeyValuePair<int, int> tmp in rateList)
            {
                comInfo = new ComboItemInfo();
                comInfo.Value = tmp.Key;
                comInfo.ValueString = GetWord(tmp.Value);
                retList.Add(comInfo);
            }
            row.SelectedRange = retList;
        }
        /// <summary>
        /// Builds the rate choices from the capacity table for the channel's model, compression and
        /// resolution name. It returns false for an empty channel, an unknown model, or no matching
        /// row, with or without the "A" suffix.
        /// </summary>
        public bool MakeRateComboData(int channel, int resolution, PageDataDS.PageDataDTRow row, RecProperties recProp)
        {
            int fps = 0;
            int model = 0;
            int compMode = 0;
            ComboItemInfo comInfo;
            List<ComboItemInfo> retList = new List<ComboItemInfo>();
            // まずは、現在セットされているチャンネルのカメラ・圧縮・撮影画像サイズから、撮影フレームレートを決める。
            recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, channel, ref model);
            if (model <= 0)
            {
                //未登録
                return false;
            }
            CameraData tmpData = CamData.SearchCameraData(model);
            if (tmpData == null)
            {
                return false;
            }
            // Any compression text other than the MJPEG string counts as mode 2.
            if (tmpData.Compression == Define.CompressString_MJPEG)
            {
                // 1だけMJPEGモード
                compMode = 1;
            }
            else
            {
                compMode = 2;
            }
            // 上記３つから条件を作る
            string modelName = tmpData.ModelName.Replace("'", "''");
            // The resolution is matched by its word text in the current language, so the table's
            // resolution column must use the same wording.
            string resolutionName = GetWord(RecordingSettingDataClass.GetWordID_Resolution(resolution)).Replace("'", "''");
            // model_nameで取る
            string s =
                    "select * from t_capacity where model_name = '" + modelName +
                    "' and compression = " + compMode.ToString() +
                    " and resolution = '" + resolutionName + "'";

            System.Data.DataTable dataList = new System.Data.DataTable();
            ((SQLiteAccess)_objDB).SelectDB(dataList, s);
            if (dataList.Rows.Count <= 0)
            {
                // Aを付けて探してみる。（S26A対応）
                string a =
                           "select * from t_capacity where model_name = '" + modelName + "A" +
                           "' and compression = " + compMode.ToString() +
                           " and resolution = '" + resolutionName + "'";

                // The second query adds A to the end of the model name.
                System.Data.DataTable dataList_2 = new System.Data.DataTable();
                ((SQLiteAccess)_objDB).SelectDB(dataList_2, a);
                if (dataList_2.Rows.Count > 0)
                {
                    // The suffixed result replaces the first, empty one.
                    dataList = dataList_2;
                }
                else
                {
                    // Aありでもない場合は、デフォルトを送る
                    return false;
                }
            }

            // Each non-zero ipsN column adds a choice with value N*100. Example: ips15 > 0 adds
            // value 1500. If several rows match, the choices repeat.
            foreach (System.Data.DataRow dRow in dataList.Rows)
            {
                // int.Parse throws FormatException on an empty or non-numeric cell, so all seven
                // ips columns must hold numbers.
                fps = int.Parse(dRow["ips1"].ToString());
                if ( fps > 0)
                {
                    comInfo = new ComboItemInfo();
                    comInfo.Value = 100;
                    comInfo.ValueString = GetWord(RecordingSettingDataClass.GetWordID_Rate(comInfo.Value));
                    retList.Add(comInfo);
                }

                fps = int.Parse(dRow["ips3"].ToString());
                if (fps > 0)
                {
                    comInfo = new ComboItemInfo();
                    comInfo.Value = 300;
                    comInfo.ValueString = GetWord(RecordingSettingDataClass.GetWordID_Rate(comInfo.Value));
                    retList.Add(comInfo);
                }

                fps = int.Parse(dRow["ips5"].ToString());
                if (fps > 0)
                {
                    comInfo = new ComboItemInfo();
                    comInfo.Value = 500;
                    comInfo.ValueString = GetWord(RecordingSettingDataClass.GetWordID_Rate(comInfo.Value));
                    retList.Add(comInfo);
                }

                fps = int.Parse(dRow["ips10"].ToString());
                if (fps > 0)
                {
                    comInfo = new ComboItemInfo();
                    comInfo.Value = 1000;
                    comInfo.ValueString = GetWord(RecordingSettingDataClass.GetWordID_Rate(comInfo.Value));
                    retList.Add(comInfo);
                }

                fps = int.Parse(dRow["ips15"].ToString());
                if (fps > 0)
                {
                    comInfo = new ComboItemInfo();
                    comInfo.Value = 1500;
                    comInfo.ValueString = GetWord(RecordingSettingDataClass.GetWordID_Rate(comInfo.Value));
                    retList.Add(comInfo);
                }

                fps = int.Parse(dRow["ips30"].ToString());
                if (fps > 0)
                {
                    comInfo = new ComboItemInfo();
                    comInfo.Value = 3000;
                    comInfo.ValueString = GetWord(RecordingSettingDataClass.GetWordID_Rate(comInfo.Value));
                    retList.Add(comInfo);
                }

                fps = int.Parse(dRow["ips60"].ToString());
                if (fps > 0)
                {
                    comInfo = new ComboItemInfo();
                    comInfo.Value = 6000;
                    comInfo.ValueString = GetWord(RecordingSettingDataClass.GetWordID_Rate(comInfo.Value));
                    retList.Add(comInfo);
                }
            }
            row.SelectedRange = retList;
            return true;
        }
        /// <summary>
        /// Each pair from ConvertQuality becomes a choice, labeled from its word ID.
        /// </summary>
        public void MakeQualityComboData(PageDataDS.PageDataDTRow row, string compMode)
        {
            ComboItemInfo comInfo;
            List<ComboItemInfo> retList;
            // Capacity Fileの値をIntList化する。
            List<KeyValuePair<int, int>> qualityList = RecordingSettingDataClass.ConvertQuality(compMode);

            // コンボ用のリストを作成する
            retList = new List<ComboItemInfo>();
            foreach (KeyValuePair<int, int> tmp in qualityList)
            {
                comInfo = new ComboItemInfo();
                comInfo.Value = tmp.Key;
                comInfo.ValueString = GetWord(tmp.Value);
                retList.Add(comInfo);
            }
            row.SelectedRange = retList;
        }
        /// <summary>
        /// Offers 0 and, for each channel whose model has Omni_mic 1, that channel's number plus
        /// one, including the channel itself. Example: omni models on channels 0 and 3 give choices
        /// 0, 1 and 4.
        /// </summary>
        public void MakeMicroAudioComboData(int channel, PageDataDS.PageDataDTRow row, RecProperties recProp)
        {
            int model = 0;
            ComboItemInfo comInfo;
            List<ComboItemInfo> retList = new List<ComboItemInfo>();

            //指向性ありの場合は0(無し）と指向性マイクを持つカメラの番号を表示する特殊なパターンのコンボ
            comInfo = new ComboItemInfo();
            comInfo.Value = 0;
            comInfo.ValueString = GetWord(RecordingSettingDataClass.GetWordID_Audio(comInfo.Value));
            retList.Add(comInfo);

            for (int idx = 0; idx < Define.RecCamNum; ++idx)
            {
                recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, idx, ref model);
                CameraData tmpData = null;
                if (model > 0)
                {
                    tmpData = _camData.SearchCameraData(model);
                }
                //指向性の有効判定
                if (tmpData != null && tmpData.Omni_mic == 1)
                {
                    comInfo = new ComboItemInfo();
                    comInfo.Value = idx + 1;
                    comInfo.ValueString = GetWord(RecordingSettingDataClass.GetWordID_MicroAudio(comInfo.Value));
                    retList.Add(comInfo);
                }
            }
            row.SelectedRange = retList;

            // The stored microphone source is kept only if it is among the offered choices;
            // otherwise it falls back to 0.
            recProp.GetValue((int)RecProperties.PropRecKind.NWMicPairingCamNv3, channel, ref model);
            row.Value = 0;
            foreach (ComboItemInfo tmpComInfo in retList)
            {
                if (tmpComInfo.Value == model)
                {
                    row.Value = model;
                    break;
                }
            }
        }
        /// <summary>
        /// Reads one schedule into a ScheduleDataClass: seven day values, the event and
        /// pre-recording times, and six schedule ranges and six event ranges with their mail and
        /// alarm flags.
        /// </summary>
        private ScheduleDataClass GetScheduleData(int scheIndex, RecProperties recProp)
        {
            ScheduleDataClass retObj = new ScheduleDataClass();
            int intValue = 0;
            // Day i is kept at key i+1 in RecordingDay.
            List<int> sortRecDay = new List<int>() { 1, 2, 3, 4, 5, 6, 7 };
            for (int i = 0; i < 7; ++i)
            {
                recProp.GetValue(GetKind_RECEvtSchAdvschDateLayoutNv3(), scheIndex, i, ref intValue);
                retObj.RecordingDay[sortRecDay[i]] = intValue;
            }

            recProp.GetValue(GetKind_RECEvtSchAdvschPosttimeNv3(), scheIndex, ref intValue);
            retObj.EventRecordingTime = intValue;
            recProp.GetValue(GetKind_RECEvtSchAdvschPreTimetNv3(), scheIndex, ref intValue);
            retObj.PreRecordingTime = intValue;

            int idx1, idx2;
            TimeRangeData trd;
            // The six time ranges are stored as a 2×3 grid. Example: i = 4 maps to [1,1].
            for (int i = 0; i < 6; ++i)
            {
                idx1 = i / 3;
                idx2 = i % 3;
                trd = new TimeRangeData();
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeSchTblStHourNv3(), scheIndex, idx1, idx2, ref intValue);
                // Stored ints become hour and minute indexes through TimeRangeData;
                // SetScheduleData turns them back with ToIntHour and ToIntMinute.
                trd.StTime.Hour = (int)TimeRangeData.ToHourIndex(intValue);
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeSchTblStMinNv3(), scheIndex, idx1, idx2, ref intValue);
                trd.StTime.Minute = (int)TimeRangeData.ToMinuteIndex(intValue);
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeSchTblEnHourNv3(), scheIndex, idx1, idx2, ref intValue);
                trd.EdTime.Hour = (int)TimeRangeData.ToHourIndex(intValue);
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeSchTblEnMinNv3(), scheIndex, idx1, idx2, ref intValue);
                trd.EdTime.Minute = (int)TimeRangeData.ToMinuteIndex(intValue);
                retObj.ScheduleRecordRange[i] = trd;

                trd = new TimeRangeData();
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblStHourNv3(), scheIndex, idx1, idx2, ref intValue);
                trd.StTime.Hour = (int)TimeRangeData.ToHourIndex(intValue);
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblStMinNv3(), scheIndex, idx1, idx2, ref intValue);
                trd.StTime.Minute = (int)TimeRangeData.ToMinuteIndex(intValue);
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblEnHourNv3(), scheIndex, idx1, idx2, ref intValue);
                trd.EdTime.Hour = (int)TimeRangeData.ToHourIndex(intValue);
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblEnMinNv3(), scheIndex, idx1, idx2, ref intValue);
                trd.EdTime.Minute = (int)TimeRangeData.ToMinuteIndex(intValue);
                retObj.EventRecordRange[i] = trd;

                // Mail and alarm flags are read per event range at the same grid cell.
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblAlmMailSendNv3(), scheIndex, idx1, idx2, ref intValue);
                retObj.EventRecordMail[i] = intValue;

                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblPANPSendNv3(), scheIndex, idx1, idx2, ref intValue);
                retObj.EventRecordAlarm[i] = intValue;
            }
            return retObj;
        }
        /// <summary>
        /// Mirror of GetScheduleData: same keys, same 2×3 grid and same kinds. The schedule object
        /// must hold all seven day keys and six entries in each range and flag list.
        /// </summary>
        private void SetScheduleData(int scheIndex, ref RecProperties recProp, ScheduleDataClass scheData)
        {
            List<int> sortRecDay = new List<int>() { 1, 2, 3, 4, 5, 6, 7 };
            for (int i = 0; i < 7; ++i)
            {
                recProp.SetValue(GetKind_RECEvtSchAdvschDateLayoutNv3(), scheIndex, i, scheData.RecordingDay[sortRecDay[i]]);
            }

            recProp.SetValue(GetKind_RECEvtSchAdvschPosttimeNv3(), scheIndex, scheData.EventRecordingTime);
            recProp.SetValue(GetKind_RECEvtSchAdvschPreTimetNv3(), scheIndex, scheData.PreRecordingTime);

            int idx1, idx2;
            TimeRangeData trd;
            for (int i = 0; i < 6; ++i)
            {
                idx1 = i / 3;
                idx2 = i % 3;
                trd = scheData.ScheduleRecordRange[i];
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeSchTblStHourNv3(), scheIndex, idx1, idx2, TimeRangeData.ToIntHour((HourIndex)trd.StTime.Hour));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeSchTblStMinNv3(), scheIndex, idx1, idx2, TimeRangeData.ToIntMinute((MinuteIndex)trd.StTime.Minute));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeSchTblEnHourNv3(), scheIndex, idx1, idx2, TimeRangeData.ToIntHour((HourIndex)trd.EdTime.Hour));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeSchTblEnMinNv3(), scheIndex, idx1, idx2, TimeRangeData.ToIntMinute((MinuteIndex)trd.EdTime.Minute));

                trd = scheData.EventRecordRange[i];
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblStHourNv3(), scheIndex, idx1, idx2, TimeRangeData.ToIntHour((HourIndex)trd.StTime.Hour));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblStMinNv3(), scheIndex, idx1, idx2, TimeRangeData.ToIntMinute((MinuteIndex)trd.StTime.Minute));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblEnHourNv3(), scheIndex, idx1, idx2, TimeRangeData.ToIntHour((HourIndex)trd.EdTime.Hour));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblEnMinNv3(), scheIndex, idx1, idx2, TimeRangeData.ToIntMinute((MinuteIndex)trd.EdTime.Minute));

                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblAlmMailSendNv3(), scheIndex, idx1, idx2, scheData.EventRecordMail[i]);
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblPANPSendNv3(), scheIndex, idx1, idx2, scheData.EventRecordAlarm[i]);
            }
        }

#endregion コンボ作成用 共通処理
        /// <summary>
        /// Adds the blank entry at index 0, then reads the models for the current type and version.
        /// Supported-camera indexes come from three blocks: entry 1 to 10000, normal 10001 to
        /// 20000, face 20001 to 30000. A model name that appears again in the same block ORs its
        /// compression bit into the first entry.
        /// </summary>
        public void LoadCamData()
        {
            SupportCameraData firstData = new SupportCameraData();
            firstData.Index = 0;
            firstData.ModelName = string.Empty;
            firstData.Compression = 0;
            CamData.SupportCamDataList.Add(firstData);

            // Rows come in disporder order, so the first row of a model name in a block decides
            // its index.
            string s = string.Format("select * from t_models where id_models = {0} and id_version = {1} order by disporder;", (int)RecType, (int)RecVersion);
            System.Data.DataTable dataList = new System.Data.DataTable();
            ((SQLiteAccess)_objDB).SelectDB(dataList, s);

            // エントリーカメラ 1～10000
            int entryCamIndex = 1;
            // 顔認証なしカメラ 10001～20000
            int normalCamIndex = 10001;
            // 顔認証ありカメラ 20001～30000
            int faceCamIndex = 20001;
            int supIndex = 0;
            int indexMin = 0;
            int indexMax = 0;
            int comModeVal = 0;
            foreach (System.Data.DataRow data in dataList.Rows)
            {
                CameraData camData = new CameraData();
                // int.Parse throws on empty or non-numeric cells, so every numeric column must be
                // filled.
                camData.ModelID = int.Parse(data["id_cam_models"].ToString());
                camData.ModelName = data["model_name"].ToString();
                camData.Compression = data["compression"].ToString();
                camData.Resolution = data["resolution"].ToString();
                camData.Rate = int.Parse(data["rate"].ToString());
                camData.Omni_mic = int.Parse(data["omni_mic"].ToString());
                camData.Icon = int.Parse(data["icon"].ToString());
                camData.DefaultResol = int.Parse(data["default_resolution"].ToString());
                camData.BrandID = int.Parse(data["id_brand"].ToString());
                camData.FaceAlm = int.Parse(data["facealm"].ToString());
                // Every row goes into CamDataList, including rows that merge into an existing
                // supported-camera entry below.
                CamData.CamDataList.Add(camData);

                // Any compression other than the MJPEG string gives bit 2.
                if (camData.Compression == Define.CompressString_MJPEG)
                {
                    comModeVal = 1;
                }
                else
                {
                    comModeVal = 2;
                }

                if (IsEnableEntryCamera(camData.BrandID))
                {
                    // 通常
                    supIndex = entryCamIndex;
                    // The counter moves on for every row, even when the row merges into an
                    // existing entry, so indexes can have gaps.
                    entryCamIndex++;
                    indexMin = 1;
                    indexMax = 10000;
                }
                else if (camData.FaceAlm == 0)
                {
                    // 顔認証なし
                    supIndex = normalCamIndex;
                    normalCamIndex++;
                    indexMin = 10001;
                    indexMax = 20000;
                }
                else
                {
                    // 顔認証あり
                    supIndex = faceCamIndex;
                    faceCamIndex++;
                    indexMin = 20001;
                    indexMax = 30000;
                }

                // The lambda reads this row's indexMin and indexMax; ToArray runs it at once,
                // before the next row changes them.
                SupportCameraData[] areaMatches = CamData.SupportCamDataList.Where((SupportCameraData candidate) =>
                {
                    return candidate.ModelName == camData.ModelName && (indexMin <= candidate.Index && candidate.Index <= indexMax);
                }).ToArray();

                // Example: an entry-block model listed first as MJPEG and then as H.264 ends with
                // compression 1 | 2 = 3, while the second row still uses up an index.
                if (areaMatches.Count() > 0)
                {
                    // そのエリアにあればそのデータの圧縮モードに加える
                    areaMatches[0].Compression |= comModeVal;
                }
                else
                {
                    firstData = new SupportCameraData();
                    firstData.Index = supIndex;
                    firstData.ModelName = camData.ModelName;
                    firstData.Compression = comModeVal;
                    CamData.SupportCamDataList.Add(firstData);
                }
            }
        }
        /// <summary>
        /// The entry flag is one decimal digit of brandID: the hundreds digit for RussiaOnly, the
        /// tens digit otherwise. A zero digit means not an entry camera. Example: 120 is an entry
        /// camera outside RussiaOnly.
        /// </summary>
        private bool IsEnableEntryCamera(int brandID)
        {
            bool ret = true;
            // Example: brandID 1203 outside RussiaOnly gives 1203 / 10 = 120 and 120 % 10 = 0, so
            // not an entry camera; under RussiaOnly 1203 / 100 = 12 and 12 % 10 = 2, so it is one.
            if (SharedInstance.CountryDestinationType == SystemAdmin.CountryDestinationTypes.RussiaOnly)
            {
                int resut = ((brandID / 100) % 10);
                if (resut == 0)
                {
                    ret = false;
                }
            }
            else
            {
                int resut = ((brandID / 10) % 10);
                if (resut == 0)
                {
                    ret = false;
                }
            }
            return ret;
        }
        /// <summary>
        /// Maps the compression codes 1 and 2 to their strings; any other code gives empty text.
        /// </summary>
        private string ConvertCompressModeToString(int comp)
        {
            if (comp == 2)
            {
                return Define.CompressString_H264;
            }
            else if (comp == 1)
            {
                return Define.CompressString_MJPEG;
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns empty text for null and the input otherwise.
        /// </summary>
        public string GetStringNullConvert(string str)
        {
            string retStr = string.Empty;
            if (str != null)
            {
                retStr = str;
            }
            return retStr;
        }
        /// <summary>
        /// Returns the last matching version text, or empty when there is no row.
        /// </summary>
        public string GetDispVersion()
        {
            string retStr = string.Empty;
            // The query keys are the enum values of RecType and RecVersion, the same keys
            // LoadCamData uses.
            string s =
                string.Format("select * from t_version where id_models={0} and id_version={1};", (int)RecType, (int)RecVersion);
            DataTable da = new System.Data.DataTable();
            ((SQLiteAccess)_objDB).SelectDB(da, s);
            foreach (DataRow data in da.Rows)
            {
                retStr = data["ver_data"].ToString();
            }
            return retStr;
        }
        /// <summary>
        /// Returns the second word of the compression text stored for the channel's model, or empty
        /// when the text does not split into exactly two parts.
        /// </summary>
        private string GetEntryCamCompressionString(int ch, RecProperties recProp)
        {
            string retStr = string.Empty;
            int modelid = 0;
            string tmpStr = string.Empty;
            recProp.GetValue((int)RecProperties.PropRecKind.NWCamSetCamModelNv3, ch, ref modelid);
            // Microphone models and empty channels give empty text.
            if (modelid > 0 && !CamData.IsMicrophoneFormModelID(modelid))  // 指向性の時はEmptyにしておく
            {
                tmpStr = recProp.GetString((int)RecProperties.PropRecKind.CamNetModelCompressNv3, modelid);
                string[] modelParts = tmpStr.Split(new char[] { ' ', });
                if (modelParts.Count() == 2)
                {
                    retStr = modelParts[1];
                }
            }
            return retStr;
        }
        /// <summary>
        /// NV300 counts Nv3V120 and Nv3V121 as the 1.2 level; other types count only Nv3V120. The
        /// face alarm kind helpers use it to pick the kinds for that level.
        /// </summary>
        public static bool Is_120Equal(Define.NvRecType type, Define.NvRecVersion version)
        {
            if (type == Define.NvRecType.NV300)
            {
                if (version == Define.NvRecVersion.Nv3V120 || version == Define.NvRecVersion.Nv3V121)
                {
                    return true;
                }
            }
            else
            {
                if (version == Define.NvRecVersion.Nv3V120)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Both branches compare against the same Nv3V120 value, so the type does not change the
        /// result.
        /// </summary>
        public static bool Is_120AndOver(Define.NvRecType type, Define.NvRecVersion version)
        {
            if (type == Define.NvRecType.NV300)
            {
                if (version >= Define.NvRecVersion.Nv3V120)
                {
                    return true;
                }
            }
            else
            {
                if (version >= Define.NvRecVersion.Nv3V120)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Non-NV300 types reach this level at Nv3V121. The 1.4.0 and 1.5.0 checks below are
        /// likewise one step lower for those types.
        /// </summary>
        public static bool Is_130AndOver(Define.NvRecType type, Define.NvRecVersion version)
        {
            if (type == Define.NvRecType.NV300)
            {
                if (version >= Define.NvRecVersion.Nv3V130)
                {
                    return true;
                }
            }
            else
            {
                if (version >= Define.NvRecVersion.Nv3V121)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Decides whether the port combo on the network base page gets choices.
        /// </summary>
        public static bool Is_140AndOver(Define.NvRecType type, Define.NvRecVersion version)
        {
            if (type == Define.NvRecType.NV300)
            {
                if (version >= Define.NvRecVersion.Nv3V140)
                {
                    return true;
                }
            }
            else
            {
                if (version >= Define.NvRecVersion.Nv3V130)
                {
                    return true;
                }
            }
            return false;
        }
        public static bool Is_150AndOver(Define.NvRecType type, Define.NvRecVersion version)
        {
            if (type == Define.NvRecType.NV300)
            {
                if (version >= Define.NvRecVersion.Nv3V150)
                {
                    return true;
                }
            }
            else
            {
                if (version >= Define.NvRecVersion.Nv3V140)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
