namespace n3rConverter.Common
{
    /// <summary>
    /// 起動可否チェック: the converter may start only where the host software is installed, i.e.
    /// where its registry key holds a ProductCode (see RegAccessASM.OpenASMKey).
    /// </summary>
    class ASM200Check : ILicCheck
    {
        public bool check()
        {
            return new RegAccessASM().OpenASMKey;
        }
    }
}
