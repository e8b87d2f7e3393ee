/*
 * Gives callers a snapshot of a fixed camera's audio status, which is kept on the shared equipment
 * component. The constructor binds that component once. GetAudioInfo reads the component's audio
 * info under a lock on that same object. For Internet delivery it first adjusts the stored
 * multicast audio mode, and then it copies the fields into a new result object.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;


namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// 音声ステータス情報取得クラス
    /// </summary>
    public class AudioStatusInfo : ICameraStatus, ICommand
    {
        //==========================================
        // 型
        //==========================================
        #region 型
        #endregion

        //==========================================
        // 定数
        //==========================================
        #region 定数

        #endregion

        //==========================================
        // フィールド
        //==========================================
        #region フィールド

        /// <summary>
        /// 機器オブジェクト.
        /// </summary>
        private FixedCameraComponent _equipment;

        #endregion

        //==========================================
        // プロパティ
        //==========================================
        #region プロパティ

        #endregion

        //==========================================
        // コンストラクタ
        //==========================================
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器オブジェクト</param>
        public AudioStatusInfo( IEquipment equipment )
        {
            // The cast throws InvalidCastException unless the equipment is a FixedCameraComponent,
            // so this class works only with that component type.
            this._equipment = (FixedCameraComponent)equipment;
        }
        #endregion
        #region メソッド
        /// <summary>
        /// 実行メソッド.
        /// </summary>
        public CameraAudioInfo GetAudioInfo( int ch )
        {
            APLog.Print( "FixedCamera", APLog.LogLevel.Debug, "GetCameraStatusInfo.AcquisitionAudioInfo()" );

            CameraAudioInfo retAudioInfo = new CameraAudioInfo();
            // Locking the shared audio info object keeps Result, AudioMode, OutStatus and OutUid
            // consistent with each other while they are read and while AudioMode is rewritten.
            lock ( this._equipment.AudioStatus.AudioInfo )
            {
                retAudioInfo.Result = this._equipment.AudioStatus.AudioInfo.Result;
                // For Internet delivery the stored mode itself is changed, not just the returned
                // copy, so later readers also see the adjusted value; other delivery types leave
                // the stored mode untouched.
                if ( this._equipment.LogOnInfo.Delivery == Delivery.Internet )
                {
                    // インターネット配信
                    switch ( this._equipment.AudioStatus.AudioInfo.AudioMode )
                    {
                        // A MulticastAudio mode becomes AutoStart; for example, a stored
                        // MulticastAudio is both kept and returned as AutoStart.
                        case AudioMode.MulticastAudio:
                            this._equipment.AudioStatus.AudioInfo.AudioMode = AudioMode.AutoStart;
                            break;
                        // Dual and D3 multicast modes are reset to Notset, while any other mode
                        // passes through the switch unchanged.
                        case AudioMode.DualMulticastAudio:
                        case AudioMode.D3MulticastAudio:
                            this._equipment.AudioStatus.AudioInfo.AudioMode = AudioMode.Notset;
                            break;
                    }
                }
                // This is read after the switch so that the returned mode reflects any Internet
                // adjustment made above.
                retAudioInfo.AudioMode = this._equipment.AudioStatus.AudioInfo.AudioMode;
                retAudioInfo.OutStatus = this._equipment.AudioStatus.AudioInfo.OutStatus;
                retAudioInfo.OutUid = this._equipment.AudioStatus.AudioInfo.OutUid;
            }
            return ( retAudioInfo );
        }
        #endregion
    }
}
