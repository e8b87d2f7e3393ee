/*
 * Reads, adds, updates and deletes category rows, each holding a name and red, green and blue
 * color values, in the management database. Every public method hands one method of a
 * SqlCategorySetting instance to SQLiteDBConnection.ExecTransCommand, which calls it with a
 * connection. The public method then reads the results back from that same instance's properties.
 * The instance is held in a field, replaced by each write method and disposed in Dispose.
 */
using System.Collections.Generic;
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// カテゴリ設定クラス
    /// </summary>
    public class CategorySetting : IDisposable
    {
        /// <summary>
        /// Carries inputs into each database call and results out of it through its properties; the
        /// read path reuses it, while each write method swaps in a new one.
        /// </summary>
        SqlCategorySetting _sqlCategorySetting;


        /// <summary>
        /// カテゴリ設定クラスの新しいインスタンスを初期化する。
        /// </summary>
        public CategorySetting()
            : base()
        {
            _sqlCategorySetting = new SqlCategorySetting();
        }


        /// <summary>
        /// カテゴリ設定情報を管理DBから読み込む
        /// </summary>
        /// <param name="CategoryList">カテゴリ一覧</param>
        /// <returns>処理結果</returns>
        public int GetCategorySetting(out SortedList<int, string> CategoryList)
        {
            // The shared overload loads colors anyway; this list only fills the out argument,
            // which that call overwrites, and the colors are then dropped.
            SortedList<int, int[]> ColorList = new SortedList<int, int[]>();
            return GetCategorySetting(out CategoryList, out ColorList);
        }

        /// <summary>
        /// カテゴリ設定情報を管理DBから読み込む
        /// </summary>
        /// <param name="CategoryList">カテゴリ一覧</param>
        /// <param name="ColorList">カテゴリ色一覧</param>
        /// <returns>処理結果</returns>
        public int GetCategorySetting(out SortedList<int, string> CategoryList, out SortedList<int, int[]> ColorList)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "CategorySetting.GetCategorySetting()");

            // The helper's read method rebuilds both of its lists from every table row, so
            // afterwards they mirror the whole table, or are empty if it has no rows.
            SQLiteDBConnection.ExecTransCommand(_sqlCategorySetting.GetCategorySettingExecTrans, 0, 1000, false);

            // Both out lists are keyed by the same category IDs, so a caller can pair a name with
            // its {r, g, b} array; a later read on this instance builds new lists instead of
            // changing these.
            CategoryList = _sqlCategorySetting.CategoryList;
            ColorList = _sqlCategorySetting.ColorList;

            return 0;
        }

        /// <summary>
        /// カテゴリ設定情報を管理DBに追加する
        /// </summary>
        /// <param name="categoryName">カテゴリ名</param>
        /// <param name="r">R</param>
        /// <param name="g">G</param>
        /// <param name="b">B</param>
        /// <returns>処理結果</returns>
        public int AddCategoryLinkage(string categoryName, int r, int g, int b)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "CategorySetting.AddCategoryLinkage()");
            // A fresh helper keeps a category ID or delete list from an earlier call from carrying
            // into this insert; the new row's ID is chosen by the helper, not passed in.
            _sqlCategorySetting = new SqlCategorySetting();

            _sqlCategorySetting.CategoryName = categoryName;
            _sqlCategorySetting.Red = r;
            _sqlCategorySetting.Green = g;
            _sqlCategorySetting.Blue = b;

            SQLiteDBConnection.ExecTransCommand(_sqlCategorySetting.AddCategorySettingInfo, 0, 1000, false);

            // A new helper starts with DataConfirmation 0 and the insert sets 0 again, so this
            // returns 0.
            return _sqlCategorySetting.DataConfirmation;

        }

        /// <summary>
        /// カテゴリ設定情報を管理DBで更新する
        /// </summary>
        /// <param name="categoryID">カテゴリID</param>
        /// <param name="categoryName">カテゴリ名</param>
        /// <param name="r">R</param>
        /// <param name="g">G</param>
        /// <param name="b">B</param>
        /// <returns>処理結果</returns>
        public int UpdateCategoryLinkage(int categoryID, string categoryName, int r, int g, int b)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "CategorySetting.UpdateCategoryLinkage()");
            // CategoryID picks the one row whose name and colors are overwritten; an ID with no
            // row leaves the table unchanged.
            _sqlCategorySetting = new SqlCategorySetting();

            _sqlCategorySetting.CategoryID = categoryID;
            _sqlCategorySetting.CategoryName = categoryName;
            _sqlCategorySetting.Red = r;
            _sqlCategorySetting.Green = g;
            _sqlCategorySetting.Blue = b;

            SQLiteDBConnection.ExecTransCommand(_sqlCategorySetting.UpdateCategorySettingInfo, 0, 1000, false);

            return _sqlCategorySetting.DataConfirmation;
        }

        /// <summary>
        /// カテゴリ設定情報を削除する
        /// </summary>
        /// <param name="idList">カテゴリIDリスト</param>
        public void DeleteCategorySetting(Collection<Int32> idList)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "CategorySetting.DeleteCategorySetting()");

            // Null and empty lists are refused before any SQL is built, because the helper joins
            // these IDs into an IN (...) list.
            if (idList == null)
                throw new ArgumentNullException("cameraGroupSeq");

            if (idList.Count == 0)
                throw new ArgumentException("CameraGroupSeqCollection");


            _sqlCategorySetting = new SqlCategorySetting();

            _sqlCategorySetting.DeleteIDList = idList;

            SQLiteDBConnection.ExecTransCommand(_sqlCategorySetting.DeleteCategorySettingInfo, 0, 1000, false);
        }

        /// <summary>
        /// 終了処理。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// マネージリソースを開放する
        /// </summary>
        /// <param name="disposing">Trueの場合は、マネージリソースを開放する</param>
        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose finds the field null and does nothing.
            if (disposing && (_sqlCategorySetting != null))
            {
                _sqlCategorySetting.Dispose();
                _sqlCategorySetting = null;
            }
        }


    }
}
