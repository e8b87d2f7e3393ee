namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 状態完了後に次に実行する状態（CyclicStateChanger）
    /// </summary>
    public enum StateChangeType : int
    {
        /// <summary>同じ状態を再実行</summary>
        Current = 0,
        /// <summary>前の状態</summary>
        Previous = 1,
        /// <summary>次の状態</summary>
        Next = 2,
        /// <summary>JumpStateName の状態へジャンプ</summary>
        Jump = 3,

        // Other spellings used by the search components (the same cycle in each of them).
        NextState = Next,
        SameState = Next,
        ChangeNextState = Next,
        Schedule = Next,
        Normal = Next,
        CurrentState = Current,
        BackState = Current,
        ChangeNextStateImmediate = Current,
        Loop = Current,
        Repetition = Current,
        JumpState = Jump,
        ReturnState = Jump,
        ChangeJumpState = Jump,
        Satisfaction = Jump,
        JumpNext = Jump,
    }
}
