using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    #region ReturnInfoクラス
	/// <summary>
	/// ReturnInfoクラス
	/// </summary>
	[Serializable]
	public sealed class ReturnInfo : ISerializable
	{
		private Int32 _type = 0;
		private Int32 _return = 0;
        private Int32[] _areaNo = null;
        private Int32 _liveIP = 0; //REQー06-452対応
        private EquipmentModel _eq = null;

		#region コンストラクタ
		#region publicメソッド
		/// <summary>
		/// <para>ReturnInfoクラスの初期化を行います。</para>
		/// <para>Initializes a new instance of the ReturnInfo class.</para>
		/// </summary>
		/// <param name="type">処理種別、0:CGIコマンド操作終了時 1:CGIコマンド中断時 </param>
		/// <param name="result">戻り値</param>
		/// <param name="liveIP">liveIP</param>
		/// <param name="eq">機器情報</param>
		/// <param name="AreaNo">デコーダで指定された処理区間</param>
		public ReturnInfo(Int32 type, Int32 result, Int32 liveIP = 0 , EquipmentModel eq = null , Int32[] AreaNo = null)
		{
			// Type and result are stored as given; no range check is made here.
			_type = type;
			_return = result;
            _areaNo = AreaNo;
            _liveIP = liveIP; //REQー06-452対応
            _eq = eq;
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
			info.AddValue("type", _type);
			// The return value is stored under the key "VisibilityEnhancementResult", and the
			// constructor reads the same key; renaming only one side breaks deserializing.
			info.AddValue("VisibilityEnhancementResult", _return);
            info.AddValue("AreaNo", _areaNo);
            info.AddValue("liveIP", _liveIP); //REQー06-452対応
            // EquipmentModel must itself be serializable, or serializing a ReturnInfo that holds
            // one fails.
            info.AddValue("eq", _eq);
		}

		/// <summary>
		/// <para>結果なし（0）で初期化します（通知だけの処理種別）。</para>
		/// </summary>
		/// <param name="type">処理種別</param>
		public ReturnInfo(Int32 type) : this(type, 0)
		{
		}
		#endregion // publicメソッド

		#region privateメソッド
		/// <summary>
		/// <para>独自にデシリアライズ処理を行う時に使用します。</para>
		/// <para>Initializes a new instance of the ReturnInfo class.</para>
		/// </summary>
		/// <param name="info">逆シリアル化したオブジェクトデータが含まれている SerializationInfo</param>
		/// <param name="context">このストリームのソースおよび作成先に関連付けられている StreamingContext</param>
		private ReturnInfo(SerializationInfo info, StreamingContext context)
		{
			_type = (Int32)info.GetValue("type", typeof(Int32));
			_return = (Int32)info.GetValue("VisibilityEnhancementResult", typeof(Int32));
            // AreaNo defaults to null in the constructor, so it may come back null after
            // deserializing.
            _areaNo = (Int32[])info.GetValue("AreaNo", typeof(Int32[]));
            _liveIP = (Int32)info.GetValue("liveIP", typeof(Int32)); //REQー06-452対応
            _eq = (EquipmentModel)info.GetValue("eq", typeof(EquipmentModel));
		}
		#endregion // privateメソッド
		#endregion // コンストラクタ

		/// <summary>
		/// 処理種別（Type）: the kinds of result the live viewers (016) write, in the order the console (017,
		/// CommonControlEvent.Type) reads them: 0 an enhancement result ... 7 the cropping state, 8 the cropping
		/// frame display, 9 the PC-MOR learning state, 10 the fish-eye mode, 11 the areas to clear, 12 a camera
		/// dropped on an area, 13 two areas swapped, 14 a double click; 16 the cropping type changed.
		/// The main operation application (009) names them in both its main windows.
		/// </summary>
		/// <summary>The full-screen view's (009) name of the kind it notifies after an auto patrol log (4, as FullScreenForm_4K sends it).</summary>
		public static class ReturnProcType { public const Int32 AutoPatrolLog = 4; }

		public enum TypeDef
		{
			VisibilityEnhancement = 0,
			Mask,
			ExtractionAudio,
			VoiceClear,
			ErrTouchPanel,
			NoiseReduction,
			MicVolume,
			Cropping,
			CroppingRect,
			ChangePCMOR,
			FishEye,
			SpecificAreaClear,
			CameraDragDrop,
			AreaSwap,
			DoubleClick,
			ChangeCroppingType = 16,
			// The large-display main window's (009 MainForm_4K) names of the same kinds.
			UpdateMicVolume = MicVolume, CroppingFrame = CroppingRect, PCMOR = ChangePCMOR, DragDrop = CameraDragDrop, SwapDrop = AreaSwap,
		}

		#region プロパティ
		/// <summary>
		/// 処理のタイプを取得します。
        /// 1:コマンドの中断
        /// 2 - 機器状態取得中
        /// 8:機器情報取得要求中
		/// </summary>
		public Int32 Type
		{
			get { return _type; }
		}

		/// <summary>
		/// 戻り値を取得します。
		/// 0:操作OK完了
        /// 1:操作NG完了
        /// 2:タイムアウト完了
        /// 3:CGI解析NG
		/// </summary>
		public Int32 ReturnValue
		{
			get { return _return; }
		}

        /// <summary>
        /// エリア番号を取得します。
        /// </summary>
        public Int32[] AreaNo
        {
            get { return _areaNo; }
        }

        //ーー>>  REQー06-452対応
        /// <summary>
        /// liveIPを取得します。
        /// </summary>
        public Int32 LiveIP
        {
            get { return _liveIP; }
        }
        //ーー<<  REQー06-452対応

        /// <summary>
        /// eqを取得します。
        /// </summary>
        public EquipmentModel Equipment
        {
            get { return _eq; }
        }
        #endregion // プロパティ

        /// <summary>
        /// The kinds of result the LiveMonitorIP viewer (016) reports (Type): the audio levels of a
        /// microphone, the PC-MOR learning state; values of their own, above the numbers the main
        /// application's image area writes (7, 8) and the viewer's PC-MOR check result (11).
        /// </summary>
        public enum InfoType
        {
            VoiceLevel = 100,
            NoiseLevel,
            MicVolume,
            PCMOR,
        }

        /// <summary>The console's (017) notice of a no-good replay reported with an alarm (Type): a value of its own.</summary>
        public const int PROCESS_TYPE_NOGOOD_REPLAY_ALARMNOTIFY = 16;

        /// <summary>The viewer's report that pan/tilt of an ASR500 area may be operated (Type): a value of its own.</summary>
        public static class ReturnCode
        {
            public const int ASR_PTZ_ENABLE_EXIST = 110;
        }

        /// <summary>
        /// The notice the large-display main window (009 MainForm_4K) returns to MainAPRemoteObject
        /// when a viewer reports the SIC transition complete (its ReturnValue is that network
        /// status's number).
        /// </summary>
        public enum MSG
        {
            SIC_TRANSITION_COMPLETE = (int)NetworkErrorStatus.SICTransitionComplete,
        }
	}
    #endregion // ReturnInfoクラス
}
