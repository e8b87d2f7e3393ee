namespace PersonRegist
{
    /// <summary>
    /// Which product's registry the settings are read from (App: -m picks ASM200, else CALRIVEX).
    /// </summary>
    public enum ASM
    {
        CALRIVEX,
        ASM200,
    }
}
