using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Ditty.Model
{
	/// <summary>
	/// Generic observable collection that holds Ditty Models and also extends
	/// the observable collection functionality.
	/// </summary>
	/// <typeparam name="T">Used to indicate the item against which a collection is to be cast</typeparam>
	public class GenericObservableCollection<T> : ObservableCollection<T>
	{
		/// <summary>
		/// Initialization
		/// </summary>
		public GenericObservableCollection()
			: base()
		{
			
		}

		public GenericObservableCollection(GenericObservableCollection<T> list) : base()
		{
			foreach (T item in list)
			{
				this.Add(item);
			}
		}

		/// <summary>
		/// Refresh the interface
		/// </summary>
		public void Refresh()
		{
			this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}

		/// <summary>
		/// Method that allows the adding of range of items
		/// </summary>
		/// <param name="range">Range of items</param>
		public void AddRange(IEnumerable<T> range)
		{
			if (range == null)
				throw new ArgumentNullException("range");

			var items = range.ToList();

			var index = Items.Count;
			foreach (var item in items)
			{
				Items.Add(item);
			}
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, items, index));
		}
	}
}
