/*
 * Serves as the base envelope for every list and detail response here, carrying a response id, a
 * code, a simple message and a technical message, trace text, an item id and an HTTP status
 * number. ToXml and FromXml copy six of these to and from attributes of one response element;
 * HttpContext is not part of that conversion.
 */
using System;
using System.Xml.Linq;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
	public class DefaultResponseDto
	{
		public Int32 ResponseId { get; set; }
		public String ResponseCode { get; set; }
		public String SimpleResponse { get; set; }
		public String TechnicalResponse { get; set; }
		public String TraceMsg { get; set; }
		public Int32 HttpContext { get; set; }
		public Int32 ItemId { get; set; }
		/// <summary>
		/// Defaults are ResponseId 1, ItemId 0, every string empty, and HttpContext 200, the HTTP
		/// success status.
		/// </summary>
		public DefaultResponseDto()
		{
			ResponseId = 1;
			ResponseCode = String.Empty;
			String s = SimpleResponse = TechnicalResponse = TraceMsg = String.Empty;
			ItemId = 0;
			HttpContext = 200;
		}

		/// <summary>
		/// Writes six attributes on one element; an empty string gives an empty attribute, for
		/// example code="", rather than dropping it.
		/// </summary>
		public XElement ToXml()
		{
			XElement xResponse = new XElement("response");

			xResponse.SetAttributeValue("id", ResponseId);
			xResponse.SetAttributeValue("itemid", ItemId);
			xResponse.SetAttributeValue("code", ResponseCode);
			xResponse.SetAttributeValue("simple", SimpleResponse);
			xResponse.SetAttributeValue("technical", TechnicalResponse);
			xResponse.SetAttributeValue("trace", TraceMsg);

			return xResponse;
		}

		/// <summary>
		/// Reads the same six attributes back and leaves HttpContext untouched. A missing attribute
		/// throws NullReferenceException, and a non-integer id or itemid throws FormatException, so
		/// the element needs the shape that ToXml produces.
		/// </summary>
		public void FromXml(XElement xElement)
		{
			ResponseId = Int32.Parse(xElement.Attribute("id").Value);
			ItemId = Int32.Parse(xElement.Attribute("itemid").Value);
			ResponseCode = xElement.Attribute("code").Value;
			SimpleResponse = xElement.Attribute("simple").Value;
			TechnicalResponse = xElement.Attribute("technical").Value;
			TraceMsg = xElement.Attribute("trace").Value;
		}
	}
}
