using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    #region VisibilityEnhancementResultクラス
    /// <summary>
    /// VisibilityEnhancementResultクラス
    /// </summary>
    [Serializable]
    public sealed class VisibilityEnhancementResult : ISerializable
    {
        private Byte[] _beforeImage = null;
        private Byte[] _afterImage = null;

        #region コンストラクタ
        #region publicメソッド
        /// <summary>
        /// <para>VisibilityEnhancementResultクラスの初期化を行います。</para>
        /// <para>Initializes a new instance of the VisibilityEnhancementResult class.</para>
        /// </summary>
        public VisibilityEnhancementResult(Byte[] beforeImage , Byte[] afterImage)
        {
            // Both arrays are kept by reference, so the before and after images share the caller's
            // buffers.
            _beforeImage = beforeImage;
            _afterImage = afterImage;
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
            info.AddValue("beforeImage", _beforeImage);
            info.AddValue("afterImage", _afterImage);
        }
        #endregion // publicメソッド

        #region privateメソッド
        /// <summary>
        /// <para>独自にデシリアライズ処理を行う時に使用します。</para>
        /// <para>Initializes a new instance of the VisibilityEnhancementResult class.</para>
        /// </summary>
        /// <param name="info">逆シリアル化したオブジェクトデータが含まれている SerializationInfo</param>
        /// <param name="context">このストリームのソースおよび作成先に関連付けられている StreamingContext</param>
        private VisibilityEnhancementResult(SerializationInfo info, StreamingContext context)
        {
            // Either image may be null after deserializing if it was null when written.
            _beforeImage = (Byte[])info.GetValue("beforeImage", typeof(Byte[]));
            _afterImage = (Byte[])info.GetValue("afterImage", typeof(Byte[]));
        }
        #endregion // privateメソッド
        #endregion // コンストラクタ

        #region プロパティ
        /// <summary>
        /// 処理前静止画データを取得します。
        /// </summary>
        public Byte[] BeforeImage
        {
            get { return _beforeImage; }
        }

        /// <summary>
        /// 処理後静止画データを取得します。
        /// </summary>
        public Byte[] AfterImage
        {
            get { return _afterImage; }
        }
        #endregion // プロパティ
    }
    #endregion // VisibilityEnhancementResultクラス
}
