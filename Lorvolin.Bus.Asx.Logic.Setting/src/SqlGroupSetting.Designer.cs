using System.Data;
using System.Data.SQLite;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public partial class SqlGroupSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Data.SQLite.SQLiteConnection sqlConnection;
        private System.Data.SQLite.SQLiteCommand getGroupSettingSqlCommand;
        private System.Data.SQLite.SQLiteCommand cameraGroupInsertSql;
        private System.Data.SQLite.SQLiteCommand cameraGroupSelectSql;
        private System.Data.SQLite.SQLiteCommand cameraGrpInfoInsertSql;
        private System.Data.SQLite.SQLiteCommand TestSqlCommand;
        /// <summary>
        /// Shared by four Confirm methods. Each one overwrites CommandText before running it, so
        /// the text set in InitializeComponent is never run.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand confirmSystemAndUserSelectSql;
        /// <summary>
        /// CommandText is replaced on every pass of the delete loop.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand systemUpdateSql;
        private System.Data.SQLite.SQLiteCommand cameraGrpDeleteSql;
        private System.Data.SQLite.SQLiteCommand userUpdateSql;
        private System.Data.SQLite.SQLiteCommand confirmSequenceSelectSql;
        private System.Data.SQLite.SQLiteCommand sequenceGrpInfoDeleteSql;
        private System.Data.SQLite.SQLiteCommand cameraGrpUpdateSql;
        private System.Data.SQLite.SQLiteCommand cameraGrpInfoDeleteSql;
        private System.Data.SQLite.SQLiteCommand confirmGroupSelectSql;
        /// <summary>
        /// Takes no parameters and returns every group's sequence and name.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand repeatCheckSql;
        private System.Data.SQLite.SQLiteConnection sqlConnection1;
        private System.Data.SQLite.SQLiteCommand confirmAlarmLinkageSelectSql;
        /// <summary>
        /// Also reads T_MINDIVIDUAL_GRP, so new camera group sequences stay above those too.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand getCameraGroupMaxGroupSeqSql;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed before the base component. The commands and connection follow
            // after base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing && sqlConnection != null)
            {
                sqlConnection.Dispose();
            }
            if (disposing && getGroupSettingSqlCommand != null)
            {
                getGroupSettingSqlCommand.Dispose();
            }
            if (disposing && cameraGroupInsertSql != null)
            {
                cameraGroupInsertSql.Dispose();
            }
            if (disposing && cameraGroupSelectSql != null)
            {
                cameraGroupSelectSql.Dispose();
            }
            if (disposing && cameraGrpInfoInsertSql != null)
            {
                cameraGrpInfoInsertSql.Dispose();
            }
            if (disposing && TestSqlCommand != null)
            {
                TestSqlCommand.Dispose();
            }
            if (disposing && confirmSystemAndUserSelectSql != null)
            {
                confirmSystemAndUserSelectSql.Dispose();
            }
            if (disposing && systemUpdateSql != null)
            {
                systemUpdateSql.Dispose();
            }
            if (disposing && cameraGrpDeleteSql != null)
            {
                cameraGrpDeleteSql.Dispose();
            }
            if (disposing && userUpdateSql != null)
            {
                userUpdateSql.Dispose();
            }
            if (disposing && confirmSequenceSelectSql != null)
            {
                confirmSequenceSelectSql.Dispose();
            }
            if (disposing && sequenceGrpInfoDeleteSql != null)
            {
                sequenceGrpInfoDeleteSql.Dispose();
            }
            if (disposing && cameraGrpUpdateSql != null)
            {
                cameraGrpUpdateSql.Dispose();
            }
            if (disposing && cameraGrpInfoDeleteSql != null)
            {
                cameraGrpInfoDeleteSql.Dispose();
            }
            if (disposing && getCameraGroupMaxGroupSeqSql != null)
            {
                getCameraGroupMaxGroupSeqSql.Dispose();
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Necessary method for Designer support - Do not modify 
        /// the contents of this method using the code editor.
        /// </summary>
        private void InitializeComponent()

        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlGroupSetting));

            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();

            this.getGroupSettingSqlCommand = new System.Data.SQLite.SQLiteCommand();

            this.sqlConnection = new System.Data.SQLite.SQLiteConnection();

            this.cameraGroupInsertSql = new System.Data.SQLite.SQLiteCommand();

            this.cameraGroupSelectSql = new System.Data.SQLite.SQLiteCommand();

            this.cameraGrpInfoInsertSql = new System.Data.SQLite.SQLiteCommand();

            this.TestSqlCommand = new System.Data.SQLite.SQLiteCommand();

            this.confirmSystemAndUserSelectSql = new System.Data.SQLite.SQLiteCommand();

            this.systemUpdateSql = new System.Data.SQLite.SQLiteCommand();

            this.cameraGrpDeleteSql = new System.Data.SQLite.SQLiteCommand();

            this.userUpdateSql = new System.Data.SQLite.SQLiteCommand();

            this.confirmSequenceSelectSql = new System.Data.SQLite.SQLiteCommand();

            this.sequenceGrpInfoDeleteSql = new System.Data.SQLite.SQLiteCommand();

            this.cameraGrpUpdateSql = new System.Data.SQLite.SQLiteCommand();

            this.cameraGrpInfoDeleteSql = new System.Data.SQLite.SQLiteCommand();

            this.confirmGroupSelectSql = new System.Data.SQLite.SQLiteCommand();

            this.repeatCheckSql = new System.Data.SQLite.SQLiteCommand();

            this.confirmAlarmLinkageSelectSql = new System.Data.SQLite.SQLiteCommand();

            this.getCameraGroupMaxGroupSeqSql = new System.Data.SQLite.SQLiteCommand();

            // 

            // sqlConnection1

            // 

            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";

            // 

            // getGroupSettingSqlCommand

            // 

            this.getGroupSettingSqlCommand.CommandText = resources.GetString("getGroupSettingSqlCommand.CommandText");

            this.getGroupSettingSqlCommand.Connection = this.sqlConnection1;

            // 

            // sqlConnection

            // 

            this.sqlConnection.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";

            // 

            // cameraGroupInsertSql

            // 

            this.cameraGroupInsertSql.CommandText = "INSERT INTO T_MCAMERA_GRP\r\n                  (GROUP_SEQ, GROUP_NAME, SCREEN_COUNT, GROUP_DETAIL)\r\nVALU" +

    "ES         (@groupSeq, @groupName,@screenCount, @groupDetail)";

            this.cameraGroupInsertSql.Connection = this.sqlConnection;

            this.cameraGroupInsertSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {

            new System.Data.SQLite.SQLiteParameter("@groupSeq", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GROUP_SEQ", System.Data.DataRowVersion.Original, null),

            new System.Data.SQLite.SQLiteParameter("@groupName", System.Data.DbType.String, 16, "GROUP_NAME"),

            new System.Data.SQLite.SQLiteParameter("@screenCount", System.Data.DbType.Int32, 4, "SCREEN_COUNT"),

            new System.Data.SQLite.SQLiteParameter("@groupDetail", System.Data.DbType.String, 100, "GROUP_DETAIL")});

            // 

            // cameraGroupSelectSql

            // 

            this.cameraGroupSelectSql.CommandText = "SELECT          GROUP_SEQ\r\nFROM            T_MCAMERA_GRP\r\nWHERE           (GROUP_NAME = @g" +

    "roupName) AND (SCREEN_COUNT = @screenCount)";

            this.cameraGroupSelectSql.Connection = this.sqlConnection;

            this.cameraGroupSelectSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {

            new System.Data.SQLite.SQLiteParameter("@groupName", System.Data.DbType.String, 16, "GROUP_NAME"),

            new System.Data.SQLite.SQLiteParameter("@screenCount", System.Data.DbType.Int32, 4, "SCREEN_COUNT")});

            // 

            // cameraGrpInfoInsertSql

            // 

            this.cameraGrpInfoInsertSql.CommandText = "INSERT INTO T_MCAMERA_GRP_INFO\r\n                      (GROUP_SEQ, CAMERA_ID, AR" +

    "EA_NO)\r\nVALUES         (@groupSeq,@cameraId,@areaNo)";

            this.cameraGrpInfoInsertSql.Connection = this.sqlConnection;

            this.cameraGrpInfoInsertSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {

            new System.Data.SQLite.SQLiteParameter("@groupSeq", System.Data.DbType.Int32, 4, "GROUP_SEQ"),

            new System.Data.SQLite.SQLiteParameter("@cameraId", System.Data.DbType.Int32, 4, "CAMERA_ID"),

            new System.Data.SQLite.SQLiteParameter("@areaNo", System.Data.DbType.Byte, 1, "AREA_NO")});

            // 

            // TestSqlCommand

            // 

            this.TestSqlCommand.Connection = this.sqlConnection;

            // 

            // confirmSystemAndUserSelectSql

            // 

            this.confirmSystemAndUserSelectSql.CommandText = "SELECT          \r\nFROM            ";

            this.confirmSystemAndUserSelectSql.Connection = this.sqlConnection;

            // 

            // systemUpdateSql

            // 

            this.systemUpdateSql.Connection = this.sqlConnection;

            // 

            // cameraGrpDeleteSql

            // 

            this.cameraGrpDeleteSql.Connection = this.sqlConnection;

            // 

            // userUpdateSql

            // 

            this.userUpdateSql.Connection = this.sqlConnection;

            // 

            // confirmSequenceSelectSql

            // 

            this.confirmSequenceSelectSql.CommandText = "SELECT          COUNT(*) AS USAGES\r\nFROM            T_MSEQUENCE_GRP_INFO\r\nW" +

    "HERE           (GROUP_SEQ = @groupSeq)";

            this.confirmSequenceSelectSql.Connection = this.sqlConnection;

            this.confirmSequenceSelectSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {

            new System.Data.SQLite.SQLiteParameter("@groupSeq", System.Data.DbType.Int32, 4, "GROUP_SEQ")});

            // 

            // sequenceGrpInfoDeleteSql

            // 

            this.sequenceGrpInfoDeleteSql.CommandText = "DELETE FROM T_MSEQUENCE_GRP_INFO\r\nWHERE           (GROUP_SEQ = @groupSeq)";

            this.sequenceGrpInfoDeleteSql.Connection = this.sqlConnection;

            this.sequenceGrpInfoDeleteSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {

            new System.Data.SQLite.SQLiteParameter("@groupSeq", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GROUP_SEQ", System.Data.DataRowVersion.Original, null)});

            // 

            // cameraGrpUpdateSql

            // 

            this.cameraGrpUpdateSql.CommandText = "UPDATE         T_MCAMERA_GRP\r\nSET                GROUP_NAME = @groupName, SCREEN" +

    "_COUNT = @screenCount, GROUP_DETAIL = @groupDetail  \r\nWHERE           (GROUP_SEQ =" +

    " @groupSeq)";

            this.cameraGrpUpdateSql.Connection = this.sqlConnection;

            this.cameraGrpUpdateSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {

            new System.Data.SQLite.SQLiteParameter("@groupName", System.Data.DbType.String, 16, "GROUP_NAME"),

            new System.Data.SQLite.SQLiteParameter("@screenCount", System.Data.DbType.Int32, 4, "SCREEN_COUNT"),

            new System.Data.SQLite.SQLiteParameter("@groupDetail", System.Data.DbType.String, 100, "GROUP_DETAIL"),

            new System.Data.SQLite.SQLiteParameter("@groupSeq", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GROUP_SEQ", System.Data.DataRowVersion.Original, null)});

            // 

            // cameraGrpInfoDeleteSql

            // 

            this.cameraGrpInfoDeleteSql.CommandText = "DELETE FROM T_MCAMERA_GRP_INFO\r\nWHERE           (GROUP_SEQ = @groupSeq)";

            this.cameraGrpInfoDeleteSql.Connection = this.sqlConnection;

            this.cameraGrpInfoDeleteSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {

            new System.Data.SQLite.SQLiteParameter("@groupSeq", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GROUP_SEQ", System.Data.DataRowVersion.Original, null)});
            // 
            // confirmGroupSelectSql
            // 
            this.confirmGroupSelectSql.CommandText = "SELECT          COUNT(*) AS COUNT\r\nFROM            T_MCAMERA_GRP\r\nWHERE           (G" +
    "ROUP_SEQ = @groupSeq)";
            this.confirmGroupSelectSql.Connection = this.sqlConnection;
            this.confirmGroupSelectSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@groupSeq", System.Data.DbType.Int32, 4, "GROUP_SEQ")});
            // 
            // repeatCheckSql
            // 
            this.repeatCheckSql.CommandText = "SELECT          GROUP_SEQ, GROUP_NAME\r\nFROM            T_MCAMERA_GRP";
            this.repeatCheckSql.Connection = this.sqlConnection;
            // 
            // confirmAlarmLinkageSelectSql
            // 
            this.confirmAlarmLinkageSelectSql.CommandText = "SELECT          COUNT(*) AS USAGES\r\nFROM              T_MALARM_LINKAGE\r\nWHER" +
    "E             (GROUP_SEQ = @groupSeq)";
            this.confirmAlarmLinkageSelectSql.Connection = this.sqlConnection;
            this.confirmAlarmLinkageSelectSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@groupSeq", System.Data.DbType.Int32, 4, "GROUP_SEQ")});
            // 
            // getCameraGroupMaxGroupSeqSql
            // 
            this.getCameraGroupMaxGroupSeqSql.CommandText = "SELECT CASE WHEN MAX(GROUP_SEQ) IS NULL THEN 0 ELSE MAX(GROUP_SEQ) END GROUP_SE" +
    "Q FROM (SELECT GROUP_SEQ FROM T_MINDIVIDUAL_GRP UNION SELECT GROUP_SEQ FROM T_M" +
    "CAMERA_GRP)";
            this.getCameraGroupMaxGroupSeqSql.Connection = this.sqlConnection;
        }
        #endregion
    }
}
