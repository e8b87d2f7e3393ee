/*
 * Carries one face-detection result: an integer confidence, a pose code, the cut-out still image
 * and its position and size, serialized through ISerializable under fixed keys. GetDetectScore
 * ranks results by adding a pose bonus to a tenth of the confidence. At equal confidence, pose 2
 * scores highest, then 0, 1, 5 and 6, then 3, and any other code adds nothing. All values are
 * fixed at construction or deserialization, and only getters are exposed.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.CompilerServices;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    #region DetectResult_asmクラス
    /// <summary>
    /// DetectResult_asmクラス
    /// </summary>
    [Serializable]
    public sealed class DetectResult_asm : ISerializable
    {
        /// <summary>
        /// Divisor applied to Conf; the next three constants are the pose bonuses added after the
        /// division.
        /// </summary>
        private const Single _detectScore_d1 = 10f;
        private const Single _detectScore_d2 = 1f;
        private const Single _detectScore_d3 = 0.5f;
        private const Single _detectScore_d4 = 0.1f;
        private Int32 _conf = 0;
        private Int32 _pose = 0;
        /// <summary>
        /// Holds the caller's array itself, not a copy, and may be null, since the constructor
        /// checks nothing.
        /// </summary>
        private Byte[] _bytesImage = null;
        private Int32 _facePos_x = 0;
        private Int32 _facePos_y = 0;
        private Int32 _facePos_w = 0;
        private Int32 _facePos_h = 0;

        #region コンストラクタ
        #region publicメソッド
        /// <summary>
        /// <para>DetectResult_asmクラスの初期化を行います。</para>
        /// <para>Initializes a new instance of the DetectResult_asm class.</para>
        /// </summary>
        /// <param name="conf">確度</param>
        /// <param name="pose">ポーズ</param>
        /// <param name="bytesImage">切り出した静止画像</param>
        /// <param name="x">切り出し位置X</param>
        /// <param name="y">切り出し位置Y</param>
        /// <param name="w">切り出し幅</param>
        /// <param name="h">切り出し高さ</param>
        public DetectResult_asm(Int32 conf, Int32 pose, Byte[] bytesImage, Int32 x, Int32 y, Int32 w, Int32 h)
        {
            // Stores every argument as given, with no range or null checks.
            _conf = conf;
            _pose = pose;
            _bytesImage = bytesImage;
            _facePos_x = x;
            _facePos_y = y;
            _facePos_h = h;
            _facePos_w = w;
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
            // Checking info first makes a null argument fail with ArgumentNullException before any
            // AddValue call.
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            // These keys must match the ones the private constructor reads back; the four position
            // values travel under the short keys fx, fy, fw and fh, so renaming one side alone
            // breaks deserialization.
            info.AddValue("conf", _conf);
            info.AddValue("pose", _pose);
            info.AddValue("bytesImage", _bytesImage);
            info.AddValue("fx", _facePos_x);
            info.AddValue("fy", _facePos_y);
            info.AddValue("fw", _facePos_w);
            info.AddValue("fh", _facePos_h);
        }
        #endregion // publicメソッド

        #region privateメソッド
        /// <summary>
        /// <para>独自にデシリアライズ処理を行う時に使用します。</para>
        /// <para>Initializes a new instance of the DetectResult_asm class.</para>
        /// </summary>
        /// <param name="info">逆シリアル化したオブジェクトデータが含まれている SerializationInfo</param>
        /// <param name="context">このストリームのソースおよび作成先に関連付けられている StreamingContext</param>
        private DetectResult_asm(SerializationInfo info, StreamingContext context)
        {
            // Called by the formatter during deserialization. Each GetValue throws if its key is
            // absent, so the stream must have been written by GetObjectData with the same key
            // names.
            _conf = (Int32)info.GetValue("conf", typeof(Int32));
            _pose = (Int32)info.GetValue("pose", typeof(Int32));
            _bytesImage = (Byte[])info.GetValue("bytesImage", typeof(Byte[]));
            _facePos_x = (Int32)info.GetValue("fx", typeof(Int32));
            _facePos_y = (Int32)info.GetValue("fy", typeof(Int32));
            _facePos_w = (Int32)info.GetValue("fw", typeof(Int32));
            _facePos_h = (Int32)info.GetValue("fh", typeof(Int32));
        }
        #endregion // privateメソッド
        #endregion // コンストラクタ
        /// <summary>
        /// 検知スコア取得を行います。
        /// </summary>
        /// <returns>検知スコア</returns>
        public Single GetDetectScore()
        {
            // 検知スコア取得

            Single result;
            // The bonus depends only on the pose code. Pose 2 adds 1, poses 0, 1, 5 and 6 add 0.5,
            // and pose 3 adds 0.1.
            if (this.Pose == 2)
            {
                // ポーズ値：2は、横顔
                result = _detectScore_d2;
            }
            else if ((this.Pose == 0) || (this.Pose == 1) || (this.Pose == 5) || (this.Pose == 6))
            {
                // ポーズ値：0は、正面顔、1は、それ以外の顔、5は、かがんでいる、6は、しゃがんでいる
                result = _detectScore_d3;
            }
            else if (this.Pose == 3)
            {
                // ポーズ値：3は、後頭部
                result = _detectScore_d4;
            }
            else
            {
                // Unlisted pose codes, such as 4 or a negative number, leave only the confidence
                // part.
                result = 0f;
            }
            // Conf is divided as a float, so nothing is truncated. Example: Conf 85 with pose 2
            // gives 85 / 10 + 1 = 9.5, and the same Conf with pose 3 gives 8.5 + 0.1 = 8.6.
            return (Conf / _detectScore_d1) + result;
        }

        #region プロパティ
        /// <summary>
        /// 確度を取得します。
        /// </summary>
        public Int32 Conf
        {
            get { return _conf; }
        }

        /// <summary>
        /// ポーズを取得します。
        /// </summary>
        public Int32 Pose
        {
            get { return _pose; }
        }

        /// <summary>
        /// 切り出した静止画像を取得します。
        /// </summary>
        public Byte[] BytesImage
        {
            // Returns the stored array itself, so a caller who changes its bytes changes this
            // result's image too.
            get { return _bytesImage; }
        }

        /// <summary>
        /// 切り出し位置を取得します。
        /// </summary>
        public Int32 FacePos_x
        {
            get { return _facePos_x; }
        }

        /// <summary>
        /// 切り出し位置を取得します。
        /// </summary>
        public Int32 FacePos_y
        {
            get { return _facePos_y; }
        }

        /// <summary>
        /// 切り出し位置を取得します。
        /// </summary>
        public Int32 FacePos_w
        {
            get { return _facePos_w; }
        }

        /// <summary>
        /// 切り出し位置を取得します。
        /// </summary>
        public Int32 FacePos_h
        {
            get { return _facePos_h; }
        }
        #endregion // プロパティ
    }
    #endregion // DetectResult_asmクラス
}
