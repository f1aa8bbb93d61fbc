/*
 * Renders text as a Code 128 barcode image with GenCode128 and decodes it with ZXing's
 * BarcodeReader, checking that both the text and the symbology survive the round trip.
 */
using System.Drawing;
using GenCode128;
using Xunit;
using ZXing;

namespace StandIns.Tests
{
	public class BarcodeTests
	{
		[Fact]
		public void MakeBarcodeImage_DecodesBackToItsText()
		{
			var image = (Bitmap)Code128Rendering.MakeBarcodeImage("L>1234", 2, true);

			Result result = new BarcodeReader().Decode(image);

			Assert.Equal("L>1234", result.Text);
			Assert.Equal(BarcodeFormat.CODE_128, result.BarcodeFormat);
		}
	}
}
