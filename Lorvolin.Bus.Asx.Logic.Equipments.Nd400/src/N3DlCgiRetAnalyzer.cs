/*
 * Converts a CGI download response into an N3DlData that holds a result code and a collection with
 * exactly one N3DlItem. The HTTP status picks the case: OK wraps the body and reports Success,
 * NoContent wraps the body but keeps Error, and any other status wraps null with Error.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;

using CgiLib = Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    public class N3DlCgiRetAnalyzer : CgiLib.ICgiDlRetAnalyzer
    {
        public Object Analyze(string cgi, byte[] httpBody, HttpStatusCode statusCode, bool authenticationErr)
        {
            // 成功時のデフォルトをエラーとしておき、応答によって
            // 正常完了側に判定を変えることとする
            CatalogInfoCallCgiResult result = CatalogInfoCallCgiResult.Error;
            System.Collections.ObjectModel.Collection<N3DlItem> catalogInfoCollection = null;

            if (statusCode == HttpStatusCode.OK)
            {
                catalogInfoCollection = new System.Collections.ObjectModel.Collection<N3DlItem>();
                N3DlItem info = new N3DlItem(httpBody);
                catalogInfoCollection.Add(info);
                result = CatalogInfoCallCgiResult.Success;
            }

            // OK and NoContent are distinct values, so at most one of these two branches runs;
            // here the result stays Error even though the body is wrapped.
            if (statusCode == HttpStatusCode.NoContent)
            {
                catalogInfoCollection = new System.Collections.ObjectModel.Collection<N3DlItem>();
                N3DlItem info = new N3DlItem(httpBody);
                catalogInfoCollection.Add(info);
            }

            // インスタンスなし時の対応（渡されてこない場合の対応）
            if (catalogInfoCollection == null)
            {
                // Reached for any status other than OK or NoContent, for example 404, and the item
                // is built from null rather than from the body.
                catalogInfoCollection = new System.Collections.ObjectModel.Collection<N3DlItem>();
                N3DlItem info = new N3DlItem(null);
                catalogInfoCollection.Add(info);
            }

            N3DlData retdata = new N3DlData(result, catalogInfoCollection);

            return retdata;
        }
    }
}
