/*
 * Checks the mapping between Part.PARTTYPE values and their long names and short codes in both
 * directions. It also checks that unrecognised text falls back to part, and that making a part
 * sundry turns off Lifed and SupportsChecks.
 */
using System;
using CALDARIO.LifeCheck;
using Xunit;

namespace LifeCheck.Tests
{
	public class PartTypeTests
	{
		[Fact]
		public void EveryPartTypeMapsToItsNamesAndBack()
		{
			// Every enum value must round-trip through both its long name and its short code.
			foreach (Part.PARTTYPE type in Enum.GetValues(typeof(Part.PARTTYPE)))
			{
				Assert.Equal(type, Part.PartTypeFromString(Part.PartTypeToString(type)));
				Assert.Equal(type, Part.PartTypeFromStringShort(Part.PartTypeToStringShort(type)));
			}
			Assert.Equal("Wheel Set", Part.PartTypeToString(Part.PARTTYPE.wheelset));
			Assert.Equal("OF", Part.PartTypeToStringShort(Part.PARTTYPE.opticalfibre));
		}

		[Fact]
		public void UnknownNamesMapToPartAndShortCodesIgnoreCase()
		{
			// Long names must match case exactly: "wheel set" is not "Wheel Set", so it falls back
			// to part.
			Assert.Equal(Part.PARTTYPE.part, Part.PartTypeFromString("wheel set"));
			Assert.Equal(Part.PARTTYPE.part, Part.PartTypeFromStringShort(""));
			// Short codes ignore case: "sk" maps to servicekit.
			Assert.Equal(Part.PARTTYPE.servicekit, Part.PartTypeFromStringShort("sk"));
		}

		[Fact]
		public void SundryPartIsNeverLifed()
		{
			var part = new Part(false) { Lifed = true };
			// Lifed is set to true before the type changes, so the assertion shows that assigning
			// sundry clears it.
			part.PartType = Part.PARTTYPE.sundry;
			Assert.False(part.Lifed);
			Assert.False(part.SupportsChecks);
		}
	}
}
