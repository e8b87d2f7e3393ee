namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    using System;

    /// <summary>
    /// Carries a numeric error code and an error text; the code given to the constructor replaces
    /// the default of 2.
    /// </summary>
    internal class PropEditorException : Exception
    {
        private int m_errorCode = 2;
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
