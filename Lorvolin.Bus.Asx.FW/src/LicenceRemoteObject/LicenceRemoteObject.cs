/*
 * Defines the client-side licence type and a wrapper that turns every call on it into a plain
 * bool. A local instance refuses every method by throwing the RemotingException built in Refused.
 * Only a remoting proxy serves real calls. LicenceRemoteObjectWrapper runs each call through
 * Invoke, which catches any exception, logs it at debug level and returns false. A refusal, a lost
 * channel, a null msg and a genuine false result therefore all look the same to callers.
 */
using System;
using System.Runtime.Remoting;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.LicenceRemoteObject
{
    /// <summary>
    /// ライセンスサービスのリモートオブジェクト（クライアント側の型）。
    /// LicenceKeyManage reaches it through an IPC proxy (ipc://licenceReg/message); the licence
    /// service that serves it is outside this suite. An instance in this process is no service,
    /// so every call made on it directly is refused.
    /// </summary>
    public class LicenceRemoteObject : MarshalByRefObject
    {
        /// <summary>ライセンスキーを書き込む</summary>
        public virtual bool Call(string pass, string name, string value, string key, bool selectKey)
        {
            throw Refused();
        }

        /// <summary>ライセンスキーを読み込む</summary>
        public virtual bool ReadKey(string pass, string name, string key, ref string resultString, bool selectKey)
        {
            throw Refused();
        }

        /// <summary>ライセンスキーを削除する</summary>
        public virtual bool DeleteKey(string pass, string name, bool selectKey)
        {
            throw Refused();
        }

        /// <summary>アンインストール時にライセンス情報をすべて削除する</summary>
        public virtual bool DeleteKeyAll(string passC, string passM, string passI, string keyI, string passB)
        {
            throw Refused();
        }

        /// <summary>
        /// Builds a new exception for each call. The callers throw it themselves, so each method
        /// visibly never returns normally.
        /// </summary>
        private static RemotingException Refused()
        {
            return new RemotingException("The licence service is not running in this process.");
        }
    }

    /// <summary>
    /// ライセンスリモートオブジェクトの呼び出し。サービスに届かない・拒否された場合は false。
    /// </summary>
    public static class LicenceRemoteObjectWrapper
    {
        public static bool Call(LicenceRemoteObject msg, string pass, string name, string value, string key, bool selectKey)
        {
            return Invoke("Call", () => msg.Call(pass, name, value, key, selectKey));
        }

        public static bool ReadKey(LicenceRemoteObject msg, string pass, string name, string key, ref string resultString, bool selectKey)
        {
            // A lambda cannot capture a ref parameter, so the value goes through a local.
            // resultString then receives whatever result holds afterwards, which is the passed-in
            // value unless the call assigned it.
            string result = resultString;
            bool ret = Invoke("ReadKey", () => msg.ReadKey(pass, name, key, ref result, selectKey));
            resultString = result;
            return ret;
        }

        public static bool DeleteKey(LicenceRemoteObject msg, string pass, string name, bool selectKey)
        {
            return Invoke("DeleteKey", () => msg.DeleteKey(pass, name, selectKey));
        }

        public static bool DeleteKeyAll(LicenceRemoteObject msg, string passC, string passM, string passI, string keyI, string passB)
        {
            return Invoke("DeleteKeyAll", () => msg.DeleteKeyAll(passC, passM, passI, keyI, passB));
        }

        private static bool Invoke(string method, Func<bool> call)
        {
            try
            {
                // A null msg raises NullReferenceException here, which is caught below and
                // reported as false.
                return call();
            }
            catch (Exception ex)
            {
                // Only the method name and message are logged, never the argument values.
                APLog.Print("TRACE", APLog.LogLevel.Debug, "LicenceRemoteObjectWrapper." + method + "() 失敗 ex=" + ex.Message);
                return false;
            }
        }
    }
}
