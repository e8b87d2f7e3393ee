/*
 * Off is 0 and On is 1; NoOfKinds, 2, counts them.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    public enum eSaOnOffKinds
    {
        Off = 0,
        On,
        NoOfKinds
    }
}
