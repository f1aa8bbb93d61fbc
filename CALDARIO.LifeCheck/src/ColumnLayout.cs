/*
 * Holds a column's name, sort direction, pixel width and position index, built with defaults,
 * explicit values or as a copy.
 */
using Infragistics.Win.UltraWinTree;

namespace CALDARIO.LifeCheck
{
    public class ColumnLayout
    {
        public string ColumnName { get; set; }
        public SortType SortType { get; set; }
        public int Width { get; set; }
        public int Index { get; set; }

        public ColumnLayout()
        {
            ColumnName = "";
            SortType = SortType.Ascending;
            // -1 means unset; ColumnLayoutList.FromString also passes -1 when no width is stored.
            Width = -1;
            Index = -1;
        }

        public ColumnLayout(string name, SortType sorttype, int width)
        {
            ColumnName = name;
            SortType = sorttype;
            Width = width; // pixels
            Index = -1;
        }

        /// <summary>
        /// Copies all four fields, Index included, whereas the name constructor sets Index to -1.
        /// </summary>
        public ColumnLayout(ColumnLayout other)
        {
            ColumnName = other.ColumnName;
            SortType = other.SortType;
            Width = other.Width;
            Index = other.Index;
        }
    }
}
