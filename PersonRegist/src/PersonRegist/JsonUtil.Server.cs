using Codeplex.Data;

namespace PersonRegist
{
    /// <summary>
    /// The server-information request of the face-matching server's device plug-in (036 health
    /// check): it runs in the service, which holds no client check key (JsonUtil.SetCheckKey is
    /// the viewers' and 048's), and only asks whether the server answers.
    /// </summary>
    public partial class JsonUtil
    {
        /// <summary>
        /// true: the JSON this instance creates carries the client's check key.
        /// </summary>
        private readonly bool _withCheckKey = true;

        public JsonUtil()
        {
        }

        /// <param name="withCheckKey">false: the requests carry no check key</param>
        public JsonUtil(bool withCheckKey)
        {
            _withCheckKey = withCheckKey;
        }

        /// <summary>
        /// サーバ情報取得用のJSON文字列作成処理
        /// </summary>
        /// <param name="nodeType">ノード種別（-1: 全ノード）</param>
        public string CreateJsonForServerInfo(int nodeType)
        {
            dynamic json = new DynamicJson();
            json.node_type = nodeType.ToString();
            if (_withCheckKey)
            {
                json.check_key = GetCheckKey();
            }
            return json.ToString();
        }

        /// <summary>
        /// JSON を Post、 その戻り値を文字型で返す
        /// </summary>
        /// <param name="withSessionId">true: with this client's session id (CommonUtil.GetSessionId), false: none</param>
        public string PostJson(string strUri, string strJsonData, InterfaceHeader header, bool withSessionId)
        {
            return PostJson(strUri, strJsonData, header, withSessionId ? CommonUtil.GetSessionId() : string.Empty);
        }
    }
}
