using System.Linq;
using DalneTro.BimTreeCore.Models.Tree;
using Xunit;

namespace DalneTro.Tests
{
    public class TreeNodeTests
    {
        private static TreeNodeVM Node(bool? isChecked, params TreeNodeVM[] children)
        {
            var node = new TreeNodeVM { IsChecked = isChecked };
            foreach (TreeNodeVM child in children)
            {
                node.TreeNodes.Add(child);
            }
            return node;
        }

        [Fact]
        public void TreeNodesComeInPostOrder()
        {
            TreeNodeVM leaf1 = Node(true), leaf2 = Node(false), leaf3 = Node(true);
            TreeNodeVM branch = Node(null, leaf1, leaf2);
            TreeNodeVM root = Node(null, branch, leaf3);

            Assert.Equal(new[] { leaf1, leaf2, branch, leaf3, root }, root.GetTreeNodes());
        }

        [Fact]
        public void CheckedSearchStopsAtMatchesAndDescendsElsewhere()
        {
            TreeNodeVM checkedLeaf = Node(true), uncheckedLeaf = Node(false);
            TreeNodeVM checkedBranch = Node(true, Node(true), Node(false));
            TreeNodeVM checkedUnderUnchecked = Node(true);
            TreeNodeVM uncheckedBranch = Node(false, checkedUnderUnchecked);
            TreeNodeVM mixed = Node(null, checkedLeaf, uncheckedLeaf);
            TreeNodeVM root = Node(null, checkedBranch, mixed, uncheckedBranch);

            Assert.Equal(new[] { checkedBranch, checkedLeaf, checkedUnderUnchecked }, root.GetCheckedTreeNodes(true));
            Assert.Equal(new[] { checkedBranch.TreeNodes[1], uncheckedLeaf, uncheckedBranch }, root.GetCheckedTreeNodes(false));
        }
    }
}
