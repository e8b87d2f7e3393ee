using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// The selected area's sound, volume, speed and stored camera status that the viewer's status
    /// notice (LiveMainFormIP.SvGetStatusNtyEvent) reads; written from that caller.
    /// </summary>
    public partial class ImageAreaUC
    {
        /// <summary>
        /// SD 再生のストリーム番号（EdgeRecording の sdStream: 1 ストリーム1、2 ストリーム2）
        /// </summary>
        public static class StreamIndexInfo
        {
            public const int Stream1 = 1;
            public const int Stream2 = 2;
        }

        /// <summary>
        /// 選択エリアの音声の出どころ: 映像がない・音声を出せない画面は None、カメラの音声は Push、
        /// レコーダの音声は 1 画面表示では Pull、コンソールのマルチ表示（areaMode 1）では BusPlayback
        /// （選択中の枠だけが鳴らす）。
        /// </summary>
        /// <param name="areaMode">コンソールの表示モード 1:マルチライブ 2:1画面 3:PinP 4:マップ</param>
        internal SoundStatusType SoundState(int areaMode)
        {
            IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);
            if (ax == null || _area[this._selectPositon].imageInfo.equipmentID == 0 || !ax.AudioPossibleScreen)
            {
                return SoundStatusType.None;
            }
            // getTarget 1 はレコーダ宛て（音声コマンドを EquipmentId で引く、StartReceive と同じ判定）
            if (_area[this._selectPositon].imageInfo.getTarget != 1)
            {
                return SoundStatusType.Push;
            }
            return (areaMode == 1) ? SoundStatusType.BusPlayback : SoundStatusType.Pull;
        }

        /// <summary>
        /// 音量を合わせる: 天吊型（RJ45）カメラの音量 volume2317 が来ていればそれを、なければ volume を使う
        /// （接続ユニットは volume2317 が 0）。
        /// </summary>
        public void setSpeakerVolume(int volume, int volume2317)
        {
            AdjustedVolume(volume2317 != 0 ? volume2317 : volume);
        }

        /// <summary>再生中の機器の再生速度（再生していなければ 0）</summary>
        public int SpeedValue
        {
            get
            {
                int equipmentId = GetPlayEquipmentID();
                int mode;
                int speed;
                if (equipmentId == -1 || !GetPlayStatus(equipmentId, out mode, out speed))
                {
                    return 0;
                }
                return speed;
            }
        }

        /// <summary>最後に格納したカメラ状態（状態取得要求への応答の内容）</summary>
        public ClGetStatusNtyData CameraStatus { get; private set; }

        /// <summary>カメラ状態を格納する</summary>
        public void RegistCameraStatus(ClGetStatusNtyData status)
        {
            CameraStatus = status;
        }
    }
}
