// Stand-in for the control suite's chart: Infragistics.Win.UltraWinChart and the Infragistics.UltraChart.* namespaces.
// Keeps the chart settings and draws a plain bar or scatter chart of its data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Shared.Styles
{
	public enum AxisLabelLayoutBehaviors { Auto }
	public enum AxisTickStyle { Smart }
	public enum ChartType { BarChart, ScatterChart }
	public enum ColorModels { CustomLinear, CustomSkin }
	public enum LegendLocation { Left, Bottom }
	public enum LineDrawStyle { Solid, DashDot }
	public enum PaintElementType { None }
	public enum TextOrientation { Horizontal, VerticalLeftFacing }
	public enum SymbolIcon { X }
	public enum SymbolIconSize { Small }
}

namespace Infragistics.UltraChart.Shared.Events
{
	public class ChartDataInvalidEventArgs : EventArgs
	{
		public ChartDataInvalidEventArgs(string text) { Text = text; }
		public string Text { get; set; }
		public ChartTextAppearance LabelStyle { get; } = new ChartTextAppearance();
	}

	public class ChartTextAppearance
	{
		public System.Drawing.Color FontColor { get; set; }
		public System.Drawing.Font Font { get; set; }
		public System.Drawing.StringAlignment HorizontalAlign { get; set; }
		public System.Drawing.StringAlignment VerticalAlign { get; set; }
		public bool FontSizeBestFit { get; set; }
	}
	public delegate void ChartDataInvalidEventHandler(object sender, ChartDataInvalidEventArgs e);
}

namespace Infragistics.UltraChart.Resources.Appearance
{
	public class PaintElement
	{
		public PaintElementType ElementType { get; set; }
		public Color Fill { get; set; }
	}
	public class GradientEffect { }
	public class EffectsCollection { public List<GradientEffect> Effects { get; } = new List<GradientEffect>(); }

	public class Margin { public double Value { get; set; } }
	public class AxisMargins { public Margin Far { get; } = new Margin(); }

	public class LabelLayout { public AxisLabelLayoutBehaviors Behavior { get; set; } }

	public class AxisSeriesLabelAppearance
	{
		public Font Font { get; set; }
		public Color FontColor { get; set; }
		public string FormatString { get; set; }
		public StringAlignment HorizontalAlign { get; set; }
		public StringAlignment VerticalAlign { get; set; }
		public TextOrientation Orientation { get; set; }
		public LabelLayout Layout { get; } = new LabelLayout();
		public bool Visible { get; set; } = true;
	}

	public class AxisLabelAppearance : AxisSeriesLabelAppearance
	{
		public string ItemFormatString { get; set; }
		public AxisSeriesLabelAppearance SeriesLabels { get; } = new AxisSeriesLabelAppearance();
	}

	public class GridLinesAppearance
	{
		public byte AlphaLevel { get; set; }
		public Color Color { get; set; }
		public LineDrawStyle DrawStyle { get; set; }
		public bool Visible { get; set; }
	}

	public class AxisAppearance
	{
		public AxisLabelAppearance Labels { get; } = new AxisLabelAppearance();
		public GridLinesAppearance MajorGridLines { get; } = new GridLinesAppearance();
		public GridLinesAppearance MinorGridLines { get; } = new GridLinesAppearance();
		public AxisMargins Margin { get; } = new AxisMargins();
		public int Extent { get; set; }
		public int LineThickness { get; set; }
		public double TickmarkInterval { get; set; }
		public AxisTickStyle TickmarkStyle { get; set; }
		public bool Visible { get; set; } = true;
	}

	public class AxisCollection
	{
		public Color BackColor { get; set; }
		public PaintElement PE { get; set; }
		public AxisAppearance X { get; } = new AxisAppearance();
		public AxisAppearance X2 { get; } = new AxisAppearance();
		public AxisAppearance Y { get; } = new AxisAppearance();
		public AxisAppearance Y2 { get; } = new AxisAppearance();
		public AxisAppearance Z { get; } = new AxisAppearance();
		public AxisAppearance Z2 { get; } = new AxisAppearance();
	}

	public class ChartMargins { public int Left { get; set; } public int Right { get; set; } public int Top { get; set; } public int Bottom { get; set; } }

	public class TitleAppearance
	{
		public string Text { get; set; }
		public Font Font { get; set; }
		public Color FontColor { get; set; }
		public StringAlignment HorizontalAlign { get; set; }
		public ChartMargins Margins { get; } = new ChartMargins();
		public bool Visible { get; set; } = true;
	}

	public class LegendAppearance { public LegendLocation Location { get; set; } public bool Visible { get; set; } }
	public class ColorAppearance { public byte AlphaLevel { get; set; } public Color ColorBegin { get; set; } public Color ColorEnd { get; set; } public ColorModels ModelStyle { get; set; } }
	public class TooltipsAppearance { public Color HighlightFillColor { get; set; } public Color HighlightOutlineColor { get; set; } }
	public class BorderAppearance { public Color Color { get; set; } }
	public class ScatterChartAppearance { public bool ConnectWithLines { get; set; } public SymbolIcon Icon { get; set; } public SymbolIconSize IconSize { get; set; } }
}

namespace Infragistics.UltraChart.Data.Series
{
	public class XYDataPoint
	{
		public XYDataPoint(double valueX, double valueY, string label, bool empty) { ValueX = valueX; ValueY = valueY; Label = label; Empty = empty; }
		public double ValueX { get; set; }
		public double ValueY { get; set; }
		public string Label { get; set; }
		public bool Empty { get; set; }
	}
	public class XYSeries
	{
		public List<XYDataPoint> Points { get; } = new List<XYDataPoint>();
		public string Label { get; set; }
	}
	public class SeriesCollection : List<XYSeries> { }
}

namespace Infragistics.Win.UltraWinChart
{
	/// <summary>
	/// Holds the chart's settings and data; draws a bar chart of its data source (a label and a number
	/// per item) or a scatter chart of its XY series.
	/// </summary>
	public class UltraChart : Control, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		private object _dataSource;
		private static readonly Color[] Palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.DarkOrange, Color.MediumPurple, Color.Goldenrod };

		public UltraChart() { DoubleBuffered = true; BackColor = Color.White; }

		public ChartType ChartType { get; set; }
		/// <summary>
		/// Axis, effects, tooltip and border settings are kept but never read when drawing here.
		/// The Infragistics chart draws axes, gridlines, borders and highlights from them.
		/// </summary>
		public AxisCollection Axis { get; } = new AxisCollection();
		public TitleAppearance TitleTop { get; } = new TitleAppearance();
		public TitleAppearance TitleBottom { get; } = new TitleAppearance();
		public TitleAppearance TitleLeft { get; } = new TitleAppearance();
		public LegendAppearance Legend { get; } = new LegendAppearance();
		public ColorAppearance ColorModel { get; } = new ColorAppearance();
		public EffectsCollection Effects { get; } = new EffectsCollection();
		public TooltipsAppearance Tooltips { get; } = new TooltipsAppearance();
		public BorderAppearance Border { get; } = new BorderAppearance();
		public ScatterChartAppearance ScatterChart { get; } = new ScatterChartAppearance();
		public SeriesCollection Series { get; } = new SeriesCollection();
		public string EmptyChartText { get; set; }

		public event ChartDataInvalidEventHandler InvalidDataReceived;

		public object DataSource { get => _dataSource; set { _dataSource = value; Invalidate(); } }

		/// <summary>The (label, value) pairs of the data source: its first text and first number of each item.</summary>
		private List<KeyValuePair<string, double>> Bars()
		{
			List<KeyValuePair<string, double>> bars = new List<KeyValuePair<string, double>>();
			if (_dataSource == null || !(ListBindingHelper.GetList(_dataSource) is IList list)) return bars;
			PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(list);
			// Only the first text column and the first numeric column are read, so a source with
			// several numeric columns still gives one bar per row. The Infragistics chart plots
			// every numeric column.
			PropertyDescriptor label = props.Cast<PropertyDescriptor>().FirstOrDefault(p => p.PropertyType == typeof(string));
			PropertyDescriptor value = props.Cast<PropertyDescriptor>().FirstOrDefault(p => IsNumber(p.PropertyType));
			if (value == null)
			{
				if (list.Count > 0) OnInvalidData("The data holds no numeric column.");
				return bars;
			}
			foreach (object item in list)
				bars.Add(new KeyValuePair<string, double>(label == null ? string.Empty : Convert.ToString(label.GetValue(item)), Convert.ToDouble(value.GetValue(item) ?? 0)));
			return bars;
		}

		private ChartDataInvalidEventArgs _invalid;
		private void OnInvalidData(string text)
		{
			_invalid = new ChartDataInvalidEventArgs(text);
			InvalidDataReceived?.Invoke(this, _invalid);
		}

		private static bool IsNumber(Type t)
		{
			t = Nullable.GetUnderlyingType(t) ?? t;
			return t == typeof(int) || t == typeof(long) || t == typeof(double) || t == typeof(decimal) || t == typeof(float) || t == typeof(short);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Draw(e.Graphics, ClientRectangle);
		}

		private void Draw(Graphics g, Rectangle bounds)
		{
			g.Clear(BackColor);
			Rectangle area = Rectangle.Inflate(bounds, -30, -30);
			// Only the top title is drawn, in the control's own font, in black and at the top
			// left, whatever its Font, FontColor, HorizontalAlign and Margins hold. TitleBottom
			// and TitleLeft are never drawn, while the Infragistics chart draws each title as set.
			if (!string.IsNullOrEmpty(TitleTop.Text) && TitleTop.Visible)
				g.DrawString(TitleTop.Text, Font, Brushes.Black, bounds.Left + 4, bounds.Top + 4);
			if (area.Width <= 0 || area.Height <= 0) return;
			if (ChartType == ChartType.ScatterChart) DrawScatter(g, area);
			else DrawBars(g, area);
		}

		private void DrawBars(Graphics g, Rectangle area)
		{
			_invalid = null;
			List<KeyValuePair<string, double>> bars = Bars();
			if (_invalid != null)
			{
				ChartTextAppearance style = _invalid.LabelStyle;
				using (Brush brush = new SolidBrush(style.FontColor.IsEmpty ? Color.Red : style.FontColor))
					g.DrawString(_invalid.Text, style.Font ?? Font, brush, area, new StringFormat { Alignment = style.HorizontalAlign, LineAlignment = style.VerticalAlign });
				return;
			}
			if (bars.Count == 0) { g.DrawString(EmptyChartText ?? string.Empty, Font, Brushes.Gray, area); return; }
			double max = Math.Max(bars.Max(b => b.Value), 1);
			float height = (float)area.Height / bars.Count;
			// Every bar gets one colour: ColorEnd if it is set, otherwise the first palette
			// colour. The Infragistics chart spreads its colour model across the items.
			Color fill = ColorModel.ColorEnd.IsEmpty ? Palette[0] : ColorModel.ColorEnd;
			using (Brush brush = new SolidBrush(fill))
				for (int i = 0; i < bars.Count; i++)
				{
					float y = area.Top + i * height;
					float width = (float)(bars[i].Value / max * area.Width * 0.7);
					g.FillRectangle(brush, area.Left + area.Width * 0.3f, y + 2, width, Math.Max(height - 4, 1));
					g.DrawString(bars[i].Key + " (" + bars[i].Value + ")", Font, Brushes.Black, new RectangleF(area.Left, y, area.Width * 0.3f, height));
				}
		}

		private void DrawScatter(Graphics g, Rectangle area)
		{
			List<XYDataPoint> all = Series.SelectMany(s => s.Points).Where(p => !p.Empty).ToList();
			if (all.Count == 0) { g.DrawString(EmptyChartText ?? string.Empty, Font, Brushes.Gray, area); return; }
			double minX = all.Min(p => p.ValueX), maxX = all.Max(p => p.ValueX), minY = all.Min(p => p.ValueY), maxY = all.Max(p => p.ValueY);
			double spanX = maxX - minX == 0 ? 1 : maxX - minX, spanY = maxY - minY == 0 ? 1 : maxY - minY;
			g.DrawRectangle(Pens.Gray, area);
			for (int s = 0; s < Series.Count; s++)
			{
				PointF[] points = Series[s].Points.Where(p => !p.Empty).Select(p => new PointF(area.Left + (float)((p.ValueX - minX) / spanX * area.Width), area.Bottom - (float)((p.ValueY - minY) / spanY * area.Height))).ToArray();
				using (Pen pen = new Pen(Palette[s % Palette.Length]))
				{
					if (ScatterChart.ConnectWithLines && points.Length > 1) g.DrawLines(pen, points);
					// Each point is drawn as a six-pixel X whatever ScatterChart.Icon and IconSize
					// hold. The Infragistics chart draws the chosen symbol at the chosen size.
					foreach (PointF p in points) { g.DrawLine(pen, p.X - 3, p.Y - 3, p.X + 3, p.Y + 3); g.DrawLine(pen, p.X - 3, p.Y + 3, p.X + 3, p.Y - 3); }
					// Series labels are written at a fixed spot near the top right whatever
					// Legend.Location holds, and the bar chart draws no legend at all. The
					// Infragistics chart places its legend where Location says.
					if (Legend.Visible && Series[s].Label != null) g.DrawString(Series[s].Label, Font, pen.Brush, area.Right - 100, area.Top + 4 + s * Font.Height);
				}
			}
		}

		/// <summary>Draws the chart, at the given size, onto a report page's graphics.</summary>
		public void RenderPdfFriendlyGraphics(Infragistics.Documents.Reports.Graphics.Graphics graphics, int width, int height)
		{
			using (Bitmap bitmap = new Bitmap(Math.Max(width, 1), Math.Max(height, 1)))
			{
				using (Graphics g = Graphics.FromImage(bitmap)) Draw(g, new Rectangle(Point.Empty, bitmap.Size));
				graphics.DrawImage(bitmap, 0, 0, width, height);
			}
		}

		/// <summary>Writes the chart as drawn into an image file.</summary>
		public void SaveTo(string fileName, ImageFormat format)
		{
			using (Bitmap bitmap = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1)))
			{
				using (Graphics g = Graphics.FromImage(bitmap)) Draw(g, new Rectangle(Point.Empty, bitmap.Size));
				bitmap.Save(fileName, format);
			}
		}

		/// <summary>A document that prints the chart on one page.</summary>
		public PrintDocument PrintDocument
		{
			get
			{
				PrintDocument document = new PrintDocument();
				document.PrintPage += (s, e) => Draw(e.Graphics, e.MarginBounds);
				return document;
			}
		}
	}
}
