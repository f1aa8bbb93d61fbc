using System;
using System.ServiceProcess;

namespace CALDARIO.Common
{
    /// <summary>
    /// Plain settings holder with no validation; consumers read these values as given, so an empty
    /// file name or template name reaches them unchanged.
    /// </summary>
    public class ExportOptions
    {
        public ExportOptions()
        {
            // Strings start empty rather than null so callers can test or concatenate them without
            // null checks.
            this.ExportTemplateFileName = String.Empty;
            // The start row defaults to 1, not 0, so content begins on the first row of a template
            // unless a caller sets otherwise.
            this.ExportTemplateStartRow = 1;
            this.ExportTitle = String.Empty;
            this.ExportFileName = String.Empty;
            // By default all data is exported flat, including incomplete nodes, and the file is
            // not opened afterwards.
            this.ExportAllData = true;
            this.ExportMissing = true;
            this.ExportFlat = true;
            this.ViewExportedFile = false;
            // By default the whole hierarchy is exported with the root included.
            this.ExportTopLevelOnly = false;
            this.OmitRootNode = false;
        }

        /// <summary>
        /// Gets or sets the filename of the selected Export Template file
        /// </summary>
        public string ExportTemplateFileName { get; set; }


        /// <summary>
        /// Gets or sets the location in the selected export template file where exported content is to be placed
        /// </summary>
        public int ExportTemplateStartRow { get; set; }


        /// <summary>
        /// Gets or sets the title text to be placed at the beginning of the Exported content
        /// </summary>
        public string ExportTitle { get; set; }


        /// <summary>
        /// Gets or sets the filename of the file to be exported; excludes any directory, just the filename
        /// </summary>
        public string ExportFileName { get; set; }


        /// <summary>
        /// Gets or sets whether all data or each node's specified columns are about to be exported
        /// </summary>
        public bool ExportAllData { get; set; }


        /// <summary>
        /// Gets or sets whether nodes with missing or incomplete data should be exported
        /// </summary>
        public bool ExportMissing { get; set; }


        /// <summary>
        /// Gets or sets whether node key columns is about to be replicated at the beginning of each exported row
        /// </summary>
        public bool ExportFlat { get; set; }


        /// <summary>
        /// Gets or sets whether the exported file should be opened up after the export procedure is completed
        /// </summary>
        public bool ViewExportedFile { get; set; }


        /// <summary>
        /// Gets or sets whether only the direct children of the current node is to be exported
        /// </summary>
        public bool ExportTopLevelOnly { get; set; }


        /// <summary>
        /// Gets or sets whether the root is to be included in the export
        /// </summary>
        public bool OmitRootNode { get; set; }
    }
}
