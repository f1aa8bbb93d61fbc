/*
 * Lists the history entries for one component inside the response envelope; ComponentId starts at
 * zero and History starts as an empty list.
 */
using System;
using System.Collections.Generic;


namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
	public class ComponentHistoriesDto : DefaultResponseDto
	{
		public Int32 ComponentId { get; set; }
		public List<ComponentHistoryDto> History { get; set; }
		public ComponentHistoriesDto() : base()
		{
			History = new List<ComponentHistoryDto>();
		}
	}

}
