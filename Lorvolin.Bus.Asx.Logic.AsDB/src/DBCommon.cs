/*
 * Shared AsDB helpers: triple DES encryption of stored text with the key from AsEKManager, quote
 * doubling for SQL literals, length checks, ID numbering and constant lookup.
 */
using System;
using Lorvolin.Bus.Asx.FW.AsEK;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// AsDB 共通処理（パスワードの暗号化、SQL 文字列の変換、入力チェック、機器・カメラID採番）
    /// </summary>
    public static class DBCommon
    {
        /// <summary>
        /// 文字列をトリプルDESで暗号化する（DB に保存するパスワード）。
        /// The key is AsEKManager's, so every program stores and compares the same text.
        /// </summary>
        /// <returns>暗号化できた場合 true</returns>
        public static bool StringToTDes(string text, out string encrypted)
        {
            // A null input returns false with encrypted left null, while an empty string is still
            // encrypted.
            encrypted = null;
            if (text == null)
            {
                return false;
            }
            // A new AsEKManager is created on each call to get the key.
            encrypted = TdesConverter.Encode(new AsEKManager().getAsEK(), text);
            return true;
        }

        /// <summary>
        /// トリプルDESで暗号化された文字列を復号する
        /// </summary>
        /// <returns>復号できた場合 true（できない場合 text は空文字）</returns>
        public static bool TDesToString(string encrypted, out string text)
        {
            text = string.Empty;
            if (string.IsNullOrEmpty(encrypted))
            {
                return false;
            }
            try
            {
                text = TdesConverter.Decode(new AsEKManager().getAsEK(), encrypted);
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is System.Security.Cryptography.CryptographicException)
            {
                return false;
            }
        }

        /// <summary>
        /// SQL の文字列リテラル用にシングルクォートを二重にする
        /// </summary>
        public static string ConvertSingleQuote(string value)
        {
            // Null passes through as null; for example, O'Brien becomes O''Brien.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 入力文字列の長さをチェックする
        /// </summary>
        /// <returns>0:正常 1:空 2:最小長未満 3:最大長超過</returns>
        public static int InputCheck(string value, int maxLength, int minLength)
        {
            // The checks run in this order, so an empty value gives 1 even when minLength is 0.
            if (string.IsNullOrEmpty(value))
            {
                return 1;
            }
            if (value.Length < minLength)
            {
                return 2;
            }
            // Example: "abcd" with maxLength 3 and minLength 1 gives 3, and with minLength 5 it
            // gives 2 before the maximum is checked.
            if (value.Length > maxLength)
            {
                return 3;
            }
            return 0;
        }

        /// <summary>
        /// 機器・カメラの一意なIDを採番する（T_MCAM_EQUIP_UNIQUE_ID に登録する）
        /// </summary>
        /// <returns>採番したID（失敗時 -1）</returns>
        public static int GetNextEquipmentId(UniqueIdNumberingTable table, SQLiteDBConnection dbConnect)
        {
            using (SqlEquipmentNextId nextId = new SqlEquipmentNextId())
            {
                nextId.Property.SetTableNumber = (int)table;
                // Numbering runs on the connection the caller passes in.
                nextId.EquipmentNextIdExecTrans(dbConnect);
                return nextId.Property.EquipmentId;
            }
        }

        /// <summary>
        /// 定数設定（aplxml\constants.xml）のうち、keys[index] の名前の値を取得する
        /// </summary>
        public static int GetIntValueFromXml(string[] keys, int index)
        {
            // keys[index] is not range-checked here, so an index outside keys throws
            // IndexOutOfRangeException.
            return ConstantManager.Instance.GetAsInt(keys[index]);
        }
    }
}
