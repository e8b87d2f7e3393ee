/*
 * Defines two nested enums on the face image registration screen's partial class: one names how a
 * registration is made, and one names the server state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Interactivity;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;
using System.Windows.Interop;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using System.Collections.Concurrent;
using TM = System.Threading.Tasks;

namespace PersonRegist
{
    /// <summary>
    /// 顔画像登録画面
    /// </summary>
    public partial class UCRegistFaceImage : ucDateTimeContainWindow
    {
        /// <summary>
        /// 登録区分
        /// 0:静止画表示部への新規登録
        /// 1:外部ファイル取込による新規登録
        /// 2:外部ファイル取込による既存人物の画像枚数追加
        /// 3:静止画表示部への既存人物の画像枚数追加
        /// </summary>
        public enum REGIST_CLASS
        {
            /// <summary>
            /// Zero is the enum's default value, so a REGIST_CLASS field that is never assigned
            /// reads as DISP_NEW.
            /// </summary>
            DISP_NEW = 0,
            FILE_NEW = 1,
            FILE_ADD = 2,
            DISP_ADD = 3,
        }
        /// <summary>
        /// ServerのStatus
        /// 以下の時に登録不可
        /// ・接続NG
        /// ・登録人数上限
        /// ・照合リスト上限
        /// </summary>
        public enum SERVER_STATUS
        {
            /// <summary>
            /// An unassigned SERVER_STATUS field defaults to zero, which reads as SERVER_OK, not as
            /// a state that blocks registration.
            /// </summary>
            SERVER_OK = 0,
            DISCONNECT = 1,
            REGIST_MAX = 2,
            DISPLAY_MAX = 3,
        }
    }
}
