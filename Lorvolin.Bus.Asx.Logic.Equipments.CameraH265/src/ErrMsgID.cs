namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// 引数の誤りを知らせる例外のメッセージID（ArgumentException のメッセージにする）。
    /// </summary>
    public enum ErrMsgID
    {
        /// <summary>映像コントロールの数が正しくない</summary>
        ActiveXLengthError,
    }
}
