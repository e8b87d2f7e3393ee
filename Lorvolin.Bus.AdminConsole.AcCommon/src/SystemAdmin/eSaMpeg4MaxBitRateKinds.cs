/*
 * Maximum MPEG4 bit-rate choices, numbered from zero in the order they are declared. The 32 and
 * 192 entries come last, so the numbers do not rise with the rates.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    public enum eSaMpeg4MaxBitRateKinds
    {
        MPEG4_ENA_MBR_64K = 0 /* 64 [kbps] */
        , MPEG4_ENA_MBR_128K  /* 128 */
        , MPEG4_ENA_MBR_256K  /* 256 */
        , MPEG4_ENA_MBR_384K  /* 384 */
        , MPEG4_ENA_MBR_512K  /* 512 */
        , MPEG4_ENA_MBR_768K  /* 768 */
        , MPEG4_ENA_MBR_1024K /* 1024 */
        , MPEG4_ENA_MBR_1536K /* 1536 */
        , MPEG4_ENA_MBR_2048K /* 2048 */
        , MPEG4_ENA_MBR_3072K /* 3072 */
        , MPEG4_ENA_MBR_4096K /* 4096 */
        , MPEG4_DIS_MBR_6144K /* 6144 */
        , MPEG4_ENA_MBR_6144K /* 6144 */
        , MPEG4_ENA_MBR_F4096 /* Free 4096 */
        , MPEG4_ENA_MBR_8192K /* 8192 */
        , MPEG4_ENA_MBR_UnlimitPriorityFrameRate
        , MPEG4_ENA_MBR_Unlimit
        , MPEG4_ENA_MBR_32K /* 32 */
        , MPEG4_ENA_MBR_192K /* 192 */
        , NO_OF_ENABLED_MAX_BIT_RATE_KINDS = MPEG4_ENA_MBR_4096K + 1
    }
}
