/*
 * Represents the extended alarm record that follows the 20-byte basic record: a big-endian type
 * and length, a category, a message ID and a zero-terminated ASCII message. It can be an empty
 * placeholder, parsed from binary bytes starting at offset 20, or synthesised from a text packet's
 * command. IsOk accepts it only when the type is 1 and the declared length is between 12 and 512
 * inclusive.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SyteTix;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// メンバーシップ拡張アラーム電文 (32byte = 12byte+メッセージデータ20byte)
    /// ---------------------------------------
    /// [バイト数：2]情報種別(1、固定)
    /// [バイト数：2]拡張メッセージ長
    /// [バイト数：1]警報発生理由のカテゴリ(1 バイト) 
    /// [バイト数：1]警報発生理由の仕様書指定値(1 バイト)
    /// 
    /// [バイト数：1]オプション情報の総数(未実装)
    /// [バイト数：1]オプション情報の識別番号(未実装)
    /// [バイト数：1]オプション情報の仕様書指定値(未実装)
    /// [バイト数：1]オプション情報の識別番号に対応するファイル名の拡張子(未実装)
    /// 
    /// [バイト数：2]ファイル名の長さ(未実装)
    /// 
    /// [バイト数：最大20バイト]警報発生理由に対応するメッセージ文字列
    /// ---------------------------------------
    /// </summary>
    public class CalbetoExtMsg
    {
        #region メンバ変数

        /// <summary>
        /// 拡張メッセージ最大サイズ
        /// </summary>
        public const int MaxDataSize = 512;

        /// <summary>
        /// 拡張メッセージ最小サイズ
        /// </summary>
        public const int MinDataSize = 12;

        /// <summary>
        /// 情報種別(固定)
        /// </summary>
        private UInt16 _idInfo;
        /// <summary>
        /// 拡張メッセージ長(バイト数)
        /// </summary>
        private UInt16 _size;
        /// <summary>
        /// 警報発生理由のカテゴリ
        /// </summary>
        private int _category;
        /// <summary>
        /// 警報発生理由の仕様書指定値
        /// </summary>
        private byte _msgId;
        /// <summary>
        /// 警報発生理由の文字列
        /// </summary>
        private string _msgData;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalbetoExtMsg()
        {
            // The placeholder has type 1 but size 0, so its IsOk would fail. Its category and
            // message ID stay 0, and its text is empty.
            this._idInfo = 0x0001;
            this._msgData = "";
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="receivedData">受信データ</param>
        /// <exception cref="ArgumentNullException">引数がnullの場合に発生する</exception>
        public CalbetoExtMsg(byte[] receivedData)
        {
            if (receivedData == null)
            {
                throw new ArgumentNullException("receivedData");
            }

            // Offsets 20-25 are read directly. GetMessageType requires at least 32 bytes for this
            // layout, so they exist.
            this._idInfo = CalbetoAlarmData.ChangeEndian(BitConverter.ToUInt16(receivedData, 20));
            this._size = CalbetoAlarmData.ChangeEndian(BitConverter.ToUInt16(receivedData, 22));
            this._category = receivedData[24];
            this._msgId = receivedData[25];

            // メッセージデータ部に取得する
            int offset = 8;                                 // category,msgIdを除いたサイズ
            // The text starts 8 bytes into the record, at absolute offset 28. Its length is the
            // declared size capped at 512, minus 8, then cut to the bytes actually present. A size
            // below 8 gives a negative length, which is clamped to 0. Example: size 32 in a
            // 52-byte packet gives 24 bytes from offset 28, and all 24 fit.
            int startIndex = CalbetoBaseMsg.DataSize + offset;
            int len;
            if (this._size < MaxDataSize)
            {
                len = this._size;
            }
            else
            {
                len = MaxDataSize;
            }
            len -= offset;
            if (len > receivedData.Length - startIndex)
            {
                len = receivedData.Length - startIndex;
            }
            if (len < 0)
            {
                len = 0;
            }

            int msgCount = 0;
            // Counting stops at the first zero byte, so the string excludes the terminator and
            // anything after it.
            for (; msgCount < len; msgCount++)
            {
                if (receivedData[startIndex + msgCount] == 0)
                {
                    break;
                }
            }

            this._msgData = Encoding.ASCII.GetString(receivedData, startIndex, msgCount);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="receivedData">受信データ</param>
        /// <exception cref="ArgumentNullException">引数がnullの場合に発生する</exception>
        public CalbetoExtMsg(byte[] receivedData, Dictionary<string, AlarmEquipmentInfo> equipmentInfoTable)
        {
            if (receivedData == null)
            {
                throw new ArgumentNullException("receivedData");
            }

            // In the text form only the cmd field is used, and a packet with no cmd= in its first
            // field falls to the default case.
            string[] sTemp = System.Text.Encoding.ASCII.GetString(receivedData).Split(',');
            string msg = "";

            //Trim data blank
            for (int i = 0; i < sTemp.Length; i++)
            {
                sTemp[i] = sTemp[i].Trim();
            }

            //get Cmd
            if (sTemp[0].Contains("cmd="))
            {
                msg = sTemp[0].Replace("cmd=", "");
            }

            //Gen extend info
            this._idInfo = 0x0001;
            // Size 12 and type 1 make IsOk always pass for text packets. Category 0x100 is set
            // regardless of the command.
            this._size = MinDataSize;
            this._category = 0x100;

            switch (msg)
            {
                // VMD gets message ID 0, and any other command gets message ID 1, each with fixed
                // text.
                case "VMD":
                    this._msgId = 0x00;
                    this._msgData = "VMD ALARM";
                    break;

                default:
                    this._msgId = 0x01;
                    this._msgData = "TERMINAL ALARM";
                    break;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 電文OKチェック
        /// </summary>
        /// <returns>true：拡張メッセージは正常に受信できた / false：拡張メッセージは正常に受信できてない</returns>
        public bool IsOk()
        {
            // Both bounds are inclusive: a declared size of 12 or 512 passes, while 11 or 513
            // fails.
            if ((this._idInfo == 1) && (MinDataSize <= this._size && this._size <= MaxDataSize))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 警報発生理由のカテゴリ
        /// </summary>
        public int Category
        {
            get { return this._category; }
        }

        /// <summary>
        /// 警報発生理由(仕様書指定値)
        /// </summary>
        public byte MsgId
        {
            get { return this._msgId; }
        }

        /// <summary>
        /// 警報発生理由の説明(\0で終了)
        /// </summary>
        public string MsgData
        {
            get { return this._msgData; }
            // The setter replaces the text after parsing, and nothing here checks the new value.
            set { this._msgData = value; }
        }

        /// <summary>
        /// 拡張メッセージ長(情報種別,拡張メッセージ長の長さを含む)
        /// </summary>
        public ushort Size
        {
            get { return this._size; }
        }

        #endregion

        #region 演算子のオーバーロード

        /// <summary>
        /// このインスタンスの文字列表現を取得
        /// </summary>
        /// <returns>このインスタンスの文字列表現</returns>
        public override string ToString()
        {
            StringBuilder strBuilder = new StringBuilder(base.ToString());
            strBuilder.Append("*** CalbetoExtMsg ↓ ***\r\n").Append("IdInfo:" + this._idInfo + "\r\n")
                .Append("Size:" + this._size + "\r\n").Append("Category:" + this._category + "\r\n")
                .Append("MsgId:" + this._msgId + "\r\n").Append("MsgData:" + this._msgData + "\r\n")
                .Append("*** CalbetoExtMsg ↑ ***\r\n");
            return strBuilder.ToString();
        }

        #endregion
    }
}
