/*
 * Reads, creates, updates and deletes monitor camera groups in a SQLite database, running the
 * commands prepared by InitializeComponent through a caller-supplied SQLiteDBConnection. Callers
 * pass input and receive output through instance properties, not method arguments.
 * GetGroupSettingExecTrans fills GroupSettingCollection, AddGroupSettingInfo and
 * UpdateGroupSettingInfo read only its first element, and the Confirm and Delete methods read
 * CameraGroupSeqCollection. Most methods report their outcome in DataConfirmation: 0 means no
 * conflict, 1 means a checked table still refers to a group, and 2 means a duplicate group name.
 * Several methods overwrite the CommandText of shared command fields before each run, so each run
 * replaces the SQL left by the previous one.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;



/**

 * @file

 * @brief SqlGroupSetting: monitor group data access

 */



namespace Lorvolin.Bus.Asx.Logic.Setting

{
    /// <summary>

    /// SqlGroupSetting: monitor group data access

    /// </summary>

    public partial class SqlGroupSetting : System.ComponentModel.Component

    {

        //-----------------------------------------------------------------

        #region Field



        private Collection<GroupSettingModel> _groupSettingCollection = new Collection<GroupSettingModel>();

        /// <summary>
        /// Group sequence numbers that the Confirm and Delete methods act on. ConfirmSequenceInfo
        /// and ConfirmAlarmLinkageInfo use only the first element, while the other Confirm methods
        /// and DeleteGroupSettingInfo join every element into one IN list.
        /// </summary>
        private Collection<Int32> _cameraGroupSeqCollection = new Collection<Int32>();

        /// <summary>
        /// Result flag shared by several methods: 0 for no conflict, 1 when a checked table still
        /// refers to a group, and 2 when AddGroupSettingInfo or UpdateGroupSettingInfo find the
        /// name already used by another group. It keeps its last value until one of those methods
        /// sets it again.
        /// </summary>
        private Int32 _dataConfirmation;



        /// <summary>

        /// Number of start group sequence columns in the system setting table

        /// </summary>

        private const int MAX_SYSTEM_SETTING_COUNT = 4;



        #endregion





        //-----------------------------------------------------------------

        #region Constructor



        /// <summary>

        /// Constructor: Initialization

        /// </summary>

        public SqlGroupSetting()

        {

            // Creates the connection and command objects and sets their SQL text and parameters.
            // Every data method below relies on these fields being built here.
            InitializeComponent();

        }



        /// <summary>

        /// Constructor: Initialization

        /// </summary>

        /// <param name="container">Container object that implements IContainer</param>

        public SqlGroupSetting(System.ComponentModel.IContainer container)

        {

            // Necessary to support the Windows.Forms Class Composition designer

            container.Add(this);

            // Adding to the container lets the container's disposal reach this component's
            // Dispose, which releases the commands and the connection.
            InitializeComponent();

        }

        #endregion



        //-----------------------------------------------------------------

        #region Property



        /// <summary>

        /// GroupSettingCollection: monitor group collection

        /// </summary>

        public Collection<GroupSettingModel> GroupSettingCollection

        {

            // Returns the live collection, so callers fill or read it in place.
            // GetGroupSettingExecTrans replaces it with a new instance on each call, so a
            // reference taken before that call keeps the old contents.
            get { return _groupSettingCollection; }

            set { _groupSettingCollection = value; }

        }



        /// <summary>

        /// CameraGroupSeqCollection: camera group collection

        /// </summary>

        public Collection<Int32> CameraGroupSeqCollection

        {

            get { return _cameraGroupSeqCollection; }

            set { _cameraGroupSeqCollection = value; }

        }



        /// <summary>

        /// DataConfirmation: judgment

        /// </summary>

        public Int32 DataConfirmation

        {

            get { return _dataConfirmation; }

            set { _dataConfirmation = value; }

        }

        #endregion





        #region Getting monitor group

        /// <summary>

        /// GetGroupSettingExecTrans: camera group info

        /// </summary>

        /// <param name="dbConnect">camera group info</param>

        public void GetGroupSettingExecTrans(SQLiteDBConnection dbConnect)

        {

            // Loads every monitor group with its cameras into a fresh GroupSettingCollection. The
            // query returns one row per group and camera area. Consecutive rows with the same
            // GROUP_SEQ are merged into one GroupSettingModel, which is added when the sequence
            // changes and once more after the last row. For example, rows with GROUP_SEQ 5, 5, 7
            // give group 5 with two entries and group 7 with one. Rows with the same sequence that
            // are not next to each other would produce separate models.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlGroupSetting.GetGroupSettingExecTrans()");



            // The connection is checked before any query is sent, so a null argument fails with
            // ArgumentNullException rather than inside ExecQuery.
            if (dbConnect == null)

            {

                throw new ArgumentNullException("dbConnect");

            }



            // Create the control of the DataReader

            using (SQLiteDataReader readerGetGroupSetting = dbConnect.ExecQuery(this.getGroupSettingSqlCommand, 0, 1000))

            {

                //monitor group data - initialization

                this._groupSettingCollection = new Collection<GroupSettingModel>();



                // Presence of any rows, if only set the data to the model

                if (readerGetGroupSetting.HasRows)

                {

                    // Model for the current group. The before* variables hold the previous row's
                    // values so the model can be labelled once the next group begins; a before
                    // sequence of -1 means no row has been read yet.
                    GroupSettingModel groupSettingData = new GroupSettingModel();

                    String beforeGroupName = "";

                    Int32 beforeGroupSeq = -1;

                    Int32 beforeScreenCount = -1;

                    String readGroupName = "";

                    Int32 readGroupSeq = -1;

                    while (readerGetGroupSetting.Read())

                    {

                        readGroupName = Convert.ToString(readerGetGroupSetting["GROUP_NAME"]);

                        readGroupSeq = Convert.ToInt32(readerGetGroupSetting["GROUP_SEQ"]);

                        Int32 readScreenCount = Convert.ToInt32(readerGetGroupSetting["SCREEN_COUNT"]);

                        // A change of sequence closes the previous group. The first row is the
                        // exception, because beforeGroupSeq is still -1 there.
                        if (beforeGroupSeq != readGroupSeq && beforeGroupSeq != -1)

                        {

                            groupSettingData.GroupName = beforeGroupName;

                            groupSettingData.CameraGroupSeq = beforeGroupSeq;

                            groupSettingData.ScreenCount = beforeScreenCount;

                            _groupSettingCollection.Add(groupSettingData);

                            groupSettingData = new GroupSettingModel();

                        }

                        // AREA_NO equipment camera is bound if(camera information If you register)

                        if (!String.IsNullOrEmpty(readerGetGroupSetting["AREA_NO"].ToString()))

                        {

                            // Built only for rows with an AREA_NO. A group whose row has no area
                            // value is still added, but with an empty SettingInfoCollection.
                            GroupSettingInfoModel settingInfoData = new GroupSettingInfoModel();



                            settingInfoData.AreaNo = Convert.ToInt32(readerGetGroupSetting["AREA_NO"]);

                            settingInfoData.CameraId = Convert.ToInt32(readerGetGroupSetting["CAMERA_ID"]);

                            settingInfoData.EquipmentId = Convert.ToInt32(readerGetGroupSetting["EQUIPMENT_ID"]);

                            settingInfoData.CameraName = Convert.ToString(readerGetGroupSetting["CAMERA_NAME"]);

                            settingInfoData.EquipmentName = Convert.ToString(readerGetGroupSetting["EQUIPMENT_NAME"]);

                            // When EQUIPMENT_TYPE is 1 and FOUR_STREAM_MODE is 1, the channel name
                            // replaces the equipment name read just above. Any other combination
                            // keeps EQUIPMENT_NAME.
                            if ((Convert.ToInt32(readerGetGroupSetting["EQUIPMENT_TYPE"]) == 1)

                                && (Convert.ToInt32(readerGetGroupSetting["FOUR_STREAM_MODE"]) == 1))

                            {

                                settingInfoData.EquipmentName = Convert.ToString(readerGetGroupSetting["FOUR_STREAM_CHANNEL_NAME"]);

                            }



                            groupSettingData.SettingInfoCollection.Add(settingInfoData);

                        }



                        // Stored after the row is processed so the next iteration can tell whether
                        // it begins a new group.
                        beforeGroupSeq = readGroupSeq;

                        beforeGroupName = readGroupName;

                        beforeScreenCount = readScreenCount;                        

                    }



                    // Adds the last group, which no sequence change follows. This runs only when
                    // the reader had rows, so an empty result leaves GroupSettingCollection empty
                    // instead of holding a model with sequence -1.
                    groupSettingData.GroupName = beforeGroupName;

                    groupSettingData.CameraGroupSeq = beforeGroupSeq;

                    groupSettingData.ScreenCount = beforeScreenCount;

                    _groupSettingCollection.Add(groupSettingData);



                }

            }



            return;

        }

        #endregion





        #region Creating the monitor group

        /// <summary>

        /// AddGroupSettingInfo: the new camera group

        /// </summary>

        ///<param name="dbConnect">camera group info</param>

        public void AddGroupSettingInfo(SQLiteDBConnection dbConnect)

        {

            // Creates a monitor group from GroupSettingCollection[0]: it checks the name, assigns
            // the next free sequence, inserts the group row, reads back its sequence and inserts
            // one area row per camera entry. Only the first element of the collection is used.
            // DataConfirmation is 0 on success and 2 when another group already has the name, in
            // which case nothing is written.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlGroupSetting.AddGroupSettingInfo()");



            if (dbConnect == null)

            {

                throw new ArgumentNullException("dbConnect");

            }



            //check - group name and group sequence Data sature

            String groupName = GroupSettingCollection[0].GroupName;

            Int32 groupSeq = GroupSettingCollection[0].CameraGroupSeq;

            String groupDetail = GroupSettingCollection[0].GroupDetail;

            // repeatCheck only compares against groups whose sequence differs from the one in the
            // model, so the model's sequence decides which existing row, if any, is exempt from
            // the name check.
            if (this.repeatCheck(groupSeq, groupName, dbConnect))

            {

                this._dataConfirmation = 0;

            }

            else

            {

                // If there is a duplicate warning (2)

                this._dataConfirmation = 2;

                return;

            }



            //check - max group seq

            Int32 maxGroupSequence = 0;

            // The largest sequence across T_MINDIVIDUAL_GRP and T_MCAMERA_GRP is taken, so a new
            // camera group never reuses a number held by either table. The query turns an empty
            // result into 0.
            SQLiteDataReader maxGroupSeqReader = null;

            try

            {

                maxGroupSeqReader = dbConnect.ExecQuery(getCameraGroupMaxGroupSeqSql, 0, 1000);

                if (maxGroupSeqReader.HasRows && maxGroupSeqReader.Read())

                {

                    maxGroupSequence = Convert.ToInt32(maxGroupSeqReader["GROUP_SEQ"]);

                }

            }

            finally

            {

                if (maxGroupSeqReader != null)

                {

                    maxGroupSeqReader.Close();

                }

            }



            //register - monitor group

            Int32 screenCount = GroupSettingCollection[0].ScreenCount;



            // The new sequence is the maximum plus one. For example, with 12 as the highest in
            // both tables the group gets 13, and with both tables empty it gets 1.
            this.cameraGroupInsertSql.Parameters["@groupSeq"].Value = maxGroupSequence + 1;

            this.cameraGroupInsertSql.Parameters["@groupName"].Value = groupName;

            this.cameraGroupInsertSql.Parameters["@screenCount"].Value = screenCount;

            this.cameraGroupInsertSql.Parameters["@groupDetail"].Value = groupDetail;



            // A group cannot hold more camera entries than screens. The check runs after the
            // parameters are set but before anything is inserted, so failing here writes nothing.
            if (screenCount < GroupSettingCollection[0].SettingInfoCollection.Count)

                throw new System.ArgumentException("SettingInfoCollection");



            dbConnect.ExecCommand(this.cameraGroupInsertSql, 0, 1000);



            //get - group seq

            this.cameraGroupSelectSql.Parameters["@groupName"].Value = groupName;

            this.cameraGroupSelectSql.Parameters["@screenCount"].Value = screenCount;



             SQLiteDataReader groupSeqReader = null;

            // The sequence is read back by name and screen count instead of being reused from the
            // insert. If no row matches, groupSeq stays -1 and the area rows below are inserted
            // with -1.
            groupSeq = -1;



            try

            {



                groupSeqReader = dbConnect.ExecQuery(this.cameraGroupSelectSql, 0, 1000);

                if (groupSeqReader.HasRows && groupSeqReader.Read())

                {

                    groupSeq = Convert.ToInt32(groupSeqReader["GROUP_SEQ"]);

                }

            }

            finally

            {

                if (groupSeqReader != null)

                {

                    groupSeqReader.Close();

                }

            }



            //register - monitor sub group

             for (Int32 i = 0; i < GroupSettingCollection[0].SettingInfoCollection.Count; i++)

             {

                 Int32 areaNo = GroupSettingCollection[0].SettingInfoCollection[i].AreaNo;



                // An area number above the screen count stops the loop with ArgumentException. By
                // then the group row and the area rows for earlier entries have already been
                // executed. An area number equal to the screen count is accepted.
                if (screenCount < areaNo)

                    throw new System.ArgumentException("AreaNo");



                 this.cameraGrpInfoInsertSql.Parameters["@groupSeq"].Value = groupSeq;

                 this.cameraGrpInfoInsertSql.Parameters["@cameraId"].Value = GroupSettingCollection[0].SettingInfoCollection[i].CameraId;

                 this.cameraGrpInfoInsertSql.Parameters["@areaNo"].Value = areaNo;

                 dbConnect.ExecCommand(this.cameraGrpInfoInsertSql, 0, 1000);

             }



             return;

        }

        #endregion





        #region Check the value of use of sequence

        /// <summary>

        ///  ConfirmSequenceInfo: use of SEQ confirmation

        /// </summary>

        /// <param name="dbConnect">camera group info</param>

        public void ConfirmSequenceInfo(SQLiteDBConnection dbConnect)

        {

            // Sets DataConfirmation to 1 when T_MSEQUENCE_GRP_INFO still has rows for the first
            // sequence in CameraGroupSeqCollection, otherwise 0. Later elements are not checked,
            // and an empty collection makes the index throw.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlGroupSetting.ConfirmSequenceInfo()");



            if (dbConnect == null)

            {

                throw new ArgumentNullException("dbConnect");

            }



            DataConfirmation = 0;

            this.confirmSequenceSelectSql.Parameters["@groupSeq"].Value = CameraGroupSeqCollection[0];



            using (SQLiteDataReader readerUsage = dbConnect.ExecQuery(this.confirmSequenceSelectSql, 0, 1000))

            {

                try

                {

                    // COUNT(*) always returns exactly one row, so USAGES is read without testing
                    // the result of Read.
                    readerUsage.Read();

                    if ((Convert.ToInt32(readerUsage["USAGES"]) > 0))

                    {

                        DataConfirmation = 1;

                    }

                }

                finally

                {

                    readerUsage.Close();

                }

            }



            return;

        }

        #endregion



        #region Check the value of use of AlarmLinkage



        /// <summary>

        ///  ConfirmAlarmLinkageInfo: use of alarm linkage confirmation

        /// </summary>

        /// <param name="dbConnect">camera group info</param>

        public void ConfirmAlarmLinkageInfo(SQLiteDBConnection dbConnect)

        {

            // Same check as ConfirmSequenceInfo, made against T_MALARM_LINKAGE. DataConfirmation
            // becomes 1 when any alarm linkage row uses the first sequence in
            // CameraGroupSeqCollection.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlGroupSetting.ConfirmAlarmLinkageInfo()");



            if (dbConnect == null)

            {

                throw new ArgumentNullException("dbConnect");

            }



            this.DataConfirmation = 0;

            this.confirmAlarmLinkageSelectSql.Parameters["@groupSeq"].Value = this.CameraGroupSeqCollection[0];



            using (SQLiteDataReader readerUsage = dbConnect.ExecQuery(confirmAlarmLinkageSelectSql, 0, 1000))

            {

                try

                {

                    readerUsage.Read();

                    if ((Convert.ToInt32(readerUsage["USAGES"]) > 0))

                    {

                        this.DataConfirmation = 1;

                    }

                }

                finally

                {

                    readerUsage.Close();

                }

            }



            return;

        }

        #endregion



        #region Update the monitor group table



        /// <summary>

        /// UpdateGroupSettingInfo: update the camera group

        /// </summary>

        /// <param name="dbConnect">camera group info</param>

        public void UpdateGroupSettingInfo(SQLiteDBConnection dbConnect)

        {

            // Rewrites an existing group from GroupSettingCollection[0]. It updates the group row
            // by its sequence, deletes all its area rows, then inserts the current entries, so the
            // stored areas match the model afterwards. Unlike AddGroupSettingInfo, the entry count
            // is checked before the name check, so too many entries throws even when the name is a
            // duplicate.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlGroupSetting.UpdateGroupSettingInfo()");



            if (dbConnect == null)

            {

                throw new ArgumentNullException("dbConnect");

            }



            if (GroupSettingCollection[0].ScreenCount < GroupSettingCollection[0].SettingInfoCollection.Count)

                throw new System.ArgumentException("SettingInfoCollection.Count");



            //check - group name and group sequence Data sature

            String groupName = GroupSettingCollection[0].GroupName;

            Int32 groupSeq = GroupSettingCollection[0].CameraGroupSeq;

            String groupDetail = GroupSettingCollection[0].GroupDetail;

            // The group's own sequence is excluded from the comparison, so keeping an unchanged
            // name does not count as a duplicate.
            if (this.repeatCheck(groupSeq, groupName, dbConnect))

            {

                this._dataConfirmation = 0;

            }

            else

            {

                // If there is a duplicate warning (2)

                this._dataConfirmation = 2;

                return;

            }



            //updata - monitor group

            Int32 screenCount = GroupSettingCollection[0].ScreenCount;



            this.cameraGrpUpdateSql.Parameters["@groupSeq"].Value = groupSeq;

            this.cameraGrpUpdateSql.Parameters["@groupName"].Value = groupName;

            this.cameraGrpUpdateSql.Parameters["@screenCount"].Value = screenCount;

            this.cameraGrpUpdateSql.Parameters["@groupDetail"].Value = groupDetail;

            dbConnect.ExecCommand(this.cameraGrpUpdateSql, 0, 1000);



            //delete a monitor sub group

            this.cameraGrpInfoDeleteSql.Parameters["@groupSeq"].Value = groupSeq;

            // Deleting before inserting keeps old and new area rows from mixing. An empty
            // SettingInfoCollection leaves the group with no areas.
            dbConnect.ExecCommand(this.cameraGrpInfoDeleteSql, 0, 1000);



            //insert a monitor sub group

            for (Int32 i = 0; i < GroupSettingCollection[0].SettingInfoCollection.Count; i++)

            {

                Int32 areaNo = GroupSettingCollection[0].SettingInfoCollection[i].AreaNo;



                // Same bound as in AddGroupSettingInfo. Here a failure comes after the group row
                // has been updated and the old area rows deleted.
                if (screenCount < areaNo)

                    throw new System.ArgumentException("AreaNo");



                this.cameraGrpInfoInsertSql.Parameters["@groupSeq"].Value = groupSeq;

                this.cameraGrpInfoInsertSql.Parameters["@cameraId"].Value = GroupSettingCollection[0].SettingInfoCollection[i].CameraId;

                this.cameraGrpInfoInsertSql.Parameters["@areaNo"].Value = areaNo;

                dbConnect.ExecCommand(this.cameraGrpInfoInsertSql, 0, 1000);

            }



            return;

        }

        #endregion



        #region System setting table updated when deleting the monitor group table



        /// <summary>

        ///  ConfirmSystemSettingAndUserInfo: to delete the check the value of use system set table and user table

        /// </summary>

        /// <param name="dbConnect">camera group info</param>

        public void ConfirmSystemSettingAndUserInfo(SQLiteDBConnection dbConnect)

        {

            // Sets DataConfirmation to 1 when T_MSYSTEM_SETTING or T_MUSER has a START_GROUP_SEQ
            // from CameraGroupSeqCollection on a row whose START_MONITOR_STATUS is 0, otherwise 0.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlGroupSetting.ConfirmSystemSettingAndUserInfo()");



            if (dbConnect == null)

            {

                throw new ArgumentNullException("dbConnect");

            }



            // An empty collection would make MakeSeqString return an empty string and leave the
            // query with an empty IN list, so it is rejected first.
            if (CameraGroupSeqCollection.Count == 0)

                throw new System.ArgumentException("CameraGroupSeqCollection");



            //Create a list with all the group sequence that must ultimately be deleted

            string seqString = MakeSeqString();



            //Make SQL

            this.confirmSystemAndUserSelectSql.CommandText = SqlGroupSetting.SystemSettingAndUserSelectSqlString(seqString);



            // Only the presence of rows matters; no column is read.
            using (SQLiteDataReader readerGetSettingInfo = dbConnect.ExecQuery(confirmSystemAndUserSelectSql, 0, 1000))

            {

                if (readerGetSettingInfo.HasRows)

                {

                    DataConfirmation = 1;

                }

                else

                {

                    DataConfirmation = 0;

                }

            }

            return;

        }



        /// <summary>

        ///  ConfirmUserInfo: to delete the check the value of use user table

        /// </summary>

        /// <param name="dbConnect">camera group info</param>

        public void ConfirmUserInfo(SQLiteDBConnection dbConnect)

        {

            // T_MUSER-only variant of ConfirmSystemSettingAndUserInfo, with the same
            // DataConfirmation result and the same rejection of an empty sequence collection.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlGroupSetting.ConfirmUserInfo()");



            if (dbConnect == null)

            {

                throw new ArgumentNullException("dbConnect");

            }



            if (CameraGroupSeqCollection.Count == 0)

                throw new System.ArgumentException("CameraGroupSeqCollection");



            //Create a list with all the group sequence that must ultimately be deleted

            string seqString = MakeSeqString();



            //Make SQL

            this.confirmSystemAndUserSelectSql.CommandText = SqlGroupSetting.UserSelectSqlString(seqString);



            using (SQLiteDataReader readerGetSettingInfo = dbConnect.ExecQuery(confirmSystemAndUserSelectSql, 0, 1000))

            {

                if (readerGetSettingInfo.HasRows)

                {

                    DataConfirmation = 1;

                }

                else

                {

                    DataConfirmation = 0;

                }

            }

            return;

        }

        /// <summary>

        /// ConfirmSystemSettingInfo: to delete the check the value of use system set table

        /// </summary>

        /// <param name="dbConnect">camera group info</param>

        public void ConfirmSystemSettingInfo(SQLiteDBConnection dbConnect)

        {

            // T_MSYSTEM_SETTING-only variant that checks the unnumbered START_GROUP_SEQ column.
            // ConfirmSystemSettingASE202Info checks the numbered columns.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlGroupSetting.ConfirmSystemSettingInfo()");



            if (dbConnect == null)

            {

                throw new ArgumentNullException("dbConnect");

            }



            if (CameraGroupSeqCollection.Count == 0)

                throw new System.ArgumentException("CameraGroupSeqCollection");



            //Create a list with all the group sequence that must ultimately be deleted

            string seqString = MakeSeqString();



            //Make SQL

            this.confirmSystemAndUserSelectSql.CommandText = SqlGroupSetting.SystemSettingSelectSqlString(seqString);



            using (SQLiteDataReader readerGetSettingInfo = dbConnect.ExecQuery(confirmSystemAndUserSelectSql, 0, 1000))

            {

                if (readerGetSettingInfo.HasRows)

                {

                    DataConfirmation = 1;

                }

                else

                {

                    DataConfirmation = 0;

                }

            }

            return;

        }



        /// <summary>

        /// ConfirmSystemSettingASE202Info: to delete the check the value of use system set table ASE-202

        /// </summary>

        /// <param name="dbConnect">camera group info</param>

        public void ConfirmSystemSettingASE202Info(SQLiteDBConnection dbConnect)

        {

            // Checks START_GROUP_SEQ1 to START_GROUP_SEQ3 of T_MSYSTEM_SETTING. DataConfirmation
            // is 1 if any of them holds one of the sequences on a row with START_MONITOR_STATUS 0.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlGroupSetting.ConfirmSystemSettingASE202Info()");



            if (dbConnect == null)

            {

                throw new ArgumentNullException("dbConnect");

            }



            if (CameraGroupSeqCollection.Count == 0)

                throw new System.ArgumentException("CameraGroupSeqCollection");



            //Create a list with all the group sequence that must ultimately be deleted

            string seqString = MakeSeqString();



            //Make SQL

            this.confirmSystemAndUserSelectSql.CommandText = SqlGroupSetting.SystemSettingASE202SelectSqlString(seqString);



            using (SQLiteDataReader readerGetSettingInfo = dbConnect.ExecQuery(confirmSystemAndUserSelectSql, 0, 1000))

            {

                if (readerGetSettingInfo.HasRows)

                {

                    DataConfirmation = 1;

                }

                else

                {

                    DataConfirmation = 0;

                }

            }

            return;

        }



        /// <summary>

        ///  DeleteGroupSettingInfo: delete the camera groups and clear their references in the system setting and user tables

        /// </summary>

        /// <param name="dbConnect">camera group info</param>

        public void DeleteGroupSettingInfo(SQLiteDBConnection dbConnect)

        {

            // Removes every group in CameraGroupSeqCollection. First, the four start sequence
            // columns of T_MSYSTEM_SETTING and START_GROUP_SEQ of T_MUSER that point at these
            // groups are set to 0. Then each group's area rows and the group rows are deleted.
            // Unlike the Confirm methods, it does not look at START_MONITOR_STATUS and does not
            // touch DataConfirmation.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlGroupSetting.DeleteGroupSettingInfo()");



            if (dbConnect == null)

            {

                throw new ArgumentNullException("dbConnect");

            }



            //Create a list with all the group sequence that must ultimately be deleted

            string seqString = MakeSeqString();



            //Delete the camera group information from the system settings table

            for (int count = 0; count < SqlGroupSetting.MAX_SYSTEM_SETTING_COUNT; count++)

            {

                //Make SQL

                if (count == 0)

                {

                    // Pass 0 targets the unnumbered START_GROUP_SEQ column, and passes 1 to 3
                    // target START_GROUP_SEQ1 to START_GROUP_SEQ3, which is why
                    // MAX_SYSTEM_SETTING_COUNT is 4.
                    this.systemUpdateSql.CommandText = SqlGroupSetting.SystemUpdateSqlString(seqString);

                }

                else

                {

                    // For count 2 and sequences 3 and 8 this gives UPDATE T_MSYSTEM_SETTING SET
                    // START_GROUP_SEQ2 = 0 WHERE START_GROUP_SEQ2 IN (3,8).
                    this.systemUpdateSql.CommandText = SqlGroupSetting.SystemUpdateASE202SqlString(seqString, count);

                }



                dbConnect.ExecCommand(this.systemUpdateSql, 0, 1000);

            }



            //Delete the camera group information from the user table

            //Make SQL

            this.userUpdateSql.CommandText = SqlGroupSetting.UserUpdateSqlString(seqString);



            dbConnect.ExecCommand(this.userUpdateSql, 0, 1000);



            //Delete the camera group

            //Make SQL

            this.cameraGrpDeleteSql.CommandText = SqlGroupSetting.CameraGrpDeleteSqlString(seqString);



            // Referencing columns are set to 0 before the group rows go. The area rows of each
            // group in T_MCAMERA_GRP_INFO are deleted together with the T_MCAMERA_GRP rows.
            foreach (Int32 deleteSeq in CameraGroupSeqCollection)
            {
                // cameraGrpInfoDeleteSql takes one sequence per run, so it is executed once per
                // group.
                this.cameraGrpInfoDeleteSql.Parameters["@groupSeq"].Value = deleteSeq;
                dbConnect.ExecCommand(this.cameraGrpInfoDeleteSql, 0, 1000);
            }
            // The group rows are deleted last, after every reference to them and all their area
            // rows are gone.
            dbConnect.ExecCommand(this.cameraGrpDeleteSql, 0, 1000);



            return;

        }



        /// <summary>
        /// Joins CameraGroupSeqCollection with commas and no spaces for use inside SQL IN lists.
        /// For 3, 8 and 12 it returns 3,8,12; for one element, just that number; for an empty
        /// collection, an empty string.
        /// </summary>
        private string MakeSeqString()

        {

            //Create a list with all the group sequence that must ultimately be deleted

            StringBuilder seq = new StringBuilder();

            for (int i = 0; i < CameraGroupSeqCollection.Count; i++)

            {

                seq.Append(CameraGroupSeqCollection[i]);

                // Skips the comma after the last element.
                if (i != CameraGroupSeqCollection.Count - 1)

                {

                    seq.Append(",");

                }

            }

            return seq.ToString();

        }



        /// <summary>
        /// UNION merges the matches from both tables and drops duplicate values. Callers only test
        /// whether any row comes back.
        /// </summary>
        private static string SystemSettingAndUserSelectSqlString(string seqString)

        {

            return "SELECT START_GROUP_SEQ FROM T_MSYSTEM_SETTING " +

                 "WHERE (START_GROUP_SEQ IN (" + seqString + "))" +

                 "AND(START_MONITOR_STATUS = 0)" +

                 "UNION " +

                 "SELECT START_GROUP_SEQ FROM T_MUSER " +

                 "WHERE (START_GROUP_SEQ IN (" + seqString + "))" +

                 "AND(START_MONITOR_STATUS = 0)";

        }



        private static string SystemSettingSelectSqlString(string seqString)

        {

            return "SELECT START_GROUP_SEQ FROM T_MSYSTEM_SETTING " +

                 "WHERE (START_GROUP_SEQ IN (" + seqString + "))" +

                 "AND(START_MONITOR_STATUS = 0)";

        }



        private static string SystemSettingASE202SelectSqlString(string seqString)

        {

            return "SELECT START_GROUP_SEQ FROM T_MSYSTEM_SETTING " +

                 "WHERE ((START_GROUP_SEQ1 IN (" + seqString + "))" +

                 "OR (START_GROUP_SEQ2 IN (" + seqString + "))" +

                 "OR (START_GROUP_SEQ3 IN (" + seqString + ")))" +

                 "AND(START_MONITOR_STATUS = 0)";

        }



        private static string UserSelectSqlString(string seqString)

        {

            return "SELECT START_GROUP_SEQ FROM T_MUSER " +

                 "WHERE (START_GROUP_SEQ IN (" + seqString + "))" +

                 "AND(START_MONITOR_STATUS = 0)";

        }



        /// <summary>
        /// Clears references by setting START_GROUP_SEQ to 0 instead of deleting the
        /// T_MSYSTEM_SETTING row.
        /// </summary>
        private static string SystemUpdateSqlString(string seqString)

        {

            return "UPDATE T_MSYSTEM_SETTING SET START_GROUP_SEQ = 0 WHERE START_GROUP_SEQ IN (" + seqString + ") ";

        }



        /// <summary>
        /// count becomes part of the column name, so count 1 gives START_GROUP_SEQ1.
        /// </summary>
        private static string SystemUpdateASE202SqlString(string seqString, int count)

        {

            return "UPDATE T_MSYSTEM_SETTING SET START_GROUP_SEQ" + count + " = 0 WHERE START_GROUP_SEQ" + count + " IN (" + seqString + ") ";

        }



        /// <summary>
        /// Clears references by setting START_GROUP_SEQ to 0 instead of deleting the T_MUSER row.
        /// </summary>
        private static string UserUpdateSqlString(string seqString)

        {

            return "UPDATE T_MUSER SET START_GROUP_SEQ = 0 WHERE START_GROUP_SEQ IN (" + seqString + ") ";

        }



        /// <summary>
        /// Deletes all listed groups in one statement. Their area rows are removed separately by
        /// cameraGrpInfoDeleteSql.
        /// </summary>
        private static string CameraGrpDeleteSqlString(string seqString)

        {

            return "DELETE FROM T_MCAMERA_GRP " +

                 "WHERE (GROUP_SEQ IN (" + seqString + "))";

        }



        #endregion



        /// <summary>

        /// ConfirmGroupInfo: confirm the group info

        /// </summary>

        /// <param name="groupSeq"> set group sequence</param>

        /// <param name="connection">group info</param>

        /// <returns>number of groups with the given sequence</returns>

        public int ConfirmGroupInfo(int groupSeq, SQLiteDBConnection connection)

        {

            // Returns how many T_MCAMERA_GRP rows have the given sequence, or 0 if there are none.
            // Unlike the other checks, it returns the result and leaves DataConfirmation
            // unchanged.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlGroupSetting.ConfirmGroupInfo()");



            int count = 0;



            try

            {

                this.confirmGroupSelectSql.Parameters["@groupSeq"].Value = groupSeq;



                if (connection == null)

                {

                    throw new ArgumentNullException("dbConnect");

                }



                using (SQLiteDataReader readerGroupInfo = connection.ExecQuery(this.confirmGroupSelectSql, 0, 1000))

                {

                    try

                    {



                        // If no row can be read, count stays 0.
                        if (readerGroupInfo.Read())

                        {

                            count = Convert.ToInt32(readerGroupInfo["COUNT"]);

                        }

                    }

                    catch

                    {

                        throw;

                    }

                    finally

                    {

                        // The using block also disposes the reader; the IsClosed test keeps it
                        // from being closed twice.
                        if(!readerGroupInfo.IsClosed)

                        {

                            //close

                            readerGroupInfo.Close();

                        }

                    }

                    //end using

                }



            }



            catch

            {

                throw;

            }



            return count;



        }



        /// <summary>

        /// repeatCheck: Group name duplication check and return the execution result

        /// </summary>

        /// <param name="checkGroupSeq">Target group sequence</param>

        /// <param name="checkGroupName">Target group name</param>

        /// <param name="dbConnect">DB operation</param>

        /// <returns>true: No duplicates, false: duplicate name</returns>

        private bool repeatCheck(Int32 checkGroupSeq, String checkGroupName, SQLiteDBConnection dbConnect)

        {

            // Reads every group, keeps the names of groups whose sequence differs from
            // checkGroupSeq, and returns false if checkGroupName is among them. The comparison is
            // exact and case-sensitive, so Lobby and lobby count as different. For example, with
            // groups (1, A) and (2, B) and checkGroupSeq 2, the name B gives true and the name A
            // gives false.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlMapSetting.repeatCheck()");

            SQLiteDataReader readGroup = null;

            Collection<String> otherGroupInfoCollection = new Collection<String>();

            String readGroupName = "";



            try

            {

                readGroup = dbConnect.ExecQuery(this.repeatCheckSql, 0, 1000);

                if (readGroup.HasRows)

                {

                    while (readGroup.Read())

                    {

                        readGroupName = Convert.ToString(readGroup["GROUP_NAME"]);

                        if (Convert.ToInt32(readGroup["GROUP_SEQ"]) != checkGroupSeq)

                        {

                            otherGroupInfoCollection.Add(readGroupName);

                        }

                    }

                }

            }

            finally

            {

                if (readGroup != null)

                {

                    readGroup.Close();

                }

            }



            if (otherGroupInfoCollection.Contains(checkGroupName))

            {

                return false;

            }



            return true;



        }



    }  // SqlGroupSetting: class

}
