using System;

using Heatmap;
using Heatmap.Common;

namespace Heatmap.Manager
{
    /// <summary>
    /// Members after None take the values 1 and up in declaration order. Each ConnErr_ member
    /// stands for one kind of connection failure.
    /// </summary>
    public enum ErrorType
    {
        None = 0,
        ConnErr_PsApiOpen,       // PSAPIのopen失敗
        ConnErr_Common,          // 接続エラー
        ConnErr_Unauthorized,    // Status code: Unauthorized (401)
        ConnErr_CertificateErrors, // System.Net.Security.RemoteCertificateChainErrors: Flags: RemoteCertificateNameMismatch
        ConnErr_ExpiredDate,       // System.Net.Security.RemoteCertificateChainErrors: Flags: RemoteCertificateExpired
        ConnErr_NameMismatch,      // System.Net.Security.RemoteCertificateChainErrors: Flags： RemoteCertificateExpired, RemoteCertificateNameMismatch
        ConnErr_HttpsConnectionRefused, // System.Net.Sockets.SocketException: No connection could be made because the target machine actively refused it
    }
}
