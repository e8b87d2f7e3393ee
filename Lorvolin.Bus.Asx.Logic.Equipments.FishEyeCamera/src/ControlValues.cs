namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>
    /// パン・チルト・ズーム直接制御CGIの引数の位置（CameraDirectCtrlComponent の _args: pan, tilt, zoom の順）
    /// </summary>
    public enum DirectCtrlParameter
    {
        PAN = 0,
        TILT = 1,
        ZOOM = 2,
    }

    /// <summary>
    /// 映像コントロールの H264DecoderType の値（ライブ停止時に JPEG デコーダ 3 をソフトウェアデコーダ 1 に戻す。033 と同じ値）
    /// </summary>
    public enum DecoderType
    {
        Software = 1,
        Jpeg = 3,
    }

    /// <summary>
    /// PCMORComponent.PCMORLearningTimefromSettingSoftware の値: 1 はカメラごとの学習時間を設定ソフトが管理する
    /// </summary>
    public enum PCMOR_LEARNING_TIME_FROM
    {
        Setting_Software = 1,
    }
}
