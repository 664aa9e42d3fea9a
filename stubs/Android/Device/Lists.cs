// Stand-in for Android's adapter lists (Android.Widget: IAdapter, BaseAdapter, AdapterView, ListView,
// GridView). A list asks its adapter for the views of its items when the adapter is set or notified
// (at most MaxItems of them) and holds them as its children, after ListView's headers and before its
// footers; a click on an item's view is the list's item click.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public partial interface IAdapter : Android.Runtime.IJavaObject
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public partial interface IListAdapter : IAdapter
	{
	}

	public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		internal event Action Changed;

		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);

		public virtual void NotifyDataSetChanged () => Changed?.Invoke ();
	}

	public abstract partial class AdapterView : ViewGroup
	{
		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public IOnItemClickListener OnItemClickListener { get; set; }

		public event EventHandler<ItemClickEventArgs> ItemClick;

		internal void PerformItemClick (View view, int position, long id)
		{
			OnItemClickListener?.OnItemClick (this, view, position, id);
			ItemClick?.Invoke (this, new ItemClickEventArgs (this, view, position, id));
		}

		public partial interface IOnItemClickListener : Android.Runtime.IJavaObject
		{
			void OnItemClick (AdapterView parent, View view, int position, long id);
		}

		public partial class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	public abstract partial class AbsListView : AdapterView
	{
		// How many item views a list makes at most (a screenful and more).
		public const int MaxItems = 50;

		IListAdapter adapter;

		protected AbsListView (Context context) : base (context) { }
		protected AbsListView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public IListAdapter Adapter {
			get => adapter;
			set {
				if (adapter is BaseAdapter old)
					old.Changed -= Populate;
				adapter = value;
				if (adapter is BaseAdapter fresh)
					fresh.Changed += Populate;
				Populate ();
			}
		}

		internal virtual int HeaderCount => 0;

		internal virtual void Populate ()
		{
			RemoveAllViews ();
			AddHeaders ();
			var count = adapter == null ? 0 : Math.Min (adapter.Count, MaxItems);
			for (var i = 0; i < count; i++) {
				var view = adapter.GetView (i, null, this);
				if (view == null)
					continue;
				var position = i + HeaderCount;
				var id = adapter.GetItemId (i);
				view.Click += (s, e) => PerformItemClick (view, position, id);
				AddView (view);
			}
			AddFooters ();
		}

		internal virtual void AddHeaders () { }
		internal virtual void AddFooters () { }
	}

	public partial class ListView : AbsListView
	{
		readonly List<View> headers = new List<View> ();
		readonly List<View> footers = new List<View> ();

		public ListView (Context context) : base (context) { }
		public ListView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public void AddHeaderView (View v)
		{
			headers.Add (v);
			Populate ();
		}

		public void AddFooterView (View v)
		{
			footers.Add (v);
			Populate ();
		}

		internal override int HeaderCount => headers.Count;

		internal override void AddHeaders ()
		{
			foreach (var h in headers)
				AddView (h);
		}

		internal override void AddFooters ()
		{
			foreach (var f in footers)
				AddView (f);
		}
	}

	public partial class GridView : AbsListView
	{
		public GridView (Context context) : base (context) { }
		public GridView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}
