using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 音声送受信)に関する機能を提供するオペレーションを表します。
    /// </summary>
    public interface IAudio : ICommand
    {
        #region IAudio のメソッド
        /// <summary>
        /// <para>音声受信を開始します。</para>
        /// </summary>
        /// <param name="activeX">音声の活性X</param>
        /// <returns>OK</returns>
        bool StartReceive(IVideoActiveX activeX);

        /// <summary>
        /// <para>音声受信を停止します。</para>
        /// </summary>
        /// <param name="activeX">音声の活性X</param>
        /// <returns>OK</returns>
        bool StopReceive(IVideoActiveX activeX);

        /// <summary>
        /// <para>音声送信を開始します。</para>
        /// </summary>
        /// <param name="activeX">音声の活性X</param>
        /// <returns>OK</returns>
        bool StartSend(IVideoActiveX activeX);

        /// <summary>
        /// <para>音声送信を停止します。</para>
        /// </summary>
        /// <param name="activeX">音声の活性X</param>
        /// <returns>OK</returns>
        bool StopSend(IVideoActiveX activeX);

        /// <summary>
        /// <para>音量調整</para>
        /// </summary>
        /// <param name="activeX">音声の活性X</param>
        /// <returns>OK</returns>
        bool AdjustedVolume(IVideoActiveX activeX);
        #endregion
    }
}
