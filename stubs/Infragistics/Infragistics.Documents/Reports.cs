// Stand-in for Infragistics.Documents.Reports (the control suite's report writer): a report is a list of
// pages (sections) onto which images are drawn; Publish writes them as a real PDF or XPS file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Text;

namespace Infragistics.Documents.Reports.Report
{
	public enum FileFormat { PDF, XPS }

	public class Report
	{
		readonly List<Section> _sections = new List<Section>();

		public Section AddSection()
		{
			var section = new Section();
			_sections.Add(section);
			return section;
		}

		public void Publish(string fileName, FileFormat format)
		{
			using (var file = File.Create(fileName))
			{
				if (format == FileFormat.PDF)
					WritePdf(file);
				else
					WriteXps(file);
			}
		}

		// An XPS package: one fixed document whose pages show their images as PNG resources (1/96 inch units).
		void WriteXps(Stream output)
		{
			const string ns = "http://schemas.microsoft.com/xps/2005/06";
			using (Package package = Package.Open(output, FileMode.Create))
			{
				Func<string, string, string, PackagePart> part = (uri, type, xml) =>
				{
					PackagePart p = package.CreatePart(new Uri(uri, UriKind.Relative), type);
					if (xml != null)
						using (var w = new StreamWriter(p.GetStream()))
							w.Write(xml);
					return p;
				};
				part("/FixedDocumentSequence.fdseq", "application/vnd.ms-package.xps-fixeddocumentsequence+xml",
					"<FixedDocumentSequence xmlns=\"" + ns + "\"><DocumentReference Source=\"/Documents/1/FixedDocument.fdoc\"/></FixedDocumentSequence>");
				package.CreateRelationship(new Uri("/FixedDocumentSequence.fdseq", UriKind.Relative), TargetMode.Internal, "http://schemas.microsoft.com/xps/2005/06/fixedrepresentation");
				var pages = new StringBuilder();
				int imageNumber = 0;
				for (int i = 0; i < _sections.Count; i++)
				{
					Section section = _sections[i];
					var page = new StringBuilder();
					var images = new List<string>();
					page.AppendFormat(CultureInfo.InvariantCulture, "<FixedPage xmlns=\"{0}\" xml:lang=\"en-US\" Width=\"{1}\" Height=\"{2}\">", ns, section.PageSize.Width * 96 / 72, section.PageSize.Height * 96 / 72);
					foreach (var item in section.Items)
					{
						string imageUri = "/Resources/" + ++imageNumber + ".png";
						using (var s = part(imageUri, "image/png", null).GetStream())
							item.Image.Save(s, ImageFormat.Png);
						images.Add(imageUri);
						RectangleF r = new RectangleF(item.Bounds.X * 96 / 72, item.Bounds.Y * 96 / 72, item.Bounds.Width * 96 / 72, item.Bounds.Height * 96 / 72);
						page.AppendFormat(CultureInfo.InvariantCulture,
							"<Path Data=\"M {0},{1} L {2},{1} {2},{3} {0},{3} Z\"><Path.Fill><ImageBrush ImageSource=\"{4}\" Viewbox=\"0,0,{5},{6}\" ViewboxUnits=\"Absolute\" Viewport=\"{0},{1},{7},{8}\" ViewportUnits=\"Absolute\"/></Path.Fill></Path>",
							r.Left, r.Top, r.Right, r.Bottom, imageUri, item.Image.Width, item.Image.Height, r.Width, r.Height);
					}
					page.Append("</FixedPage>");
					PackagePart pagePart = part("/Documents/1/Pages/" + (i + 1) + ".fpage", "application/vnd.ms-package.xps-fixedpage+xml", page.ToString());
					foreach (string imageUri in images)
						pagePart.CreateRelationship(new Uri(imageUri, UriKind.Relative), TargetMode.Internal, "http://schemas.microsoft.com/xps/2005/06/required-resource");
					pages.AppendFormat("<PageContent Source=\"Pages/{0}.fpage\"/>", i + 1);
				}
				part("/Documents/1/FixedDocument.fdoc", "application/vnd.ms-package.xps-fixeddocument+xml",
					"<FixedDocument xmlns=\"" + ns + "\">" + pages + "</FixedDocument>");
			}
		}

		void WritePdf(Stream output)
		{
			var offsets = new List<long>();
			var body = new MemoryStream();
			Action<string> text = s => { var b = Encoding.ASCII.GetBytes(s); body.Write(b, 0, b.Length); };
			Action<int, string, byte[]> obj = (number, head, stream) =>
			{
				while (offsets.Count < number) offsets.Add(0);
				offsets[number - 1] = body.Position;
				text(number + " 0 obj\n" + head);
				if (stream != null)
				{
					text("\nstream\n");
					body.Write(stream, 0, stream.Length);
					text("\nendstream");
				}
				text("\nendobj\n");
			};

			text("%PDF-1.4\n");
			// 1: catalog, 2: page tree, then per page: page, content, images.
			int next = 3;
			var kids = new StringBuilder();
			foreach (var section in _sections)
			{
				int page = next++, content = next++;
				var resources = new StringBuilder();
				var drawing = new StringBuilder();
				foreach (var item in section.Items)
				{
					int image = next++;
					byte[] jpeg;
					using (var ms = new MemoryStream())
					{
						item.Image.Save(ms, ImageFormat.Jpeg);
						jpeg = ms.ToArray();
					}
					obj(image, string.Format("<< /Type /XObject /Subtype /Image /Width {0} /Height {1} /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length {2} >>",
						item.Image.Width, item.Image.Height, jpeg.Length), jpeg);
					resources.AppendFormat("/Im{0} {0} 0 R ", image);
					// PDF measures from the bottom of the page.
					drawing.AppendFormat(CultureInfo.InvariantCulture, "q {0} 0 0 {1} {2} {3} cm /Im{4} Do Q\n",
						item.Bounds.Width, item.Bounds.Height, item.Bounds.X, section.PageSize.Height - item.Bounds.Bottom, image);
				}
				var contentBytes = Encoding.ASCII.GetBytes(drawing.ToString());
				obj(content, "<< /Length " + contentBytes.Length + " >>", contentBytes);
				obj(page, string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Contents {2} 0 R /Resources << /XObject << {3}>> >> >>",
					section.PageSize.Width, section.PageSize.Height, content, resources), null);
				kids.AppendFormat("{0} 0 R ", page);
			}
			obj(1, "<< /Type /Catalog /Pages 2 0 R >>", null);
			obj(2, "<< /Type /Pages /Kids [" + kids + "] /Count " + _sections.Count + " >>", null);

			long xref = body.Position;
			text("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
			foreach (var offset in offsets)
				text(offset.ToString("0000000000") + " 00000 n \n");
			text("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
			body.Position = 0;
			body.CopyTo(output);
		}
	}

	/// <summary>
	/// A section holds only drawn images, and its page size is fixed at US Letter with no setter,
	/// unlike the suite, where a section's page size can be set.
	/// </summary>
	public class Section
	{
		internal readonly List<Graphics.Graphics.DrawnImage> Items = new List<Graphics.Graphics.DrawnImage>();

		// US Letter, in points.
		public SizeF PageSize { get; } = new SizeF(612, 792);

		public Canvas AddCanvas() { return new Canvas(this); }
	}

	public class Canvas
	{
		readonly Section _section;
		internal Canvas(Section section) { _section = section; }

		/// <summary>
		/// Only images can be drawn through this Graphics, and TranslateTransform is its only
		/// transform; the suite's Graphics also draws text, lines and shapes.
		/// </summary>
		public Graphics.Graphics CreateGraphics() { return new Graphics.Graphics(_section.Items); }
	}
}

namespace Infragistics.Documents.Reports.Graphics
{
	// What is drawn on a page; coordinates are points from the page's top left corner.
	public class Graphics
	{
		internal class DrawnImage
		{
			public Image Image;
			public RectangleF Bounds;
		}

		readonly List<DrawnImage> _items;
		float _dx, _dy;

		internal Graphics(List<DrawnImage> items) { _items = items; }

		public void TranslateTransform(float dx, float dy) { _dx += dx; _dy += dy; }

		public void DrawImage(Image image, float x, float y, float width, float height)
		{
			_items.Add(new DrawnImage { Image = (Image)image.Clone(), Bounds = new RectangleF(x + _dx, y + _dy, width, height) });
		}
	}
}
