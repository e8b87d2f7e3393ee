namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// アラーム設定
    /// </summary>
    public class AlarmSet
    {
        /// <summary>
        /// ネットワークカメラ（記録対象カメラ）
        /// </summary>
        protected byte recordingChannel;
        /// <summary>
        /// プリセット
        /// </summary>
        protected ushort m_almPreset;
        /// <summary>
        /// 外部警報出力
        /// </summary>
        protected byte outTerminal;

        /// <summary>
        /// ネットワークカメラ（記録対象カメラ）を設定／取得します。
        /// </summary>
        public byte RecChannel
        {
            // Channel, preset and output terminal are raw device codes; no range is enforced here.
            get { return recordingChannel; }
            set { recordingChannel = value; }
        }

        /// <summary>
        /// プリセットを設定／取得します。
        /// </summary>
        public ushort Preset
        {
            get { return m_almPreset; }
            set { m_almPreset = value; }
        }

        /// <summary>
        /// 外部警報出力を設定／取得します。
        /// </summary>
        public byte OutTrm
        {
            get { return outTerminal; }
            set { outTerminal = value; }
        }

        /// <summary>
        /// Returns a separate instance holding the same values.
        /// </summary>
        public AlarmSet Copy()
        {
            return (AlarmSet)this.MemberwiseClone();
        }
    }

}
