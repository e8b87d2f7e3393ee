namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// IPアドレス入力の定義: the longest address or host name the registration dialogs accept
    /// (255, as the setup application's forms check it).
    /// </summary>
    public static class IpInfoDefinition
    {
        public const int MAX_LENGTH_OF_ADDRESS_OPERATION = 255;
    }
}
