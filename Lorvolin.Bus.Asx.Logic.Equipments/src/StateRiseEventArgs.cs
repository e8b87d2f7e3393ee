/*
 * Event data for a return-to-normal notification, through which a handler tells the raiser what to
 * do next: exit, move to a given state change, or jump to a named state. The constructor is
 * protected internal, so only this assembly or a subclass can create instances. It starts with
 * NextState at Current, Exit false and no jump name.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 正常状態に復旧を通知するイベントのイベントデータクラス
    /// </summary>
    public class StateRiseEventArgs : EventArgs
    {
        private bool _exit;
        private StateChangeType _nextState;
        private string _jumpStateName;        

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        protected internal StateRiseEventArgs()
        {
            _nextState = StateChangeType.Current;            
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 状態遷移に関する情報を取得/設定
        /// </summary>
        public bool Exit
        {
            get { return _exit; }
            set { _exit = value; }
        }
        /// <summary>
        /// 次の状態を取得/設定
        /// </summary>
        public StateChangeType NextState
        {
            get { return _nextState; }
            set { _nextState = value; }
        }
        /// <summary>
        /// JUMP先の状態を取得/設定
        /// </summary>
        public string JumpStateName
        {
            get { return _jumpStateName; }
            set { _jumpStateName = value; }
        }
        #endregion
    }
}
