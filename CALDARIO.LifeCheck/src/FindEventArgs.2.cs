/*
 * Carries a find request: the text, a FINDBY choice, a DIRECTION of top or next, and a barcode
 * flag. All four are set once in the constructor and are read-only afterwards.
 */
namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Class to define the Find Event Arguments!
    /// </summary>
    public class FindEventArgs : System.EventArgs
    {
        public enum FINDBY
        {
            partnumber,
            partnumberexact,
            mfrnumber,
            description,
            ponumber,
            requestnumber,
            partclass,
            display
        }

        public enum DIRECTION
        {
            top,
            next
        }

        public string FindText { get; private set; }
        public FINDBY FindBy { get; private set; }
        public DIRECTION Direction { get; private set; }
        public bool BarcodeMode { get; private set; }


        public FindEventArgs(string findtext, FINDBY findby, bool barcodeMode, DIRECTION direction)
        {
            FindText = findtext;
            FindBy = findby;
            BarcodeMode = barcodeMode;
            Direction = direction;
        }
    }
}
