/*
 * Three summertime modes whose numbers are fixed at 0, 1 and 2.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// サマータイム方式（値は機器の文字列コード 0～2）
    /// </summary>
    public enum SummertimeType : int
    {
        Out = 0,
        In = 1,
        Auto = 2,
    }
}
