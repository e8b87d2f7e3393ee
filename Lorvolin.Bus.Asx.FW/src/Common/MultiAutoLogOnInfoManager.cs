/*
 * Keeps one shared table of auto-logon data behind a lazily created single instance. The table is
 * keyed by equipment ID, stream type and child ID joined with underscores. Add, GetValue, Delete
 * and Search build the key through MakeKey. They and DeleteAll touch the dictionary only inside a
 * lock on the static _syncRoot, the same object that guards creating the instance. Stored values
 * are plain objects, so callers cast what GetValue returns, and adding under an existing key
 * replaces the old value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Collections.Concurrent;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// マルチプレイヤーの自動ログオン情報を一意にするマネージャクラスです。
    /// </summary>
    public class MultiAutoLogOnInfoManager
    {
        #region メンバ変数
        /// <summary>
        /// 自動ログオン情報のDictionary
        /// </summary>
        private Dictionary<string, object> _InfoDictionary;

        private static MultiAutoLogOnInfoManager _multiAutoLogonManager;
        private static object _syncRoot = new Object();

        #endregion メンバ変数

        #region プロパティ

        /// <summary>
        /// インスタンスフィールドプロパティ
        /// </summary>
        public static MultiAutoLogOnInfoManager Instance
        {
            get
            {
                // Double-checked creation. The outer test skips the lock once the instance exists.
                // The inner test stops two threads that both passed the outer test from each
                // creating an instance.
                if (_multiAutoLogonManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_multiAutoLogonManager == null)
                        {
                            _multiAutoLogonManager = new MultiAutoLogOnInfoManager();
                        }
                    }
                }
                return _multiAutoLogonManager;
            }
        }

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private MultiAutoLogOnInfoManager()
        {
            _InfoDictionary = new Dictionary<string, object>();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~MultiAutoLogOnInfoManager()
        {
        }

        /// <summary>
        /// 自動ログオン情報をディクショナリに追加する
        /// </summary>
        /// <param name="equipmentId">機器のID</param>
        /// <param name="streamType">接続ストリーム</param>
        /// <param name="childId">カメラ･Multiのチャンネル番号のID</param>
        /// <param name="data">ログオンするための情報(AutoLoginInfoクラス)</param>
        public void Add(string equipmentId, string streamType, string childId, Object data)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "MultiAutoLogonInfoManager.Add()");
            //Keyを作成
            string key = MakeKey(equipmentId, streamType, childId);
            // Removing first lets Add overwrite. Dictionary.Add alone throws ArgumentException on
            // a key already present, such as a second Add for ("E1","Main","2").
            lock (_syncRoot)
            {
                if (this._InfoDictionary.ContainsKey(key) == true)
                {
                    this._InfoDictionary.Remove(key);
                }
                this._InfoDictionary.Add(key, data);
            }
        }

        /// <summary>
        /// 指定したKeyのオブジェクトを返す
        /// </summary>
        /// <param name="equipmentId">機器のID</param>
        /// <param name="streamType">接続ストリーム</param>
        /// <param name="childId">カメラ･Multiのチャンネル番号</param>
        /// <returns>指定したKeyのオブジェクト</returns>
        public Object GetValue(string equipmentId, string streamType, string childId)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "MultiAutoLogonInfoManager.GetValue()");

            object df;
            string key = MakeKey(equipmentId, streamType, childId);
            lock (_syncRoot)
            {
                // On a missing key TryGetValue leaves df null, so GetValue returns null instead of
                // throwing.
                this._InfoDictionary.TryGetValue(key, out df);
            }
            return df;
        }

        /// <summary>
        /// 辞書情報を削除する
        /// </summary>
        /// <param name="equipmentId">機器のID</param>
        /// <param name="streamType">接続ストリーム</param>
        /// <param name="childId">カメラ･Multiのチャンネル番号</param>
        public void Delete(string equipmentId, string streamType, string childId)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "MultiAutoLogonInfoManager.Delete()");

            string key = MakeKey(equipmentId, streamType, childId);
            lock (_syncRoot)
            {
                // Deleting a key that is not present does nothing and raises no error.
                if (this._InfoDictionary.ContainsKey(key) == true)
                {
                    this._InfoDictionary.Remove(key);
                }
            }
        }

        /// <summary>
        /// すべての辞書情報を削除する
        /// </summary>
        public void DeleteAll()
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "MultiAutoLogonInfoManager.DeleteAll()");

            lock (_syncRoot)
            {
                if (this._InfoDictionary.Count > 0)
                {
                    this._InfoDictionary.Clear();
                }
            }
        }


        /// <summary>
        /// ディクショナリ情報に存在していたらtrue、存在しなかったらfalse
        /// </summary>
        /// <param name="equipmentId">機器のID</param>
        /// <param name="streamType">接続ストリーム</param>
        /// <param name="childId">カメラ･Multiのチャンネル番号</param>
        /// <returns>Multiオートログオン情報辞書にあったらtrue、なかったらfalse</returns>
        public bool Search(string equipmentId, string streamType, string childId)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "MultiAutoLogonInfoManager.Search()");

            string key = MakeKey(equipmentId, streamType, childId);
            lock (_syncRoot)
            {
                // Returning from inside the lock block still releases the lock when the method
                // exits.
                if (this._InfoDictionary.ContainsKey(key) == true)
                {
                    return true;
                }
            }
            return false;
        }

        private string MakeKey(string equipmentId, string streamType, string childId)
        {
            // For example, ("E1","Main","2") gives "E1_Main_2". A null part formats as empty text,
            // so ("E1","Main",null) gives "E1_Main_".
            return string.Format("{0}_{1}_{2}", equipmentId, streamType, childId);
        }

        #endregion メソッド
    }
}
