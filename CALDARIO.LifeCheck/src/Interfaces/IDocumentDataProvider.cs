namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// Data access calls for document related tables.
    /// </summary>
    public interface IDocumentDataProvider
    {
        /// <summary>
        /// Return all matching documents with their details.
        /// </summary>
        DocumentList DocumentEnumerate(Document.OWNER owner, int ownerId);

        /// <summary>
        /// Add a new document.
        /// </summary>
        int DocumentAdd(Document document);

        /// <summary>
        /// Update a document.
        /// </summary>
        void DocumentUpdate(Document document);

        /// <summary>
        /// Get the details of a given document.
        /// </summary>
        Document DocumentFind(int id);

        /// <summary>
        /// Remove a document for a given id.
        /// </summary>
        void DocumentDelete(Document document);

        /// <summary>
        /// When the subfolder for documents is changed, the path must be updated
        /// in Documents table.
        /// </summary>
        /// <param name="oldFolder">Old folder path.</param>
        /// <param name="newFolder">New folder path.</param>
        void DocumentUpdateReferences(string oldFolder, string newFolder);
    }
}
