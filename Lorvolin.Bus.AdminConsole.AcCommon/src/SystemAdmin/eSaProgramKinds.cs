/*
 * PROGRAM1 through PROGRAM8 map to 0 through 7; NoOfKinds, 8, counts them.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    public enum eSaProgramKinds
    {
        PROGRAM1 = 0,
        PROGRAM2,
        PROGRAM3,
        PROGRAM4,
        PROGRAM5,
        PROGRAM6,
        PROGRAM7,
        PROGRAM8,
        NoOfKinds
    }
}
