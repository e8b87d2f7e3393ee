/*
 * Listens on the TCP port from the system settings and treats each accepted connection as one
 * message. A message is read until the peer closes, the size cap is reached, or the 5-second
 * receive timeout fires. Receive builds CalbetoAlarmData from the bytes, finds the sender by
 * normalized MAC address in a table built from the registered equipment and cameras, drops NOP
 * alarms, and sets the popup flag and log message. It then offers the result to each of three
 * processors. Initialize loads the alarm definition managers once, then calls
 * InitializeWhileStarting, which can run again later to rebuild the table and reopen the listener;
 * _syncRoot guards the listener across these paths.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Services;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using SyteTix;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// 警報受信サービス (ASM300AlarmServices): receives the alarm and error messages that devices
    /// send over TCP to the port of the system settings (one message per connection), parses them
    /// (CalbetoAlarmData), fills ReceivedDataInfo from the registered devices and the alarm message
    /// files, and hands it to the alarm processors.
    /// </summary>
    public class LorvolinAlarmReceiver : IServiceExecutor
    {
        /// <summary>
        /// ログDB登録の同期オブジェクト
        /// </summary>
        public static readonly object SyncObjectForAddLog = new object();

        /// <summary>
        /// 1メッセージの最大長 (基本 + 拡張 + 送信装置情報)
        /// </summary>
        private const int MaxMessageSize = CalbetoBaseMsg.DataSize + CalbetoExtMsg.MaxDataSize + CalbetoSenderInfo.DataSize;

        /// <summary>
        /// 受信タイムアウト(ms)
        /// </summary>
        private const int ReceiveTimeout = 5000;

        private readonly string _name;
        private readonly ManualResetEvent _stopEvent = new ManualResetEvent(false);
        /// <summary>
        /// Guards _listener so Execute never calls Pending or AcceptTcpClient while
        /// InitializeWhileStarting or Stop is stopping or replacing it.
        /// </summary>
        private readonly object _syncRoot = new object();
        /// <summary>
        /// volatile because Execute's thread sets it and IsEnd reads it from another thread.
        /// </summary>
        private volatile bool _isEnd;
        /// <summary>
        /// null whenever reception is off, the port is not positive, or Stop has run; Execute then
        /// only idles.
        /// </summary>
        private TcpListener _listener;
        /// <summary>
        /// Replaced as a whole reference by InitializeWhileStarting, never edited in place, so a
        /// message being handled uses one complete table.
        /// </summary>
        private Dictionary<string, AlarmEquipmentInfo> _equipmentInfoTable = new Dictionary<string, AlarmEquipmentInfo>();
        /// <summary>
        /// Every message is offered to all three processors in this order, and each one whose
        /// CanProcess returns true handles it.
        /// </summary>
        private readonly IAlarmProcessor[] _processors = new IAlarmProcessor[] { new AlarmNotificationProcessor(), new ErrorNotificationProcessor(), new DeleteNotificationProcessor() };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">サービス名</param>
        public LorvolinAlarmReceiver(string name)
        {
            _name = name;
        }

        /// <summary>
        /// サービス名
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// 初期化: アラームファイル、機器情報、受信設定を読み込み受信を開始する
        /// </summary>
        public void Initialize(string[] executeArgs)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LorvolinAlarmReceiver.Initialize()");
            // These four managers are loaded only here, so a later InitializeWhileStarting does
            // not reload alarm categories, messages, masking or NOP settings.
            AlarmCategoryManager.Instance.Load();
            AlarmLogMessageManager.Instance.Load();
            AlarmMaskingManager.Instance.Load();
            AlarmNopManager.Instance.Load();
            InitializeWhileStarting();
        }

        /// <summary>
        /// 起動中の再初期化 (設定変更時): 機器情報と受信設定を読み直し、受信ポートを開き直す
        /// </summary>
        public void InitializeWhileStarting()
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LorvolinAlarmReceiver.InitializeWhileStarting()");

            // The table is built before taking the lock, so the database reads do not hold up the
            // accept loop.
            Dictionary<string, AlarmEquipmentInfo> table = LoadEquipmentInfoTable();

            SystemSettingModel setting;
            bool receive = false;
            int portNo = 0;
            using (SystemSetting systemSetting = new SystemSetting())
            {
                // If the settings cannot be read, receive stays false and the port stays 0, so the
                // old listener is closed and no new one is opened.
                if (systemSetting.GetSystemSetting(out setting) == 0)
                {
                    receive = setting.OriginalAlarmReceptionFlag;
                    portNo = setting.OriginalPortNo;
                }
            }

            lock (_syncRoot)
            {
                _equipmentInfoTable = table;
                // The old listener is stopped before the new one starts, so the same port number
                // can be bound again.
                if (_listener != null)
                {
                    _listener.Stop();
                    _listener = null;
                }
                // Both conditions must hold; for example, reception on with port 0 leaves no
                // listener and Execute only polls.
                if (receive && 0 < portNo)
                {
                    TcpListener listener = new TcpListener(IPAddress.Any, portNo);
                    // If Start throws, the exception leaves this method after the old listener has
                    // already been cleared, so no port is open.
                    listener.Start();
                    _listener = listener;
                }
            }
            APLog.Print("LorvolinAlarmReceiver", APLog.LogLevel.Information, "受信:" + receive + " ポート:" + portNo + " 機器数:" + table.Count);
        }

        /// <summary>
        /// 受信処理: 停止されるまで接続を受け付け、1接続を1メッセージとして処理する
        /// </summary>
        public void Execute()
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LorvolinAlarmReceiver.Execute()");
            try
            {
                // WaitOne(0) checks the stop signal without blocking, once per pass.
                while (!_stopEvent.WaitOne(0))
                {
                    TcpClient client = null;
                    lock (_syncRoot)
                    {
                        // Pending is checked first, so AcceptTcpClient is called only when a
                        // connection is waiting and never blocks while holding _syncRoot.
                        if (_listener != null && _listener.Pending())
                        {
                            client = _listener.AcceptTcpClient();
                        }
                    }
                    if (client == null)
                    {
                        // With nothing waiting, the loop sleeps 100 ms or until Stop, so it polls
                        // about ten times a second.
                        _stopEvent.WaitOne(100);
                        continue;
                    }
                    using (client)
                    {
                        try
                        {
                            // Connections are handled one at a time on this thread; a silent
                            // sender can hold up the next accept for the receive timeout.
                            Receive(ReadMessage(client));
                        }
                        catch (Exception ex)
                        {
                            // Any read or processing failure is logged, the using block closes the
                            // connection, and the loop moves on.
                            APLog.Print("LorvolinAlarmReceiver", APLog.LogLevel.Error, ex.ToString());
                        }
                    }
                }
            }
            finally
            {
                _isEnd = true;
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LorvolinAlarmReceiver.Stop()");
            // The event is set before the listener is stopped, so Execute exits on its next check
            // instead of waiting for a connection.
            _stopEvent.Set();
            lock (_syncRoot)
            {
                if (_listener != null)
                {
                    _listener.Stop();
                    _listener = null;
                }
            }
        }

        /// <summary>
        /// 受信処理が終了したかどうか
        /// </summary>
        public bool IsEnd()
        {
            return _isEnd;
        }

        /// <summary>
        /// 受信メッセージを解析し、処理できるアラームプロセッサに渡す
        /// </summary>
        /// <param name="receivedData">受信データ</param>
        /// <returns>処理したかどうか (不正なデータ、破棄対象は false)</returns>
        public bool Receive(byte[] receivedData)
        {
            ReceivedDataInfo info;
            try
            {
                // MakeReceivedDataInfo throws the same exception for an unknown sender and for NOP
                // alarms, so those are dropped here with a warning and no processor is called.
                info = MakeReceivedDataInfo(new CalbetoAlarmData(receivedData, _equipmentInfoTable));
            }
            catch (InvalidReceivedDataException ex)
            {
                APLog.Print("LorvolinAlarmReceiver", APLog.LogLevel.Warning, "受信データ破棄 " + ex.Reason + ":" + ex.Message);
                return false;
            }
            APLog.Print("LorvolinAlarmReceiver", APLog.LogLevel.Debug, info.ToString());

            // Becomes true when at least one processor accepted the message; this is the return
            // value.
            bool processed = false;
            foreach (IAlarmProcessor processor in _processors)
            {
                if (processor.CanProcess(info))
                {
                    // The receiver always passes false for map.
                    processor.Process(info, false);
                    processed = true;
                }
            }
            if (!processed)
            {
                APLog.Print("LorvolinAlarmReceiver", APLog.LogLevel.Information, "処理対象外 Kind:" + info.AlarmData.Kind);
            }
            return processed;
        }

        /// <summary>
        /// 解析済みアラームに機器・カメラ、破棄・ポップアップ判定、ログメッセージを付ける
        /// </summary>
        private ReceivedDataInfo MakeReceivedDataInfo(CalbetoAlarmData alarmData)
        {
            AlarmEquipmentInfo equipment;
            // Both sides go through NormalizeMacAddress, so a colon-separated lowercase address in
            // the message matches a dash-separated uppercase one in the registry.
            if (!_equipmentInfoTable.TryGetValue(NormalizeMacAddress(alarmData.MacAddress), out equipment))
            {
                throw new InvalidReceivedDataException("MACADDRESS:" + alarmData.MacAddress, InvalidReceivedDataReason.NoMatchEquipment, 0, 0);
            }

            ReceivedDataInfo info = new ReceivedDataInfo();
            info.AlarmData = alarmData;
            info.EquipmentId = equipment.EquipmentId;
            // Adds one camera per channel, in message order; the first becomes the representative
            // camera in AlarmNotificationProcessor.
            foreach (short channel in alarmData.Channels)
            {
                info.AddCameraId(equipment.GetCameraId(channel));
            }

            string ip = alarmData.BaseMsg.IPAddress;
            // Only the first channel is used for the NOP, popup and message lookups, so the
            // message must carry at least one channel.
            ushort ch = (ushort)alarmData.Channels[0];
            // For type All or VI, the lookups are keyed by category, message id, alarm reason, IP
            // and channel; for other types, only by alarm reason, IP and channel.
            bool hasExtMsg = alarmData.ReceiveMessageType == MessageType.All || alarmData.ReceiveMessageType == MessageType.VI;
            bool nop = hasExtMsg
                ? AlarmNopManager.Instance.IsNopAlarm(alarmData.Category, alarmData.MsgId, alarmData.AlarmReason, ip, ch)
                : AlarmNopManager.Instance.IsNopAlarmForNoExtMsg(alarmData.AlarmReason, ip, ch);
            if (nop)
            {
                // NOP alarms are reported as invalid data so that Receive drops them with a
                // warning and no log row is written.
                throw new InvalidReceivedDataException("NOP", InvalidReceivedDataReason.NopAlarm, equipment.EquipmentId, ch);
            }
            info.Popup = hasExtMsg
                ? AlarmMaskingManager.Instance.IsAlarmPopup(alarmData.Category, alarmData.MsgId, alarmData.AlarmReason, ip, ch)
                : AlarmMaskingManager.Instance.IsAlarmPopupForNoExtMsg(alarmData.AlarmReason, ip, ch);

            // 機器・チャンネル別のメッセージ、無ければ共通のメッセージ
            string message = AlarmLogMessageManager.Instance.GetMessage(alarmData.Category, alarmData.MsgId, alarmData.AlarmReason, alarmData.MacAddress, (short)ch);
            if (message == null)
            {
                message = AlarmLogMessageManager.Instance.GetMessage(alarmData.Category, alarmData.MsgId, alarmData.AlarmReason, null, 0);
            }
            // When neither lookup finds a text, MsgData keeps the value it was given when the
            // message was read.
            if (message != null)
            {
                alarmData.ExtMsg.MsgData = message;
            }
            return info;
        }

        /// <summary>
        /// 登録機器の一覧から MACアドレス → 機器情報 のテーブルを作る
        /// </summary>
        private static Dictionary<string, AlarmEquipmentInfo> LoadEquipmentInfoTable()
        {
            Dictionary<string, AlarmEquipmentInfo> table = new Dictionary<string, AlarmEquipmentInfo>();
            using (EquipmentInfo eqInfo = new EquipmentInfo())
            {
                Collection<EquipmentModel> equipmentModels;
                // On a nonzero result the table stays empty, so every message is rejected as
                // NoMatchEquipment until the next reinitialization.
                if (eqInfo.GetEquipmentList(out equipmentModels) != 0)
                {
                    return table;
                }
                foreach (EquipmentModel equipmentModel in equipmentModels)
                {
                    string key = NormalizeMacAddress(equipmentModel.MacAddress);
                    // Devices without an address, or with an address already in the table, are
                    // skipped, so the first registered device with a given MAC wins.
                    if (key.Length == 0 || table.ContainsKey(key))
                    {
                        continue;
                    }
                    AlarmEquipmentInfo info = new AlarmEquipmentInfo(equipmentModel.EquipmentId, equipmentModel.IPAddress);
                    using (Camera camera = new Camera())
                    {
                        Collection<CameraModel> cameraModels;
                        // If the camera list cannot be read, the device is still added but has no
                        // channel-to-camera entries.
                        if (camera.GetCameraList(equipmentModel.EquipmentId, out cameraModels) == 0)
                        {
                            foreach (CameraModel cameraModel in cameraModels)
                            {
                                // A channel id outside the short range makes Convert.ToInt16
                                // throw, which aborts the whole table build.
                                info.AddCamera(Convert.ToInt16(cameraModel.ChannelId), cameraModel.CameraId);
                            }
                        }
                    }
                    table.Add(key, info);
                }
            }
            return table;
        }

        /// <summary>
        /// MACアドレスを電文と同じ形 (XX-XX-XX-XX-XX-XX) にする
        /// </summary>
        private static string NormalizeMacAddress(string macAddress)
        {
            if (macAddress == null)
            {
                // The empty result is the key LoadEquipmentInfoTable treats as "no address" and
                // skips.
                return "";
            }
            // Removes dash and colon separators and upper-cases the text; for example, a
            // 17-character colon form becomes 12 hex characters, which are then regrouped in
            // dash-separated pairs.
            string hex = macAddress.Replace("-", "").Replace(":", "").Trim().ToUpperInvariant();
            if (hex.Length != 12)
            {
                // Any other length is returned only stripped and upper-cased, so it can match only
                // a value that normalizes the same way.
                return hex;
            }
            return string.Join("-", hex.Substring(0, 2), hex.Substring(2, 2), hex.Substring(4, 2), hex.Substring(6, 2), hex.Substring(8, 2), hex.Substring(10, 2));
        }

        /// <summary>
        /// 1接続分のデータを相手が閉じるまで (または受信タイムアウトまで) 読む
        /// </summary>
        private static byte[] ReadMessage(TcpClient client)
        {
            // After 5000 ms without data, Read throws an IOException, which ends the message
            // below.
            client.ReceiveTimeout = ReceiveTimeout;
            NetworkStream stream = client.GetStream();
            MemoryStream data = new MemoryStream();
            byte[] buffer = new byte[MaxMessageSize];
            try
            {
                int read;
                // Stops when Read returns 0 (the peer closed) or when MaxMessageSize bytes have
                // arrived. The requested count shrinks so the total never passes the cap; for
                // example, with 10 bytes of room left, only 10 are requested.
                while (data.Length < MaxMessageSize && (read = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, MaxMessageSize - data.Length))) > 0)
                {
                    data.Write(buffer, 0, read);
                }
            }
            catch (IOException ex)
            {
                // A timeout or reset ends the message, and the bytes read so far are returned,
                // possibly none.
                APLog.Print("LorvolinAlarmReceiver", APLog.LogLevel.Debug, "受信終了:" + ex.Message);
            }
            return data.ToArray();
        }
    }
}
