/*
 * The root of the XML reply, collecting every row record.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace OptinManager.ActPlugin
{
	[XmlType(AnonymousType = true)]
	public class XMLResponse
	{
		#region Attributes
		private List<Row> _row;
		#endregion
		#region Accessors
		/// <summary>
		/// Repeated row elements sit directly under the root with no wrapper element.
		/// </summary>
		[XmlElement("row")]
		public List<Row> Row { get => _row; set => _row = value; }
		#endregion

		#region Constructor
		public XMLResponse()
		{
			this.Row = new List<Row>();
		}
		#endregion
	}
}
