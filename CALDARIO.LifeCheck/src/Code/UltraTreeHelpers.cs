/*
 * Swaps two sibling nodes of an Infragistics tree by removing both and reinserting each at the
 * other's old index.
 */
using Infragistics.Win.UltraWinTree;

namespace CALDARIO.LifeCheck.Code
{
    public class UltraTreeHelpers
    {
        public static bool SwapNodes(UltraTree tree, UltraTreeNode node1, UltraTreeNode node2)
        {
            bool success = false;
            // Nodes with different parents are left unchanged and false is returned; top-level
            // nodes have a null parent and use the tree's own collection.
            if (node1.Parent == node2.Parent)
            {
                TreeNodesCollection treeNodesCollection = node1.Parent == null
                    ? tree.Nodes
                    : node1.Parent.Nodes;
                int index1 = node1.Index;
                int index = node2.Index;
                treeNodesCollection.Remove(node1);
                treeNodesCollection.Remove(node2);
                // The lower index is filled first so that the higher one is valid: for indexes 1
                // and 4, node2 goes in at 1, then node1 at 4.
                if (index1 < index)
                {
                    treeNodesCollection.Insert(index1, node2);
                    treeNodesCollection.Insert(index, node1);
                }
                else
                {
                    treeNodesCollection.Insert(index, node1);
                    treeNodesCollection.Insert(index1, node2);
                }

                success = true;
            }

            return success;
        }
    }
}
