using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ライブ映像/再生映像/映像効果アプリケーションとなるデコーダの制御機能を提供する
    /// オペレーションを表します。
    /// </summary>
    public interface IDecoderControl : ICommand
    {
         #region デコーダ
        #region オペレーション
        /// <summary>
        /// タイトルを表示します。
        /// </summary>
        /// <param name="title">表示するタイトル</param>
        /// <returns>処理結果</returns>
        bool DispTitle(String title);
        
        /// <summary>
        /// ライブ映像の表示を行います。
        /// </summary>
        /// <param name="area">デコーダの複数の映像表示の制御を行うために使用する割り当てられた映像の番号から処理の行う場所を指定する</param>
        /// <param name="codec">圧縮方式</param>
        /// <param name="ipAddress">格納された映像情報を配信しているNTPサーバのIPアドレス</param>
        /// <param name="port">格納された映像情報を配信しているNTPサーバのポート番号</param>
        /// <param name="user">NTPサーバの認証設定を行うためのユーザ名</param>
        /// <param name="pass">NTPサーバの認証設定を行うためのパスワード</param>
        /// <param name="cameraTitle">映像の上部に表示するタイトルを指定する</param>
        /// <returns></returns>
        Boolean Live(Int32 area, String ipAddress, Int32 port, 
            String codec, String user, String pass, String cameraTitle);

        /// <summary>
        /// <para>デコーダに対して音声操作を行います。</para>
        /// </summary>
        /// <param name="area">デコーダの複数の映像表示の制御を行うために使用する割り当てられた映像の番号から処理の行う場所を指定する</param>
        /// <param name="mode">
        ///                     <para>0 : OFF ： 聞く話すともに動作停止</para>
        ///                     <para>1 : IN ： 聞く動作開始（音声プレビュー自動認識）</para>
        ///                     <para>2 : OUT ： 聞く動作停止</para>
        ///                     <para>3 : INOUT ： 聞く話すの両方の動作開始</para>
        ///                     <para>4 : Interactive : 常時対話</para>
        /// </param>
        Boolean Audio(Int32 area, Int32 mode);

        /// <summary>
        /// 再生映像の表示を行います。
        /// </summary>
        /// <param name="area">デコーダの複数の映像表示の制御を行うために使用する割り当てられた映像の番号から処理の行う場所を指定する</param>
        /// <param name="ipAddress">格納された映像情報を配信しているNTPサーバのIPアドレス</param>
        /// <param name="port">格納された映像情報を配信しているNTPサーバのポート番号</param>
        /// <param name="user">NTPサーバの認証設定を行うためのユーザ名</param>
        /// <param name="pass">NTPサーバの認証設定を行うためのパスワード</param>
        /// <param name="playCmd">再生コマンドの指定</param>
        /// <param name="playTime">再生時刻</param>
        /// <param name="cameraTitle">映像の上部に表示するタイトルを指定する</param>
        /// <returns></returns>
        Boolean Play(Int32 area, String ipAddress, Int32 port, String user, String pass,
            Int32 playCmd, DateTime playTime, String cameraTitle);

       
        /// <summary>
		///  デコーダの表示レイアウトを制御します。
        /// </summary>
        /// <param name="state">画面の表示を行うための状態を表すパラメータ
        ///					（0=情報 1=標準 2=PIP 3=PPIP 4=マルチ 5=クリア)</param>
        /// <param name="screen">CGIパラメータの追加情報パラメータ
        ///					(プレビュー画面設定・テキストオーバーレイ設定等の複数の種類の制御を実施可能とするためのパラメータ)</param>
        /// <param name="param">指定の種類毎にCGIのパラメータ追加情報のスリット番号を指定する</param>
        /// <returns></returns>
		DecoderControlData ChangeScreen(Int32 state, Int32 screen, String param);
       
        /// <summary>
		///  デコーダに対して停止を行います。
        /// </summary>
        /// <param name="area">デコーダの複数の映像表示の制御を行うために使用する割り当てられた映像の番号から処理の行う場所を指定する</param>
        /// <returns></returns>
        Boolean Stop(Int32 area);

        /// <summary>
		///  制御状態の取得を行います。
        /// </summary>
        /// <returns></returns>
		DecoderControlData GetStatus();
        #endregion
        #endregion
   }
}
