/*
 * Runs a registered list of states as a timer-driven cycle. Each tick raises the current state's
 * StateRise event, and the returned arguments make the cycle stay, step back, step forward, jump
 * or finish. States are kept in insertion order in _stateNames and by name in _states, and
 * AddState fills both so they stay in step. Start picks the first or a named state, raises
 * CycleStart and arms a one-shot System.Threading.Timer. Every tick disposes its own timer and
 * either arms exactly one new one or ends through OnCycleEnd, so only one tick is pending at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 循環処理の状態管理クラス
    /// </summary>
    public class CyclicStateChanger
    {
        /// <summary>
        /// 循環処理の開始イベント
        /// </summary>
        public event EventHandler CycleStart;
        /// <summary>
        /// 循環処理の終了イベント
        /// </summary>
        public event EventHandler<CycleEndEventArgs> CycleEnd;

        /// <summary>
        /// フィールド
        /// </summary>
        private CyclicState _currentState;
        /// <summary>
        /// True from Start until OnCycleEnd finishes. It blocks a second Start and any change to
        /// Interval.
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// Milliseconds, 1000 by default. It is the due time of each one-shot timer.
        /// </summary>
        private int _interval;

        /// <summary>
        /// The order of names defines what Previous and Next mean, and index 0 is the default start
        /// state.
        /// </summary>
        private System.Collections.ObjectModel.Collection<string> _stateNames;
        private Dictionary<string, CyclicState> _states;

        /// <summary>
        /// メソッド
        /// </summary>
        public CyclicStateChanger()
        {
            _interval = 1000;
            _stateNames = new Collection<string>();
            _states = new Dictionary<string, CyclicState>();
        }

        /// <summary>
        /// 経過間隔を取得または設定します
        /// </summary>
        public int Interval {
            get {
                return _interval;
            }
            set {
                // A new value given while a cycle runs is dropped, so every tick of one run uses
                // the same interval.
                if(!_isBusy) {
                    _interval = value;
                }
            }
        }

        /// <summary>
        /// 循環処理が処理中かどうか
        /// </summary>
        public bool IsBusy {
            get {
                return _isBusy;
            }
        }

        /// <summary>
        /// 現在の状態
        /// </summary>
        public CyclicState CurrentState {
            get {
                return _currentState;
            }
        }

        /// <summary>
        /// 処理状態を追加します
        /// </summary>
        /// <param name="stateName"></param>
        public CyclicState AddState(string stateName) {
            // A duplicate name throws ArgumentException and registers nothing.
            if(!_stateNames.Contains(stateName)) {
                CyclicState state = new CyclicState(stateName);
                _stateNames.Add(stateName);
                _states.Add(stateName, state);
                return state;
            } else {
                throw new ArgumentException("stateName");
            }
        }

        /// <summary>
        /// 状変更循環処理を開始します
        /// </summary>
        public void Start() {
            // A null name makes the overload below start at the first registered state.
            Start(null);
        }

        /// <summary>
        /// 状変更循環処理を開始します
        /// </summary>
        public void Start(string startStateName) {
            // Starting while busy or with no states returns silently, and CycleStart is not
            // raised.
            if(IsBusy | _states.Count == 0) {
                return;
            }

            //開始ステートをチェック
            if(string.IsNullOrEmpty(startStateName)) {
                // An empty string also falls back to the first registered state.
                startStateName = _stateNames[0];
            } else if(!_stateNames.Contains(startStateName)) {
                throw new ArgumentException("startStateName");
            }
            //開始ステートセット＆動作状態に変更
            _currentState = _states[startStateName];
            // Resetting the flag stops a Cancel left over from an earlier run from ending this run
            // on its first tick.
            doStop = false;
            // The flag is set before CycleStart is raised, so its handlers already see IsBusy as
            // true and cannot change Interval.
            _isBusy = true;

            //開始イベント通知
            if(CycleStart != null) {
                EventArgs e = new EventArgs();

                //プロパティ未設定エラーの検出のため先にコントロールを取得
                System.Windows.Forms.Control invokeTarget = CycleStart.Target as System.Windows.Forms.Control;

                if(invokeTarget != null) {
                    //イベントに紐付いているデリゲートがクラスの実装していてかつコントロールの場合Invokeメソッドを呼ぶ
                    invokeTarget.Invoke(CycleStart, new object[] { this, e });
                } else {
                    //デリゲート(メソッド,ラムダ式)の場合そのまま呼ぶ
                    CycleStart(this, e);
                }
            }

            // This constructor passes the timer itself as the callback state, which is how
            // timCycle_Tick finds and disposes it. A period of -1 makes it fire once.
            Timer tim = new Timer(timCycle_Tick);
            tim.Change(_interval, -1);
        }

        /// <summary>
        /// 循環処理を中断します
        /// </summary>
        public void Cancel() {
            if(!_isBusy) {
                return;
            }
            // The request only takes effect at the next tick, which ends as Cancel before
            // StateRise is raised. The handler of a tick already running still completes.
            doStop = true;
        }


        /// <summary>
        /// Set by Cancel, cleared by Start, and read at the top of every tick.
        /// </summary>
        private bool doStop;

        /// <summary>
        /// 循環処理のハンドル
        /// </summary>
        private void timCycle_Tick(object state) {
            ((Timer)state).Dispose();

            //キャンセル命令が来ていたら終了
            if(doStop) {
                // Ending here also clears _isBusy, but doStop stays set until the next Start.
                OnCycleEnd(CycleResult.Cancel, null);
                return;
            }

            StateRiseEventArgs eventArg;
            try {
                //現状態の完了イベント通知
                eventArg = _currentState.OnChangedState();
            } catch(Exception ex) {
                // Any exception raised while calling StateRise, including one from a handler, ends
                // the run as Abort and passes that exception to CycleEnd.
                OnCycleEnd(CycleResult.Abort, ex);
                return;
            }

            // A null result only comes from OnChangedState finding no subscriber. The current
            // state is then kept and the timer is re-armed.
            if(eventArg != null) {
                //設計者が状態完了イベント内でイベントキャンセル:ExitCyclic()を呼んだら処理を終了する
                if(eventArg.Exit) {
                    OnCycleEnd(CycleResult.Complete, null);
                    return;
                }

                //次実行状態をチェック
                switch(eventArg.NextState) {
                    // At the first state nothing changes. For example, with names [A,B,C] and
                    // current A, IndexOf gives 0 and pos becomes -1, so A repeats on the next
                    // tick.
                    case StateChangeType.Previous:
                        //前の状態
                       int pos = _stateNames.IndexOf(_currentState.StateName) - 1;
                       if (pos >= 0) {
                           string nextStateName = _stateNames[pos];
                           _currentState = _states[nextStateName];
                       }
                        break;
                    // Moving past the last state completes the run. With [A,B,C] and current C, p
                    // becomes 3, which is not less than the count of 3, so CycleEnd reports
                    // Complete.
                    case StateChangeType.Next:
                        //次の状態
                        int p = _stateNames.IndexOf(_currentState.StateName) + 1;
                        if(p < _states.Count) {
                            string nextStateName = _stateNames[p];
                            _currentState = _states[nextStateName];
                        } else {
                            //最終処理状態が完了した場合終了
							OnCycleEnd(CycleResult.Complete, null);
                            return;
                        }
                        break;
                    case StateChangeType.Jump:
                        //任意のステートへジャンプ
                        if(!string.IsNullOrEmpty(eventArg.JumpStateName)) {
                            // An unknown jump name ends the run as Abort with an
                            // ArgumentException.
                            if(_stateNames.Contains(eventArg.JumpStateName)) {
                                _currentState = _states[eventArg.JumpStateName];
                            } else {
                                OnCycleEnd(CycleResult.Abort, new ArgumentException("JumpState"));
                                return;
                            }
                        } else {
                            // A Jump request with a null or empty name ends the run as Abort with
                            // InvalidOperationException.
                            Exception jumpError = new InvalidOperationException();
                            OnCycleEnd(CycleResult.Abort, jumpError);
                            return;
                        }
                        // A NextState value that matches none of the cases leaves the current
                        // state unchanged.
                        break;
                }

                //Timerで再カウント
                Timer timer = new Timer(timCycle_Tick);
                // The newly chosen state raises its StateRise one interval later, on the next
                // tick.
                timer.Change(_interval, -1);
            } else {
                //Timerで再カウント
                Timer timer = new Timer(timCycle_Tick);
                timer.Change(_interval, -1);
            }
        }

        /// <summary>
        /// 循環処理終了イベント
        /// </summary>
        /// <param name="cycleResult"></param>
        /// <param name="error"></param>
        private void OnCycleEnd(CycleResult cycleResult, Exception error) {
            // The finally block clears _isBusy even if a CycleEnd handler throws. That exception
            // still propagates to the caller.
            try {
                if(CycleEnd != null) {
                    CycleEndEventArgs e = new CycleEndEventArgs(cycleResult, error);

                    //プロパティ未設定エラーの検出のため先にコントロールを取得
                    System.Windows.Forms.Control invokeTarget = CycleEnd.Target as System.Windows.Forms.Control;

                    if(invokeTarget != null) {
                        //イベントに紐付いているデリゲートがクラスの実装していてかつコントロールの場合Invokeメソッドを呼ぶ
                        invokeTarget.Invoke(CycleEnd, new object[] { this, e });
                    } else {
                        //デリゲート(メソッド,ラムダ式)の場合そのまま呼ぶ
                        CycleEnd(this, e);
                    }
                }
            } finally {
                // The flag is cleared only after the CycleEnd handlers return. A Start called from
                // inside CycleEnd therefore sees IsBusy as true and does nothing.
                _isBusy = false;
            }
        }
    }
}
