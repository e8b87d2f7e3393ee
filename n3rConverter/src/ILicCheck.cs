namespace n3rConverter
{
    /// <summary>
    ///  アプリ上のライセンスチェック用IF
    /// </summary>
    interface ILicCheck
    {
        /// <summary>
        /// Returns false when the app is not allowed to start.
        /// </summary>
        bool check();
    }
}
