/*
 * Holds the data for adding a component: its location by id and name, its part by id and number,
 * its life code and its attribute list.
 */
using System;
using System.Collections.Generic;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
	public class ComponentAddDto
	{
		public Int32 LocationId { get; set; }
		public String Location { get; set; }

		public Int32 PartId { get; set; }
		public String PartNumber { get; set; }
		public String LifeCode { get; set; }

		public List<AttributeDto> Attributes { get; set; }

		/// <summary>
		/// Sets every id to zero, every string to empty and the attribute list to empty, so no
		/// field starts null.
		/// </summary>
		public ComponentAddDto()
		{
			LocationId = 0;
			Location = String.Empty;

			PartId = 0;
			PartNumber = String.Empty;
			LifeCode = String.Empty;

			Attributes = new List<AttributeDto>();
		}

	}
}
