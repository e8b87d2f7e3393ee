/*
 * Parses one received alarm packet into basic, extended and sender-information parts, then derives
 * an alarm kind and a channel list from them. The constructor first classifies the raw bytes in
 * GetMessageType, by content and then by length. It builds the part objects for that layout and
 * validates each with IsOk in order. It then resolves the kind with GetKind and fills the channel
 * collection through SetChannels. Any failure ends in InvalidReceivedDataException, so a
 * constructed instance always has all three parts, a kind and at least one channel. The static BCD
 * and byte-order helpers at the end are also used by the part classes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SyteTix;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラーム電文
    /// アラーム基本電文
    /// 拡張電文
    /// 送信者情報電文
    /// VI電文
    /// </summary>
    public class CalbetoAlarmData
    {
        #region メンバ変数

        /// <summary>
        /// 基本アラーム電文
        /// </summary>
        private CalbetoBaseMsg _baseMsg;

        /// <summary>
        /// 拡張アラーム電文
        /// </summary>
        private CalbetoExtMsg _extMsg;

        /// <summary>
        /// 送信装置情報電文
        /// </summary>
        private CalbetoSenderInfo _senderInfo;

        /// <summary>
        /// チャンネルコレクション
        /// </summary>
        private System.Collections.ObjectModel.Collection<short> _channels = new System.Collections.ObjectModel.Collection<short>();

        /// <summary>
        /// アラーム種別
        /// </summary>
        private CalbetoKind _kind;

        /// <summary>
        /// 受信メッセージ種別
        /// </summary>
        private MessageType _messageType;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="receivedData">受信データ</param>
        public CalbetoAlarmData(byte[] receivedData, Dictionary<string, AlarmEquipmentInfo> equipmentInfoTable)
        {
            // reason starts as BadFormat and is changed only for the unmatched-equipment,
            // bad-category and bad-message-id failures. Every other failure is reported as
            // BadFormat with a descriptive text.
            string errMsg;
            InvalidReceivedDataReason reason = InvalidReceivedDataReason.BadFormat;
            // The layout decides which part constructors are used. An Error layout goes to the
            // default branch.
            this._messageType = GetMessageType(receivedData);

            // 電文の種別毎に処理
            switch (this._messageType)
            {
                case MessageType.Base:// 基本電文
                    // A 20-byte packet has only the basic record, so the sender is identified by
                    // looking up its IP address in the equipment table.
                    this._baseMsg = new CalbetoBaseMsg(receivedData);

                    // 機種情報
                    string ipAddress = this._baseMsg.IPAddress;

                    // Equipment null check
                    foreach (var values in equipmentInfoTable)
                    {
                        // The first entry whose IPAddress equals the packet's address wins. Its
                        // dictionary key is passed as the sender's MAC address, and the
                        // parameterless CalbetoExtMsg supplies empty text. The resulting channel
                        // is therefore the fixed camera number 1 set by that CalbetoSenderInfo
                        // constructor.
                        if (ipAddress == values.Value.IPAddress)
                        {
                            this._senderInfo = new CalbetoSenderInfo(values.Key);
                            this._extMsg = new CalbetoExtMsg();
                            this._kind = this.GetKind(MessageType.Base);
                            this.SetChannels(this._kind, this._senderInfo.CameraNo, this._extMsg.MsgData);
                            return;
                        }
                    }

                    // No entry matched, so the exception carries the address text and
                    // NoMatchEquipment.
                    errMsg = "IPADDRESS:" + ipAddress;
                    reason = InvalidReceivedDataReason.NoMatchEquipment;
                    break;

                case MessageType.BaseAndSenderInfo:
                    this._baseMsg = new CalbetoBaseMsg(receivedData);
                    // Only the sender part is validated in this layout; the basic record's
                    // extended-message flag is not checked. The extended part is again the empty
                    // placeholder, and the kind is always Alarm.
                    this._senderInfo = new CalbetoSenderInfo(receivedData);

                    if (this._senderInfo.IsOk())
                    {
                        this._extMsg = new CalbetoExtMsg();
                        this._kind = this.GetKind(MessageType.BaseAndSenderInfo);
                        this.SetChannels(this._kind, this._senderInfo.CameraNo, this._extMsg.MsgData);
                        return;
                    }
                    errMsg = "Sender Info NG";
                    break;

                case MessageType.All:
                    // In the full layout each part is parsed and validated only after the previous
                    // one passes. The error text therefore names the first part that failed.
                    this._baseMsg = new CalbetoBaseMsg(receivedData);
                    if (this._baseMsg.IsOk())
                    {
                        this._extMsg = new CalbetoExtMsg(receivedData);
                        if (this._extMsg.IsOk())
                        {
                            this._senderInfo = new CalbetoSenderInfo(receivedData);
                            if (this._senderInfo.IsOk())
                            {
                                this._kind = this.GetKind(MessageType.All);
                                // Only these four kinds go on to channel resolution. BadCategory
                                // and BadMessageId from GetKind get their own reasons. Any other
                                // kind found in the category table is also reported as a message
                                // ID error.
                                if (this._kind == CalbetoKind.Alarm || this._kind == CalbetoKind.Emergency || this._kind == CalbetoKind.Invalid || this._kind == CalbetoKind.Delete)
                                {
                                    // IsCameraNoOk reads the kind through the Kind property, so it
                                    // must run after _kind has been assigned above.
                                    if (this.IsCameraNoOk())
                                    {
                                        // SetChannels can fail only for Emergency, when the
                                        // message text is neither EMERGENCY nor a nonzero 8- or
                                        // 16-digit hex mask.
                                        if (this.SetChannels(this._kind, this._senderInfo.CameraNo, this._extMsg.MsgData))
                                        {
                                            return;
                                        }
                                        errMsg = "Channel NG";
                                    }
                                    else
                                    {
                                        errMsg = "Camera No NG";
                                    }
                                }
                                else if (this._kind == CalbetoKind.BadCategory)
                                {
                                    errMsg = "Category NG";
                                    reason = InvalidReceivedDataReason.BadCategory;
                                }
                                else
                                {
                                    errMsg = "MessageId NG";
                                    reason = InvalidReceivedDataReason.BadMessageId;
                                }
                            }
                            else
                            {
                                errMsg = "Sender Info NG";
                            }
                        }
                        else
                        {
                            errMsg = "Ext Message NG";
                        }
                    }
                    else
                    {
                        errMsg = "Base Message NG";
                    }
                    break;

                //###########################################################################################################################
                //###                                                         VI similation                                               ###
                //###########################################################################################################################
                case MessageType.VI:
                    int eqId;//AuEquipmentId
                    int camCh;//AuCameraId
                    
                    // In the text form, each part is synthesised instead of read from bytes. The
                    // basic part resolves the equipment ID and camera channel from the table and
                    // hands them back through out parameters, and the sender part then uses them.
                    this._baseMsg = new CalbetoBaseMsg(receivedData, equipmentInfoTable, out eqId, out camCh);
                    if (this._baseMsg.IsOk())
                    {
                        this._extMsg = new CalbetoExtMsg(receivedData, equipmentInfoTable);
                        if (this._extMsg.IsOk())
                        {
                            this._senderInfo = new CalbetoSenderInfo(receivedData, equipmentInfoTable, eqId, camCh);
                            if (this._senderInfo.IsOk())
                            {
                                // GetKind is called with MessageType.All, so the synthesised
                                // category and message ID go through the same category-table
                                // lookup as a binary full packet.
                                this._kind = this.GetKind(MessageType.All);
                                if (this._kind == CalbetoKind.Alarm || this._kind == CalbetoKind.Emergency || this._kind == CalbetoKind.Invalid || this._kind == CalbetoKind.Delete)
                                {
                                    if (this.IsCameraNoOk())
                                    {
                                        if (this.SetChannels(this._kind, this._senderInfo.CameraNo, this._extMsg.MsgData))
                                        {
                                            return;
                                        }
                                        errMsg = "Channel NG";
                                    }
                                    else
                                    {
                                        errMsg = "Camera No NG";
                                    }
                                }
                                else if (this._kind == CalbetoKind.BadCategory)
                                {
                                    errMsg = "Category NG";
                                    reason = InvalidReceivedDataReason.BadCategory;
                                }
                                else
                                {
                                    errMsg = "MessageId NG";
                                    reason = InvalidReceivedDataReason.BadMessageId;
                                }
                            }
                            else
                            {
                                errMsg = "Sender Info NG";
                            }
                        }
                        else
                        {
                            errMsg = "Ext Message NG";
                        }
                    }
                    else
                    {
                        errMsg = "Base Message NG";
                    }
                    break;

                //###########################################################################################################################
                //###                                                         VI similation                                               ###
                //###########################################################################################################################

                default:
                    // GetMessageType returned Error, meaning the length matched none of the binary
                    // layouts.
                    errMsg = "Length NG";
                    break;
            }
            // Every failed branch reaches this throw, and every successful path returns before it.
            throw new InvalidReceivedDataException(errMsg, reason, 0, 0);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 拡張メッセージからアラーム種別を取得
        /// </summary>
        /// <returns></returns>
        private CalbetoKind GetKind(MessageType msgType)
        {
            CalbetoKind kind;

            // The short layouts carry no category, so they always resolve to Alarm. Only the full
            // layout consults AlarmCategoryManager, and it requires _extMsg to be set already.
            switch (msgType)
            {
                case MessageType.Base:
                    kind = CalbetoKind.Alarm;
                    break;

                case MessageType.BaseAndSenderInfo:
                    kind = CalbetoKind.Alarm;
                    break;

                case MessageType.All:
                    kind = CalbetoKind.BadMessageId;
                    // The kind starts as BadMessageId, so a known category whose ranges do not
                    // cover MsgId stays an error. The first range with Min <= MsgId <= Max
                    // supplies the kind, so overlapping ranges resolve to whichever the table
                    // yields first. Example: if one range covers 0-9 as Alarm, MsgId 5 gives
                    // Alarm, while MsgId 12 with no covering range stays BadMessageId.
                    if (AlarmCategoryManager.Instance.ContainsCategoryKey(this._extMsg.Category))
                    {
                        foreach (KeyValuePair<int, AlarmCategoryManager.RangeData> values in AlarmCategoryManager.Instance.GetRangeTable(this._extMsg.Category))
                        {
                            if (values.Value.Min <= this._extMsg.MsgId && this._extMsg.MsgId <= values.Value.Max)
                            {
                                kind = values.Value.Kind;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // The category is not registered at all.
                        kind = CalbetoKind.BadCategory;
                    }
                    break;

                default:
                    // The constructor never passes VI or Error here, because its VI branch calls
                    // with All.
                    kind = CalbetoKind.Error;
                    break;
            }

            return kind;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 基本アラーム電文
        /// </summary>
        public CalbetoBaseMsg BaseMsg
        {
            get { return this._baseMsg; }
        }

        /// <summary>
        /// 拡張アラーム電文
        /// </summary>
        public CalbetoExtMsg ExtMsg
        {
            get { return this._extMsg; }
        }

        /// <summary>
        /// 送信装置情報電文
        /// </summary>
        public CalbetoSenderInfo SenderInfo
        {
            get { return this._senderInfo; }
        }

        /// <summary>
        /// カテゴリ(基本アラーム電文の拡張メッセージ)
        /// </summary>
        public int Category
        {
            // In the Base and BaseAndSenderInfo layouts the extended part is the placeholder, so
            // Category and MsgId read 0 and Message reads an empty string.
            get { return this._extMsg.Category; }
        }

        /// <summary>
        /// メッセージID(基本アラーム電文の拡張メッセージ)
        /// </summary>
        public byte MsgId
        {
            get { return this._extMsg.MsgId; }
        }

        /// <summary>
        /// 受信メッセージ種別(基本のみ or 基本と送信装置の組み合わせ or 全て)
        /// </summary>
        public MessageType ReceiveMessageType
        {
            get { return this._messageType; }
        }

        /// <summary>
        /// 送信装置MAC address(送信装置情報の拡張メッセージ)
        /// </summary>
        public string MacAddress
        {
            get { return this._senderInfo.MacAddress; }
        }

        /// <summary>
        /// アラーム受信網内カメラ番号(送信装置情報の拡張メッセージ)
        /// </summary>
        public System.Collections.ObjectModel.Collection<short> Channels
        {
            get { return this._channels; }
        }

        /// <summary>
        /// 受信メッセージ内容(基本アラーム電文の拡張メッセージ)
        /// </summary>
        public string Message
        {
            get { return this._extMsg.MsgData; }
        }

        /// <summary>
        /// アラーム種別
        /// </summary>
        public CalbetoKind Kind
        {
            get { return this._kind; }
        }

        /// <summary>
        /// アラーム発生理由
        /// </summary>
        public byte AlarmReason
        {
            get
            {
                // The short layouts report the basic record's reason byte directly. The full and
                // VI layouts pass it through only when the extended category is 0x02 and the
                // message ID is 0, and otherwise return 0. A VI packet always has category 0x100,
                // so it always yields 0.
                if (this._messageType == MessageType.Base || this._messageType == MessageType.BaseAndSenderInfo)
                {
                    return this._baseMsg.AlarmType;
                }
                else
                {
                    if (this._extMsg.Category == 0x02 && this._extMsg.MsgId == 0)
                    {
                        return this._baseMsg.AlarmType;
                    }
                    else
                    {
                        return 0;
                    }
                }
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
            // This dereferences all three parts, which every successfully constructed instance
            // has.
            StringBuilder strBuilder = new StringBuilder(base.ToString());
            strBuilder.Append("*** CalbetoAlarmData ↓ ***\r\n")
                .Append(this._baseMsg.ToString())
                .Append(this._extMsg.ToString())
                .Append(this._senderInfo.ToString());
            for (int i = 0; i < this._channels.Count; i++)
            {
                strBuilder.Append("channel:" + this._channels[i] + "\r\n");
            }
            strBuilder.Append("Kind:" + this.Kind + "\r\n");
            strBuilder.Append("*** CalbetoAlarmData ↑ ***\r\n");
            return strBuilder.ToString();
        }

        #endregion

        #region 静的メソッド

        private static MessageType GetMessageType(byte[] receivedData)
        {
            // The whole packet is decoded as ASCII first. Any packet containing all three key
            // texts is treated as VI whatever its length, and the length tests are never reached.
            string vimsg = System.Text.Encoding.ASCII.GetString(receivedData);
            
            //Check and return VI message
            if (vimsg.Contains("cmd=") && vimsg.Contains("cameraID=") && vimsg.Contains("macAddr="))
            {
                return MessageType.VI;
            }

            // 不定長のEX'layerの場合 
            int baseMsgDataSize = CalbetoBaseMsg.DataSize;

            // Length alone separates the binary layouts: 20 bytes is Base, 44 (20+24) is
            // BaseAndSenderInfo, and 32 or more is All. Because the equality test comes first, a
            // 44-byte packet is never All. Lengths below 20 and 21-31 give Error.
            if (receivedData.Length == baseMsgDataSize)
            {
                return MessageType.Base; // 基本アラーム電文
            }
            else if (receivedData.Length == baseMsgDataSize + CalbetoSenderInfo.DataSize)
            {
                return MessageType.BaseAndSenderInfo; // 基本アラーム電文 + 送信装置情報
            }
            else if (receivedData.Length >= baseMsgDataSize + CalbetoExtMsg.MinDataSize)
            {
                return MessageType.All; // 基本アラーム電文 + 拡張アラーム電文 + 送信装置情報
            }
            return MessageType.Error;
        }

        /// <summary>
        /// アラーム発生未接続を確認
        /// </summary>
        /// <returns>true:OK / false:NG</returns>
        private bool IsCameraNoOk()
        {
            // 出力装置異常
            if (this.Kind == CalbetoKind.Invalid)
            {
                // Invalid is accepted for any camera number.
                return true;
            }

            // 出力装置設定解除
            if (this.Kind == CalbetoKind.Emergency)
            {
                // Emergency requires camera number 0, because SetChannels takes its channels from
                // the message text.
                if (this._senderInfo.CameraNo == 0)
                {
                    return true;
                }
            }
            else
            {
                // Other kinds need a nonzero camera number. Category 253 is the one exception and
                // is accepted even with camera 0.
                if (this._senderInfo.CameraNo != 0)
                {
                    return true;
                }
                if (this._extMsg.Category == 253)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 緊急用アラームのチャンネルフラグを取得
        /// </summary>
        /// <param name="message">拡張メッセージの文字列</param>
        /// <returns>チャンネルフラグ</returns>
        private static ulong GetEmergencyChannelFlag(string message)
        {
            // The message is read as hex digits, most significant first. Each character shifts the
            // accumulator left by four bits and ORs in its nibble, and any non-hex character
            // counts as 0. Example: "0000000A" gives 0xA. Beyond 16 characters, the earliest
            // digits are shifted out of the 64-bit value.
            ulong channelBits = 0;

            byte[] utf8ByteData = System.Text.Encoding.ASCII.GetBytes(message);
            for (int i = 0; i < utf8ByteData.Length; i++)
            {
                channelBits <<= 4;
                ulong digit = utf8ByteData[i];

                if (0x30 <= digit && digit <= 0x39 )
                {
                    digit -= 0x30; // '0'
                }
                else if (0x41 <= digit && digit <= 0x46) // 'A' - 'F'
                {
                    digit = 0x0A + digit - 0x41;
                }
                else if (0x61 <= digit && digit <= 0x66) // 'a' - 'f'
                {
                    digit = 0x0A + digit - 0x61;
                }
                else
                {
                    digit = 0;
                }
                channelBits |= digit;
            }

            return channelBits;
        }

        /// <summary>
        /// 受信データにチャンネルを追加
        /// </summary>
        /// <param name="alarmKind">アラーム種別</param>
        /// <param name="cameraNo">カメラ番号</param>
        /// <param name="message">拡張メッセージ</param>
        /// <returns>true:OK / false:NG(メッセージIDが正しくない)</returns>
        private bool SetChannels(CalbetoKind alarmKind, UInt16 cameraNo, string message)
        {
            if (alarmKind == CalbetoKind.Emergency)
            {
                // The exact text EMERGENCY selects channel 1 alone.
                if (message == "EMERGENCY")
                {
                    this._channels.Add(1);
                    return true;
                }
                int maxCh = 0;
                // Only 8 or 16 hex digits are valid, giving 32 or 64 channel bits. Any other
                // length fails the packet.
                switch (message.Length)
                {
                    case 8:
                        maxCh = 32;
                        break;

                    case 16:
                        maxCh = 64;
                        break;

                    default:
                        return false;
                }
                ulong channelBits = GetEmergencyChannelFlag(message);

                // Bit n, counted from the least significant bit, becomes channel n+1. Example:
                // "00000005" sets bits 0 and 2, so channels 1 and 3 are added. An all-zero mask
                // adds nothing and returns false.
                for (short index = 0; index < maxCh; index++)
                {
                    if (0 < (channelBits & 0x1))
                    {
                        this._channels.Add((short)(index + 1));
                    }
                    channelBits >>= 1;
                }
                return 0 < this._channels.Count;
            }
            else
            {
                // Convert.ToInt16 throws OverflowException for camera numbers above 32767.
                this._channels.Add(Convert.ToInt16(cameraNo));
                return true;
            }
        }

        /// <summary>
        /// BCDコードから10進変換を行う
        /// </summary>
        /// <param name="value">BCDデータ</param>
        /// <returns>10進数に変換したデータ</returns>
        public static int BcdToDec(byte value)
        {
            int a;
            // The byte is formatted as lowercase hex and those digits are parsed as decimal, so
            // packed BCD 0x25 becomes "25" and then 25. A byte with a nibble above 9, such as
            // 0x2A, gives "2a", which fails to parse and returns 0.
            if (int.TryParse(value.ToString("x", System.Globalization.CultureInfo.InvariantCulture.NumberFormat), out a))
            {
                return a;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// エンディアン変換メソッド
        /// </summary>
        /// <param name="value">32bit値</param>
        /// <returns>エンディアン変換した値</returns>
        public static UInt32 ChangeEndian(UInt32 value)
        {
            // BitConverter uses the machine's byte order, and reversing the bytes swaps it.
            // Example: 0x12345678 becomes 0x78563412.
            byte[] buff = BitConverter.GetBytes(value);
            Array.Reverse(buff);
            return BitConverter.ToUInt32(buff, 0);
        }

        /// <summary>
        /// エンディアン変換処理
        /// </summary>
        /// <param name="value">16bit値</param>
        /// <returns>エンディアン変換した値</returns>
        public static UInt16 ChangeEndian(UInt16 value)
        {
            // This is the same swap for 16 bits: 0x1234 becomes 0x3412. The part classes apply it
            // to BitConverter reads, so big-endian packet fields come out right on a little-endian
            // machine.
            byte[] buff = BitConverter.GetBytes(value);
            Array.Reverse(buff);
            return BitConverter.ToUInt16(buff, 0);
        }

        #endregion

    }
}
