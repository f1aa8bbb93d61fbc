using CALDARIO.DataAccess;
using Xunit;

namespace LifeCheck.Tests
{
	public class SeldaTroTests
	{
		[Fact]
		public void IsSafeQuery_AllowsPlainSelect()
		{
			Assert.True(SeldaTro.IsSafeQuery("SELECT part_number FROM Part WHERE part_id = 1"));
		}
	}
}
