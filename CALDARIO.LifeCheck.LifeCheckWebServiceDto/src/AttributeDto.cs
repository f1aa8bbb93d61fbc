using System;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
	/// <summary>
	/// One named attribute value of a component.
	/// </summary>
	public class AttributeDto
	{
		public String Name { get; set; }
		public String Value { get; set; }
	}
}
