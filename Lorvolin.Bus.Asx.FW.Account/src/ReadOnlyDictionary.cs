/*
 * Stores values of type T under string keys as two parallel arrays, where a key's position in the
 * key array is the index of its value. Lookups by key are linear Array.IndexOf searches. Writes
 * through either indexer are allowed only after assembly-internal code clears ReadOnly, which
 * starts true. Arrays passed in or handed out are cloned, so callers cannot change the stored keys
 * or values by editing those arrays.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.Asx.FW.Account {
    /// <summary>
    /// 読み取り専用キー辞書情報のコレクションを提供するクラスを示します。
    /// </summary>
    /// <typeparam name="T">辞書のデータ項目情報型</typeparam>
    [ComVisible(false)]
    public class ReadOnlyDictionary<T> : IEnumerable<T> {
        /// <summary>
        /// キー値の列挙。
        /// </summary>
        private string[] _keyArray;
        /// <summary>
        /// データ項目の列挙。
        /// </summary>
        private T[] _valueArray;
        /// <summary>
        /// 辞書が読み取り専用リストかどうかを示す値。
        /// </summary>
        private bool _readOnly = true;

        /// <summary>
        /// <see cref="ReadOnlyDictionary&lt;T&gt;"/> の新しいインスタンスを生成します。
        /// </summary>
        public ReadOnlyDictionary()
            : this(new string[0]) {
        }

        /// <summary>
        /// <see cref="ReadOnlyDictionary&lt;T&gt;"/> の新しいインスタンスを生成します。
        /// </summary>
        /// <param name="keys">キー値</param>
        public ReadOnlyDictionary(string[] keys)
            : this(keys, new T[keys.Length]) {
        }

        /// <summary>
        /// <see cref="ReadOnlyDictionary&lt;T&gt;"/> の新しいインスタンスを生成します。
        /// </summary>
        /// <param name="keys">キー値</param>
        /// <param name="values">データ項目</param>
        public ReadOnlyDictionary(string[] keys, T[] values) {
            // These are shallow clones: later changes to the caller's arrays do not reach the
            // dictionary, but reference-type elements are shared. The two lengths are not compared
            // here, and Count follows the key array.
            this._keyArray = (string[])keys.Clone();
            this._valueArray = (T[])values.Clone();
        }

        #region ReadOnlyDictionary 固有メソッド群

        /// <summary>
        /// 独自定義のインデクサです。
        /// </summary>
        /// <param name="index">番号</param>
        /// <returns>値</returns>
        public T this[int index] {
            get {
                // Range-checked read, allowed even when ReadOnly is true.
                if (index >= 0 && index < this._valueArray.Length) {
                    return this._valueArray[index];
                } else {
                    throw new ArgumentOutOfRangeException("index", index
                        , "indexの内容が配列の範囲外です。-> ");
                }
            }
            set {
                // The read-only check comes before the range check, so an out-of-range write to a
                // read-only dictionary throws DictionaryAccessViolationException, not
                // ArgumentOutOfRangeException.
                if (this._readOnly) {
                    throw new DictionaryAccessViolationException(index);
                }
                if (index >= 0 && index < this._valueArray.Length) {
                    this._valueArray[index] = value;
                } else {
                    throw new ArgumentOutOfRangeException("index", index
                        , "indexの内容が配列の範囲外です。-> ");
                }
            }
        }

        /// <summary>
        /// 独自定義のインデクサです。キー値で値を取り出します。
        /// </summary>		
        /// <param name="key">キー</param>
        /// <returns>値</returns>
        public T this[string key] {
            get {
                // An unknown key throws ArgumentException from indexOfKey. With keys
                // {"HW_TYPE","HW_ID"}, the key "HW_ID" resolves to index 1 and returns the second
                // value.
                int index = indexOfKey(key);
                return this._valueArray[index];
            }
            set {
                // Writes are refused while ReadOnly is true, before the key is even looked up.
                if (this._readOnly) {
                    throw new DictionaryAccessViolationException(key);
                }
                int index = indexOfKey(key);
                this._valueArray[index] = value;
            }
        }

        /// <summary>
        /// 要素数を取得します。
        /// </summary>
        public int Count {
            get {
                return this._keyArray.Length;
            }
        }

        /// <summary>
        /// キー情報の一覧を取得します。
        /// </summary>
        public string[] Keys {
            get {
                // Returns a copy, so editing it leaves the stored keys unchanged.
                return (string[])this._keyArray.Clone();
            }
        }

        /// <summary>
        /// データ項目値情報の一覧を取得します。
        /// </summary>
        public T[] Values {
            get {
                // Also a copy; replacing entries in it does not change the stored values.
                return (T[])this._valueArray.Clone();
            }
        }

        /// <summary>
        /// 読み取り専用かどうかを取得・設定します。
        /// </summary>
        public bool ReadOnly {
            get {
                return this._readOnly;
            }
            internal set {
                this._readOnly = value;
            }
        }

        /// <summary>
        /// コレクションに指定したキーが存在するかどうかを判定します。
        /// </summary>
        /// <param name="key">検索するキー</param>
        /// <returns>true : 存在，false ： 存在しない</returns>
        public bool ContainsKey(string key) {
            // Uses the same first-match search as the indexers but returns false instead of
            // throwing.
            int findPoint = Array.IndexOf(this._keyArray, key);
            return (findPoint >= 0);
        }

        #endregion

        #region IEnumerable 実装

        /// <summary>
        /// 値を列挙するためのメソッドです。
        /// </summary>
        /// <returns>Enumerator</returns>
        public IEnumerator<T> GetEnumerator() {
            // Yields only values, in key order; keys are not enumerated.
            for (int colIndex = 0; colIndex < this._valueArray.Length; colIndex++) {
                yield return this._valueArray[colIndex];
            }
        }

        /// <summary>
        /// 値を列挙するためのメソッドです。
        /// </summary>
        /// <returns>Enumerator</returns>
        IEnumerator IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }
        #endregion

        /// <summary>
        /// key で指定した値の番号を返すメソッド
        /// </summary>
        /// <param name="key">キー値</param>
        /// <returns>指定したキーの番号</returns>
        /// <exception cref="ArgumentException">
        /// 要素が見つからない場合に発生。
        /// </exception>
        private int indexOfKey(string key) {
            // With duplicate keys the first occurrence wins, so values stored under later
            // duplicates can be reached only by integer index. On a miss, the exception reports
            // the parameter name columnName.
            int value = Array.IndexOf(this._keyArray, key);
            if (value >= 0) {
                return value;
            } else {
                string errMessage = string.Format("キー {0} はコレクションに存在しません。", key);
                throw new ArgumentException(errMessage, "columnName");
            }
        }
    }
}
