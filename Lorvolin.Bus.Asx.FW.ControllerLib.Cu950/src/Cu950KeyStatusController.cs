/*
 * Filters the text messages a CU950 sends, holding one entry per pressed key in a shared
 * dictionary (key code, receive time, kind) and deciding whether each message is passed on. Keep
 * reads the first character of a message ("A" push switch, "B" joystick, "C" jog dial plus
 * shuttle) and sends it to a handler for that kind. The handlers refuse input while another kind
 * is held, drop repeats of a held key, and space out sends using the per-kind intervals and
 * next-send times. Shuttle positions are never returned by Keep; the caller polls
 * MakeShuttlingExecutionList to get them after they have been held. The caller also polls
 * MakeJogDialReleaseList and MakeTimeoutList to find stale entries, and removes them with Remove.
 */
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// CU950キー状態管理クラス
    /// </summary>
    internal class Cu950KeyStatusController
    {
        /// <summary>
        /// この時間を超えて電文が届かない場合は、Upとみなす
        /// </summary>
        private const uint TIMEOUT_KEY_CLEAR = 30000;
        /// <summary>
        /// JogDialの最低保持時間
        /// </summary>
        private const uint JOGDIAL_KEEP_TIME = 500;
        /// <summary>
        /// Shuttlingの最低保持時間
        /// </summary>
        private const uint SHUTTLING_KEEP_TIME = 500;

        /// <summary>
        /// 送出キー情報保持領域
        /// </summary>
        Dictionary<string, status> _keepDictionary;

        /// <summary>
        /// プッシュスイッチ送出可能時間
        /// </summary>
        DateTime _pushSwitchNextTime;
        /// <summary>
        /// ジョイスティック送出可能時間
        /// </summary>
        DateTime _joystickNextTime;
        /// <summary>
        /// ジョグダイアル送出可能時間
        /// </summary>
        DateTime _jogDialNextTime;
        /// <summary>
        /// シャトリング送出可能時間
        /// </summary>
        DateTime _shuttlingNextTime;


        /// <summary>
        /// Shiftキースキャン状態
        /// </summary>
        private KeyStatus _shift;
        /// <summary>
        /// Shiftキースキャン状態
        /// </summary>
        public KeyStatus Shift
        {
            // No method in this class reads this value; only the constructor and Clear write it,
            // setting it to Up.
            get { return _shift; }
            set { _shift = value; }
        }

        /// <summary>
        /// シャトルホールド状態
        /// </summary>
        private ShuttleHoldStatus _shuttleHold = ShuttleHoldStatus.Off;
        /// <summary>
        /// シャトルホールド状態
        /// </summary>
        public ShuttleHoldStatus ShuttleHold
        {
            // When On, this blocks every joystick message, every shuttle position and every
            // push-switch press except key "I". Jog dial turns are not checked against it.
            get { return _shuttleHold; }
            set { _shuttleHold = value; }
        }

        /// <summary>
        /// プッシュスイッチ送出周期(ms)
        /// </summary>
        private ushort _pushSwitchInterval;
        /// <summary>
        /// プッシュスイッチ送出周期(ms)
        /// </summary>
        public ushort PushSwitchInterval
        {
            // All four intervals stay zero until set. After a send, the interval is added to
            // DateTime.Now to give the earliest time the next send of that kind may go out.
            get { return _pushSwitchInterval; }
            set { _pushSwitchInterval = value; }
        }
        /// <summary>
        /// ジョイスティック送出周期(ms)
        /// </summary>
        private ushort _joystickInterval;
        /// <summary>
        /// ジョイスティック送出周期(ms)
        /// </summary>
        public ushort JoystickInterval
        {
            get { return _joystickInterval; }
            set { _joystickInterval = value; }
        }
        /// <summary>
        /// ジョグダイアル送出周期(ms)
        /// </summary>
        private ushort _jogdialInterval;
        /// <summary>
        /// ジョグダイアル送出周期(ms)
        /// </summary>
        public ushort JogDialInterval
        {
            get { return _jogdialInterval; }
            set { _jogdialInterval = value; }
        }
        /// <summary>
        /// シャトリング送出周期(ms)
        /// </summary>
        private ushort _shuttlingInterval;
        /// <summary>
        /// シャトリング送出周期(ms)
        /// </summary>
        public ushort ShuttlingInterval
        {
            get { return _shuttlingInterval; }
            set { _shuttlingInterval = value; }
        }


        /// <summary>
        /// シャトリングキー送出可能フラグ
        /// </summary>
        private bool _shuttlingEffectiveFlag;

        /// <summary>
        /// Cu950キー状態管理クラスコンストラクタ
        /// </summary>
        public Cu950KeyStatusController()
        {
            // The next-send times keep their default, DateTime.MinValue, which is the same value
            // Clear sets. So the first input of each kind is not held back by an interval.
            _keepDictionary = new Dictionary<string, status>();
            _shift = KeyStatus.Up;
            _shuttleHold = ShuttleHoldStatus.Off;
        }

        /// <summary>
        /// キー情報クラスクリア
        /// </summary>
        public void Clear()
        {
            // Rewinding the next-send times lets the next input of each kind pass at once.
            // Clearing the flag drops any shuttle output still pending.
            _keepDictionary.Clear();
            _shift = KeyStatus.Up;
            _shuttleHold = ShuttleHoldStatus.Off;
            _pushSwitchNextTime = DateTime.MinValue;
            _joystickNextTime = DateTime.MinValue;
            _jogDialNextTime = DateTime.MinValue;
            _shuttlingNextTime = DateTime.MinValue;
            _shuttlingEffectiveFlag = false;
        }

        /// <summary>
        /// 送出対象キーの追加
        /// </summary>
        /// <param name="key">送出キー情報</param>
        /// <param name="type">キー種別</param>
        /// <param name="t">受信日時</param>
        private void Add(string key, KeyType type, DateTime t)
        {
           status message = new status();

            message.type = type;
            message.ReceptionTime = t;

            // Dictionary.Add throws on a key that is already present, so every caller checks for
            // the key or removes it first. All kinds share this one dictionary: push switches by
            // key code, the joystick by its whole message, the jog dial by its one-character code,
            // and the shuttle by its two-character code.
            _keepDictionary.Add(key, message);
        }

        /// <summary>
        /// 送出対象キーの削除
        /// </summary>
        /// <param name="key">キー情報</param>
        public void Remove(string key)
        {
            _keepDictionary.Remove(key);
        }

        /// <summary>
        /// 指定キー種別の送出対象キーを削除
        /// </summary>
        /// <param name="type">キー種別</param>
        public void RemoveType(KeyType type)
        {
            // Keys are collected first and removed afterwards, because removing from a Dictionary
            // while enumerating it throws.
            List<string> keepList = new List<string>();

            MakeKeepList(type, keepList);
            while (0 < keepList.Count)
            {
                Remove(keepList[0]);
                keepList.RemoveAt(0);
            }
        }

        /// <summary>
        /// キー時効リスト作成
        /// </summary>
        /// <param name="list">キー時効リスト</param>
        public void MakeTimeoutList(List<string> list)
        {
            foreach (KeyValuePair<string, status> iterator in _keepDictionary)
            {
                // An entry's time is reset when the same key is reported again, so this lists keys
                // that have had no report for 30000 ms.
                if (DateTime.Now >= iterator.Value.ReceptionTime.AddMilliseconds(TIMEOUT_KEY_CLEAR))
                {
                    list.Add(iterator.Key);
                }
            }
        }

        /// <summary>
        /// ジョグダイアルキーの解除キーリスト作成
        /// </summary>
        /// <param name="list">キー解除キーリスト</param>
        public void MakeJogDialReleaseList(List<string> list)
        {
            foreach (KeyValuePair<string, status> iterator in _keepDictionary)
            {
                // Every nonzero jog report replaces the jog entry with a fresh time. A jog key
                // therefore appears here once 500 ms pass without another turn.
                if (iterator.Value.type == KeyType.JogDial && 
                    DateTime.Now >= iterator.Value.ReceptionTime.AddMilliseconds(JOGDIAL_KEEP_TIME))
                {
                    list.Add(iterator.Key);
                }
            }
        }

        /// <summary>
        /// シャトリングキーの送出実行キーリスト作成
        /// </summary>
        /// <param name="list">キー送出実行キーリスト</param>
        public void MakeShuttlingExecutionList(List<string> list)
        {
            foreach (KeyValuePair<string, status> iterator in _keepDictionary)
            {
                // A shuttle position is listed only when three things hold: KeepShuttling has set
                // the flag, the shuttle interval has passed, and 500 ms have passed since the
                // position was last received. For example, with a 300 ms interval, position "12"
                // received at t=0 is listed on the first poll at or after t=500.
                if (iterator.Value.type == KeyType.Shuttling)
                {
                    if (_shuttlingEffectiveFlag)
                    {
                        if (DateTime.Now >= _shuttlingNextTime)
                        {
                            if (DateTime.Now >= iterator.Value.ReceptionTime.AddMilliseconds(SHUTTLING_KEEP_TIME))
                            {
                                list.Add(iterator.Key);

                                // Clearing the flag means a held position is listed only once.
                                // Only a new position registered by KeepShuttling sets the flag
                                // again.
                                _shuttlingNextTime = DateTime.Now.AddMilliseconds(_shuttlingInterval);
                                _shuttlingEffectiveFlag = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 重複キーを検索しキーリスト作成
        /// </summary>
        /// <param name="type">キー種別</param>
        /// <param name="list">キーリスト</param>
        public void MakeKeepList(KeyType type, List<string> list)
        {
            foreach (KeyValuePair<string, status> iterator in _keepDictionary)
            {
                // NoAppointment matches every kind, so it lists all held keys.
                if (type == KeyType.NoAppointment || type == iterator.Value.type)
                {
                    list.Add(iterator.Key);
                }
            }
        }

        /// <summary>
        /// キー種別に含まれるキー数取得
        /// </summary>
        /// <param name="type">キー種別</param>
        /// <returns>キー数</returns>
        public int Count(KeyType type)
        {
            int ret = 0;

            foreach (KeyValuePair<string, status> iterator in _keepDictionary)
            {
                if (type == KeyType.NoAppointment || type == iterator.Value.type)
                {
                    ret++;
                }
            }

            return ret;
        }

        /// <summary>
        /// キー登録済み確認
        /// </summary>
        /// <param name="key">キー情報</param>
        /// <returns>キー種別</returns>
        public KeyType CheckKeyType(string key)
        {
            if (_keepDictionary.ContainsKey(key))
            {
                // An absent key gives NoAppointment, the same value that means "any kind"
                // elsewhere.
                return _keepDictionary[key].type;
            }

            return KeyType.NoAppointment;
        }


        /// <summary>
        /// キー状態変更
        /// </summary>
        /// <param name="data">受信データ</param>
        /// <returns>
        /// true：送信済み状態にしたこのデータをそのまま送信
        /// false：何もしない
        /// </returns>
        public bool Keep(ref string data)
        {
            // data must not be empty, or Substring throws. Messages with any other first character
            // return true and are not changed. data is passed by ref because KeepJogShuttle
            // rewrites it.
            switch (data.Substring(0, 1))
            {
                case "A": // プッシュSW
                    return KeepPushSwitch(ref data);
                case "B": // ジョイスティック
                    return KeepJoystick(ref data);
                case "C": // ジョグダイアル／シャトルトルスイッチ
                    return KeepJogShuttle(ref data);
            }

            return true;
        }

        /// <summary>
        /// プッシュスイッチのKey情報の保留
        /// </summary>
        /// <param name="data">受信データ</param>
        /// <returns>送信対象true</returns>
        private bool KeepPushSwitch(ref string data)
        {
            // ジョイスティックまたはジョグダイアル入力中の場合 送信禁止
            if (0 < Count(KeyType.Joystick) || 0 < Count(KeyType.JogDial))
            {
                return false;
            }

            // 受信データを取得
            string keyCode = data.Substring(1, 1);
            // A push message needs at least three characters: data[1] is the key code, and data[2]
            // is "+" for a press. Any other character counts as a release.
            string upDown = data.Substring(2, 1);

            // Key "I" skips the shuttle-hold and held-shuttle checks below. Every other press is
            // refused while either is active.
            if (upDown.CompareTo("+") == 0) // キーダウン
            {
                // SHIFT入力中か?
                if (keyCode.CompareTo("I") != 0)
                {
                    // シャトルホールドが有効の場合 送信禁止
                    if (_shuttleHold == ShuttleHoldStatus.On)
                    {
                        return false;
                    }
                    // シャトルキー入力中の場合 送信禁止
                    if (0 < Count(KeyType.Shuttling))
                    {
                        return false;
                    }
                }

                // 入力されたキーは登録済みのキーか?
                if (_keepDictionary.ContainsKey(keyCode))
                {
                    // 登録済み
                    _keepDictionary[keyCode].ReceptionTime = DateTime.Now;
                    // A repeated press of a held key only resets its time. It is not sent again,
                    // and it stays out of the timeout list.
                    return false;
                }

                // SHIFTキーが登録されているか?
                if (_keepDictionary.ContainsKey("M"))
                {
                    // プッシュスイッチ登録済みの数は2個以上か?
                    if (2 <= Count(KeyType.PushSwitch))
                    {
                        // While "M" is held it counts as one of the push switches. So at most one
                        // other key may join it, and only one of R, S, K, L, D, O or W.
                        return false;
                    }

                    switch (keyCode)
                    {
                        case "R":
                        case "S":
                        case "K":
                        case "L":
                        case "D":
                        case "O":
                        case "W":
                            break;
                        default:
                            // 登録不可キー
                            return false;
                    }
                }
                else
                {
                    // プッシュスイッチ登録済みの数は1個以上か?
                    if (1 <= Count(KeyType.PushSwitch))
                    {
                        // Without "M", only one push switch can be held at a time.
                        return false;
                    }
                }

                // The key is registered even if the interval check below holds back the press.
                // This way its later release is still recognised and sent.
                Add(keyCode, KeyType.PushSwitch, DateTime.Now);

                //チャンネルキーでなく送信間隔待ち中であればスルー
                int keyNumber;
                // A single-digit key code parses as an int, so digits ignore the interval. For
                // example, with a 200 ms interval, "K" sent at t=0 blocks a "K" or "L" press at
                // t=100, but "5" at t=100 is sent.
                if (int.TryParse(keyCode, out keyNumber) != true && DateTime.Now <= _pushSwitchNextTime)
                {
                    return false;
                }
                _pushSwitchNextTime = DateTime.Now.AddMilliseconds(_pushSwitchInterval);
            }
            else // キーアップ
            {
                // プッシュスイッチ登録済みのキーか?
                if (_keepDictionary.ContainsKey(keyCode))
                {
                    // キーアップ
                    Remove(keyCode);
                }
                else
                {
                    // 何もしない
                    return false;
                }
            }

            // A release is sent only for a key registered here. Releases of keys refused at press
            // time return false above.
            return true;
        }

        /// <summary>
        /// ジョイスティックのKey情報の保留
        /// </summary>
        /// <param name="data">受信データ</param>
        /// <returns>送信対象，false 送信対象外</returns>
        private bool KeepJoystick(ref string data)
        {
            // プッシュスイッチまたはダイアルキー入力中の場合 送信禁止
            if (0 < Count(KeyType.PushSwitch) || 0 < Count(KeyType.JogDial) || 0 < Count(KeyType.Shuttling))
            {
                return false;
            }

            // シャトルホールドが有効の場合 送信禁止
            if (_shuttleHold == ShuttleHoldStatus.On)
            {
                return false;
            }

            // "B@00000" is the neutral stick. It is sent as a release only when a direction is
            // held; otherwise it is dropped.
            if (data.CompareTo("B@00000") == 0)
            {
                if (0 < Count(KeyType.Joystick))
                {
                    // キーアップ
                    RemoveType(KeyType.Joystick);
                    return true;
                }
                else
                {
                    // 何もしない
                    return false;
                }
            }

            // 入力されたキーは登録済みのキーか?
            if (0 < Count(KeyType.Joystick) && _keepDictionary.ContainsKey(data))
            {
                // 登録済み
                _keepDictionary[data].ReceptionTime = DateTime.Now;
                // A repeat of the held direction only resets its time and is not sent.
                return false;
            }

            // 送信対象キー保存可能時間以内か
            if (DateTime.Now <= _joystickNextTime)
            {
                // A new direction that arrives inside the interval is dropped, and the old
                // direction stays held. For example, with a 100 ms interval, a change at t=50 is
                // lost, but one at t=150 replaces the old direction and is sent.
                return false;
            }

            // At most one joystick entry exists, so the old direction is removed before the new
            // one is added.
            RemoveType(KeyType.Joystick);
            Add(data, KeyType.Joystick, DateTime.Now);
            _joystickNextTime = DateTime.Now.AddMilliseconds(_joystickInterval);

            return true;
        }

        /// <summary>
        /// ジョグ／シャトルスイッチのKey情報保持
        /// </summary>
        /// <param name="message">受信データ</param>
        /// <returns></returns>
        private bool KeepJogShuttle(ref string message)
        {
            //キー入力中の場合 送信禁止
            if (0 < Count(KeyType.PushSwitch) || 0 < Count(KeyType.Joystick))
            {
                return false;
            }

            // ジョグダイヤル データを取得
            string dialKey = message.Substring(1, 1);
            // ジョグダイヤル出力チェック
            string dialKeyText = KeepJogDial(ref dialKey);

            // シャトル スイッチ データを取得
            string shuttleKey = message.Substring(2, 2);
            // シャトルスイッチ出力チェック
            string shuttleKeyText = KeepShuttling(ref shuttleKey);

            // ジョグダイヤル出力とシャトルスイッチ出力をまとめた新しい文字列を作成
            message = "C" + dialKeyText + shuttleKeyText;

            // 文字列にジョグ／シャトルスイッチのキー情報が含まれていない場合は送信しない
            if (message.CompareTo("C") == 0)
            {
                // The jog dial is processed first, so a nonzero dial code makes KeepShuttling
                // return empty. For example, "C300" becomes "C3" when the dial's interval allows
                // it. "C012" becomes "C" and is not sent; position "12" is then released later
                // through MakeShuttlingExecutionList.
                return false;
            }

            return true;
        }


        /// <summary>
        /// ジョグダイアルのKey情報の保留
        /// </summary>
        /// <param name="data">受信データ</param>
        private string KeepJogDial(ref string data)
        {
            // Key情報確認
            if (data.CompareTo("0") == 0)
            {
                // "0" means the dial did not turn, and it leaves any held jog entry in place.
                return string.Empty;
            }

            if (0 < Count(KeyType.Shuttling))
            {
                // A held shuttle position blocks the dial completely, so nothing is registered.
                return string.Empty;
            }

            if (0 < Count(KeyType.JogDial))
            {
                // The entry is replaced on every turn, so its receive time is always that of the
                // latest turn.
                RemoveType(KeyType.JogDial);
            }
            Add(data, KeyType.JogDial, DateTime.Now);

            // 送信対象キー保存可能時間以内か
            if (DateTime.Now <= _jogDialNextTime)
            {
                // A turn held back by the interval still stays registered. It keeps push switches,
                // the joystick and the shuttle blocked until MakeJogDialReleaseList lists it and
                // the caller removes it.
                return string.Empty;
            }

            // 送出時刻登録
            _jogDialNextTime = DateTime.Now.AddMilliseconds(_jogdialInterval);
            return data;
        }

        /// <summary>
        /// シャトルトルスイッチのKey情報の保留
        /// </summary>
        /// <param name="data">受信データ</param>
        private string KeepShuttling(ref string data)
        {
            // シャトルホールドが有効の場合 送信禁止
            if (_shuttleHold == ShuttleHoldStatus.On)
            {
                return string.Empty;
            }

            // ジョグダイヤル入力中の場合 送信禁止
            if (0 < Count(KeyType.JogDial))
            {
                return string.Empty;
            }

            // "00" is the shuttle's centre position. It is returned as a release only when a
            // position was held.
            if (data.CompareTo("00") == 0)
            {
                if (Count(KeyType.Shuttling) != 0)
                {
                    // キーアップ
                    RemoveType(KeyType.Shuttling);
                    return data;
                }
                return string.Empty;
            }

            if (0 < Count(KeyType.Shuttling))
            {
                // 入力されたキーは登録済みのキーか?
                if (_keepDictionary.ContainsKey(data))
                {
                    // 登録済み
                    _keepDictionary[data].ReceptionTime = DateTime.Now;
                    return string.Empty;
                }
                else
                {
                    // A different position replaces the held one.
                    RemoveType(KeyType.Shuttling);
                }
            }

            // 送出可能フラグ
            _shuttlingEffectiveFlag = true;

            // This always returns empty. Positions other than "00" reach the output only through
            // MakeShuttlingExecutionList, once the flag set above is seen there.
            Add(data, KeyType.Shuttling, DateTime.Now);

            return string.Empty;
        }

        /// <summary>
        /// 登録キー情報の表示
        /// </summary>
        public void Display()
        {
            foreach (KeyValuePair<string, status> iterator in _keepDictionary)
            {
                // Debug.WriteLine is compiled only into DEBUG builds. Each line prints the kind
                // and receive time, not the key.
                System.Diagnostics.Debug.WriteLine("\t type={0} time={1}", iterator.Value.type.ToString(), iterator.Value.ReceptionTime);
            }
        }

        /// <summary>
        /// 保留中キー状態
        /// </summary>
        private class status
        {
            /// <summary>
            /// キー種類
            /// </summary>
            public KeyType type;
            /// <summary>
            /// 受信日時
            /// </summary>
            public DateTime ReceptionTime;
        }
    }
}
