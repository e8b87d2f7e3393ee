namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 解像度（値は機器の文字列コード 0～16）
    /// </summary>
    public enum ResolutionType : int
    {
        None = 0,
        Auto = 1,
        Qvga = 2,
        Vga = 3,
        FourVga = 4,
        Qxga = 5,
        Svga = 6,
        Qvgaw = 7,
        Qvga_Qvgaw = 8,
        Vgaw = 9,
        Vga_Vgaw = 10,
        Vga_Svga = 11,
        Vgaw_Svga = 12,
        Vga_Vgaw_Svga = 13,
        FourVgaw = 14,
        FourVga_FourVgaw = 15,
        Fhd = 16,
    }
}
