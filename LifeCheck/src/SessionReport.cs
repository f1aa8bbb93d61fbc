/*
 * Reads and writes a saved session report as an XML file. Save writes a report root with three
 * children: a general element holding name and description, a filters element holding the four
 * filters and the start and end dates as attributes, and a parts element with one part element per
 * chosen part. Load reads the same paths back into the properties. Dates are written in the
 * invariant sortable format and parsed with the invariant culture, so a file reads the same under
 * any regional settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A saved Session Report: the chassis, circuit, session and driver filters, the date range and
    /// the parts chosen, kept as an XML file with the session report extension.
    /// </summary>
    public class SessionReport : LifeCheckReport
    {
        public static string SessionReportExtension = ".lsr";

        public string Chassis { get; set; } = "";
        public string Circuit { get; set; } = "";
        public string Session { get; set; } = "";
        public string Driver { get; set; } = "";
        public DateTime StartDate { get; set; } = DateTime.Today;
        public DateTime EndDate { get; set; } = DateTime.Today;
        public List<string> Parts { get; set; } = new List<string>();

        public void Load(string filename)
        {
            XmlDocument document = new XmlDocument();
            try
            {
                document.Load(filename);
            }
            catch (Exception ex)
            {
                // Only a failure to open or parse the file is wrapped as a ReportException
                // carrying the file name and the underlying message. Exceptions raised while
                // reading the content propagate unchanged.
                throw new ReportException("Failed to read the specified Session Report File " + filename + ".\n\nThe error was " + ex.Message);
            }

            XmlElement general = (XmlElement)document.SelectSingleNode("report/general");
            Name = general.GetAttribute("name");
            Description = general.GetAttribute("description");

            XmlElement filters = (XmlElement)document.SelectSingleNode("report/filters");
            // GetAttribute returns an empty string for an absent attribute. A filter missing from
            // the file therefore loads as empty, matching the property defaults.
            Chassis = filters.GetAttribute("chassis");
            Circuit = filters.GetAttribute("circuit");
            Session = filters.GetAttribute("session");
            Driver = filters.GetAttribute("driver");
            StartDate = DateTime.Parse(filters.GetAttribute("start"), CultureInfo.InvariantCulture);
            EndDate = DateTime.Parse(filters.GetAttribute("end"), CultureInfo.InvariantCulture);

            // A new list is created, so parts from an earlier load or assignment are replaced
            // rather than added to.
            Parts = new List<string>();
            foreach (XmlNode part in document.SelectNodes("report/parts/part"))
                Parts.Add(part.InnerText);
        }

        public void Save(string filename)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter xw = XmlWriter.Create(filename, settings))
            {
                xw.WriteStartDocument();
                xw.WriteComment("LifeCheck Session Report File");
                xw.WriteStartElement("report");

                xw.WriteStartElement("general");
                xw.WriteAttributeString("name", Name);
                xw.WriteAttributeString("description", Description);
                xw.WriteEndElement();

                xw.WriteStartElement("filters");
                xw.WriteAttributeString("chassis", Chassis);
                xw.WriteAttributeString("circuit", Circuit);
                xw.WriteAttributeString("session", Session);
                xw.WriteAttributeString("driver", Driver);
                // The "s" format writes yyyy-MM-ddTHH:mm:ss, which DateTime.Parse in Load reads
                // back to the same value, to the second.
                xw.WriteAttributeString("start", StartDate.ToString("s", CultureInfo.InvariantCulture));
                xw.WriteAttributeString("end", EndDate.ToString("s", CultureInfo.InvariantCulture));
                xw.WriteEndElement();

                xw.WriteStartElement("parts");
                // Each part is the text of its own element. An empty Parts list writes an empty
                // parts element and loads back as an empty list.
                foreach (string part in Parts)
                    xw.WriteElementString("part", part);
                xw.WriteEndElement();

                xw.WriteEndElement();
                xw.WriteEndDocument();
            }
        }
    }
}
