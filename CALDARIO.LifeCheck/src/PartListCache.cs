/*
 * Holds a copy of all parts together with a cursor for stepping through them. FindMatchingPart
 * places the cursor on the first prefix match, and NextPart and PreviousPart move it one place.
 */
namespace CALDARIO.LifeCheck
{
    public class PartListCache : PartList
    {
        private int _currentIndex = 0;

        /// <summary>
        /// Reloads from GetAll with no filters and puts the cursor back at 0.
        /// </summary>
        public void Reset()
        {
            Clear();
            _currentIndex = 0;
            PartList list = PartList.GetAll(false, 0, null, false, FindEventArgs.FINDBY.partnumber, "", null, 0, 0, false);
            foreach (Part part in list)
            {
                Add(part);
            }
        }

        /// <summary>
        /// Case-insensitive prefix match in list order: "ab" finds "AB123". An empty string matches
        /// the first part.
        /// </summary>
        public Part FindMatchingPart(string partnumber)
        {
            string upper = partnumber.ToUpper();
            for (int i = 0; i < Count; i++)
            {
                Part part = this[i];
                if (part.PartNumber.ToUpper().StartsWith(upper))
                {
                    _currentIndex = i;
                    return part;
                }
            }
            return null;
        }

        /// <summary>
        /// At either end this returns null without moving the cursor.
        /// </summary>
        public Part NextPart()
        {
            if (_currentIndex + 1 < Count)
            {
                return this[++_currentIndex];
            }
            return null;
        }

        public Part PreviousPart()
        {
            if (_currentIndex != 0)
            {
                return this[--_currentIndex];
            }
            return null;
        }
    }
}
