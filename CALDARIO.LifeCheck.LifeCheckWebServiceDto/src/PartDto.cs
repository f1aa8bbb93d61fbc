/*
 * Describes a part through its numbers, description, type, class, section, subsection and cost,
 * and whether it is lifed or expires.
 */
using System;


namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
	public class PartDto
	{
		public int Id { get; set; }
		public String PartNumber { get; set; }
		public String NewPartNumber { get; set; }
		public String MfrPartNumber { get; set; }
		public String Description { get; set; }
		public bool Lifed { get; set; }
		public string PartType { get; set; }
		public string Section { get; set; }
		public string SubSection { get; set; }
		public decimal Cost { get; set; }
		public bool Expires { get; set; }
		public string PartClass { get; set; }

		/// <summary>
		/// Sets the listed strings to empty, Lifed to true, Expires to false, Cost to zero and
		/// PartType to "A", while Id starts at zero.
		/// </summary>
		public PartDto()
		{
			Id = 0;
			String s = PartNumber = Description = MfrPartNumber = Section = SubSection = PartClass = String.Empty;
			Lifed = true;
			PartType = "A";
			Cost = 0;
			Expires = false;
		}
	}
}
