/*
 * Keeps a list of error records that callers on several threads can share. ErrorInfoCtrl appends
 * ErrorInformation entries through its Add overloads and hands out copies through GetErrInfo,
 * taking a named Mutex around list access. Because the mutex is named, every instance opened with
 * that name waits on the same lock, even though each instance has its own list. ErrorInformation
 * fields are set only by its constructors. After Dispose closes the mutex, no other member should
 * be called.
 */
using System;
using System.Collections;
using System.Threading;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// Summary description for ErrorInformation.
    /// </summary>
    public class ErrorInformation
    {
        private int             taskCode;
        private int             errorCode;
        private int             ipV4Address;
        private object          errorObject;
        private string          errorText;
        #region <<<<<<<<<< Property (Public) >>>>>>>>>>
        public int TaskCode    { get { return taskCode;    } }
        public int ErrorCode   { get { return errorCode;   } }
        public int IPv4Address { get { return ipV4Address; } }
        public object ErrorObject { get { return errorObject; } }
        public string ErrorText { get { return errorText; } }
        #endregion
		#region <<<<<<<<<< Method (Public) >>>>>>>>>>
		/// <summary>
		/// This form stores only the task code and the object; ErrorCode and IPv4Address stay 0 and
		/// ErrorText stays null.
		/// </summary>
		public ErrorInformation(int nTaskCode, object errObject)
        {
            taskCode    = nTaskCode;
            errorObject  = errObject;
        }
        public ErrorInformation(int nTaskCode, int nCode, int nIp, string strText)
        {
            taskCode    = nTaskCode;
            errorCode   = nCode;
            ipV4Address = nIp;
            errorText   = strText;
        }
        
        public ErrorInformation Clone()
        {
            ErrorInformation errInfo;
            object           errorObj;

            errorObj = errorObject;
            if(null == errorObj)
            {
                errInfo = new ErrorInformation( taskCode, errorCode, ipV4Address, errorText);
            }
            else
            {
                // The copy holds the same object reference, not a copy of the object, and takes
                // only the task code, so the source's ErrorCode, IPv4Address and ErrorText are not
                // carried over.
                Object errorObjClone = errorObj;
                errInfo = new ErrorInformation( taskCode, errorObjClone);
            }

            return errInfo;
        }
		#endregion
	}

    /// <summary>
    /// Summary description for ErrorInfoCtrl.
    /// </summary>
    public class ErrorInfoCtrl : IDisposable
    {
        private ArrayList           m_errInfoArry;      // X-ref: http://msdn.microsoft.com/library/ja/cpref/html/frlrfSystemCollectionsArrayListClassTopic.htm
        private Mutex               m_errInfoMutex;     // X-ref: http://msdn.microsoft.com/library/ja/cpref/html/frlrfsystemthreadingmutexclasstopic.htm

#region <<<<<<<<<< Method (Constructor/Destructor) >>>>>>>>>>
        public ErrorInfoCtrl()
        {
            m_errInfoArry  = new ArrayList();
            // Passing false leaves the mutex unowned, so the first Add or GetCount can take it; an
            // existing mutex of the same name is opened and reused.
            m_errInfoMutex = new Mutex( false, "SYSTEMADMIN_ERROR_TBL_MUTEX");
        }
#endregion
#region <<<<<<<<<< Method (Public) >>>>>>>>>>
        public virtual void Add(int nTaskCode, object errorObject)
        {
            m_errInfoMutex.WaitOne();
            m_errInfoArry.Add( new ErrorInformation( nTaskCode, errorObject));
            m_errInfoMutex.ReleaseMutex();
        }
        public virtual void Add( int nTaskCode, int nErrCode)
        {
            m_errInfoMutex.WaitOne();
            // Entries added without an address or text get 0 and an empty string.
            m_errInfoArry.Add( new ErrorInformation( nTaskCode, nErrCode, 0, System.String.Empty));
            m_errInfoMutex.ReleaseMutex();
        }
        public virtual void Add( int nTaskCode, int nErrCode, int nIpAddr) 
        {
            m_errInfoMutex.WaitOne();
            m_errInfoArry.Add( new ErrorInformation( nTaskCode, nErrCode, nIpAddr, System.String.Empty));
            m_errInfoMutex.ReleaseMutex();
        }
        public virtual void Add( int nTaskCode, int nErrCode, int nIpAddr, string strErrText) 
        {
            m_errInfoMutex.WaitOne();
            m_errInfoArry.Add( new ErrorInformation( nTaskCode, nErrCode, nIpAddr, strErrText));
            m_errInfoMutex.ReleaseMutex();
        }
        public virtual bool GetErrInfo( int nIdx, ref ErrorInformation stErrInfo)
        {
            int nCount;

            nCount = GetCount();
            // The first test always holds, because a count is never negative, so a negative nIdx
            // reaches the indexer, which throws ArgumentOutOfRangeException. The lookup runs
            // outside the mutex, after GetCount has released it.
            if( (0 <= nCount) && (nCount > nIdx) )
            {
                stErrInfo =((ErrorInformation)m_errInfoArry[nIdx]).Clone();
                return true;
            }

            return false;
        }

        public int GetCount()
        {
            int nRtn;

            m_errInfoMutex.WaitOne();
            nRtn = m_errInfoArry.Count;
            m_errInfoMutex.ReleaseMutex();

            return nRtn;
        }

        public virtual void Clear()
        {
            m_errInfoMutex.WaitOne();
            m_errInfoArry.Clear();
            m_errInfoMutex.ReleaseMutex();
        }
#endregion
#region <<<<<<<<<< IDisposable >>>>>>>>>>
        private void CloseMutex()
        {
            m_errInfoMutex.Close();
        }

        protected virtual void Dispose( bool disposing)
        {
            if( disposing )
            {
                // Closing the mutex is the only cleanup; the list needs none.
                m_errInfoMutex.Close();
            }
        }

        public void Dispose()
        {
            Dispose( true);
            System.GC.SuppressFinalize(this);
        }
#endregion
    }
}
