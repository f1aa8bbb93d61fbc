using System.Collections.Generic;
using Infragistics.Win.UltraWinTree;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// The sort of each column of a tree, captured so that it can be put back; with clear the
    /// columns are left unsorted meanwhile, so expanding nodes does not re-sort the tree.
    /// </summary>
    public class TreeSortSettings
    {
        private readonly UltraTree _tree;
        private readonly Dictionary<UltraTreeNodeColumn, SortType> _sorts = new Dictionary<UltraTreeNodeColumn, SortType>();

        private TreeSortSettings(UltraTree tree)
        {
            _tree = tree;
        }

        public static TreeSortSettings FromTree(UltraTree tree, bool clear)
        {
            TreeSortSettings settings = new TreeSortSettings(tree);
            foreach (UltraTreeNodeColumn column in tree.Nodes.ColumnSetResolved.Columns)
            {
                settings._sorts[column] = column.SortType;
                if (clear)
                    column.SortType = SortType.None;
            }
            return settings;
        }

        public void Restore()
        {
            foreach (KeyValuePair<UltraTreeNodeColumn, SortType> sort in _sorts)
                sort.Key.SortType = sort.Value;
        }
    }
}
