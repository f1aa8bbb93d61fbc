/*
 * Plots calibration values against distance as connected scatter lines, either for one component
 * or for every component of the given part, and lets the user save the chart as an image or PDF or
 * print it. The constructor only stores its arguments. Load sets up the chart and the save-type
 * list, fixes the include-all checkbox from whether a component was supplied, then draws. Both
 * drawing paths clear the series and add one XYSeries per component through AddComponentToChart.
 * The save and print buttons work on whatever the chart currently shows.
 */
using System;
using Infragistics.Win;
using CALDARIO.Common;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using CALDARIO.LifeCheck;

namespace CALDARIO.LifeCheck
{
    public class FormCalibrationGraph : ShadedForm
    {
        /// <summary>
        /// Set once in the constructor and read by every drawing and saving method; _component may
        /// be null, which forces all-components mode.
        /// </summary>
        private Calibration _calibration;
        private Part _parentPart;
        private Component _component;

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Panel _headerPanel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
        protected System.Windows.Forms.Label _subtitleLabel;
        private Infragistics.Win.UltraWinChart.UltraChart chartCalibrations;
        private Infragistics.Win.Misc.UltraButton bnOk;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton bnSave;
        private System.Windows.Forms.ComboBox comboSaveType;
        private Infragistics.Win.Misc.UltraButton bnPrint;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbIncludeAll;

        /// <summary>
        /// The arguments are stored before InitializeComponent, and Load reads them later, so they
        /// can be used during drawing.
        /// </summary>
        public FormCalibrationGraph(Calibration calibration, Part parentPart, Component component)
        {
            _calibration = calibration;
            _parentPart = parentPart;
            _component = component;
            InitializeComponent();
        }

        private void FormCalibrationGraph_Load(object sender, EventArgs e)
        {
            chartCalibrations.ChartType = ChartType.ScatterChart;
            chartCalibrations.ScatterChart.ConnectWithLines = true;
            chartCalibrations.ScatterChart.Icon = SymbolIcon.X;
            chartCalibrations.ScatterChart.IconSize = SymbolIconSize.Small;
            comboSaveType.Items.Add("Image - PNG");
            comboSaveType.Items.Add("Image - BMP");
            comboSaveType.Items.Add("Image - GIF");
            comboSaveType.Items.Add("Image - JPG");
            comboSaveType.Items.Add("Portable Document Format - PDF");
            // Selecting the first entry means bnSave_Click always finds a selected item to read.
            comboSaveType.SelectedIndex = 0;
            // With no component the box is checked and disabled, so the single-component path,
            // which dereferences _component, cannot be reached. If checking the box changes its
            // state, CheckedChanged draws the chart once before the call below draws it again;
            // both paths clear the series first, so the second draw replaces the first.
            cbIncludeAll.Checked = _component == null;
            cbIncludeAll.Enabled = _component != null;
            DisplayChart();
        }

        private void DisplayChart()
        {
            if (cbIncludeAll.Checked)
                DisplayChartForAll();
            else
                DisplayChartSingle();
        }

        private void cbIncludeAll_CheckedChanged(object sender, EventArgs e)
        {
            DisplayChart();
        }

        /// <summary>
        /// Requires a non-null _component; Load guarantees this by disabling the checkbox when
        /// there is none.
        /// </summary>
        private void DisplayChartSingle()
        {
            _subtitleLabel.Text = "Calibration : " + _calibration.Name + "       Component : " + _parentPart.PartNumber + "     Life Code : " + _component.LifeCode;
            chartCalibrations.Series.Clear();
            chartCalibrations.Legend.Visible = false;
            AddComponentToChart(_component);
        }

        private void DisplayChartForAll()
        {
            _subtitleLabel.Text = "Calibration : " + _calibration.Name + "       Component : " + _parentPart.PartNumber + "     Life Code : ALL";
            chartCalibrations.Series.Clear();
            chartCalibrations.ChartType = ChartType.ScatterChart;
            // The legend lists each series by the LifeCode label that AddComponentToChart assigns.
            chartCalibrations.Legend.Visible = true;
            foreach (Component component in _parentPart.Components)           
                AddComponentToChart(component);
        }

        private void AddComponentToChart(Component component)
        {
            // A component with no values adds no series, so if no component has any, the chart
            // shows its empty-chart text.
            var calValuesForComp = CalibrationValueList.GetAll(_calibration.Id, component.Id, false);
            if (calValuesForComp.Count == 0)
                return;
            XYSeries tempSeries = new XYSeries();
            for (int i = 0; i < calValuesForComp.Count; i++)
            {
                CalibrationValue calibration = calValuesForComp[i];
                // X is the distance and Y the calibration value; each point is labelled with its
                // position in the list, starting at "0".
                tempSeries.Points.Add(new XYDataPoint(calibration.Distance, calibration.Value, i.ToString(), false));
            }
            tempSeries.Label = component.LifeCode;
            chartCalibrations.Series.Add(tempSeries);
        }

        private void bnSave_Click(object sender, EventArgs e)
        {
            string saveType = comboSaveType.SelectedItem.ToString().ToUpper();
            if (saveType.StartsWith("IMAGE"))
            {
                string lowerCaseImageType = comboSaveType.SelectedItem.ToString().Substring(7).ToLower();
                // In all-components mode _component is null, so both null-conditional parts join
                // as empty text and leave adjacent underscores after the calibration name.
                saveFileDialog1.FileName = _calibration.Name + "_" + _component?.Part + "_" + _component?.LifeCode + "." + lowerCaseImageType;
                saveFileDialog1.Filter = lowerCaseImageType + " (*." + lowerCaseImageType + ")|*." + lowerCaseImageType;
                if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
                    return;

                chartCalibrations.SaveTo(saveFileDialog1.FileName, lowerCaseImageType.ParseImageFormat());
                MessageBox.Show("Chart Exported to " + saveFileDialog1.FileName, "File Saved", MessageBoxButtons.OK);
            }
            else if (saveType.StartsWith("PORTABLE DOCUMENT FORMAT"))
            {
                saveFileDialog1.Filter = "PDF Files|*.PDF|All Files|*.*";
                saveFileDialog1.Title = "Export Chart Image To PDF";
                saveFileDialog1.FileName = _calibration.Name + "_" + _component?.Part + "_" + _component?.LifeCode + ".pdf";
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    var report = new Infragistics.Documents.Reports.Report.Report();
                    var section = report.AddSection();

                    float pageWidth = section.PageSize.Width;
                    float pageHeight = section.PageSize.Height;
                    float graphWidth = chartCalibrations.Width;
                    float graphHeight = chartCalibrations.Height;

                    float newWidth, newHeight;
                    // Scales the chart to fit the page and keeps its aspect ratio: a wide chart
                    // takes the full page width and a tall or square one takes the full page
                    // height.
                    if (graphWidth > graphHeight)
                    {
                        newWidth = pageWidth;
                        newHeight = graphHeight * (pageWidth / graphWidth);
                    }
                    else
                    {
                        newHeight = pageHeight;
                        newWidth = graphWidth * (pageHeight / graphHeight);
                    }

                    var pdfGraphics = section.AddCanvas().CreateGraphics();
                    // Centres the chart on the axis that was not filled. For example, a 807x397
                    // chart on a 600x800 page scales to 600x295.17 and is shifted down by
                    // (800-295.17)/2, about 252.4.
                    if (newWidth > newHeight)
                        pdfGraphics.TranslateTransform(0, (pageHeight - newHeight) / 2);
                    else
                        pdfGraphics.TranslateTransform((pageWidth - newWidth) / 2, 0);
                    // The sizes are floored to whole units before rendering, so the drawing can be
                    // up to one unit smaller than the computed fit.
                    chartCalibrations.RenderPdfFriendlyGraphics(pdfGraphics, (int)Math.Floor(newWidth), (int)Math.Floor(newHeight));

                    report.Publish(saveFileDialog1.FileName, Infragistics.Documents.Reports.Report.FileFormat.PDF);

                    MessageBox.Show("Chart Exported to " + saveFileDialog1.FileName, "File Saved", MessageBoxButtons.OK);
                }
            }

        }

        private void bnPrint_Click(object sender, EventArgs e)
        {
            // The preview shows the chart's own print document, and it is printed only when the
            // dialog returns OK.
            ultraPrintPreviewDialog1.Document = chartCalibrations.PrintDocument;
            if (ultraPrintPreviewDialog1.ShowDialog() == DialogResult.OK)
            {
                ultraPrintPreviewDialog1.Document.Print();
            }
        }

        /// <summary>
        /// The components container holds the print preview dialog, which InitializeComponent
        /// registers with it, so disposing the container also releases that dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCalibrationGraph));
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._headerPanel = new System.Windows.Forms.Panel();
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._subtitleLabel = new System.Windows.Forms.Label();
            this.chartCalibrations = new Infragistics.Win.UltraWinChart.UltraChart();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.bnSave = new Infragistics.Win.Misc.UltraButton();
            this.comboSaveType = new System.Windows.Forms.ComboBox();
            this.bnPrint = new Infragistics.Win.Misc.UltraButton();
            this.ultraPrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.cbIncludeAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartCalibrations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIncludeAll)).BeginInit();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.BackColor = System.Drawing.Color.White;
            this._headerPanel.Controls.Add(this.ultraPictureBox);
            this._headerPanel.Controls.Add(this._subtitleLabel);
            this._headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._headerPanel.Location = new System.Drawing.Point(0, 0);
            this._headerPanel.Name = "_headerPanel";
            this._headerPanel.Size = new System.Drawing.Size(831, 58);
            this._headerPanel.TabIndex = 1;
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.BorderShadowDepth = ((byte)(0));
            this.ultraPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBox.Image = ((object)(resources.GetObject("ultraPictureBox.Image")));
            this.ultraPictureBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ultraPictureBox.Location = new System.Drawing.Point(768, 7);
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Size = new System.Drawing.Size(48, 48);
            this.ultraPictureBox.TabIndex = 1;
            this.ultraPictureBox.UseAppStyling = false;
            // 
            // _subtitleLabel
            // 
            this._subtitleLabel.BackColor = System.Drawing.Color.White;
            this._subtitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._subtitleLabel.ForeColor = System.Drawing.Color.Gray;
            this._subtitleLabel.Location = new System.Drawing.Point(12, 18);
            this._subtitleLabel.Name = "_subtitleLabel";
            this._subtitleLabel.Size = new System.Drawing.Size(739, 26);
            this._subtitleLabel.TabIndex = 0;
            this._subtitleLabel.Text = "Properties of Component";
            // 
            // chartCalibrations
            // 
            this.chartCalibrations.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ScatterChart;
            this.chartCalibrations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartCalibrations.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement1.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            this.chartCalibrations.Axis.PE = paintElement1;
            this.chartCalibrations.Axis.X.Extent = 30;
            this.chartCalibrations.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartCalibrations.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartCalibrations.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartCalibrations.Axis.X.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.chartCalibrations.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartCalibrations.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartCalibrations.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartCalibrations.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartCalibrations.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.chartCalibrations.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartCalibrations.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartCalibrations.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartCalibrations.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartCalibrations.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Far;
            this.chartCalibrations.Axis.X.LineThickness = 1;
            this.chartCalibrations.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartCalibrations.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartCalibrations.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.chartCalibrations.Axis.X.MajorGridLines.Visible = true;
            this.chartCalibrations.Axis.X.Margin.Far.Value = 0.48780487804878048D;
            this.chartCalibrations.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartCalibrations.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartCalibrations.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.chartCalibrations.Axis.X.MinorGridLines.Visible = false;
            this.chartCalibrations.Axis.X.TickmarkInterval = 10D;
            this.chartCalibrations.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartCalibrations.Axis.X.Visible = true;
            this.chartCalibrations.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartCalibrations.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartCalibrations.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chartCalibrations.Axis.X2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.chartCalibrations.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartCalibrations.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartCalibrations.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartCalibrations.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartCalibrations.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.chartCalibrations.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chartCalibrations.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartCalibrations.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartCalibrations.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartCalibrations.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartCalibrations.Axis.X2.Labels.Visible = false;
            this.chartCalibrations.Axis.X2.LineThickness = 1;
            this.chartCalibrations.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartCalibrations.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartCalibrations.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.chartCalibrations.Axis.X2.MajorGridLines.Visible = true;
            this.chartCalibrations.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartCalibrations.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartCalibrations.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.chartCalibrations.Axis.X2.MinorGridLines.Visible = false;
            this.chartCalibrations.Axis.X2.TickmarkInterval = 10D;
            this.chartCalibrations.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartCalibrations.Axis.X2.Visible = false;
            this.chartCalibrations.Axis.Y.Extent = 37;
            this.chartCalibrations.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartCalibrations.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartCalibrations.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chartCalibrations.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.chartCalibrations.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartCalibrations.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chartCalibrations.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartCalibrations.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartCalibrations.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.chartCalibrations.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chartCalibrations.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartCalibrations.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chartCalibrations.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartCalibrations.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartCalibrations.Axis.Y.LineThickness = 1;
            this.chartCalibrations.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartCalibrations.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartCalibrations.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.chartCalibrations.Axis.Y.MajorGridLines.Visible = true;
            this.chartCalibrations.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartCalibrations.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartCalibrations.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.chartCalibrations.Axis.Y.MinorGridLines.Visible = false;
            this.chartCalibrations.Axis.Y.TickmarkInterval = 40D;
            this.chartCalibrations.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartCalibrations.Axis.Y.Visible = true;
            this.chartCalibrations.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartCalibrations.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartCalibrations.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartCalibrations.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.chartCalibrations.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartCalibrations.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chartCalibrations.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartCalibrations.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartCalibrations.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.chartCalibrations.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartCalibrations.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartCalibrations.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chartCalibrations.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartCalibrations.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartCalibrations.Axis.Y2.Labels.Visible = false;
            this.chartCalibrations.Axis.Y2.LineThickness = 1;
            this.chartCalibrations.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartCalibrations.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartCalibrations.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.chartCalibrations.Axis.Y2.MajorGridLines.Visible = true;
            this.chartCalibrations.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartCalibrations.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartCalibrations.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.chartCalibrations.Axis.Y2.MinorGridLines.Visible = false;
            this.chartCalibrations.Axis.Y2.TickmarkInterval = 40D;
            this.chartCalibrations.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartCalibrations.Axis.Y2.Visible = false;
            this.chartCalibrations.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartCalibrations.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartCalibrations.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartCalibrations.Axis.Z.Labels.ItemFormatString = "";
            this.chartCalibrations.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartCalibrations.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chartCalibrations.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartCalibrations.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartCalibrations.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartCalibrations.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartCalibrations.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chartCalibrations.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartCalibrations.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartCalibrations.Axis.Z.Labels.Visible = false;
            this.chartCalibrations.Axis.Z.LineThickness = 1;
            this.chartCalibrations.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartCalibrations.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartCalibrations.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.chartCalibrations.Axis.Z.MajorGridLines.Visible = true;
            this.chartCalibrations.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartCalibrations.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartCalibrations.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.chartCalibrations.Axis.Z.MinorGridLines.Visible = false;
            this.chartCalibrations.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartCalibrations.Axis.Z.Visible = false;
            this.chartCalibrations.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartCalibrations.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartCalibrations.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartCalibrations.Axis.Z2.Labels.ItemFormatString = "";
            this.chartCalibrations.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartCalibrations.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chartCalibrations.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chartCalibrations.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartCalibrations.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartCalibrations.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartCalibrations.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chartCalibrations.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartCalibrations.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartCalibrations.Axis.Z2.Labels.Visible = false;
            this.chartCalibrations.Axis.Z2.LineThickness = 1;
            this.chartCalibrations.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartCalibrations.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartCalibrations.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.chartCalibrations.Axis.Z2.MajorGridLines.Visible = true;
            this.chartCalibrations.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartCalibrations.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartCalibrations.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.chartCalibrations.Axis.Z2.MinorGridLines.Visible = false;
            this.chartCalibrations.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartCalibrations.Axis.Z2.Visible = false;
            this.chartCalibrations.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.chartCalibrations.Border.Color = System.Drawing.Color.LightGray;
            this.chartCalibrations.ColorModel.AlphaLevel = ((byte)(150));
            this.chartCalibrations.ColorModel.ColorBegin = System.Drawing.Color.Pink;
            this.chartCalibrations.ColorModel.ColorEnd = System.Drawing.Color.DarkRed;
            this.chartCalibrations.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;
            this.chartCalibrations.Effects.Effects.Add(gradientEffect1);
            this.chartCalibrations.EmptyChartText = "No Calibration Data Available";
            this.chartCalibrations.Legend.Location = Infragistics.UltraChart.Shared.Styles.LegendLocation.Left;
            this.chartCalibrations.Legend.Visible = true;
            this.chartCalibrations.Location = new System.Drawing.Point(12, 102);
            this.chartCalibrations.Name = "chartCalibrations";
            this.chartCalibrations.Padding = new System.Windows.Forms.Padding(5);
            this.chartCalibrations.Size = new System.Drawing.Size(807, 397);
            this.chartCalibrations.TabIndex = 3;
            this.chartCalibrations.TitleBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chartCalibrations.TitleBottom.FontColor = System.Drawing.Color.DarkGray;
            this.chartCalibrations.TitleBottom.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.chartCalibrations.TitleBottom.Margins.Bottom = 0;
            this.chartCalibrations.TitleBottom.Margins.Left = 0;
            this.chartCalibrations.TitleBottom.Margins.Right = 0;
            this.chartCalibrations.TitleBottom.Margins.Top = 0;
            this.chartCalibrations.TitleBottom.Text = "Distance Run --->";
            this.chartCalibrations.TitleLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chartCalibrations.TitleLeft.FontColor = System.Drawing.Color.DarkGray;
            this.chartCalibrations.TitleLeft.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.chartCalibrations.TitleLeft.Margins.Left = 0;
            this.chartCalibrations.TitleLeft.Text = "Calibration Value --->";
            this.chartCalibrations.TitleLeft.Visible = true;
            this.chartCalibrations.TitleTop.Text = "Calibration Values";
            this.chartCalibrations.TitleTop.Visible = false;
            this.chartCalibrations.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this.chartCalibrations.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnOk.Appearance = appearance1;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Location = new System.Drawing.Point(726, 522);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(90, 28);
            this.bnOk.TabIndex = 24;
            this.bnOk.Text = "&Close";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(16, 529);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel1.TabIndex = 26;
            this.ultraLabel1.Text = "Save Chart As : ";
            // 
            // bnSave
            // 
            this.bnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Save_16;
            this.bnSave.Appearance = appearance2;
            this.bnSave.Location = new System.Drawing.Point(319, 522);
            this.bnSave.Name = "bnSave";
            this.bnSave.Size = new System.Drawing.Size(90, 28);
            this.bnSave.TabIndex = 27;
            this.bnSave.Text = "&Save";
            this.bnSave.Click += new System.EventHandler(this.bnSave_Click);
            // 
            // comboSaveType
            // 
            this.comboSaveType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboSaveType.FormattingEnabled = true;
            this.comboSaveType.Location = new System.Drawing.Point(106, 526);
            this.comboSaveType.Name = "comboSaveType";
            this.comboSaveType.Size = new System.Drawing.Size(207, 21);
            this.comboSaveType.TabIndex = 28;
            // 
            // bnPrint
            // 
            this.bnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.Save_16;
            this.bnPrint.Appearance = appearance3;
            this.bnPrint.Location = new System.Drawing.Point(630, 522);
            this.bnPrint.Name = "bnPrint";
            this.bnPrint.Size = new System.Drawing.Size(90, 28);
            this.bnPrint.TabIndex = 29;
            this.bnPrint.Text = "&Print";
            this.bnPrint.Click += new System.EventHandler(this.bnPrint_Click);
            // 
            // ultraPrintPreviewDialog1
            // 
            this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "doc1";
            // 
            // cbIncludeAll
            // 
            this.cbIncludeAll.BackColor = System.Drawing.Color.Transparent;
            this.cbIncludeAll.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbIncludeAll.Location = new System.Drawing.Point(16, 72);
            this.cbIncludeAll.Name = "cbIncludeAll";
            this.cbIncludeAll.Size = new System.Drawing.Size(234, 20);
            this.cbIncludeAll.TabIndex = 30;
            this.cbIncludeAll.Text = "Include ALL instances of this Component";
            this.cbIncludeAll.CheckedChanged += new System.EventHandler(this.cbIncludeAll_CheckedChanged);
            // 
            // FormCalibrationGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(831, 562);
            this.Controls.Add(this.cbIncludeAll);
            this.Controls.Add(this.bnPrint);
            this.Controls.Add(this.comboSaveType);
            this.Controls.Add(this.bnSave);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.chartCalibrations);
            this.Controls.Add(this._headerPanel);
            this.Name = "FormCalibrationGraph";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calibration Grapher";
            this.Load += new System.EventHandler(this.FormCalibrationGraph_Load);
            this._headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartCalibrations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIncludeAll)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
