/*
 * Pairs a component list with a component history list so both travel together as one object.
 */
namespace CALDARIO.LifeCheck
{
	public class SessionHistory
	{
		#region Properties
		public ComponentList Components { get; set; }
		public ComponentHistoryList History { get; set; }
		#endregion

		#region Constructor
		public SessionHistory(ComponentList components, ComponentHistoryList history)
		{
			Components = components;
			History = history;
		}
		#endregion
	} // class SessionHistory
} // namespace CALDARIO.LifeCheck
