/*
 * Reports that a socket server setting was changed while listening. It keeps the name of the
 * property involved and puts that name into the exception message. GetObjectData adds the name to
 * serialized data under its own key.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Lorvolin.Bus.Asx.FW.SocketLib
{
  /// <summary>
  /// サーバーソケット用コンポーネントの設定を変更したときにステートがアクセス違反の場合に発生する。
  /// </summary>
  [Serializable]
  public class SocketSettingAccessViolateException : Exception, ISerializable
  {
    /// <summary>
    /// 設定を変更したプロパティ名
    /// </summary>
    private string _accessViolationPropertyName;

    /// <summary>
    /// Leaves the property name null.
    /// </summary>
    public SocketSettingAccessViolateException()
      : base()
    {

    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="accessViolationPropertyName">設定を更したプロパティ名</param>
    public SocketSettingAccessViolateException(string accessViolationPropertyName)
      : base(String.Format("受信待機中に設定（{0}）の変更が行なわれました。", accessViolationPropertyName))
    {
      // The name appears in the message in the same form the caller passed it, for example
      // ListenPort.
      _accessViolationPropertyName = accessViolationPropertyName;
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="accessViolationPropertyName">設定を更したプロパティ名</param>
    /// <param name="innerException">原因とする、現在の例外</param>
    public SocketSettingAccessViolateException(string accessViolationPropertyName, Exception innerException):
      base(String.Format("受信待機中に設定（{0}）の変更が行なわれました。", accessViolationPropertyName), innerException)
    {
      _accessViolationPropertyName = accessViolationPropertyName;
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    protected SocketSettingAccessViolateException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {

    }

    /// <summary>
    /// 設定を変更したプロパティ名を取得します。
    /// </summary>
    public string AccessViolationPropertyName
    {
      get
      {
        return _accessViolationPropertyName;
      }
    }

    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // A null info skips both the added name and the base data instead of throwing.
      if (info != null)
      {
        info.AddValue("AccessViolationPropertyName", _accessViolationPropertyName);
        base.GetObjectData(info, context);
      }
    }
  }
}
