/*
 * Holds one named step of a cyclic sequence, with a free-form Tag, and raises its StateRise event
 * when that step's turn comes. CyclicStateChanger creates instances through the internal
 * constructor and calls OnChangedState once per timer tick. It then reads the returned arguments
 * to decide whether to stay, move, jump or finish.
 */
using System;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 循環処理の処理状態
    /// </summary>
    public class CyclicState
    {
        /// <summary>
        /// 処理状態の状態変化イベントを表す
        /// </summary>
        public event EventHandler<StateRiseEventArgs> StateRise;

        /// <summary>
        /// 状態名
        /// </summary>
        private string _stateName;

        /// <summary>
        /// タグ情報を保持するためのメンバ変数
        /// </summary>
        private object _tag;

        /// <summary>
        /// 状態を初期化します。
        /// </summary>
        /// <param name="stateName">状態名</param>
        internal CyclicState(string stateName) {
            // The name is stored as given. AddState refuses duplicate names, so it is unique
            // within one changer.
            _stateName = stateName;
        }

        /// <summary>
        /// 状態名を取得します。
        /// </summary>
        public string StateName {
            get {
                return _stateName;
            }
        }

        /// <summary>
        /// タグ情報を取得/設定します。
        /// </summary>
        public object Tag {
            get {
                return _tag;
            }
            set {
                _tag = value;
            }
        }

        /// <summary>
        /// 状態変化イベントを呼び出します。
        /// </summary>
        internal StateRiseEventArgs OnChangedState() {
            // With no subscriber, an InvalidOperationException is handed to ExceptionManager. If
            // that call returns, the method returns null, and the changer then keeps the current
            // state and re-arms its timer.
            if (StateRise != null) {
                StateRiseEventArgs e = new StateRiseEventArgs();

                //プロパティ未設定エラーの検出のため先にコントロールを取得
                System.Windows.Forms.Control invokeTarget = StateRise.Target as System.Windows.Forms.Control;

                if (invokeTarget != null) {
                    //イベントに紐付いているデリゲートがクラスの実装していてかつコントロールの場合Invokeメソッドを呼ぶ
                    invokeTarget.Invoke(StateRise, new object[] { this, e });
                }
                else {
                    //デリゲート(メソッド,ラムダ式)の場合そのまま呼ぶ
                    StateRise(this, e);
                }
                // This is the same instance the handlers received, so whatever they set on it
                // reaches the changer.
                return e;
            }
            else {
                string message = string.Format("ChangedState event handler unlegistered. -> {0}", this);
                ExceptionManager.Instance.ThrowException(new InvalidOperationException(message));
            }
            return null;
        }
    }
}
