namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// コマンド（機器・型毎・汎用コマンドの実装クラスが実装する目印のインタフェース）
    /// Callers cast CommandInfo.Command to the operation interface they need (ILive, IPlay, ...).
    /// </summary>
    public interface ICommand
    {
    }

    /// <summary>
    /// コマンド問合せパラメータ
    /// </summary>
    public interface IQueryParameter
    {
        /// <summary>コマンドを実行する機器のID</summary>
        int EquipmentId { get; }
    }

    /// <summary>
    /// コマンド問合せパラメータ（機器IDを指定する）
    /// </summary>
    public class QueryCommandParameter : IQueryParameter
    {
        /// <summary>コマンドを実行する機器のID</summary>
        public int EquipmentId { get; set; }
    }

    /// <summary>
    /// コマンド問合せの結果（状態と、Ok のときのコマンドインスタンス）
    /// </summary>
    public class CommandInfo
    {
        public CommandInfo(CommandStatus commandStatus, ICommand command)
        {
            CommandStatus = commandStatus;
            Command = command;
        }

        /// <summary>コマンドの状態</summary>
        public CommandStatus CommandStatus { get; private set; }

        /// <summary>コマンドインスタンス（Ok 以外は null）</summary>
        public ICommand Command { get; private set; }
    }
}
