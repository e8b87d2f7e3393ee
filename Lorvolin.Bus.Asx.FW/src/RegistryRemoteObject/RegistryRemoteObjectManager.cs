/*
 * Gives callers a typed handle to the ASDB service's registry object and a thin static call layer
 * over it. The ASDB property asks RemoteObjectManager for the client named REMOTE_OBJECT_NAME on
 * every read and casts it; nothing is cached here. RegistryRemoteObjectWrapper sends each call
 * through Call<T>, which catches nothing, so remoting failures reach the caller unchanged.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.RemoteObjects;

namespace Lorvolin.Bus.Asx.Logic.RegistryRemoteObject
{
    /// <summary>
    /// レジストリリモートオブジェクトのクライアントを管理する
    /// </summary>
    public class RegistryRemoteObjectManager
    {
        /// <summary>remoteobjects.xml に登録されたリモートオブジェクト名</summary>
        public const string REMOTE_OBJECT_NAME = "RegistryRemoteObject";

        /// <summary>
        /// Created eagerly by the static initializer; the private constructor keeps this the only
        /// instance.
        /// </summary>
        private static readonly RegistryRemoteObjectManager _instance = new RegistryRemoteObjectManager();

        private RegistryRemoteObjectManager()
        {
        }

        /// <summary>インスタンス</summary>
        public static RegistryRemoteObjectManager Instance
        {
            get { return _instance; }
        }

        /// <summary>ASDB サービスのレジストリリモートオブジェクト（クライアント）</summary>
        public RegistryRemoteObject ASDB
        {
            get
            {
                // A client of another type throws InvalidCastException here. A null client casts
                // to null and then fails with NullReferenceException inside Call.
                return (RegistryRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(REMOTE_OBJECT_NAME);
            }
        }
    }

    /// <summary>
    /// レジストリリモートオブジェクト（ASDB サービス）の呼び出し
    /// </summary>
    public static class RegistryRemoteObjectWrapper
    {
        public static int GetIntRegistry(string key, string name)
        {
            return Call(asdb => asdb.GetIntRegistry(key, name));
        }

        public static string GetStringRegistry(string key, string name)
        {
            return Call(asdb => asdb.GetStringRegistry(key, name));
        }

        public static bool CheckEnterpriseModeRegistry()
        {
            return Call(asdb => asdb.CheckEnterpriseModeRegistry());
        }

        public static bool SetEnterpriseModeRegistry()
        {
            return Call(asdb => asdb.SetEnterpriseModeRegistry());
        }

        public static bool GetPluginRegistry(out Dictionary<string, string> values)
        {
            Dictionary<string, string> result = null;
            // A lambda cannot capture an out parameter, so the dictionary goes through a local and
            // is copied out afterwards.
            bool ret = Call(asdb => asdb.GetPluginRegistry(out result));
            values = result;
            return ret;
        }

        private static T Call<T>(Func<RegistryRemoteObject, T> function)
        {
            // Fetches ASDB again for every call rather than holding the proxy.
            return function(RegistryRemoteObjectManager.Instance.ASDB);
        }
    }
}
