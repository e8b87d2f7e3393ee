namespace Lorvolin.Bus.Asx.FW.CommonAS
{
    /// <summary>
    /// PC 診断結果（レジストリ ASM300_Setting\DiagnosisResult）：1 で 4K デコードを選べる（設定アプリ 011 と同じ値）
    /// </summary>
    public enum eDiagnosisResult
    {
        DR_Disable = 0,
        DR_Invalid = 1,
    }

    /// <summary>
    /// カメラ一覧の表示（ASM300_Setting\HierarchyMode：0 機器ツリー、1 階層ツリー）
    /// </summary>
    public enum eHierarchyMode
    {
        EquipmentMode = 0,
    }

    /// <summary>
    /// カメラ選択時の表示（ASM300_Setting\CameraSelectDisplay：1 は選択エリアに表示）
    /// </summary>
    public enum eCameraSelectDisplay
    {
        SelectedCameraDisplay = 0,
    }

    /// <summary>
    /// マイク音量（ASM300_Setting\MicVolume、設定アプリ 011 のコンボの順）
    /// </summary>
    public enum eMicVolumeValue
    {
        Low = 0,
        Mid = 1,
        Hight = 2,
    }

    /// <summary>
    /// マルチ画面の表示ストリーム（ASM300_Setting\PlayStreamMode：1 でライブモニタ 016 はサブストリームを使う）
    /// </summary>
    public enum ePlayStreamMode
    {
        Hd = 0,
        Aspect = 1,
    }
}
