/*
 * Holds one piece of HTTP content: its content type, name, data object and encryption type. A
 * constructor sets them once, and read-only properties expose them.
 */
namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	public class HttpContent
	{
		private ProtocolHttp.ContentType m_contentType;
		private string m_strContentName;
		private object m_ContentData;
		private ProtocolHttp.EncryptType m_EncryptType;

		public ProtocolHttp.ContentType ContentType { get { return this.m_contentType; } }
		public string ContentName { get { return this.m_strContentName; } }
		/// <summary>
		/// The data is returned as an untyped object exactly as stored, with no check that it
		/// matches ContentType.
		/// </summary>
		public object ContentData { get { return this.m_ContentData; } }
		public ProtocolHttp.EncryptType EncryptType { get { return this.m_EncryptType; } }

		/// <summary>
		/// Shorthand for unencrypted content: forwards to the four-argument constructor with
		/// ProtocolHttp.EncryptType.None.
		/// </summary>
		public HttpContent(ProtocolHttp.ContentType contentType, string strContentName, object contentData)
			: this(contentType, strContentName, contentData, ProtocolHttp.EncryptType.None)
		{
		}

		public HttpContent(ProtocolHttp.ContentType contentType, string strContentName, object contentData, ProtocolHttp.EncryptType encryptType)
		{
			this.m_contentType = contentType;
			this.m_strContentName = strContentName;
			this.m_ContentData = contentData;
			this.m_EncryptType = encryptType;
		}
	}
}
