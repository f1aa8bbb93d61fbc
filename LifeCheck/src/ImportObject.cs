/*
 * Pairs an imported object with the ID it had before import. Both values are set once in the
 * constructor and are read-only afterwards.
 */
namespace CALDARIO.LifeCheck
{
    public class ImportObject
    {
        private object _importedObject;
        private string _originalID;

        public object ImportedObject
        {
            get { return _importedObject; }
        }

        public string OriginalID
        {
            get { return _originalID; }
        }

        public ImportObject(object importedObject, string originalID)
        {
            this._importedObject = importedObject;
            this._originalID = originalID;
        }
    }
}
