// DeviceControl and BaseDevice name the SystemAdmin namespace of AcCommon as "SystemAdmin.".
global using SystemAdmin = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
