namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
	/// <summary>
	/// One item of a NamedItemsDto list.
	/// </summary>
	public class NamedItemDto
	{
	}
}
