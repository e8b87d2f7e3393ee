/*
 * Declares one word identifier, defBarBar, as a fixed integer constant.
 */
using Lorvolin.Bus;
using Lorvolin.Bus.AdminConsole;

namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
    public enum WordID
    {
        defBarBar = 110000002
    }
}
