/*
 * Stores the HDD threshold notice messages, two per ID, in T_MHDD_SMART_NOTICE_MESSAGE through the
 * HDDThresholdMsgSettingModelList property. SetHDDThresholdMessageSetting replaces the table's
 * contents by deleting every row and then inserting one row per list item.
 * GetHDDThresholdMessageSetting reads all rows back into a new list. The commands are created once
 * in InitializeComponent and reused on every call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// SqlHDDThresholdMessageSetting クラス
    /// </summary>
    public class SqlHDDThresholdMessageSetting : Component
    {
        #region パブリックメンバ変数

        /// <summary>
        /// HDD しきい値通知コメント設定
        /// </summary>
        private List<HDDThresholdMessageSettingModel> _hddThresholdMsgSettingModelList;

        /// <summary>
        /// HDD しきい値通知コメント設定
        /// </summary>
        public List<HDDThresholdMessageSettingModel> HDDThresholdMsgSettingModelList
        {
            // Input to SetHDDThresholdMessageSetting and output of GetHDDThresholdMessageSetting.
            // The set method throws ArgumentNullException when this is null.
            get
            {
                return _hddThresholdMsgSettingModelList;
            }
            set
            {
                _hddThresholdMsgSettingModelList = value;
            }
        }

        #endregion

        /// <summary>
        /// SQLコマンド
        /// </summary>
        private SQLiteCommand sqlSetHDDThresholdMessageSetting;
        /// <summary>
        /// SQLコマンド
        /// </summary>
        private SQLiteCommand sqlGetHDDThresholdMessageSetting;
        /// <summary>
        /// SQLコマンド
        /// </summary>
        private SQLiteCommand sqlDeleteHDDThresholdMessageSetting;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlHDDThresholdMessageSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// HDD しきい値通知コメント設定登録
        /// </summary>
        /// <param name="connection">DB接続インスタンス</param>
        public void SetHDDThresholdMessageSetting(SQLiteDBConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            if (this._hddThresholdMsgSettingModelList == null)
            {
                throw new ArgumentNullException("_hddThresholdMsgSettingModelList");
            }
            SQLiteDataReader rd = null;
            try
            {
                // Every existing row is deleted first, so the table ends up holding only the
                // list's items, and an empty list leaves it empty. No transaction is opened here,
                // so a failure after the delete leaves only the items inserted so far.
                rd = connection.ExecQuery(this.sqlDeleteHDDThresholdMessageSetting);
                SQLiteCommand cmd = this.sqlSetHDDThresholdMessageSetting;
                foreach (HDDThresholdMessageSettingModel hddThresholdMessageSettingModel in this._hddThresholdMsgSettingModelList)
                {
                    // The single INSERT command is reused, with its three named parameters rebound
                    // for each item.
                    cmd.Parameters["@id"].Value = hddThresholdMessageSettingModel.ID;
                    cmd.Parameters["@thresholdMessage1"].Value = hddThresholdMessageSettingModel.ThresholdMessage1;
                    cmd.Parameters["@thresholdMessage2"].Value = hddThresholdMessageSettingModel.ThresholdMessage2;

                    // Insertion stops at the first item for which ExecCommand returns 0. Later
                    // items are not written, and no exception is raised.
                    if (connection.ExecCommand(cmd) == 0)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                throw;
            }
            finally
            {
                // The reader returned by the DELETE stays open until here and is closed after all
                // inserts, even on failure.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// HDDしきい値通知コメント設定取得
        /// </summary>
        /// <param name="connection">DB接続インスタンス</param>
        public void GetHDDThresholdMessageSetting(SQLiteDBConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteDataReader rd = null;
            try
            {
                rd = connection.ExecQuery(this.sqlGetHDDThresholdMessageSetting);
                // With no rows the list is not replaced, so it keeps its previous value, which is
                // null on a fresh instance.
                if (rd.HasRows)
                {
                    this._hddThresholdMsgSettingModelList = new List<HDDThresholdMessageSettingModel>();
                    while (rd.Read())
                    {
                        // Each row becomes one model holding the ID and its two messages, added in
                        // the order the reader returns rows.
                        HDDThresholdMessageSettingModel hddThresholdMessageSettingModel = new HDDThresholdMessageSettingModel()
                        {
                            ID = Convert.ToInt32(rd["ID"]),
                            ThresholdMessage1 = Convert.ToString(rd["THRESHOLD_1_MESSAGE"]),
                            ThresholdMessage2 = Convert.ToString(rd["THRESHOLD_2_MESSAGE"])
                        };
                        this._hddThresholdMsgSettingModelList.Add(hddThresholdMessageSettingModel);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under AsDB, with the method name, rather than under
                // SQLTRACE, and then rethrown.
                APLog.Print("AsDB", APLog.LogLevel.Error, "SqlHDDThresholdMessageSetting.GetHDDThresholdMessageSetting() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True,False</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container created in InitializeComponent, then the base
            // Component.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The INSERT declares its two message parameters as strings of size 64 and its ID as
        /// Int32. The SELECT and DELETE take no parameters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.sqlSetHDDThresholdMessageSetting = new SQLiteCommand();
            this.sqlGetHDDThresholdMessageSetting = new SQLiteCommand();
            this.sqlDeleteHDDThresholdMessageSetting = new SQLiteCommand();
            this.sqlSetHDDThresholdMessageSetting.CommandText = "INSERT INTO T_MHDD_SMART_NOTICE_MESSAGE (ID, THRESHOLD_1_MESSAGE, THRESHOLD_2_MESSAGE) VALUES(@id, @thresholdMessage1, @thresholdMessage2)";
            this.sqlSetHDDThresholdMessageSetting.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[]
			{
				new System.Data.SQLite.SQLiteParameter("@id", System.Data.DbType.Int32, 4, "ID"),
				new System.Data.SQLite.SQLiteParameter("@thresholdMessage1", System.Data.DbType.String, 64, "THRESHOLD_1_MESSAGE"),
				new System.Data.SQLite.SQLiteParameter("@thresholdMessage2", System.Data.DbType.String, 64, "THRESHOLD_2_MESSAGE")
			});
            this.sqlGetHDDThresholdMessageSetting.CommandText = "SELECT * FROM T_MHDD_SMART_NOTICE_MESSAGE";
            this.sqlDeleteHDDThresholdMessageSetting.CommandText = "DELETE FROM T_MHDD_SMART_NOTICE_MESSAGE";
        }
        #endregion
    }
}
