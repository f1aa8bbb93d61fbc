using System.Text;
using System.Xml;

namespace CALDARIO.Common
{
    /// <summary>
    /// An XmlTextWriter that names the elements of a report file sections.
    /// </summary>
    public class XmlTextWriterEx : XmlTextWriter
    {
        public XmlTextWriterEx(string filename, Encoding encoding) : base(filename, encoding)
        {
        }

        public void StartSection(string name)
        {
            WriteStartElement(name);
        }

        public void EndSection()
        {
            WriteEndElement();
        }
    }
}
