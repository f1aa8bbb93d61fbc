/*
 * One history record for a component: when it happened, a description, the session, the chassis
 * and the distance.
 */
using System;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
	public class ComponentHistoryDto
	{
		public Int32 Id { get; set; }
		public DateTime Date { get; set; }
		public String Description { get; set; }
		public String Session { get; set; }
		public String Chassis { get; set; }
		public decimal Distance { get; set; }
	}
}
