/*
 * Checks that setting a fault's parent id and then setting it back to zero records a Set change
 * and then a Cleared change.
 */
using System;
using CALDARIO.LifeCheck;
using Xunit;

namespace LifeCheck.Tests
{
	public class FaultTests
	{
		[Fact]
		public void AParentSetAndThenClearedIsRecordedAsSetThenCleared()
		{
			var fault = new Fault("F-1", new Person(), DateTime.Now, null);
			fault.ParentId = 3;
			fault.ParentId = 0;

			Assert.Equal(new[] { "'Parent Fault' Set", "'Parent Fault' Cleared" }, fault.Changes);
		}
	}
}
