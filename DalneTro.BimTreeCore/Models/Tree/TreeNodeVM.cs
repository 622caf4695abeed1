using System.Collections.ObjectModel;

namespace DalneTro.BimTreeCore.Models.Tree
{
	/// <summary>
	/// A node of a checkable tree.
	/// </summary>
	public class TreeNodeVM
	{
		public ObservableCollection<TreeNodeVM> TreeNodes { get; } = new ObservableCollection<TreeNodeVM>();

		/// <summary>
		/// Null when the node is indeterminate.
		/// </summary>
		public bool? IsChecked { get; set; }
	}
}
