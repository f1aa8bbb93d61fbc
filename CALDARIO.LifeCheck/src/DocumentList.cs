/*
 * Collects documents for one owner and parent, either loaded from LifeCheckDataAccess or built
 * from data rows, and writes them out as XML. Its Add skips documents whose non-zero Id is already
 * listed, while Populate loads with AddRange and returns the resulting count.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Represents a list of documents.
    /// </summary>
    public class DocumentList : List<Document>
    {
        public DocumentList()
        {

        }

        public int Populate(Document.OWNER owner, int parentID)
        {
            // Existing entries are discarded. AddRange is List's own method, so the Id check in
            // Add is not applied to loaded documents.
            Clear();
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            AddRange(dataAccess.DocumentEnumerate(owner, parentID));
            return Count;
        }

        public static DocumentList GetDocuments(Document.OWNER owner, int parentID)
        {
            DocumentList documents = new DocumentList();
            documents.Populate(owner, parentID);
            return documents;
        }

        public int Add(Document thisDocument)
        {
            // Unsaved documents (Id 0) are always appended, since they have no Id to compare;
            // saved ones are added only if their Id is not yet listed. The return value is 0 in
            // every case.
            if (thisDocument.Id == 0)
            {
                base.Add(thisDocument);
            }
            else if (Find(thisDocument.Id) == null)
            {
                base.Add(thisDocument);
            }
            return 0;
        }

        public Document Find(int id)
        {
            return this.FirstOrDefault(d => d.Id == id);
        }

        public Document Find(string name)
        {
            // Matches on FileName exactly, not on Description.
            return this.FirstOrDefault(d => d.FileName == name);
        }

        public void ToXml(XElement xParentElement)
        {
            // Produces one documents element under the parent, with one document child per entry
            // in list order.
            XElement xElement = new XElement("documents");
            xParentElement.Add(xElement);
            foreach (Document thisDocument in this)
            {
                thisDocument.ToXml(xElement);
            }
        }

        /// <summary>
        /// Converts a table returned from the DAL into a document list
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static DocumentList FromTable(DataTable table)
        {
            DocumentList documents = new DocumentList();
            foreach (DataRow row in table.Rows)
            {
                // The row constructor throws on a bad row, which ends the loop and passes the
                // exception to the caller.
                documents.Add(new Document(row));
            }
            return documents;
        }
    }
}
