// Stand-in for GenCode128 (Code 128 barcode images): ZXing.Net encodes the text, the bars are drawn here.
using System.Collections.Generic;
using System.Drawing;
using ZXing;
using ZXing.OneD;

namespace GenCode128
{
	public static class Code128Rendering
	{
		// Bars are barWeight pixels per module; the quiet zone is ten modules on each side.
		public static Image MakeBarcodeImage(string inputData, int barWeight, bool addQuietZone)
		{
			var hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.MARGIN, addQuietZone ? 10 : 0 } };
			var matrix = new Code128Writer().encode(inputData, BarcodeFormat.CODE_128, 0, 0, hints);
			int height = 15 * barWeight;
			var image = new Bitmap(matrix.Width * barWeight, height);
			using (var g = Graphics.FromImage(image))
			{
				g.Clear(Color.White);
				for (int x = 0; x < matrix.Width; x++)
					if (matrix[x, 0])
						g.FillRectangle(Brushes.Black, x * barWeight, 0, barWeight, height);
			}
			return image;
		}
	}
}
