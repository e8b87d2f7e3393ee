/*
 * Declares how to fetch the directory server (LDAP) connection settings, returned through an out
 * ADConnectModel with an int result.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ディレクトリサーバー（LDAP）接続情報の取得
    /// </summary>
    public interface IADConnectInfo : ICommand, IDisposable
    {
        int GetADConnectInfo(out ADConnectModel adConnectSetting);
    }
}
