/*
 * Holds one record deserialized from the XML response. Each property maps to a lowercase element
 * of the same name. The fields start as empty strings and 0, so absent elements leave those
 * defaults instead of null.
 */
using System.Xml.Serialization;

namespace OptinManager.ActPlugin
{
	public class Row
	{
		#region Private attributes
		private string _id = "";
		private string _guid = "";
		private string _company_id = "";
		private int _send_mail = 0;
		private string _ip = "";
		private string _date = "";
		private string _email = "";
		#endregion

		#region Public properties
		[XmlElement(ElementName = "id")]
		public string id { get => _id; set => _id = value; }

		[XmlElement(ElementName = "guid")]
		public string guid { get => _guid; set => _guid = value; }

		[XmlElement(ElementName = "company_id")]
		public string company_id { get => _company_id; set => _company_id = value; }

		/// <summary>
		/// The element text must parse as an integer, or XmlSerializer throws while deserializing.
		/// </summary>
		[XmlElement(ElementName = "send_mail")]
		public int send_mail { get => _send_mail; set => _send_mail = value; }

		[XmlElement(ElementName = "ip")]
		public string ip { get => _ip; set => _ip = value; }

		/// <summary>
		/// The date is kept as raw text and is not parsed.
		/// </summary>
		[XmlElement(ElementName = "date")]
		public string date { get => _date; set => _date = value; }

		[XmlElement(ElementName = "email")]
		public string email { get => _email; set => _email = value; }
		#endregion
	}
}
