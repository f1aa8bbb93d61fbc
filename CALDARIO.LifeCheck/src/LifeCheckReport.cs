/*
 * Reads and writes the shared header of report files, which are XML documents with the .lcr
 * extension. LoadDocument loads a file, records its path and fills Name, Description and the
 * stored version from the general element under the root report element, then returns a namespace
 * manager that subclasses use for their own queries. SaveDocument, after an optional overwrite
 * prompt, writes the same header and returns the writer still inside the report element, so a
 * subclass can add its content and finish the file. Load failures surface as ReportException.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace CALDARIO.LifeCheck
{
    

    public class LifeCheckReport
    {

        public string FileName { get; private set; }

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Set by LoadDocument from the version attribute, and 0 when that text does not parse, so
        /// it can be compared with the version constants below.
        /// </summary>
        protected float _reportVersion;

        public static float CurrentVersion = 5.92f;
        public static float Version591 = 5.91f; // vers 5.91 lists store sort type
        public static float Version59 = 5.9f; // vers 5.9 column list stores width too
        public static float Version42 = 4.2f; // vers 4.2 layouts stored in Word XML doc version
        public static string ALL = "[ALL]";
        public static string delimiter = ";";

        public static string LifeReportExtension = ".lcr";

        protected XmlDocument _document;

        private readonly string S_GENERAL = "general";
        private readonly string V_NAME = "name";
        private readonly string V_DESCRIPTION = "description";
        private readonly string V_VERSION = "version";

        public LifeCheckReport()
        {
            Name = Description = "";
        }

        protected virtual XmlNamespaceManager LoadDocument(string filename)
        {
            _document = new XmlDocument();
            _document.PreserveWhitespace = true;

            FileName = filename;

            try
            {
                _document.Load(filename);
            }
            catch (Exception ex)
            {
                throw new ReportException("Failed to read the specified Life Report File " + filename + ".\n\nThe error was " + ex.Message);
            }


            var nsmgr = new XmlNamespaceManager(_document.NameTable);
            // Binds the prefix lc to the root element's namespace so XPath can reach elements in
            // that namespace.
            nsmgr.AddNamespace("lc", _document.DocumentElement.NamespaceURI);

            XmlNode S_GENERAL_node = _document.SelectSingleNode("lc:" + "report" + "/" + S_GENERAL, nsmgr);

            // The name and version attributes are required here; a missing description becomes an
            // empty string.
            Name = S_GENERAL_node.Attributes[V_NAME].Value;
            this.Description = (S_GENERAL_node.Attributes[V_DESCRIPTION] == null) ? "" : S_GENERAL_node.Attributes[V_DESCRIPTION].Value;
            float.TryParse(S_GENERAL_node.Attributes[V_VERSION].Value, out _reportVersion);

            return nsmgr;
        }

        protected CALDARIO.Common.XmlTextWriterEx SaveDocument(string filename, bool checkExists)
        {
            if (checkExists && File.Exists(filename))
            {
                // Only a Yes answer continues; otherwise null is returned and nothing is written,
                // so callers must check for null.
                if (MessageBox.Show("A report of this name already exists, would you like to over-write the existing report?", "Report Exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != System.Windows.Forms.DialogResult.Yes)
                    return null;
            }

            CALDARIO.Common.XmlTextWriterEx xtw = new CALDARIO.Common.XmlTextWriterEx(filename, Encoding.UTF8);
            xtw.Formatting = Formatting.Indented;
            xtw.WriteStartDocument();
            xtw.WriteComment("LifeCheck Life Report File");
            xtw.WriteStartElement("report");

            xtw.WriteStartElement(S_GENERAL);
            xtw.WriteAttributeString(V_NAME, Name);
            xtw.WriteAttributeString(V_DESCRIPTION, Description);
            // Writes CurrentVersion with two decimals, so a saved file carries the current version
            // whatever version it was loaded from.
            xtw.WriteAttributeString(V_VERSION, CurrentVersion.ToString("0.00"));
            xtw.EndSection();

            return xtw;
        }
    }

    [Serializable]
    public class ReportException : Exception
    {
        public ReportException(string message) :
            base(message)
        {
        }

        public ReportException(string message, Exception innerException) :
            base(message, innerException)
        {
        }
    }
}
