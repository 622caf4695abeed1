/*
 * Flattens a TreeNodeVM tree, listing either every node or only the highest nodes whose check
 * state matches a requested value.
 */
using System.Collections.Generic;
using System.Linq;

namespace DalneTro.BimTreeCore.Models.Tree
{
	public static class TreeNodeVMExtension
	{
		public static IEnumerable<TreeNodeVM> GetTreeNodes(this TreeNodeVM rootTreeNode)
		{
			// Children are snapshotted with ToList, and each node comes after all its descendants.
			return rootTreeNode.TreeNodes.ToList().SelectMany(node => GetTreeNodes(node)).Append(rootTreeNode);
		}

		public static IEnumerable<TreeNodeVM> GetCheckedTreeNodes(this TreeNodeVM rootTreeNode, bool isChecked)
		{
			List<TreeNodeVM> result = [];

			// A null IsChecked never matches, so the search goes into its children; a matching
			// node's subtree is not searched further.
			if ((rootTreeNode.IsChecked ?? !isChecked) == isChecked)
			{
				result.Add(rootTreeNode);
			}
			else
			{
				result.AddRange(rootTreeNode.TreeNodes.ToList().SelectMany(node => GetCheckedTreeNodes(node, isChecked)));
			}

			return result;
		}
	}
}
