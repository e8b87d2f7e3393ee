/*
 * On is 0 and Off is 1, the reverse of eSaOnOffKinds; NotSet is 2.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    public enum eSaRecVoiceKinds
    {
        On = 0,
        Off,
        NotSet,
        NoOfKinds
    }
}
