/*
 * Returns a list of NamedItemDto entries inside the response envelope, starting empty.
 */
using System.Collections.Generic;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
	public class NamedItemsDto : DefaultResponseDto
	{
		public List<NamedItemDto> Items { get; set; }

		public NamedItemsDto() : base()
		{
			Items = new List<NamedItemDto>();
		}
	}
}
