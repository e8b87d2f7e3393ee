/*
 * Loads and saves a group hierarchy kept in two SQLite tables: nodes in
 * T_MGROUP_HIERARCHY_SETTING, and the groups assigned to nodes in T_MGROUP_HIERARCHY_GROUP, joined
 * to T_MCAMERA_GRP for names and screen counts. A caller sets TargetID and calls GetGroupHierarchy
 * to fill HierarchySetting and HierarchyGroup, or calls GetAllGroupHierarchy to load just the
 * group sequence numbers. AddGroupHierarchy writes back by clearing both tables and then inserting
 * every entry of the two lists, so the lists must hold the whole hierarchy and not one level of
 * it. All SQL runs through commands built once in InitializeComponent, whose parameter values are
 * overwritten on each call and passed to the given SQLiteDBConnection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel;
using SettingDataModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
  /// <summary>
  /// グループ階層設定の取得と登録を行います。
  /// </summary>
  public class SqlGroupHierarchySetting : Component
  {    
    /// <summary>
    /// Key used by GetGroupHierarchy as both the parent ID for nodes and the hierarchy ID for
    /// groups; starts at 0.
    /// </summary>
    private int _targetID = 0;
    /// <summary>
    /// Node rows; null until a Get call or the setter assigns it, and AddGroupHierarchySetting
    /// iterates it as is.
    /// </summary>
    private List<SettingDataModel.HierarchySettingModel> _hierarList = null;
    /// <summary>
    /// Group rows; replaced by GetGroupHierarchy with full rows, or by GetAllGroupHierarchy with
    /// rows holding only GroupID.
    /// </summary>
    private List<SettingDataModel.HierarchyGroupModel> _hieGroupList = null;
    private int _dataConfirmation = 0;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public SqlGroupHierarchySetting()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Adding to the container lets disposing the container dispose this component too.
    /// </summary>
    public SqlGroupHierarchySetting(IContainer container)
    {
      container.Add(this);
      InitializeComponent();
    }

    /// <summary>目的ＩＤ</summary>
    public int TargetID
    {
      get { return this._targetID; }
      set { this._targetID = value; }
    }

    /// <summary>階層設定のList。</summary>
    public List<SettingDataModel.HierarchySettingModel> HierarchySetting
    {
      get { return this._hierarList; }
      set { this._hierarList = value; }
    }

    /// <summary>階層グループのList。</summary>
    public List<SettingDataModel.HierarchyGroupModel> HierarchyGroup
    {
      get { return this._hieGroupList; }
      set { this._hieGroupList = value; }
    }

    /// <summary>データ確定フラグ。</summary>
    public int DataConfirmation
    {
      get { return this._dataConfirmation; }
      set { this._dataConfirmation = value; }
    }

    /// <summary>
    /// 階層の選択をDBから読み込む。
    /// </summary>
    /// <param name="dbConnect">DB接続オブジェクト</param>
    public void GetGroupHierarchy(SQLiteDBConnection dbConnect)
    {
      // ログ出力。
      APLog.Print("Setting", APLog.LogLevel.TRACE, "SqlGroupHierarchySetting.GetGroupHierarchy()");

      // 引数のオブジェクトがNullであるかをチェックする
      if (dbConnect == null) throw new System.ArgumentNullException("dbConnect");
      // Read once so both queries use the same key even if TargetID is set again later.
      int paramID = this._targetID;

      // With TargetID 3 this loads the nodes whose PARENT_HIERARCHY_ID is 3 and the groups whose
      // HIERARCHY_ID is 3; both lists are replaced, never merged.
      this._hierarList = this.GetGroupHierarchySetting(dbConnect, paramID);
      this._hieGroupList = this.GetGroupHierarchyGroup(dbConnect, paramID);
    }

    /// <summary>
    /// 階層の選択をDBから読み込む。
    /// </summary>
    /// <param name="dbConnect">DB接続オブジェクト</param>
    public void GetAllGroupHierarchy(SQLiteDBConnection dbConnect)
    {
      // ログ出力。
      APLog.Print("Setting", APLog.LogLevel.TRACE, "SqlGroupHierarchySetting.GetAllGroupHierarchy()");

      // 引数のオブジェクトがNullであるかをチェックする
      if (dbConnect == null) throw new System.ArgumentNullException("dbConnect");

      // HierarchySetting is left untouched here, and each loaded model carries only GroupID, with
      // the other fields at their defaults.
      this._hieGroupList = this.GetAllGroupHierarchyGroup(dbConnect);
    }
    /// <summary>
    /// 階層の選択をDBに登録する。
    /// </summary>
    /// <param name="dbConnect">DB接続オブジェクト</param>
    public void AddGroupHierarchy(SQLiteDBConnection dbConnect)
    {
      // ログ出力。
      APLog.Print("Setting", APLog.LogLevel.TRACE, "SqlGroupHierarchySetting.AddGroupHierarchy()");

      // 引数のオブジェクトがNullであるかをチェックする
      if (dbConnect == null) throw new System.ArgumentNullException("dbConnect");

      // Deletion has to come first: the inserts that follow only append, so skipping it would add
      // a second copy of every stored row.
      this.DeleteGroupHierarchySettingInfo(dbConnect);
      this.AddGroupHierarchySetting(dbConnect);
      this.AddGroupHierarchyGroup(dbConnect);
    }

    /// <summary>
    /// DBから階層の選択を取得する。
    /// </summary>
    /// <param name="dbConnect">DB接続オブジェクト</param>
    private List<SettingDataModel.HierarchySettingModel> GetGroupHierarchySetting(SQLiteDBConnection dbConnect, int hierarchyID)
    {
      // ログ出力。
      APLog.Print("Setting", APLog.LogLevel.TRACE, "SqlGroupHierarchySetting.GetGroupHierarchySetting()");

      // ローカル変数
      SQLiteDataReader iReader = null;
      // Returned empty rather than null when no row matches.
      List<SettingDataModel.HierarchySettingModel> list = new List<SettingDataModel.HierarchySettingModel>();

      try
      {
        // The shared command keeps this value until the next call overwrites it.
        SqlGetGroupHierarchySetting.Parameters["@parentID"].Value = hierarchyID;

        iReader = dbConnect.ExecQuery(this.SqlGetGroupHierarchySetting, 0, 1000);
        if (iReader.HasRows)
        {
          while (iReader.Read())
          {
            SettingDataModel.HierarchySettingModel hModel = new SettingDataModel.HierarchySettingModel();
            // Convert.ToInt32 throws on a DBNull column, while Convert.ToString turns DBNull into
            // an empty string, so null names or details load as "".
            hModel.HierarchyID = Convert.ToInt32(iReader["HIERARCHY_ID"]);
            hModel.ParentID = Convert.ToInt32(iReader["PARENT_HIERARCHY_ID"]);
            hModel.ListOfOrder = Convert.ToInt32(iReader["LIST_OF_ORDER"]);
            hModel.NodeName = Convert.ToString(iReader["NODE_NAME"]);
            hModel.NodeDetail = Convert.ToString(iReader["NODE_DETAIL"]);
            list.Add(hModel);
          }
        }
      }
      finally
      {
        // データリーダーをクローズする
        if (iReader != null)
        {
          // Done in finally so the reader is released even when a conversion in the loop throws.
          iReader.Close();
          iReader.Dispose();
          iReader = null;
        }
      }
      return list;
    }

    /// <summary>
    /// DBから階層の選択を取得する。
    /// </summary>
    /// <param name="dbConnect">DB接続オブジェクト</param>
    private List<SettingDataModel.HierarchyGroupModel> GetGroupHierarchyGroup(SQLiteDBConnection dbConnect, int hierarchyID)
    {
      // ログ出力。
      APLog.Print("Setting", APLog.LogLevel.TRACE, "SqlGroupHierarchySetting.GetGroupHierarchyGroup()");

      // ローカル変数
      SQLiteDataReader iReader = null;
      List<SettingDataModel.HierarchyGroupModel> list = new List<SettingDataModel.HierarchyGroupModel>();

      try
      {
        this.SqlGetGroupHierarchyGroup.Parameters["@hierarchyID"].Value = hierarchyID;

        iReader = dbConnect.ExecQuery(this.SqlGetGroupHierarchyGroup, 0, 1000);
        if (iReader.HasRows)
        {
          while (iReader.Read())
          {
            SettingDataModel.HierarchyGroupModel hModel = new SettingDataModel.HierarchyGroupModel();
            hModel.HierarchyID = Convert.ToInt32(iReader["HIERARCHY_ID"]);
            // The table's GROUP_SEQ column is carried in the model as GroupID.
            hModel.GroupID = Convert.ToInt32(iReader["GROUP_SEQ"]);
            hModel.ListOfOrder = Convert.ToInt32(iReader["LIST_OF_ORDER"]);
            hModel.GroupName = Convert.ToString(iReader["GROUP_NAME"]);
            // SCREEN_COUNT and the name and detail come from the joined T_MCAMERA_GRP row, so a
            // group with no matching row there is not returned.
            hModel.ScreenCount = Convert.ToInt32(iReader["SCREEN_COUNT"]);
            hModel.GroupDetail = Convert.ToString(iReader["GROUP_Detail"]);
            list.Add(hModel);
          }
        }
      }
      finally
      {
        // データリーダーをクローズする
        if (iReader != null)
        {
          iReader.Close();
          iReader.Dispose();
          iReader = null;
        }
      }
      return list;
    }

    /// <summary>
    /// DBから階層の選択を取得する。
    /// </summary>
    /// <param name="dbConnect">DB接続オブジェクト</param>
    private List<SettingDataModel.HierarchyGroupModel> GetAllGroupHierarchyGroup(SQLiteDBConnection dbConnect)
    {
      // ログ出力。
      APLog.Print("Setting", APLog.LogLevel.TRACE, "SqlGroupHierarchySetting.GetAllGroupHierarchyGroup()");

      // ローカル変数
      SQLiteDataReader iReader = null;
      List<SettingDataModel.HierarchyGroupModel> list = new List<SettingDataModel.HierarchyGroupModel>();

      try
      {
        iReader = dbConnect.ExecQuery(this.SqlGetAllGroupHierarchyGroup, 0, 1000);
        if (iReader.HasRows)
        {
          while (iReader.Read())
          {
            SettingDataModel.HierarchyGroupModel hModel = new SettingDataModel.HierarchyGroupModel();
            // Only the sequence number is selected, so it is the only field set.
            hModel.GroupID = Convert.ToInt32(iReader["GROUP_SEQ"]);
            list.Add(hModel);
          }
        }
      }
      finally
      {
        // データリーダーをクローズする
        if (iReader != null)
        {
          iReader.Close();
          iReader.Dispose();
          iReader = null;
        }
      }
      return list;
    }
    /// <summary>
    /// 階層設定をDBに登録する。
    /// </summary>
    /// <param name="dbConnect">DB接続オブジェクト</param>
    private void AddGroupHierarchySetting(SQLiteDBConnection dbConnect)
    {
      // ログ出力。
      APLog.Print("Setting", APLog.LogLevel.TRACE, "SqlGroupHierarchySetting.AddGroupHierarchySetting()");

      // One INSERT per node, in list order, reusing the same command with its parameters
      // overwritten each pass; ListOfOrder is stored as given, not renumbered.
      foreach (SettingDataModel.HierarchySettingModel model in this._hierarList)
      {
        this.SqlAddGroupHierarchySetting.Parameters["@hierarchyID"].Value = model.HierarchyID;
        this.SqlAddGroupHierarchySetting.Parameters["@parentID"].Value = model.ParentID;
        this.SqlAddGroupHierarchySetting.Parameters["@order"].Value = model.ListOfOrder;
        this.SqlAddGroupHierarchySetting.Parameters["@nodeName"].Value = model.NodeName;
        this.SqlAddGroupHierarchySetting.Parameters["@nodeDetail"].Value = model.NodeDetail;

        dbConnect.ExecCommand(this.SqlAddGroupHierarchySetting, 0, 1000);
      }
    }

    /// <summary>
    /// 階層グループをDBに登録する。
    /// </summary>
    /// <param name="dbConnect">DB接続オブジェクト</param>
    private void AddGroupHierarchyGroup(SQLiteDBConnection dbConnect)
    {
      // ログ出力。
      APLog.Print("Setting", APLog.LogLevel.TRACE, "SqlGroupHierarchySetting.AddHierarchyGroup()");

      // Same pattern as the node inserts: one INSERT per group with overwritten parameters;
      // GroupID is written to the GROUP_SEQ column.
      foreach (SettingDataModel.HierarchyGroupModel model in this._hieGroupList)
      {
        this.SqlAddGroupHierarchyGroup.Parameters["@hierarchyID"].Value = model.HierarchyID;
        this.SqlAddGroupHierarchyGroup.Parameters["@groupSeq"].Value = model.GroupID;
        this.SqlAddGroupHierarchyGroup.Parameters["@order"].Value = model.ListOfOrder;

        dbConnect.ExecCommand(this.SqlAddGroupHierarchyGroup, 0, 1000);
      }
    }

    /// <summary>
    /// 現在DBに登録されているすべての階層情報を削除する。
    /// </summary>
    /// <param name="dbConnect">DB接続オブジェクト</param>
    private void DeleteGroupHierarchySettingInfo(SQLiteDBConnection dbConnect)
    {
      // ログ出力。
      APLog.Print("Setting", APLog.LogLevel.TRACE, "SqlGroupHierarchySetting.DeleteGroupHierarchySettingInfo()");

      // 引数のオブジェクトがNullであるかをチェックする
      if (dbConnect == null) throw new System.ArgumentNullException("dbConnect");

      // Neither DELETE has a WHERE clause, so every node and every group assignment is removed,
      // not only those under TargetID.
      dbConnect.ExecCommand(this.SqlDeleteGroupHierarchySetting, 0, 1000);
      dbConnect.ExecCommand(this.SqlDeleteGroupHierarchyGroup, 0, 1000);
    }

    #region リソースの管理
    
    // IDisposable override
    protected override void Dispose(bool disposing)
    {
      // Designer pattern: managed resources are released only when called from Dispose(), not from
      // a finalizer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);

      // The connection and command objects built in InitializeComponent are released after the
      // base component.
      if (disposing && sqlConnection != null)
      {
        sqlConnection.Dispose();
      }
      if (disposing && SqlGetGroupHierarchySetting != null)
      {
        this.SqlGetGroupHierarchySetting.Dispose();
      }
      if (disposing && SqlGetAllGroupHierarchyGroup != null)
      {
        this.SqlGetAllGroupHierarchyGroup.Dispose();
      }
      if (disposing && SqlAddGroupHierarchySetting != null)
      {
        this.SqlAddGroupHierarchySetting.Dispose();
      }

    }

    #endregion

    #region コンポーネント デザイナで生成されたコード
    private System.ComponentModel.IContainer components;
    private System.Data.SQLite.SQLiteConnection sqlConnection;
    private System.Data.SQLite.SQLiteCommand SqlAddGroupHierarchySetting;
    private System.Data.SQLite.SQLiteCommand SqlGetGroupHierarchySetting;
    private System.Data.SQLite.SQLiteCommand SqlDeleteGroupHierarchySetting;
    private System.Data.SQLite.SQLiteCommand SqlGetGroupHierarchyGroup;
    private System.Data.SQLite.SQLiteCommand SqlDeleteGroupHierarchyGroup;
    private System.Data.SQLite.SQLiteCommand SqlAddGroupHierarchyGroup;
    private System.Data.SQLite.SQLiteCommand SqlGetAllGroupHierarchyGroup;

    /// <summary>
    /// Builds the connection and SQL commands; the parameter names added here must match the keys
    /// used in the Parameters[...] lookups above, or those lookups fail.
    /// </summary>
    private void InitializeComponent()
    {
      this.sqlConnection = new System.Data.SQLite.SQLiteConnection();
      this.SqlAddGroupHierarchySetting = new System.Data.SQLite.SQLiteCommand();
      this.SqlGetGroupHierarchySetting = new System.Data.SQLite.SQLiteCommand();
      this.SqlDeleteGroupHierarchySetting = new System.Data.SQLite.SQLiteCommand();
      this.SqlGetGroupHierarchyGroup = new System.Data.SQLite.SQLiteCommand();
      this.SqlDeleteGroupHierarchyGroup = new System.Data.SQLite.SQLiteCommand();
      this.SqlAddGroupHierarchyGroup = new System.Data.SQLite.SQLiteCommand();
      this.SqlGetAllGroupHierarchyGroup = new System.Data.SQLite.SQLiteCommand();

      // 
      // sqlConnection
      // 
      this.sqlConnection.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
      // 
      // SqlAddGroupHierarchySetting
      // 
      this.SqlAddGroupHierarchySetting.CommandText = "INSERT INTO  T_MGROUP_HIERARCHY_SETTING\r\n                        (HIERARCHY_ID, PARENT_HIERARCH" +
          "Y_ID, LIST_OF_ORDER, NODE_NAME, NODE_DETAIL)\r\nVALUES          (@hierarchyID,@par" +
          "entID,@order,@nodeName ,@nodeDetail)";
      this.SqlAddGroupHierarchySetting.Connection = sqlConnection;
      this.SqlAddGroupHierarchySetting.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@hierarchyID", System.Data.DbType.Int32, 4, "HIERARCHY_ID"),
            new System.Data.SQLite.SQLiteParameter("@parentID", System.Data.DbType.Int32, 4, "PARENT_HIERARCHY_ID"),
            new System.Data.SQLite.SQLiteParameter("@order", System.Data.DbType.Int32, 4, "LIST_OF_ORDER"),
            new System.Data.SQLite.SQLiteParameter("@nodeName", System.Data.DbType.String, 32, "NODE_NAME"),
            new System.Data.SQLite.SQLiteParameter("@nodeDetail", System.Data.DbType.String, 100, "NODE_DETAIL")});
      // 
      // SqlGetGroupHierarchySetting
      // 
      this.SqlGetGroupHierarchySetting.CommandText = "SELECT        HIERARCHY_ID, PARENT_HIERARCHY_ID, LIST_OF_ORDER, NODE_NAME, NODE_DETAIL " +
          "\r\nFROM              T_MGROUP_HIERARCHY_SETTING\r\nWHERE             (PARENT_HIER" +
          "ARCHY_ID = @parentID)\r\nORDER BY       LIST_OF_ORDER";
      this.SqlGetGroupHierarchySetting.Connection = sqlConnection;
      this.SqlGetGroupHierarchySetting.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@parentID", System.Data.DbType.Int32, 4, "PARENT_HIERARCHY_ID")});
      // 
      // SqlDeleteGroupHierarchySetting
      // 
      this.SqlDeleteGroupHierarchySetting.CommandText = "DELETE FROM T_MGROUP_HIERARCHY_SETTING";
      this.SqlDeleteGroupHierarchySetting.Connection = sqlConnection;
      // 
      // SqlGetGroupHierarchyGroup
      // 
      this.SqlGetGroupHierarchyGroup.CommandText = "SELECT  A.GROUP_SEQ, A.HIERARCHY_ID, A.LIST_OF_ORDER, B.GROUP_NAME, B.SCREEN_COUNT," +
          " B.GROUP_DETAIL  \r\n FROM T_MGROUP_HIERARCHY_GROUP A \r\n INNER JOIN T_MCAMERA_GRP" +
          " B ON A.GROUP_SEQ = B.GROUP_SEQ  \r\n   WHERE (A.Hierarchy_ID = @hierarchyID)\r\n O" +
          "RDER BY    A.LIST_OF_ORDER";
      this.SqlGetGroupHierarchyGroup.Connection = sqlConnection;
      this.SqlGetGroupHierarchyGroup.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@hierarchyID", System.Data.DbType.Int32, 4, "HIERARCHY_ID")});
      // 
      // SqlDeleteGroupHierarchyGroup
      // 
      this.SqlDeleteGroupHierarchyGroup.CommandText = "DELETE FROM T_MGROUP_HIERARCHY_GROUP";
      this.SqlDeleteGroupHierarchyGroup.Connection = sqlConnection;
      // 
      // SqlAddGroupHierarchyGroup
      // 
      this.SqlAddGroupHierarchyGroup.CommandText = "INSERT INTO  T_MGROUP_HIERARCHY_GROUP\r\n                        (GROUP_SEQ, HIERARCHY_" +
          "ID, LIST_OF_ORDER)\r\nVALUES          (@groupSeq,@hierarchyID,@order)";
      this.SqlAddGroupHierarchyGroup.Connection = sqlConnection;
      this.SqlAddGroupHierarchyGroup.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@groupSeq", System.Data.DbType.Int32, 4, "GROUP_SEQ"),
            new System.Data.SQLite.SQLiteParameter("@hierarchyID", System.Data.DbType.Int32, 4, "HIERARCHY_ID"),
            new System.Data.SQLite.SQLiteParameter("@order", System.Data.DbType.Int32, 4, "LIST_OF_ORDER")});
      // 
      // SqlGetAllGroupHierarchyGroup
      // 
      this.SqlGetAllGroupHierarchyGroup.CommandText = "SELECT  GROUP_SEQ  \r\n FROM T_MGROUP_HIERARCHY_GROUP";
      this.SqlGetAllGroupHierarchyGroup.Connection = sqlConnection;
    }
    #endregion
  }
}
