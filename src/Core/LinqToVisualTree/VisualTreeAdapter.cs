/*
 * Presents a DependencyObject's visual-tree children and parent through ILinqTree by delegating to
 * VisualTreeHelper.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;


namespace CheckSplitter.Core.LinqToVisualTree
{
	public class VisualTreeAdapter : ILinqTree<DependencyObject>
	{
		private DependencyObject _item;

		public VisualTreeAdapter(DependencyObject item)
		{
			_item = item;
		}

		/// <summary>
		/// An iterator, so the child count is read only when enumeration begins, not when Children
		/// is called.
		/// </summary>
		public IEnumerable<DependencyObject> Children()
		{
			var childsCount = VisualTreeHelper.GetChildrenCount(_item);
			for (int i = 0; i < childsCount; i++)
			{
				yield return VisualTreeHelper.GetChild(this._item, i);
			}
		}

		public DependencyObject Parent
		{
			get { return VisualTreeHelper.GetParent(_item); }
		}
	}
}
