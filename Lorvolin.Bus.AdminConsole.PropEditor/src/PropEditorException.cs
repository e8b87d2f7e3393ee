namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    using System;

    /// <summary>
    /// Carries a numeric error code and an error text; the code given to the constructor replaces
    /// the default of 2.
    /// </summary>
    internal class PropEditorException : Exception
    {
        /// <summary>The code an exception carries when none is given</summary>
        public const int DefaultCode = 2;

        // Code names the pages throw with; none has a code of its own, so each is the default.
        public static class ErrKind { public const int Const = DefaultCode; }
        public static class FatalCode { public const int e4_PropIDNG = DefaultCode; }
        public static class eErrorIdSelectModelVerForm { public const int NullModelCombo = DefaultCode, NullThisProperties = DefaultCode; }

        private int m_errorCode = DefaultCode;
        private string m_errorText = string.Empty;

        public PropEditorException(int errCode)
        {
            this.m_errorCode = errCode;
            switch (errCode)
            {
                case 6:
                case 13:
                    break;

                default:
                    break;
            }
        }

        public int ErrorCode
        {
            get
            {
                return this.m_errorCode;
            }
        }

        public string ErrorText
        {
            get
            {
                return this.m_errorText;
            }
        }
    }
}
