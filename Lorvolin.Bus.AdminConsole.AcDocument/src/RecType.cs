namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// レコーダ機種ID (the recorder model IDs of the camera-setting tables that the console (017)
    /// names; its recording setup tests the same IDs as numbers: 20000 and 20011 get the PC MOR
    /// lists, 20011 also the SSL and cipher lists)
    /// </summary>
    public enum RecType
    {
        MR = 20000,
        MR_WV_SECO = 20011,
    }
}
