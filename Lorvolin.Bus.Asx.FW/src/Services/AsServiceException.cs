using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.FW.Services
{
  /// <summary>
  /// Asサービスでのエラーを表現する
  /// </summary>
  [Serializable()]
  public class AsServiceException : Exception
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public AsServiceException()
       : base()
    { }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="message">メッセージ</param>
    public AsServiceException(string message)
       : base(message)
    { }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="message">メッセージ</param>
    public AsServiceException(string message, Exception innerException)
         : base(message, innerException)
    { }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="info">情報</param>
    /// <param name="context">コンテキスト</param>
    protected AsServiceException(
      SerializationInfo info,
      StreamingContext context)
      : base(info, context)
    {
    }
  }
}
