namespace Lorvolin.Bus.Asx.Logic.Setting
{
    partial class SqlExternalNumberSetting
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlExternalNumberSetting));
            this.sqlGetExternalSequence = new System.Data.SQLite.SQLiteCommand();
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.sqlGetExternalCamera = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetExternalGroup = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateExternalGroup = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateExternalSequence = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateExternalCamera = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteTableData = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlGetExternalSequence
            // 
            this.sqlGetExternalSequence.CommandText = resources.GetString("sqlGetExternalSequence.CommandText");
            this.sqlGetExternalSequence.Connection = this.sqlConnection1;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlGetExternalCamera
            // 
            this.sqlGetExternalCamera.CommandText = resources.GetString("sqlGetExternalCamera.CommandText");
            this.sqlGetExternalCamera.Connection = this.sqlConnection1;
            // 
            // sqlGetExternalGroup
            // 
            this.sqlGetExternalGroup.CommandText = resources.GetString("sqlGetExternalGroup.CommandText");
            this.sqlGetExternalGroup.Connection = this.sqlConnection1;
            // 
            // sqlUpdateExternalGroup
            // 
            this.sqlUpdateExternalGroup.CommandText = @"INSERT INTO T_MEXTERNAL_GROUP_INFO
                      (GROUP_SEQ, EXTERNAL_GROUP_ID)
VALUES         (@GroupSeq,@ExternalGroupId)";
            this.sqlUpdateExternalGroup.Connection = this.sqlConnection1;
            this.sqlUpdateExternalGroup.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@GroupSeq", System.Data.DbType.Int32, 4, "GROUP_SEQ"),
            new System.Data.SQLite.SQLiteParameter("@ExternalGroupId", System.Data.DbType.String, 50, "EXTERNAL_GROUP_ID")});
            // 
            // sqlUpdateExternalSequence
            // 
            this.sqlUpdateExternalSequence.CommandText = @"INSERT INTO T_MEXTERNAL_SEQUENCE_INFO
                      (SEQUENCE_SEQ, EXTERNAL_SEQUENCE_ID)
VALUES         (@sequenceSeq,@externalSequenceId)";
            this.sqlUpdateExternalSequence.Connection = this.sqlConnection1;
            this.sqlUpdateExternalSequence.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@sequenceSeq", System.Data.DbType.Int32, 4, "SEQUENCE_SEQ"),
            new System.Data.SQLite.SQLiteParameter("@externalSequenceId", System.Data.DbType.String, 50, "EXTERNAL_SEQUENCE_ID")});
            // 
            // sqlUpdateExternalCamera
            // 
            this.sqlUpdateExternalCamera.CommandText = @"INSERT INTO T_MEXTERNAL_CAMERA_INFO
                      (CAMERA_ID, EQUIPMENT_ID, EXTERNAL_CAMERA_ID)
VALUES         (@cameraId,@equipmentId,@externalCameraId)";
            this.sqlUpdateExternalCamera.Connection = this.sqlConnection1;
            this.sqlUpdateExternalCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@cameraId", System.Data.DbType.Int32, 4, "CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@equipmentId", System.Data.DbType.Int32, 4, "EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@externalCameraId", System.Data.DbType.String, 50, "EXTERNAL_CAMERA_ID")});
            // 
            // sqlDeleteTableData
            // 
            this.sqlDeleteTableData.CommandText = "DELETE FROM @tableName";
            this.sqlDeleteTableData.Connection = this.sqlConnection1;
            this.sqlDeleteTableData.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@tableName", System.Data.DbType.String)});
        }

        #endregion

        private System.Data.SQLite.SQLiteCommand sqlGetExternalSequence;
        private System.Data.SQLite.SQLiteConnection sqlConnection1;
        private System.Data.SQLite.SQLiteCommand sqlGetExternalCamera;
        private System.Data.SQLite.SQLiteCommand sqlGetExternalGroup;
        private System.Data.SQLite.SQLiteCommand sqlUpdateExternalGroup;
        private System.Data.SQLite.SQLiteCommand sqlUpdateExternalSequence;
        private System.Data.SQLite.SQLiteCommand sqlUpdateExternalCamera;
        private System.Data.SQLite.SQLiteCommand sqlDeleteTableData;
    }
}
