// The device classes name the SystemAdmin namespace of AcCommon as "SystemAdmin." in every file.
global using SystemAdmin = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
