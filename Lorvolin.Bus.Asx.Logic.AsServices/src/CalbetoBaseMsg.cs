/*
 * Holds the 20-byte basic alarm record, either read field by field from a binary packet or
 * synthesised from a comma-separated text packet. The binary constructor maps fixed offsets: four
 * address bytes, a big-endian log number, six BCD date and time bytes, then single bytes for
 * reason, camera, padding, flags and image settings. The text constructor finds the camera through
 * the database and the equipment table, and fills the same fields with the current local time and
 * fixed defaults. IsOk only tests the extended-message flag, and Gmt decodes the BCD date fields
 * each time it is read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SyteTix;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// メンバーシップ基本アラーム電文
    /// 
    /// アラームデータ(20byte)\n
    /// +-03-4-----+-5-6-7-8-9-10-11-12-13-141516171819-+\n
    /// |IPADDRESS | MM DD YY HH MM SS |AT| CH  |FLAG |\n
    /// +----------+-------------------+--+-----+-----+
    /// </summary>
    public class CalbetoBaseMsg
    {
        #region const

        /// <summary>
        /// 電文データ長
        /// </summary>
        public const int DataSize = 20;

        #endregion

        #region メンバ変数

        /// <summary>
        /// [バイト数：4]警報発生機器のIPアドレス
        /// </summary>
        private string _ipAddress;
        /// <summary>
        /// [バイト数：2]入力装置宛アラームログ番号
        /// </summary>
        private UInt16 _logNo;
        /// <summary>
        /// [バイト数：1]GMTの年の西暦下2桁
        /// </summary>
        private byte _year;
        /// <summary>
        /// [バイト数：1]GMTの月の2桁
        /// </summary>
        private byte _month;
        /// <summary>
        /// [バイト数：1]GMTの日の2桁
        /// </summary>
        private byte _day;
        /// <summary>
        /// [バイト数：1]GMTの時の2桁
        /// </summary>
        private byte _hour;
        /// <summary>
        /// [バイト数：1]GMTの分の2桁
        /// </summary>
        private byte _minutes;
        /// <summary>
        /// [バイト数：1]GMTの秒の2桁
        /// </summary>
        private byte _second;
        /// <summary>
        /// [バイト数：1]警報発生理由(0x01:端末数
        /// </summary>
        private byte _alarmType;
        /// <summary>
        /// [バイト数：1]カメラ番号(01～32)
        /// </summary>
        private byte _cameraNo;
        /// <summary>
        /// [バイト数：1]予備
        /// </summary>
        private byte _padding;
        /// <summary>
        /// [バイト数：1]拡張メッセージフラグ(何かを立てて送信するかも)
        /// </summary>
        private byte _extendMsgFlag;
        /// <summary>
        /// [バイト数：1]画像データ(MJPEG)フラグ(未実装)
        /// </summary>
        private byte _imageFlag;
        /// <summary>
        /// [バイト数：1]メッセージに添付する画像の枚数(1～4)(未実装)
        /// </summary>
        private byte _imageNum;
        /// <summary>
        /// [バイト数：1]メッセージに添付する画像のフレームレート(1～15)(未実装)
        /// </summary>
        private byte _frameRate;
        /// <summary>
        /// [バイト数：1]アラーム検出時刻より以前の画像の枚数(1～3)(未実装)
        /// </summary>
        private byte _beforeNum;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="receivedData">受信データ</param>
        /// <exception cref="ArgumentNullException">引数がnullの場合に発生する</exception>
        public CalbetoBaseMsg(byte[] receivedData)
        {
            if (receivedData == null)
            {
                throw new ArgumentNullException("receivedData");
            }

            // At least 20 bytes are required; a shorter array throws as soon as an offset past its
            // end is read. Each address byte is written in decimal and the four are joined with
            // dots.
            this._ipAddress = string.Format(null, "{0}.{1}.{2}.{3}", receivedData[0], receivedData[1], receivedData[2], receivedData[3]);
            // Bytes 4-5 are stored big-endian. BitConverter reads them in machine order, and
            // ChangeEndian swaps them.
            this._logNo = CalbetoAlarmData.ChangeEndian(BitConverter.ToUInt16(receivedData, 4));
            this._year = receivedData[6];
            this._month = receivedData[7];
            this._day = receivedData[8];
            this._hour = receivedData[9];
            this._minutes = receivedData[10];
            this._second = receivedData[11];
            this._alarmType = receivedData[12];
            this._cameraNo = receivedData[13];
            this._padding = receivedData[14];
            this._extendMsgFlag = receivedData[15];
            this._imageFlag = receivedData[16];
            this._imageNum = receivedData[17];
            this._frameRate = receivedData[18];
            this._beforeNum = receivedData[19];
        }

        //###########################################################################################################################
        //###                                                         VI similation                                               ###
        //###########################################################################################################################

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="receivedData">受信データ</param>
        /// <exception cref="ArgumentNullException">引数がnullの場合に発生する</exception>
        public CalbetoBaseMsg(byte[] receivedData, Dictionary<string, AlarmEquipmentInfo> equipmentInfoTable, out int equipmentId, out int cameraCh)
        {
            if (receivedData == null)
            {
                throw new ArgumentNullException("receivedData");
            }

            // The text packet is split on commas and each field is trimmed. cmd is expected in the
            // first field and cameraID in the second, so a packet with fewer than two fields
            // throws IndexOutOfRangeException.
            string[] sTemp = System.Text.Encoding.ASCII.GetString(receivedData).Split(',');
            string msg = "";
            string cameraID = "";
            equipmentId = 0;
            cameraCh = 0;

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

            //get CameraID
            if (sTemp[1].Contains("cameraID="))
            {
                cameraID = sTemp[1].Replace("cameraID=", "");
            }

            //Get Ip Address
            Lorvolin.Bus.Asx.Logic.AsDB.Camera camera = new Bus.Asx.Logic.AsDB.Camera();
            // int.Parse throws if the second field lacks the cameraID= key or its value is not
            // numeric, because cameraID then stays empty or invalid.
            int id = camera.GetCameraID(int.Parse(cameraID));

            foreach (var values in equipmentInfoTable)
            {
                // Channels are probed from 1 upward until ContainsCameraChannel returns false. The
                // break leaves only the channel loop, so later equipment entries are still scanned
                // and a later match overwrites the address, channel and equipment ID. With no
                // match, _ipAddress stays null and both out values stay 0.
                for (short ch = 1; values.Value.ContainsCameraChannel(ch); ch++)
                {
                    if (values.Value.GetCameraId(ch) == id)
                    {
                        this._ipAddress = values.Value.IPAddress;
                        cameraCh = ch;
                        equipmentId = values.Value.EquipmentId;
                        break;
                    }
                }
            }

            //logNo
            this._logNo = 0;

            //DataTime
            DateTime dt = DateTime.Now;
            int int_year; ;
            // The local clock time is packed into BCD, and the year is stored as its offset from
            // 2000. Example: 14:37 is stored as hour 0x14 and minute 0x37.
            int_year = Math.Abs(dt.Year - 2000);
            this._year = DateToBCD(int_year);
            this._month = DateToBCD(dt.Month);
            this._day = DateToBCD(dt.Day);
            this._hour = DateToBCD(dt.Hour);
            this._minutes = DateToBCD(dt.Minute);
            this._second = DateToBCD(dt.Second);

            //alarmType
            switch (msg)
            {
                // VMD maps to reason 0x02, and every other command maps to 0x01.
                case "VMD":
                    this._alarmType = 0x02;
                    break;

                default:
                    this._alarmType = 0x01;
                    break;
            }

            //cameraNo
            this._cameraNo = DateToBCD(cameraCh);

            //Padding
            this._padding = 0x00;

            //extendMsgFlag
            this._extendMsgFlag = 0x80;

            //imageFlag
            this._imageFlag = 0x00;

            //imageNum
            this._imageNum = 0x00;
            
            //frameRate
            this._frameRate = 0x00;

            //beforeNum
            this._beforeNum = 0x00;
        }


        /// <summary>
        /// Packs a value into two decimal nibbles: 37 becomes 3&lt;&lt;4|7 = 0x37. Only 0-99 gives
        /// valid BCD.
        /// </summary>
        private byte DateToBCD(int number)
        {
            int ten = number / 10;
            int one = number % 10;
            return (byte)(ten << 4 | one);
        }

        //###########################################################################################################################
        //###                                                         VI similation                                               ###
        //###########################################################################################################################

        #endregion

        #region メソッド

        /// <summary>
        /// 警報発生理由
        /// </summary>
        /// <returns>true:可 / false:不可</returns>
        public bool IsOk()
        {
            return this.DoesExistExtendMsg();
        }

        /// <summary>
        /// 拡張メッセージフラグ
        /// </summary>
        /// <returns>true:拡張メッセージ有 / false:拡張メッセージ無</returns>
        public bool DoesExistExtendMsg()
        {
            // Bit 7 (0x80) of the flag byte decides the result; all other bits are ignored.
            return 0 < (this._extendMsgFlag & 0x80);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// IPアドレス(文字列)(IPv4だけ)
        /// </summary>
        public string IPAddress
        {
            get { return this._ipAddress; }
        }

        /// <summary>
        /// 警報発生理由
        /// </summary>
        public byte AlarmType
        {
            get { return this._alarmType; }
        }

        /// <summary>
        /// GMT
        /// </summary>
        public DateTime Gmt
        {
            get
            {
                // Each field is decoded with BcdToDec, and an invalid BCD byte becomes 0. A month
                // or day of 0 then makes the DateTime constructor throw
                // ArgumentOutOfRangeException. Example: month byte 0x12 becomes 12.
                int year = 2000 + CalbetoAlarmData.BcdToDec(this._year);
                return new DateTime(year, CalbetoAlarmData.BcdToDec(this._month), CalbetoAlarmData.BcdToDec(this._day), 
                    CalbetoAlarmData.BcdToDec(this._hour), CalbetoAlarmData.BcdToDec(this._minutes), CalbetoAlarmData.BcdToDec(this._second));
            }
        }

        /// <summary>
        /// デバイスで割り当てられたカメラ番号
        /// </summary>
        public byte CameraNo
        {
            get { return this._cameraNo; }
        }

        #endregion

        #region 演算子のオーバーロード

        /// <summary>
        /// このインスタンスの文字列表現を取得
        /// </summary>
        /// <returns>このインスタンスの文字列表現</returns>
        public override string ToString()
        {
            // Fields are printed as plain decimal bytes, so BCD values show their raw numbers:
            // month 0x12 appears as 18.
            StringBuilder strBuilder = new StringBuilder(base.ToString());
            strBuilder.Append("*** CalbetoBaseMsg ↓ ***\r\n").Append("IpAddress:" + this._ipAddress + "\r\n")
                .Append("LogNo:" + this._logNo + "\r\n").Append("Year:" + this._year + "\r\n")
                .Append("Month:" + this._month + "\r\n").Append("Day:" + this._day + "\r\n")
                .Append("Hour:" + this._hour + "\r\n").Append("Minuites:" + this._minutes + "\r\n")
                .Append("Second:" + this._second + "\r\n").Append("AlarmType:" + this._alarmType + "\r\n")
                .Append("CameraNo:" + this._cameraNo + "\r\n").Append("Padding:" + this._padding + "\r\n")
                .Append("ExtendMsgFlag:" + this._extendMsgFlag + "\r\n").Append("ImageFlag:" + this._imageFlag + "\r\n")
                .Append("ImageNum:" + this._imageNum + "\r\n").Append("FrameRate:" + this._frameRate + "\r\n")
                .Append("BeforeNum:" + this._beforeNum + "\r\n")
                .Append("*** CalbetoBaseMsg ↑ ***\r\n");
            return strBuilder.ToString();
        }

        #endregion

    }
}
