namespace Lorvolin.Bus.AdminConsole.AcCommon
{
}
