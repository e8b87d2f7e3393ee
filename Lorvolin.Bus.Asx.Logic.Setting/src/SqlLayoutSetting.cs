/*
 * Reads and writes screen layout settings, each a LAYOUT_SEQ paired with a SCREEN_COUNT. GetLayout
 * runs a query whose text comes from the component's resources and replaces LayoutSettingModel
 * with the rows found. UpdateLayout runs the update command once for each model the list holds
 * when it is called, so that list is the state the two methods share. Errors in either method are
 * logged at ERROR under "SQLTRACE" and rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;


namespace Lorvolin.Bus.Asx.Logic.Setting
{
  /// <summary>
  /// 画面分割設定の取得と登録を行います。
  /// </summary>
  public class SqlLayoutSetting : Component
  {
    #region プロパティ
    /// <summary>
    /// Starts as an empty list. GetLayout replaces it with a new list of the stored layouts, so
    /// a list handed out earlier is left as it was.
    /// </summary>
    public List<LayoutSettingModel> LayoutSettingModel
    {
      get { return _layoutSettingModel; }
      set { _layoutSettingModel = value; }
    }
    private List<LayoutSettingModel> _layoutSettingModel = new List<LayoutSettingModel>();

    #endregion

    #region コンストラクタ 
    public SqlLayoutSetting()
    {
      InitializeComponent();
    }

    public SqlLayoutSetting(IContainer container)
    {
      // Checked before Add so a null container fails with a clear argument error.
      if (container == null)
        throw new ArgumentNullException("container");
      container.Add(this);
      InitializeComponent();
    }
    #endregion

    #region publicメソッド

    //--------------------------------------------------------------------
    // 設定に登録されている全てのレイアウトデータを取得する
    //--------------------------------------------------------------------
    public void GetLayout(SQLiteDBConnection connection)
    {
      if (connection == null)
        throw new System.ArgumentNullException("connection");

      SQLiteCommand command = sqlGetLayout;
      SQLiteDataReader iReader = null;

      try
      {
        //---------------------------------------
        // レイアウト設定の取得
        //---------------------------------------
        iReader = connection.ExecQuery(command, 0, 1000);
        // The list is replaced only after the query returns, so if ExecQuery throws, the previous
        // list is kept.
        _layoutSettingModel = new List<LayoutSettingModel>();
        // 取得できた場合には保存する
        if (iReader.HasRows)
        {
          while (iReader.Read())
          {
            LayoutSettingModel model = new LayoutSettingModel();
            // Values are parsed from their text form, so a DBNull column, which gives "", throws
            // FormatException; that is logged and rethrown below.
            model.LayoutSeq = int.Parse(iReader["LAYOUT_SEQ"].ToString());
            model.ScreenCount = int.Parse(iReader["SCREEN_COUNT"].ToString());
            _layoutSettingModel.Add(model);
          }
        }
      }
      catch (SQLiteException sqlExce)
      {
        StringBuilder sb = new StringBuilder();
        sb.Append(sqlExce.ToString());
        APLog.Print("SQLTRACE", APLog.LogLevel.ERROR, sb.ToString());
        // A bare throw rethrows the same exception with its stack trace intact.
        throw;
      }

      catch (Exception e)
      {
        APLog.Print("SQLTRACE", APLog.LogLevel.ERROR, e.ToString());
        throw;
      }

      finally
      {
        if (iReader != null)
        {
          // Runs on success and on failure so the reader is always closed.
          iReader.Close();
        }
      }
    }

    //--------------------------------------------------------------------
    // 保持しているレイアウトデータで設定を更新する
    //--------------------------------------------------------------------
    /// <summary>
    /// 保持しているレイアウトデータで設定を更新する
    /// </summary>
    /// <param name="connection">データベース接続オブジェクト</param>
    public void UpdateLayout(SQLiteDBConnection connection)
    {
      if (connection == null)
        throw new System.ArgumentNullException("connection");

      SQLiteCommand command = sqlUpdateLayout;
      SQLiteDataReader iReader = null;

      try
      {
        //---------------------------------------
        // レイアウト設定の更新
        //---------------------------------------
        foreach (LayoutSettingModel writeLayout in _layoutSettingModel)
        {
          // Reset each pass so that if ExecQuery throws, the finally block does not close a reader
          // left over from an earlier pass again.
          iReader = null;
          command = sqlUpdateLayout;
          // Keys must match the parameter names added in InitializeComponent.
          command.Parameters["@layoutSeq"].Value = writeLayout.LayoutSeq;
          command.Parameters["@screenCount"].Value = writeLayout.ScreenCount;

          // SQL文を実行する
          iReader = connection.ExecQuery(command, 0, 1000);
          // クローズ処理
          iReader.Close();
        }
      }
      catch (SQLiteException sqlExce)
      {
        StringBuilder sb = new StringBuilder();
        sb.Append(sqlExce.ToString());
        APLog.Print("SQLTRACE", APLog.LogLevel.ERROR, sb.ToString());
        throw;
      }

      catch (Exception e)
      {
        APLog.Print("SQLTRACE", APLog.LogLevel.ERROR, e.ToString());
        throw;
      }

      finally
      {
        if (iReader != null)
        {
          iReader.Close();
        }
      }
    }
    #endregion

    #region リソースの管理
    
    // IDisposable override
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region コンポーネント デザイナで生成されたコード
    private System.ComponentModel.IContainer components;
    private System.Data.SQLite.SQLiteConnection sqlConnection1;
    private System.Data.SQLite.SQLiteCommand sqlGetLayout;
    private System.Data.SQLite.SQLiteCommand sqlUpdateLayout;

    /// <summary>
    /// Both command texts are loaded from the class's resources under the keys
    /// "sqlGetLayout.CommandText" and "sqlUpdateLayout.CommandText".
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlLayoutSetting));
      this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
      this.sqlGetLayout = new System.Data.SQLite.SQLiteCommand();
      this.sqlUpdateLayout = new System.Data.SQLite.SQLiteCommand();

      // 
      // sqlConnection1
      // 
      this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Integrated Security=True";
      // 
      // sqlGetLayout
      // 
      this.sqlGetLayout.CommandText = resources.GetString("sqlGetLayout.CommandText");
      this.sqlGetLayout.Connection = this.sqlConnection1;

      // 
      // sqlUpdateLayout
      // 
      this.sqlUpdateLayout.CommandText = resources.GetString("sqlUpdateLayout.CommandText");
      this.sqlUpdateLayout.Connection = this.sqlConnection1;
      this.sqlUpdateLayout.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@screenCount", System.Data.DbType.Int32, 4, "SCREEN_COUNT"),
            new System.Data.SQLite.SQLiteParameter("@layoutSeq", System.Data.DbType.Int32, 4, "LAYOUT_SEQ")});
    }


    #endregion
  }
}
