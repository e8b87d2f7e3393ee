/*
 * Serves timeline and lifetime queries over WCF, but only to callers whose remote address is
 * loopback or was recorded by a successful UserAuthentication call. Authentication compares the
 * supplied credentials with the user ID and password from the TimeLineNet SQLite connection
 * settings. On a match, it adds the caller's address to a static list that all instances share.
 * Queries are passed to TimeLineInfo, and its return code becomes Result. A rejected caller gets
 * Result -1 and no data.
 */
using System;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.Logic.WcfDbIfLib;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.ASDBService
{
  public class wcfASDBService : IWcfAsDb
  {
    /// <summary>
    /// Addresses that passed UserAuthentication; entries are only ever added, so an accepted
    /// address stays authorised.
    /// </summary>
    private static List<string> _authIPList = new List<string>();

    #region GetTimeLineInfo
    public GetTimeLineInfoResult GetTimeLineInfo(GetTimeLineInfoParameter getTimeLineInfoParam)
    {
      GetTimeLineInfoResult resultVal = new GetTimeLineInfoResult();
      TimeLineInfo asDBBody = new TimeLineInfo();

			string clientIP = string.Empty;
			clientIP = getClientIP();
			// An empty address means the remote endpoint property was absent, so the request is
			// refused before any database call.
			if(clientIP == string.Empty || !checkIP(clientIP))
			{
				resultVal.Result = -1;
				return resultVal;
			}


			try
      {
        // The first argument is passed as an empty string; the result collection is filled in
        // place through ref.
        resultVal.Result = asDBBody.GetTimeLineInfo("", getTimeLineInfoParam.recIpAddress,
                                                    getTimeLineInfoParam.recPort,
                                                    getTimeLineInfoParam.recChList,
                                                    getTimeLineInfoParam.recStart,
                                                    getTimeLineInfoParam.recFin,
                                                    ref resultVal.TimeLineInfoColl);
      }
      catch (Exception)
      {
        throw;
      }

      return resultVal;
    }
    #endregion

    #region GetLifeTimeInfo
    public GetLifeTimeInfoResult GetLifeTimeInfo()
    {
      GetLifeTimeInfoResult resultVal = new GetLifeTimeInfoResult();
      TimeLineInfo asDBBody = new TimeLineInfo();

			string clientIP = string.Empty;
			clientIP = getClientIP();
			if (clientIP == string.Empty || !checkIP(clientIP))
			{
				resultVal.Result = -1;
				return resultVal;
			}

			try
      {
        resultVal.Result = asDBBody.GetLifeTimeInfo("", ref resultVal.LifeTime);
      }
      catch (Exception)
      {
        throw;
      }

      return resultVal;
    }
    #endregion

    #region UserAuthentication
    public UserAuthenticationResult UserAuthentication(UserAuthenticationParameter userAuthenticationParam)
    {
      UserAuthenticationResult resultVal = new UserAuthenticationResult();

      Lorvolin.Bus.Asx.FW.DBConnectionLib.SQLiteDBConnectString conStr = new Lorvolin.Bus.Asx.FW.DBConnectionLib.SQLiteDBConnectString("TimeLineNet");

      // SQliteの設定をそのまま認証情報として利用
      string userID = conStr.UserID;
      string password = conStr.Password;
			string clientIP = string.Empty;

				clientIP = getClientIP();
				// Unlike the queries, this does not call checkIP, so any caller with a readable
				// address may try credentials.
				if(clientIP == string.Empty)
				{
					resultVal.Result = -1;
					return resultVal;
				}

			try
			{
				// ユーザIDとパスワードが一致する場合は認証成功とする
				if (userID == userAuthenticationParam.userId && password == userAuthenticationParam.password)
				{
					// Result is set only on a match; a mismatch returns it as it was when
					// constructed.
					resultVal.Result = 0;
					addIP(clientIP);
				}
			}
			catch (Exception)
			{
				throw;
			}

			return resultVal;
    }
		#endregion

		#region  "IP-Address"
		#region "addIP"
		/// <summary>
		/// AddIP：ASDBBodyへAccess可能なIPアドレスを登録する.
		/// </summary>
		/// <param name="ip">IPアドレス</param>
		/// <returns>追加成否</returns>
		private bool addIP(string ip)
		{
			bool resultVal = false;

			// まだ _authIPListに登録されていない
			if (_authIPList.Contains(ip) == false)
			{
				// List にIPアドレスを追加
				_authIPList.Add(ip);
				resultVal = true;
			}

			return resultVal;
		}
		#endregion

		#region "checkIP"
		/// <summary>
		/// CheckIP：IPアドレスによるアクセスチェック.
		/// </summary>
		/// <param name="ip">IPアドレス</param>
		/// <returns>OK:True  NG:False</returns>
		private bool checkIP(string ip)
		{
			bool resultVal = false;

			if (_authIPList.Contains(ip) == true || checkLocalHost(ip) == true)
			{
				resultVal = true;
			}

			return resultVal;
		}
		#endregion

		#region "checkLocalHost"
		/// <summary>
		/// CheckLocalHost：IPアドレスによるアクセスチェック.
		/// </summary>
		/// <param name="ip">IPアドレス</param>
		/// <returns>OK:True  NG:False</returns>
		private bool checkLocalHost(string ip)
		{
			bool resultVal = false;

			if (ip == "127.0.0.1" || ip == "::1")
			{
				resultVal = true;
			}

			return resultVal;
		}
		#endregion

		#region "getClientIP"
		/// <summary>
		/// GetClientIP：IPアドレス取得.
		/// </summary>
		/// <returns>取得成否</returns>
		private string getClientIP()
		{
			string resultVal = string.Empty;

			// OperationContext.Current belongs to the WCF call in progress, so this must run
			// inside a service operation.
			System.ServiceModel.Channels.RemoteEndpointMessageProperty prop
				= System.ServiceModel.OperationContext.Current.IncomingMessageProperties
				 [System.ServiceModel.Channels.RemoteEndpointMessageProperty.Name]
					 as System.ServiceModel.Channels.RemoteEndpointMessageProperty;

			if(prop != null)
			{
				resultVal = prop.Address;
			}

			return resultVal;
		}
		#endregion
		#endregion
	}
}
