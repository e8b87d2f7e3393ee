using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    #region GetSnapShotResultクラス
    /// <summary>
    /// GetSnapShotResultクラス
    /// </summary>
    [Serializable]
    public sealed class GetSnapShotResult : ISerializable
    {
        private Byte[] _snapShotImage = null;
        private Int32 _cameraId = 0;

        #region コンストラクタ
        #region publicメソッド
        /// <summary>
        /// <para>GetSnapShotResultクラスの初期化を行います。</para>
        /// <para>Initializes a new instance of the GetSnapShotResult class.</para>
        /// </summary>
        public GetSnapShotResult(Byte[] snapShotImage,Int32 cameraId)
        {
            _snapShotImage = snapShotImage;
            // The camera id is stored without checks and is used as the identifier for this
            // snapshot.
            _cameraId = cameraId;
        }
        /// <summary>
        /// <para>独自にシリアライズ処理を行う時に使用します。</para>
        /// <para>Populates a SerializationInfo with the data needed to serialize the target object.</para>
        /// </summary>
        /// <param name="info">シリアル化したオブジェクトデータを保持する SerializationInfo</param>
        /// <param name="context">このシリアル化のコンテキストであるStreamingContext</param>
        /// <exception cref="System.ArgumentNullException">info パラメータが null です。</exception>
        /// <exception cref="System.Security.SecurityException">呼び出し元に、必要なアクセス許可がありません。</exception>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            // Key names must match those read back in the deserializing constructor.
            info.AddValue("snapShotImage", _snapShotImage);
            info.AddValue("cameraId", _cameraId);
        }
        #endregion // publicメソッド

        #region privateメソッド
        /// <summary>
        /// <para>独自にデシリアライズ処理を行う時に使用します。</para>
        /// <para>Initializes a new instance of the GetSnapShotResult class.</para>
        /// </summary>
        /// <param name="info">逆シリアル化したオブジェクトデータが含まれている SerializationInfo</param>
        /// <param name="context">このストリームのソースおよび作成先に関連付けられている StreamingContext</param>
        private GetSnapShotResult(SerializationInfo info, StreamingContext context)
        {
            // The image may be null after deserializing if it was null when written.
            _snapShotImage = (Byte[])info.GetValue("snapShotImage", typeof(Byte[]));
            _cameraId = (Int32)info.GetValue("cameraId", typeof(Int32));
        }
        #endregion // privateメソッド
        #endregion // コンストラクタ

        #region プロパティ
        /// <summary>
        /// 静止画像データを取得します。
        /// </summary>
        public Byte[] SpanShotImage
        {
            // The property is named SpanShotImage, not SnapShot; callers have to use that name.
            get { return _snapShotImage; }
        }

        /// <summary>
        /// カメラのLiveIPアドレス/カメラID取得します。
        /// </summary>
        public Int32 CameraID
        {
            get { return _cameraId; }
        }
        #endregion // プロパティ
    }
    #endregion // GetSnapShotResultクラス
}
