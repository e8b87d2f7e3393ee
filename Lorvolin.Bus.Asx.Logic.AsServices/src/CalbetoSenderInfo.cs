/*
 * Holds the 24-byte sender-information record that ends a packet: type, length, MAC address,
 * camera number, a BCD time, and a signed BCD time-zone offset with a summer-time flag. It is
 * built from a single address string with defaults, parsed from the last 24 bytes of a binary
 * packet, or synthesised for a text packet from the equipment's stored time-zone settings. The
 * parsing and synthesising paths derive _timeZone in signed minutes from the offset fields. Gmt
 * hands the stored time, TimeZone and Summertime to AsDateTime.FromLocalTime and returns its Gmt
 * value. IsOk only checks that the type equals 2.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.DateLib;
using SyteTix;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// メンバーシップ送信装置情報
    /// ---------------------------------------
    /// [バイト数：2]情報種別(1、固定)
    /// [バイト数：2]送信装置情報の長さ
    /// [バイト数：6]MACアドレス
    /// [バイト数：2]網内カメラ番号
    /// [バイト数：1]GMT年
    /// [バイト数：1]GMT月
    /// [バイト数：1]GMT日
    /// [バイト数：1]GMT時
    /// [バイト数：1]GMT分
    /// [バイト数：1]GMT秒
    /// [バイト数：1]標準時差（0：-/1：+）
    /// [バイト数：1]標準時差（0：-/1：+）
    /// [バイト数：1]標準時差（0：-/1：+）
    /// [バイト数：1]ｻﾏｰﾀｲﾑ
    /// ---------------------------------------
    /// </summary>
    public class CalbetoSenderInfo
    {
        #region const

        /// <summary>
        /// 電文データ長
        /// </summary>
        public const int DataSize = 24;

        #endregion

        #region メンバ変数

        /// <summary>
        /// 情報種別(固定)
        /// </summary>
        private UInt16 _idInfo;
        /// <summary>
        /// 拡張メッセージ長(バイト数)
        /// </summary>
        private UInt16 _size;
        /// <summary>
        /// MACアドレス
        /// </summary>
        private string _macAddr;
        /// <summary>
        /// 網内カメラ番号(地デジ番号)
        /// </summary>
        private UInt16 _camNo; // 0x0001 : Master camera
        /// <summary>
        /// GMT年
        /// </summary>
        private byte _year;
        /// <summary>
        /// GMT月
        /// </summary>
        private byte _month;
        /// <summary>
        /// GMT日
        /// </summary>
        private byte _day;
        /// <summary>
        /// GMT時
        /// </summary>
        private byte _hour;
        /// <summary>
        /// GMT分
        /// </summary>
        private byte _min;
        /// <summary>
        /// GMT秒
        /// </summary>
        private byte _sec;
        // System.DateTimeはうるう秒に対応していないため、60秒未対策
        /// <summary>
        /// 標準時差（0：-/1：+）
        /// </summary>
        private byte _tmz;
        /// <summary>
        /// 標準時差（時間）
        /// </summary>
        private byte _tmzHour;
        /// <summary>
        /// 標準時差（分）
        /// </summary>
        private byte _tmzMin;
        /// <summary>
        /// ｻﾏｰﾀｲﾑ（-：0/+：1）
        /// </summary>
        private byte _summer;
        /// <summary>
        /// タイムゾーン(分)
        /// </summary>
        private int _timeZone;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="macAddress">MACアドレス</param>
        public CalbetoSenderInfo(string macAddress)
        {
            // Only type, MAC and camera number are set here. Size, time fields and time zone stay
            // 0, so IsOk passes, but Gmt would throw on the zero month.
            this._idInfo = 0x0002;
            this._macAddr = macAddress;
            this._camNo = 0x0001;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="receivedData">受信データ</param>
        /// <exception cref="ArgumentNullException">引数がnullの場合に発生する</exception>
        public CalbetoSenderInfo(byte[] receivedData)
        {
            if (receivedData == null)
            {
                throw new ArgumentNullException("receivedData");
            }

            // The record is taken from the packet's tail, so it is located the same way in the
            // 44-byte layout and after a variable-length extended record. A packet shorter than 24
            // bytes gives a negative offset and throws.
            int msgHead = receivedData.Length - DataSize;

            this._idInfo = CalbetoAlarmData.ChangeEndian(BitConverter.ToUInt16(receivedData, msgHead));
            this._size = CalbetoAlarmData.ChangeEndian(BitConverter.ToUInt16(receivedData, msgHead + 2));
            // The six MAC bytes become upper-case hex pairs joined by hyphens.
            this._macAddr = string.Format(
                null
                , "{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}"
                , receivedData[msgHead + 4]
                , receivedData[msgHead + 5]
                , receivedData[msgHead + 6]
                , receivedData[msgHead + 7]
                , receivedData[msgHead + 8]
                , receivedData[msgHead + 9]);
            // The camera number is a big-endian 16-bit value at offsets 10-11 of the record.
            this._camNo = CalbetoAlarmData.ChangeEndian(BitConverter.ToUInt16(receivedData, msgHead + 10));
            this._year = receivedData[msgHead + 12];
            this._month = receivedData[msgHead + 13];
            this._day = receivedData[msgHead + 14];
            this._hour = receivedData[msgHead + 15];
            this._min = receivedData[msgHead + 16];
            this._sec = receivedData[msgHead + 17];
            this._tmz = receivedData[msgHead + 18];
            this._tmzHour = receivedData[msgHead + 19];
            this._tmzMin = receivedData[msgHead + 20];
            this._summer = receivedData[msgHead + 21];

            //タイムゾーン(分)取得
            int timeMinutes = CalbetoAlarmData.BcdToDec(this._tmzHour) * 60 + CalbetoAlarmData.BcdToDec(this._tmzMin);
            // The offset fields are BCD hours and minutes, and _tmz 0 means negative. Example:
            // _tmz 1 with 0x09 and 0x30 gives +570 minutes, while _tmz 0 with 0x05 and 0x00 gives
            // -300.
            this._timeZone = (this._tmz == 0) ? (timeMinutes * -1) : (timeMinutes);
        }

        //###########################################################################################################################
        //###                                                         VI similation                                               ###
        //###########################################################################################################################

        /// <summary>
        /// コンストラクタ(VI電文)
        /// </summary>
        /// <param name="receivedData">受信データ</param>
        /// <exception cref="ArgumentNullException">引数がnullの場合に発生する</exception>
        public CalbetoSenderInfo(byte[] receivedData, Dictionary<string, AlarmEquipmentInfo> equipmentInfoTable, int eqID, int camCH)
        {
            if (receivedData == null)
            {
                throw new ArgumentNullException("receivedData");
            }

            // macAddr is expected in the third comma field, so fewer than three fields throws
            // IndexOutOfRangeException.
            string[] sTemp = Encoding.ASCII.GetString(receivedData).Split(',');
            string macAddress = "";

            //Trim data blank
            for (int i = 0; i < sTemp.Length; i++)
            {
                sTemp[i] = sTemp[i].Trim();
            }

            //get MacAddress
            if (sTemp[2].Contains("macAddr="))
            {
                macAddress = sTemp[2].Replace("macAddr=", "");
            }

            EquipmentModel equipmentModel;

            // Equipment settings are loaded by eqID, which is 0 when the basic part found no
            // matching camera.
            using (EquipmentInfo eqInfo = new EquipmentInfo())
            {
                eqInfo.GetEquipmentInfo(eqID, out equipmentModel);
            }

            _idInfo = 0x0002;
            _size = 12 + 6;
            _macAddr = macAddress;
            // The channel is packed as BCD, so channel 12 is stored as 0x12.
            _camNo = DateToBCD(camCH);

            // Local time is UTC plus the equipment's TimeZone minutes. One more hour is added when
            // the named area is in daylight-saving time at that moment. FindSystemTimeZoneById
            // throws TimeZoneNotFoundException for an unknown ID.
            DateTime dtNow = new DateTime(DateTime.UtcNow.Ticks).AddMinutes(equipmentModel.TimeZone);
            bool summertimeflag = false;
            if (equipmentModel.TimeZoneArea != null && equipmentModel.TimeZoneArea != "")
            {
                //TimeZoneInfoクラスにてサマータイム指定地域のタイムゾーン情報を取得
                TimeZoneInfo resultTimeZone = TimeZoneInfo.FindSystemTimeZoneById(equipmentModel.TimeZoneArea);

                //指定地域が現在日時でサマータイム期間中であればtrueを返す
                summertimeflag = resultTimeZone.IsDaylightSavingTime(dtNow);
            }
            if (summertimeflag == true)
            {
                dtNow = dtNow.AddHours(1);
            }
            TimeSpan dtSpan;
            // dtSpan always equals minus TimeZone minutes, so its Hours and Minutes split the
            // offset's magnitude. Example: TimeZone 540 gives -9:00, stored as 0x09 and 0x00 with
            // _tmz 1. The summer hour is not part of this span.
            dtSpan = dtNow.AddMinutes((equipmentModel.TimeZone * -1)) - dtNow;
            int int_year;

            int_year = Math.Abs(dtNow.Year - 2000);
            _year = DateToBCD(int_year);
            _month = DateToBCD(dtNow.Month);
            _day = DateToBCD(dtNow.Day);
            _hour = DateToBCD(dtNow.Hour);
            _min = DateToBCD(dtNow.Minute);
            _sec = DateToBCD(dtNow.Second);

            // A negative TimeZone gives _tmz 0, and zero or positive gives _tmz 1.
            if (equipmentModel.TimeZone < 0)
            {
                _tmz = 0x00;
            }
            else
            {
                _tmz = 0x01;
            }

            _tmzHour = DateToBCD(Math.Abs(dtSpan.Hours));
            _tmzMin = DateToBCD(Math.Abs(dtSpan.Minutes));

            if (summertimeflag == true)
            {
                _summer = 0x01;
            }
            else
            {
                _summer = 0x00;
            }

            //タイムゾーン(分)取得
            int timeMinutes = CalbetoAlarmData.BcdToDec(this._tmzHour) * 60 + CalbetoAlarmData.BcdToDec(this._tmzMin);
            this._timeZone = (this._tmz == 0) ? (timeMinutes * -1) : (timeMinutes);
        }

        /// <summary>
        /// Packs a value into two decimal nibbles, so 45 becomes 0x45. Only 0-99 gives valid BCD.
        /// </summary>
        private byte DateToBCD(int number)
        {
            int ten = number / 10;
            int one = number % 10;
            return (byte)(ten << 4 | one);
        }

        /// <summary>
        /// サマータイムを考慮して発信時間の情報を変更するメソッド
        /// </summary>
        /// <param name="TimeZone">タイムゾーン情報</param>
        public void SetNewGMTForASF900(int TimeZone)
        {
            // The stored BCD time is decoded and shifted by TimeZone minutes. Each component is
            // written back by printing it in decimal and parsing that as hex, so 23 becomes 0x23.
            // Example: 0x23:0x30 plus 60 minutes becomes 0x00:0x30, with DateTime rolling the date
            // forward. The offset and summer fields are left unchanged.
            int year = 2000 + CalbetoAlarmData.BcdToDec(this._year);
            int month = CalbetoAlarmData.BcdToDec(this._month);
            int day = CalbetoAlarmData.BcdToDec(this._day);
            int hour = CalbetoAlarmData.BcdToDec(this._hour);
            int min = CalbetoAlarmData.BcdToDec(this._min);
            int sec = CalbetoAlarmData.BcdToDec(this._sec);

            //電文に含まれる直近の発信時間、タイムゾーン(サマータイム含む)情報を系統時刻に反映する
            DateTime templocalDate = new DateTime(year, month, day, hour, min, sec);

            //タイムゾーンとしてTimeZone変数情報を分足しした時間をローカルタイムとして採用する
            templocalDate = templocalDate.AddMinutes(TimeZone);

            this._year = (byte)Convert.ToInt32((templocalDate.Year - 2000).ToString(), 16);
            this._month = (byte)Convert.ToInt32(templocalDate.Month.ToString(), 16);
            this._day = (byte)Convert.ToInt32(templocalDate.Day.ToString(), 16);
            this._hour = (byte)Convert.ToInt32(templocalDate.Hour.ToString(), 16);
            this._min = (byte)Convert.ToInt32(templocalDate.Minute.ToString(), 16);
            this._sec = (byte)Convert.ToInt32(templocalDate.Second.ToString(), 16);
        }

        //###########################################################################################################################
        //###                                                         VI similation                                               ###
        //###########################################################################################################################

        #endregion

        #region メソッド

        /// <summary>
        /// 電文OKチェック
        /// </summary>
        /// <returns>true：送信装置情報は正常に受信できた / false: 送信装置情報は正常に受信できてない</returns>
        public bool IsOk()
        {
            // Only the type field is checked; size and the other fields are not.
            if (this._idInfo == 2)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// MACアドレス
        /// </summary>
        public string MacAddress
        {
            get { return this._macAddr; }
        }

        /// <summary>
        /// チャンネル番号
        /// </summary>
        public UInt16 CameraNo
        {
            get { return this._camNo; }
        }

        /// <summary>
        /// GMT
        /// </summary>
        public DateTime Gmt
        {
            get
            {
                int year = 2000 + CalbetoAlarmData.BcdToDec(this._year);
                return AsDateTime.FromLocalTime(new DateTime(year,
                    CalbetoAlarmData.BcdToDec(this._month),
                    CalbetoAlarmData.BcdToDec(this._day),
                    CalbetoAlarmData.BcdToDec(this._hour),
                    CalbetoAlarmData.BcdToDec(this._min),
                    CalbetoAlarmData.BcdToDec(this._sec)),
                    this.TimeZone,
                    this.Summertime).Gmt;
            }
        }

        /// <summary>
        /// ﾀｲﾑｿﾞｰﾝ(GMTから±分で記録)
        /// </summary>
        public int TimeZone
        {
            get { return this._timeZone; }
            // The setter overwrites the minutes derived in the constructor but leaves the raw
            // offset bytes unchanged, so ToString still shows the parsed values.
            set { this._timeZone = value; }
        }

        /// <summary>
        /// ｻﾏｰﾀｲﾑ
        /// </summary>
        public bool Summertime
        {
            get
            {
                // Any nonzero byte counts as true, and the setter stores 1 or 0.
                return (this._summer == 0) ? false : true;
            }
            set
            {
                this._summer = (Convert.ToByte(value));
            }
        }

        #endregion

        #region 演算子のオーバーロード

        /// <summary>
        /// このインスタンスの文字列表現を取得
        /// </summary>
        /// <returns>このインスタンスの文字列表現</returns>
        public override string ToString()
        {
            // Fields are printed as raw decimal bytes, so BCD values show as their byte numbers,
            // not the decoded time.
            StringBuilder strBuilder = new StringBuilder(base.ToString());
            strBuilder.Append("*** CalbetoSenderInfo ↓ ***\r\n").Append("IdInfo:" + this._idInfo + "\r\n")
                .Append("Size:" + this._size + "\r\n").Append("MacAddr:" + this._macAddr + "\r\n")
                .Append("CamNo:" + this._camNo + "\r\n")
                .Append("Year:" + this._year + "\r\n").Append("Month:" + this._month + "\r\n")
                .Append("Day:" + this._day + "\r\n").Append("Hour:" + this._hour + "\r\n")
                .Append("Min:" + this._min + "\r\n").Append("Sec:" + this._sec + "\r\n")
                .Append("Tmz:" + this._tmz + "\r\n").Append("TmzHour:" + this._tmzHour + "\r\n")
                .Append("TmzMin:" + this._tmzMin + "\r\n").Append("Summer:" + this._summer + "\r\n")
                .Append("*** CalbetoSenderInfo ↑ ***\r\n");
            return strBuilder.ToString();
        }

        #endregion
    }
}
