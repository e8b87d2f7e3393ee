/*
 * Runs the POS line health check for one equipment by reading the latest timestamp the POS
 * database reports and comparing it with the one seen on the previous call. The constructor takes
 * the connection timeout, command timeout and minimum check interval from the first POS equipment
 * type whose catalog name matches the equipment. ExecuteHealthCheck lazily opens one SqlPOSInfo
 * and keeps it across calls, retries failed reads with a pause, and caches its result in a field
 * that is returned unchanged while the interval has not elapsed. Dispose releases that connection;
 * a later check would open a new one.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
	/// <summary>
	/// POSヘルスチェッククラスです。
	/// </summary>
	public class HealthCheckComponent : IHealthCheck, ICommand, IDisposable
	{
		/// <summary>
		/// List情報の型(タイムアウト)
		/// </summary>
		private const string TYPE_TIMEOUT = "ConnectionTimeout";

		/// <summary>
		/// List情報の型(コマンドタイムアウト)
		/// </summary>
		private const string TYPE_COMMAND_TIMEOUT = "CommandTimeout";

		/// <summary>
		/// List情報の型(ヘルスチェック間隔)
		/// </summary>
		private const string TYPE_SPAN = "HealthCheckSpan";

		/// <summary>
		/// HTTP通信のリトライ回数
		/// </summary>
		private const int RETRY_NUM = 5;

		/// <summary>
		/// 次のリトライまでの待機時間
		/// </summary>
		private const int SLEEP_TIME = 6000 * 1;

		/// <summary>
		/// 機器クラス
		/// </summary>
		private IndependEquipment _equipment;

		/// <summary>
		/// POS線ヘルスチェック用タイムアウト(単位:秒)
		/// </summary>
		private int _connectionTimeout = 5;

		/// <summary>
		/// POS線コマンドタイムアウト(単位:秒)
		/// </summary>
		private int _commandTimeout = 150;


		/// <summary>
		/// 最終データ取得時間(ヘルスチェック間隔)
		/// </summary>
		private readonly TimeSpan CHECK_SPAN = new TimeSpan(0, 0, 0);

		/// <summary>
		/// 最終データ取得実施日時
		/// </summary>
		private DateTime _lastCheckDateTime = DateTime.MinValue;

		/// <summary>
		/// POS線情報アクセス用
		/// </summary>
		private SqlPOSInfo _posInfo;

		/// <summary>
		/// 前回ヘルスチェック時間
		/// </summary>
		private DateTime _lastDateTime;

		/// <summary>
		/// CGI実行結果
		/// </summary>
		private HealthCheckStatus _cgiRet;


		/// <summary>
		/// ヘルスチェックコンポーネントを初期化します。
		/// </summary>
		/// <param name="equipment">機器クラスのインスタンス</param>
		/// <exception cref="ArgumentNullException">
		/// 引数 equipment が null の場合
		/// </exception>
		public HealthCheckComponent(IEquipment equipment)
		{
			APLog.Print("POS", APLog.LogLevel.Debug, "HealthCheckComponent.HealthCheckComponent()");
			if (equipment == null)
			{
				throw new ArgumentNullException("equipment");
			}

			// The equipment must be both an IndependEquipment and a POSComponent, because the cast
			// here and the one below throw InvalidCastException otherwise.
			_equipment = (IndependEquipment)equipment;

			Collection<EquipmentType> typeCollection = EquipmentManager.Instance.FindEquipmentTypeCollection("POS");
			// Only the first matching type is used. When none matches, the timeouts stay at 5 and
			// 150 seconds and the interval stays zero, so every call queries the database.
			for (int ii = 0; ii < typeCollection.Count; ii++)
			{
				if (typeCollection[ii].CatalogName == ((POSComponent)_equipment).CatalogName)
				{
					// Convert.ToInt32 turns a missing setting into 0 and throws FormatException on
					// non-numeric text, so bad settings fail construction.
					_connectionTimeout = Convert.ToInt32(typeCollection[ii].GetInfo(TYPE_TIMEOUT));
					_commandTimeout = Convert.ToInt32(typeCollection[ii].GetInfo(TYPE_COMMAND_TIMEOUT));
					// The span setting is read as seconds; for example, 60 means at most one
					// database read per minute.
					CHECK_SPAN = new TimeSpan(0, 0, Convert.ToInt32(typeCollection[ii].GetInfo(TYPE_SPAN)));
					APLog.Print("POS", APLog.LogLevel.Info, "HealthCheckComponent.HealthCheckComponent() Connection Timeout = " + _connectionTimeout + ", Command Timeout" + _commandTimeout + ", Span = " + CHECK_SPAN);
					break;
				}
			}
		}

		/// <summary>
		/// POS線ヘルスチェックを行います。
		/// </summary>
		/// <param name="value">ワーク欄定義マスタより取得したヘルスチェック判定</param>
		/// <returns>CGI実行結果</returns>
		public HealthCheckStatus ExecuteHealthCheck(int value)
		{
			APLog.Print("POS", APLog.LogLevel.Debug, "HealthCheckComponent.ExecHealthCheck() START");

			//オプション契約されていない場合はOKとして返しておく
			if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.POS))
			{
				// Without the POS option licence the check is treated as switched off and reports
				// Ok.
				value = 0;
			}

			// The database is read only when the time since the last check is at least CHECK_SPAN;
			// inside that interval the previous _cgiRet is returned as it is.
			if (value == 1)
			{
				//ヘルスチェック間隔内の場合、CGIは実行しない
				if ((DateTime.Now) - _lastCheckDateTime >= CHECK_SPAN)
				{
					// This makes up to six attempts, retry counts 0 to 5, and sleeps 6 seconds
					// after each of the first five failures, which blocks for up to 30 seconds.
					// The check time is stored afterwards even if every attempt failed.
					for (int retryCount = 0; retryCount <= RETRY_NUM; retryCount++)
					{
						try
						{
							// The session is created once and reused. It is also recreated after
							// Dispose clears it.
							if (_posInfo == null)
							{
								_posInfo = new SqlPOSInfo(_equipment.HostName, _equipment.UserName, _equipment.Password, _connectionTimeout, _commandTimeout);
							}

							DateTime latestDateTime = _posInfo.GetPOSHealthInfo();
							// The first non-MinValue timestamp counts as Ok, because _lastDateTime
							// starts at MinValue. If the previous value was 10:00, then 10:05
							// gives Ok and 10:00 again gives Ng, since the database did not
							// advance. Any other case, such as an earlier time, keeps the previous
							// _cgiRet.
							if ((latestDateTime != DateTime.MinValue) && (_lastDateTime < latestDateTime))
							{
								_cgiRet = HealthCheckStatus.Ok;
							}
							else if (latestDateTime == _lastDateTime)
							{
								_cgiRet = HealthCheckStatus.Ng;
							}

							//返した値を保存
							_lastDateTime = latestDateTime;

						}
						catch (Exception e)
						{
							APLog.Print("POS", APLog.LogLevel.Error, "HealthCheckComponent.ExecHealthCheck() ★Exception e = " + e.Message + ", StackTarace = " + e.StackTrace);
							_cgiRet = HealthCheckStatus.OperationFailed;
						}

						// Any result other than OperationFailed ends the retries, including an
						// unchanged result carried over from an earlier call.
						if (_cgiRet != HealthCheckStatus.OperationFailed)
						{
							break;
						}

						// リトライのためのウェイト
						if (retryCount <= (RETRY_NUM - 1))
						{
							System.Threading.Thread.Sleep(SLEEP_TIME);
						}
						APLog.Print("POS", APLog.LogLevel.Error, "HealthCheckComponent.ExecHealthCheck() count = " + retryCount);
					}

					//チェック時間を保存
					_lastCheckDateTime = DateTime.Now;
				}
			}
			else
			{
				// 上位判定がOFFのため、ヘルスチェックは実行しない
				_cgiRet = HealthCheckStatus.Ok;
			}

			APLog.Print("POS", APLog.LogLevel.Debug, "HealthCheckComponent.ExecHealthCheck() END:Result = " + _cgiRet);
			// The returned value is also kept for calls that fall inside the check interval.
			return _cgiRet;
		}

		/// <summary>
		/// ヘルスチェック結果の取得/設定を行います。
		/// </summary>
		public HealthCheckStatus HealthCheckResult
		{
			get
			{
				// The stored result lives on the equipment, not on this component, so it is shared
				// with anything else that holds the equipment.
				return _equipment.HealthCheckResult;
			}
			set
			{
				_equipment.HealthCheckResult = value;
			}
		}

		/// <summary>
		/// リトライ回数を取得します。
		/// </summary>
		public int HealthCheckReTry
		{
			get
			{
				// This reports 5, the number of retries, while the loop makes up to six attempts
				// in all.
				return RETRY_NUM;
			}
		}

		#region -- IDisposableメンバ --

		/// <summary>
		/// リソースの解放処理を行います。
		/// </summary>
		public void Dispose()
		{
			APLog.Print("POS", APLog.LogLevel.Debug, "HealthCheckComponent.Dispose()");
			//自分でDisposeを呼んだ場合
			Dispose(true);
			//デストラクタは、もう必要ない
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// リソースの解放処理を行います。
		/// </summary>
		/// <param name="disposing">
		/// 自分で Dispose を呼んだ場合は True
		/// GC より呼ばれた場合は False
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			APLog.Print("POS", APLog.LogLevel.Debug, "HealthCheckComponent.Dispose() disposing = " + disposing);
			// Clearing the field after disposing means a second Dispose does nothing further.
			if (_posInfo != null)
			{
				_posInfo.Dispose();
				_posInfo = null;
			}
		}

		#endregion
	}
}
