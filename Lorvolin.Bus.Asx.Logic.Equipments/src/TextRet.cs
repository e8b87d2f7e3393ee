namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	///  録画映像に付いたテキストの取得・設定の結果（IText）。The recorder plug-ins and the screens
	///  name the results differently; the other spellings are aliases of the same values.
	/// </summary>
	public enum TextRet : int
	{
		/// <summary>正常に取得・設定できた</summary>
		Success = 0,
		OK = Success,
		Ok = Success,
		NORMALLY_ENDED = Success,

		/// <summary>一時停止中でないので扱えない</summary>
		FailNotPause = 1,
		NotPause = FailNotPause,
		CAMERA_STOPPING = FailNotPause,

		/// <summary>機器が対応していないモード</summary>
		NotSupportedMode = 2,

		/// <summary>ディスク非搭載</summary>
		DISC = 3,

		/// <summary>メディア未挿入</summary>
		MEDIA_NG = 4,

		/// <summary>機器が正常でない（ヘルスチェック異常・未ログオン）</summary>
		EquipUnHealth = 5,

		/// <summary>取得・設定できなかった</summary>
		FailImperfect = 6,
		Fail = FailImperfect,
		Error = FailImperfect,
		NG = FailImperfect,
		Ng = FailImperfect,
		ERR_UNKNOWN = FailImperfect,
		ASM_TETXRET_OTHERS = FailImperfect,

		/// <summary>引数が正しくない</summary>
		ArgumentError = 7,
	}
}
