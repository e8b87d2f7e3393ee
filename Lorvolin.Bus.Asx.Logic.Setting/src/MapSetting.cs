/*
 * Reads, adds, updates, reorders and deletes map records, and fetches map and icon images. Each
 * method puts its inputs into a SqlMapSetting helper's MapSettingCollection or MapSeqCollection.
 * It then passes one of the helper's methods as a callback to SQLiteDBConnection.ExecTransCommand
 * and reads the outcome back from the helper as a collection, an image array or DataConfirmation.
 * Every method except GetMapSetting first replaces the helper with a fresh instance, so inputs
 * from earlier calls are not carried along. GetMapSetting runs on whichever helper is current.
 * Dispose releases the current helper.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// マップ情報クラス
    /// </summary>
    public class MapSetting : IDisposable
    {
        //マップ情報
        private SqlMapSetting _sqlMapSetting;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MapSetting()
        {
            // Created here so that GetMapSetting has a helper to run on when it is the first call;
            // the other methods swap in their own instance.
            _sqlMapSetting = new SqlMapSetting();
        }

        /// <summary>
        /// マップ情報の取得
        /// </summary>
        /// <param name="mapData">マップ</param>
        /// <returns>実行結果</returns>
        public int GetMapSetting(out Collection<MapSettingModel> mapData)
        {
            // Returns 1 when the query yields no rows and 0 otherwise. mapData is assigned in both
            // cases, so on 1 the caller gets an empty collection, not null.
            APLog.Print("TRACE", APLog.LogLevel.Detail, "MapSetting.GetMapSetting()");

            //DB情報取得
            SQLiteDBConnection.ExecTransCommand(_sqlMapSetting.GetMapSettingExecTrans);

            //マップ情報を取得
            mapData = _sqlMapSetting.MapSettingCollection;

            if (_sqlMapSetting.MapSettingCollection.Count == 0)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// マップ情報の設定
        /// </summary>
        /// <param name="mapData">マップ</param>
        /// <returns>実行結果</returns>
        public int AddMapSetting(MapSettingModel mapData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "MapSetting.AddMapSetting()");

            // Rejected before the helper is replaced, so a null argument leaves the current helper
            // as it was.
            if (mapData == null)
            {
                throw new ArgumentNullException("mapDate");
            }

            // A new helper for each call keeps entries queued on the previous helper's collection
            // out of this insert.
            _sqlMapSetting = new SqlMapSetting();

            _sqlMapSetting.MapSettingCollection.Add(mapData);

            //DB情報追加
            SQLiteDBConnection.ExecTransCommand(_sqlMapSetting.AddMapSettingInfo);

            // Whatever DataConfirmation holds after AddMapSettingInfo runs is passed back
            // unchanged as the result.
            return _sqlMapSetting.DataConfirmation;
        }

        /// <summary>
        /// マップ画像情報の取得
        /// </summary>
        /// <param name="mapSeq">マップシーケンス</param>
        /// <param name="image">画像のbyte配列</param>
        /// <returns>実行結果</returns>
        public int GetMapImage(int mapSeq, out byte[] image)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "MapSetting.GetMapImage()");

            // Sequences start at 1: 0 or a negative value throws before any database work. For
            // example, mapSeq 0 gives an ArgumentException whose message ends in 0.
            if (mapSeq < 1)
            {
                throw new ArgumentException("パラメータのマップシーケンスの値が" + mapSeq);
            }

            _sqlMapSetting = new SqlMapSetting();

            _sqlMapSetting.MapSeqCollection.Add(mapSeq);

            //DB情報取得
            SQLiteDBConnection.ExecTransCommand(_sqlMapSetting.GetMapImageInfo);

            // Returns 0 when GetImageArray yields an array and 1 when it yields null; image
            // carries that same value out in both cases.
            image = _sqlMapSetting.GetImageArray();

            if (image != null)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// アイコン画像情報の取得
        /// </summary>
        /// <param name="mapSeq">マップシーケンス</param>
        /// <param name="arrangeSeq">配置シーケンス</param>
        /// <param name="image">画像のbyte配列</param>
        /// <returns>実行結果</returns>
        public int GetIconImage(int mapSeq, int arrangeSeq, out byte[] image)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "MapSetting.GetIconImage()");

            // mapSeq is only range-checked here; the value queued into MapSeqCollection for
            // GetIconImageInfo is arrangeSeq.
            if (mapSeq < 1)
            {
                throw new ArgumentException("パラメータのマップシーケンスの値が" + mapSeq);
            }

            _sqlMapSetting = new SqlMapSetting();

            _sqlMapSetting.MapSeqCollection.Add(arrangeSeq);

            //DB情報取得
            SQLiteDBConnection.ExecTransCommand(_sqlMapSetting.GetIconImageInfo);

            image = _sqlMapSetting.GetImageArray();

            if (image != null)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// マップ情報の更新
        /// </summary>
        /// <param name="mapData">マップ</param>
        /// <returns>実行結果</returns>
        public int UpdateMapSetting(List<MapSettingModel> mapData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "MapSetting.UpdateMapSetting()");

            // A null list and an empty list both raise ArgumentNullException before the helper is
            // replaced.
            if (mapData == null || mapData.Count == 0)
            {
                throw new ArgumentNullException("mapDate");
            }

            _sqlMapSetting = new SqlMapSetting();

            foreach (var map in mapData)
            {
                // A null element aborts the whole update before UpdateMapSettingInfo runs, so
                // elements already queued on the new helper are never written.
                if (map == null)
                {
                    throw new ArgumentNullException("mapDate");
                }

                _sqlMapSetting.MapSettingCollection.Add(map);
            }

            //DB情報更新
            SQLiteDBConnection.ExecTransCommand(_sqlMapSetting.UpdateMapSettingInfo);

            return _sqlMapSetting.DataConfirmation;
        }

        /// <summary>
        /// マップアイコン情報の確認
        /// </summary>
        /// <param name="mapSeq">マップシーケンス</param>
        /// <returns>実行結果</returns>
        public int ConfirmMapArangeUsage(Collection<int> mapSeq)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "MapSetting.ConfirmMapArangeUsage()");

            // Both null and empty collections are refused; an empty one gives an ArgumentException
            // whose message ends in 0.
            if (mapSeq == null)
            {
                throw new ArgumentNullException("mapSeq");
            }

            if (mapSeq.Count == 0)
            {
                throw new ArgumentException("マップシーケンスコレクションの要素数が" + mapSeq.Count);
            }

            _sqlMapSetting = new SqlMapSetting();

            // The caller's collection object itself is assigned to the helper; its elements are
            // not copied one by one.
            _sqlMapSetting.MapSeqCollection = mapSeq;

            //DB情報マップ設定確認
            SQLiteDBConnection.ExecTransCommand(_sqlMapSetting.ConfirmMapArangeInfo);

            // Returns whatever DataConfirmation holds after ConfirmMapArangeInfo runs.
            return _sqlMapSetting.DataConfirmation;
        }

        /// <summary>
        /// マップ情報の削除
        /// </summary>
        /// <param name="mapSeq">マップシーケンス</param>
        public void DeleteMapSetting(Collection<int> mapSeq)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "MapSetting.DeleteMapSetting()");

            if (mapSeq == null)
            {
                throw new ArgumentNullException("mapSeq");
            }

            if (mapSeq.Count == 0)
            {
                throw new ArgumentException("マップシーケンスコレクションの要素数が" + mapSeq.Count);
            }

            _sqlMapSetting = new SqlMapSetting();

            // As in ConfirmMapArangeUsage, the caller's collection object is handed to the helper
            // as is; no result code is returned.
            _sqlMapSetting.MapSeqCollection = mapSeq;

            //DB情報削除
            SQLiteDBConnection.ExecTransCommand(_sqlMapSetting.DeleteMapSettingInfo);
        }

        /// <summary>
        /// マップの並び順の登録
        /// </summary>
        /// <param name="mapData">マップ</param>
        public void UpdateMapOrder(List<MapSettingModel> mapData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "MapSetting.UpdateMapOrder()");

            // The checks match UpdateMapSetting: a null or empty list, or any null element, throws
            // before UpdateMapOrderInfo runs.
            if (mapData == null || mapData.Count == 0)
            {
                throw new ArgumentNullException("mapData");
            }

            _sqlMapSetting = new SqlMapSetting();

            foreach (var map in mapData)
            {
                if (map == null)
                {
                    throw new ArgumentNullException("map");
                }

                _sqlMapSetting.MapSettingCollection.Add(map);
            }

            //DB情報更新
            SQLiteDBConnection.ExecTransCommand(_sqlMapSetting.UpdateMapOrderInfo);
        }

        #region IDisposableメンバ

        /// <summary>
        /// リソースを破棄する
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A second Dispose finds the field null and does nothing.
                if (_sqlMapSetting != null)
                {
                    _sqlMapSetting.Dispose();
                    _sqlMapSetting = null;
                }
            }
        }
        #endregion
    }
}
