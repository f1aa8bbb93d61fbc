/*
 * Holds a named integer statistic that converts to and from a statistic element with id, name and
 * value attributes.
 */
using System;
using System.Xml.Linq;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
	public class StatisticDto
	{
		public Int32 Id { get; set; }
		public String Name { get; set; }
		public Int32 Value { get; set; }

		public StatisticDto()
		{
			Id = 0;
			Name = String.Empty;
			Value = 0;
		}

		public StatisticDto(Int32 id, String name, Int32 value)
		{
			Id = id;
			Name = name;
			Value = value;
		}

		/// <summary>
		/// Writes three attributes. If Name is null, SetAttributeValue removes the attribute, so
		/// the name is left out of the element.
		/// </summary>
		public XElement ToXml()
		{
			XElement xDetail = new XElement("statistic");
			xDetail.SetAttributeValue("id", Id);
			xDetail.SetAttributeValue("name", Name);
			xDetail.SetAttributeValue("value", Value);
			return xDetail;
		}

		/// <summary>
		/// Needs all three attributes, with integer text for id and value; a missing attribute
		/// throws NullReferenceException and text that is not an integer makes Parse throw
		/// FormatException.
		/// </summary>
		public void FromXml(XElement xElement)
		{
			Id = Int32.Parse(xElement.Attribute("id").Value);
			Name = xElement.Attribute("name").Value;
			Value = Int32.Parse(xElement.Attribute("value").Value);
		}

	}
}
