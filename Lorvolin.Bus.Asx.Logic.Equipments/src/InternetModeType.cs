namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// インターネットモード（値は機器の文字列コード 0～2）
    /// </summary>
    public enum InternetModeType : int
    {
        None = 0,
        On = 1,
        Off = 2,

        // The setup application's camera setting form (011): internet mode set on the camera.
        SET = On,
    }
}
