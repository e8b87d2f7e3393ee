namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// スクリーン設定一覧のスクリーン数
    /// </summary>
    public enum SettingScreenCount
    {
        /// <summary>
        /// 1画面
        /// </summary>
        Screen1 = 1,

        /// <summary>
        /// 2AS
        /// </summary>
        Screen2A = 201,

        /// <summary>
        /// 2SP
        /// </summary>
        Screen2B = 202,

        /// <summary>
        /// 4画面
        /// </summary>
        Screen4 = 4,

        /// <summary>
        /// 4A (Beta版スクリーンパターン)
        /// </summary>
        Screen4A = 401,

        /// <summary>
        /// 4B (Beta版スクリーンパターン)
        /// </summary>
        Screen4B = 402,

        /// <summary>
        /// 4C (Beta版スクリーンパターン)
        /// </summary>
        Screen4C = 403,

        /// <summary>
        /// 4D (Beta版スクリーンパターン)
        /// </summary>
        Screen4D = 404,

        /// <summary>
        /// 4E (Beta版スクリーンパターン)
        /// </summary>
        Screen4E = 405,

        /// <summary>
        /// 4M
        /// </summary>
        Screen4M = 406,

        /// <summary>
        /// 5画面
        /// </summary>
        Screen5 = 5,

        /// <summary>
        /// 6画面
        /// </summary>
        Screen6 = 6,

        /// <summary>
        /// 6A (Beta版スクリーンパターン)
        /// </summary>
        Screen6A = 601,

        /// <summary>
        /// 6C (Beta版スクリーンパターン)
        /// </summary>
        Screen6C = 603,

        /// <summary>
        /// 6B (Beta版スクリーンパターン)
        /// </summary>
        Screen6B = 602,

        /// <summary>
        /// 9画面
        /// </summary>
        Screen9 = 9,

        /// <summary>
        /// 9I
        /// </summary>
        Screen9Etc = 999,

        /// <summary>
        /// 16画面
        /// </summary>
        Screen16 = 16,

        /// <summary>
        /// 25画面
        /// </summary>
        Screen25 = 25,

        /// <summary>
        /// 36画面
        /// </summary>
        Screen36 = 36,

        /// <summary>
        /// 49
        /// </summary>
        Screen49 = 49,

        /// <summary>
        /// 64
        /// </summary>
        Screen64 = 64,


        /// <summary>
        /// 3A	
        /// </summary>
        Screen3A = 301,

        /// <summary>
        /// 3B
        /// </summary>
        Screen3B = 302,

        /// <summary>
        /// 3C
        /// </summary>
        Screen3C = 303,

        /// <summary>
        /// 7S
        /// </summary>
        Screen7 = 7,

        /// <summary>
        /// 7A
        /// </summary>
        Screen7A = 701,

        /// <summary>
        /// 10
        /// </summary>
        Screen10 = 10,

        /// <summary>
        /// 13
        /// </summary>
        Screen13 = 13,

        /// <summary>
        /// エラー
        /// </summary>
        ScreenError = 0,

        /// <summary>Other spelling used by the callers (051 SequenceSetting).</summary>
        TypeError = ScreenError,
    }
}
