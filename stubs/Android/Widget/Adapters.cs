// Stand-in for Android.Widget's adapters and adapter views (BaseAdapter, ArrayAdapter, Filter,
// AdapterView, ListView, GridView, Spinner). An adapter view asks its adapter for the views of its
// first items (at most VisibleItems) when the adapter is set and when the adapter's data changes,
// and holds them as its children, so the cells' code runs and their views can be found and tapped.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public partial interface IAdapter : IJavaObject
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
		void RegisterDataSetObserver (DataSetObserver observer);
		void UnregisterDataSetObserver (DataSetObserver observer);
	}

	public partial interface IListAdapter : IAdapter { }
	public partial interface ISpinnerAdapter : IAdapter { View GetDropDownView (int position, View convertView, ViewGroup parent); }

	public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		readonly List<DataSetObserver> observers = new List<DataSetObserver> ();

		protected BaseAdapter () { }
		protected BaseAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
		public virtual View GetDropDownView (int position, View convertView, ViewGroup parent) => GetView (position, convertView, parent);
		public virtual int GetItemViewType (int position) => 0;
		public virtual int ViewTypeCount => 1;
		public virtual bool HasStableIds => false;
		public virtual bool IsEmpty => Count == 0;
		public virtual bool AreAllItemsEnabled () => true;
		public virtual bool IsEnabled (int position) => true;
		public virtual void RegisterDataSetObserver (DataSetObserver observer) => observers.Add (observer);
		public virtual void UnregisterDataSetObserver (DataSetObserver observer) => observers.Remove (observer);

		public virtual void NotifyDataSetChanged ()
		{
			foreach (var o in observers.ToArray ())
				o.OnChanged ();
		}

		public virtual void NotifyDataSetInvalidated ()
		{
			foreach (var o in observers.ToArray ())
				o.OnInvalidated ();
		}
	}

	public abstract partial class BaseAdapter<T> : BaseAdapter
	{
		protected BaseAdapter () { }
		protected BaseAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract T this [int position] { get; }
		public override Java.Lang.Object GetItem (int position) => this [position] as Java.Lang.Object ?? (this [position] is string s ? new Java.Lang.String (s) : null);
	}

	// Shows each item's text in a TextView made from the given layout (its TextView, or the layout's root).
	public partial class ArrayAdapter : BaseAdapter, IFilterable
	{
		readonly Context context;
		readonly int resource;
		readonly int textViewResourceId;
		protected readonly List<object> Items;
		int dropDownResource;

		public ArrayAdapter (Context context, int textViewResourceId) : this (context, textViewResourceId, 0, new List<object> ()) { }
		public ArrayAdapter (Context context, int textViewResourceId, IList objects) : this (context, textViewResourceId, 0, objects) { }
		public ArrayAdapter (Context context, int textViewResourceId, Java.Lang.Object [] objects) : this (context, textViewResourceId, 0, objects) { }
		public ArrayAdapter (Context context, int resource, int textViewResourceId, IList objects)
		{
			this.context = context;
			this.resource = dropDownResource = resource;
			this.textViewResourceId = textViewResourceId;
			Items = new List<object> ();
			foreach (var o in objects)
				Items.Add (o);
		}

		public Context Context => context;
		public override int Count => Items.Count;
		public override Java.Lang.Object GetItem (int position) => Items [position] as Java.Lang.Object ?? new Java.Lang.String (Items [position]?.ToString ());
		public override long GetItemId (int position) => position;
		/// <summary>
		/// Android's ArrayAdapter returns a working filter over its items, but this returns null.
		/// </summary>
		public virtual Filter Filter => null;
		public void SetDropDownViewResource (int resource) { dropDownResource = resource; }
		public void Add (Java.Lang.Object @object) { Items.Add (@object); NotifyDataSetChanged (); }
		public void Clear () { Items.Clear (); NotifyDataSetChanged (); }
		public int GetPosition (Java.Lang.Object item) => Items.IndexOf (item);

		public override View GetView (int position, View convertView, ViewGroup parent) => Make (resource, position, convertView, parent);
		public override View GetDropDownView (int position, View convertView, ViewGroup parent) => Make (dropDownResource, position, convertView, parent);

		View Make (int layout, int position, View convertView, ViewGroup parent)
		{
			// The platform's own item layouts (android.R.layout.*) are a single TextView.
			var view = convertView ?? ((uint) layout < 0x7f000000u ? new TextView (context) { Id = Android.Resource.Id.Text1 } : LayoutInflater.From (context).Inflate (layout, parent, false));
			var text = textViewResourceId != 0 ? view.FindViewById<TextView> (textViewResourceId) : view as TextView;
			// When no TextView is found, the item text is simply left unset. Android's
			// ArrayAdapter throws instead, when the layout's root is not a TextView or the given
			// TextView id is not in it.
			if (text != null)
				text.Text = Items [position]?.ToString ();
			return view;
		}
	}

	public partial class ArrayAdapter<T> : ArrayAdapter
	{
		public ArrayAdapter (Context context, int textViewResourceId) : base (context, textViewResourceId) { }
		public ArrayAdapter (Context context, int textViewResourceId, IList<T> objects) : base (context, textViewResourceId, 0, (IList) new List<T> (objects)) { }
		public ArrayAdapter (Context context, int textViewResourceId, T [] objects) : base (context, textViewResourceId, 0, (IList) objects) { }
		public ArrayAdapter (Context context, int resource, int textViewResourceId, IList<T> objects) : base (context, resource, textViewResourceId, (IList) new List<T> (objects)) { }
		public new T GetItem (int position) => (T) Items [position];
		public void Add (T @object) { Items.Add (@object); NotifyDataSetChanged (); }
	}

	public partial interface IFilterable : IJavaObject
	{
		Filter Filter { get; }
	}

	// Runs PerformFiltering on a worker thread and PublishResults on the UI thread, as Android's does.
	public abstract partial class Filter : Java.Lang.Object
	{
		protected Filter () { }
		protected Filter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		protected abstract FilterResults PerformFiltering (Java.Lang.ICharSequence constraint);
		protected abstract void PublishResults (Java.Lang.ICharSequence constraint, FilterResults results);
		public virtual Java.Lang.ICharSequence ConvertResultToStringFormatted (Java.Lang.Object resultValue) => new Java.Lang.String (resultValue?.ToString ());

		/// <summary>
		/// Each call here runs on its own task and none is cancelled. Android drops requests that
		/// have not started yet when a new one arrives, so here two quick calls may both publish,
		/// in either order.
		/// </summary>
		public void InvokeFilter (Java.Lang.ICharSequence constraint)
		{
			var looper = Android.OS.Looper.MainLooper;
			System.Threading.Tasks.Task.Run (() => {
				var results = PerformFiltering (constraint);
				looper.Post (() => PublishResults (constraint, results), 0);
			});
		}

		public void InvokeFilter (string constraint) => InvokeFilter (constraint == null ? null : new Java.Lang.String (constraint));

		public partial class FilterResults : Java.Lang.Object
		{
			public FilterResults () { }
			public int Count { get; set; }
			public Java.Lang.Object Values { get; set; }
		}
	}

	public abstract partial class AdapterView : ViewGroup
	{
		// How many item views an adapter view asks for: the stand-in's screen shows this many at most.
		internal const int VisibleItems = 20;
		sealed class Observer : DataSetObserver
		{
			readonly AdapterView view;
			public Observer (AdapterView view) { this.view = view; }
			public override void OnChanged () => view.RequestPopulate ();
			public override void OnInvalidated () => view.RequestPopulate ();
		}

		// As Android: a data set change lays the list out again on the UI loop's next turn, once.
		bool populatePending;
		void RequestPopulate ()
		{
			if (populatePending)
				return;
			populatePending = true;
			Android.OS.Looper.MainLooper.Post (() => { populatePending = false; Populate (); }, 0);
		}

		IAdapter rawAdapter;
		Observer observer;
		List<int> itemTypes = new List<int> ();

		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AdapterView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public IOnItemClickListener OnItemClickListener { get; set; }
		/// <summary>
		/// This is only stored, and nothing here calls it or raises ItemLongClick. Android calls it
		/// on a long press.
		/// </summary>
		public IOnItemLongClickListener OnItemLongClickListener { get; set; }
		public IOnItemSelectedListener OnItemSelectedListener { get; set; }
		public View EmptyView { get; set; }
		public int SelectedItemPosition { get; private set; } = -1;
		public Java.Lang.Object SelectedItem => SelectedItemPosition >= 0 && SelectedItemPosition < (rawAdapter?.Count ?? 0) ? rawAdapter.GetItem (SelectedItemPosition) : null;
		public int FirstVisiblePosition => FirstShown;
		public int LastVisiblePosition => FirstShown + Math.Min (Count - FirstShown, VisibleItems) - 1;
		// The first item shown: a list shows its items from where it is scrolled to.
		internal virtual int FirstShown => 0;
		public int Count => rawAdapter?.Count ?? 0;

		public event EventHandler<ItemClickEventArgs> ItemClick;
		public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
		public event EventHandler<ItemSelectedEventArgs> ItemSelected;
		public event EventHandler<NothingSelectedEventArgs> NothingSelected;

		internal IAdapter RawAdapter {
			get => rawAdapter;
			set {
				if (rawAdapter != null && observer != null)
					rawAdapter.UnregisterDataSetObserver (observer);
				rawAdapter = value;
				if (value != null)
					value.RegisterDataSetObserver (observer ??= new Observer (this));
				Populate ();
			}
		}

		// positions count the list's header views first, as Android's HeaderViewListAdapter does
		public Java.Lang.Object GetItemAtPosition (int position) => rawAdapter?.GetItem (position - HeaderCount);
		public long GetItemIdAtPosition (int position) => rawAdapter?.GetItemId (position - HeaderCount) ?? -1;
		/// <summary>
		/// This returns the child's index less the header views, without adding FirstShown.
		/// Android's version returns the first visible position plus the child's index, with
		/// headers counted in positions. For example, with one header and the view as child 2, this
		/// gives 1 where Android gives 2.
		/// </summary>
		public int GetPositionForView (View view) { for (var v = view; v != null; v = v.ParentGroup) if (v.ParentGroup == this) return IndexOfChild (v) - HeaderCount; return -1; }
		internal virtual int HeaderCount => 0;

		// Asks the adapter for the views of the first items, reusing the views it gave before.
		internal virtual void Populate ()
		{
			var old = new List<View> ();
			for (int i = HeaderCount; i < ChildCount; i++)
				old.Add (GetChildAt (i));
			foreach (var v in old)
				RemoveView (v);
			var first = FirstShown;
			var n = Math.Min (Count - first, VisibleItems);
			// as Android's recycler: an item gets back a view of its own view type only
			var oldTypes = itemTypes;
			itemTypes = new List<int> ();
			for (int i = 0; i < n; i++) {
				var type = rawAdapter is BaseAdapter typed ? typed.GetItemViewType (first + i) : 0;
				var reuse = -1;
				for (int k = 0; k < old.Count && k < oldTypes.Count && reuse < 0; k++)
					if (old [k] != null && oldTypes [k] == type)
						reuse = k;
				var v = rawAdapter.GetView (first + i, reuse < 0 ? null : old [reuse], this);
				if (reuse >= 0)
					old [reuse] = null;
				if (v != null) {
					itemTypes.Add (type);
					var p = i;
					v.ParentGroup?.RemoveView (v);
					AddView (v);
					v.Click -= ItemViewClicked;
					v.Click += ItemViewClicked;
				}
			}
			// Android also hides the adapter view itself while its empty view shows. Here only the
			// empty view's visibility changes.
			if (EmptyView != null)
				EmptyView.Visibility = n == 0 ? ViewStates.Visible : ViewStates.Gone;
		}

		// A tap on an item's view: the stand-in device taps views, so an item view passes the tap to its list.
		void ItemViewClicked (object sender, EventArgs e)
		{
			var v = (View) sender;
			var position = IndexOfChild (v) + FirstShown;
			if (position >= HeaderCount)
				PerformItemClick (v, position, GetItemIdAtPosition (position));
		}

		public bool PerformItemClick (View view, int position, long id)
		{
			OnItemClickListener?.OnItemClick (this, view, position, id);
			ItemClick?.Invoke (this, new ItemClickEventArgs (this, view, position, id));
			return OnItemClickListener != null || ItemClick != null;
		}

		/// <summary>
		/// This stores the position and reports it at once, on every call, even when the position
		/// is unchanged. Android's spinner reports a selection only after layout and only when the
		/// position changes. Android's list in touch mode may not report it at all.
		/// </summary>
		public virtual void SetSelection (int position)
		{
			SelectedItemPosition = position;
			if (position >= 0 && position < Count) {
				var v = GetChildAt (position - FirstShown + HeaderCount);
				OnItemSelectedListener?.OnItemSelected (this, v, position, GetItemIdAtPosition (position));
				ItemSelected?.Invoke (this, new ItemSelectedEventArgs (this, v, position, GetItemIdAtPosition (position)));
			} else {
				OnItemSelectedListener?.OnNothingSelected (this);
				NothingSelected?.Invoke (this, new NothingSelectedEventArgs (this));
			}
		}

		public partial interface IOnItemClickListener : IJavaObject { void OnItemClick (AdapterView parent, View view, int position, long id); }
		public partial interface IOnItemLongClickListener : IJavaObject { bool OnItemLongClick (AdapterView parent, View view, int position, long id); }
		public partial interface IOnItemSelectedListener : IJavaObject
		{
			void OnItemSelected (AdapterView parent, View view, int position, long id);
			void OnNothingSelected (AdapterView parent);
		}

		public partial class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public partial class ItemLongClickEventArgs : EventArgs
		{
			public ItemLongClickEventArgs (bool handled, AdapterView parent, View view, int position, long id) { Handled = handled; Parent = parent; View = view; Position = position; Id = id; }
			public bool Handled { get; set; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public partial class ItemSelectedEventArgs : EventArgs
		{
			public ItemSelectedEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public partial class NothingSelectedEventArgs : EventArgs
		{
			public NothingSelectedEventArgs (AdapterView parent) { Parent = parent; }
			public AdapterView Parent { get; }
		}
	}

	public abstract partial class AdapterView<T> : AdapterView where T : class, IAdapter
	{
		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AdapterView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual T Adapter { get => RawAdapter as T; set => RawAdapter = value; }
	}

	public enum ScrollState { Idle = 0, TouchScroll = 1, Fling = 2 }
	public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }

	public abstract partial class AbsListView : AdapterView<IListAdapter>
	{
		protected AbsListView (Context context) : base (context) { }
		protected AbsListView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AbsListView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected AbsListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ChoiceMode ChoiceMode { get; set; }
		public bool SmoothScrollbarEnabled { get; set; }
		public bool FastScrollEnabled { get; set; }
		public bool VerticalScrollBarEnabled { get; set; } = true;
		public event EventHandler<ScrollEventArgs> Scroll;
		public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;
		IOnScrollListener scrollListener;
		/// <summary>
		/// Android's version calls OnScroll right away when a listener is set. Here the listener
		/// first hears from the next Populate, and OnScrollStateChanged and ScrollStateChanged are
		/// never raised.
		/// </summary>
		public void SetOnScrollListener (IOnScrollListener l) { scrollListener = l; }
		/// <summary>
		/// This selects the item, which sets SelectedItemPosition and fires the selection
		/// listeners. Android's smooth scroll only moves the list.
		/// </summary>
		public void SmoothScrollToPosition (int position) => SetSelection (position);
		/// <summary>
		/// The duration is ignored, so there is no animated scroll.
		/// </summary>
		public void SmoothScrollBy (int distance, int duration) => ScrollBy (0, distance);
		public void SetSelector (int resID) { }
		public void SetSelector (Android.Graphics.Drawables.Drawable sel) { }

		internal override void Populate ()
		{
			base.Populate ();
			var n = Math.Min (Count - FirstShown, VisibleItems);
			scrollListener?.OnScroll (this, FirstShown, n, Count);
			Scroll?.Invoke (this, new ScrollEventArgs (this, FirstShown, n, Count));
		}

		public partial interface IOnScrollListener : IJavaObject
		{
			void OnScroll (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
			void OnScrollStateChanged (AbsListView view, ScrollState scrollState);
		}

		public partial class ScrollEventArgs : EventArgs
		{
			public ScrollEventArgs (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount) { View = view; FirstVisibleItem = firstVisibleItem; VisibleItemCount = visibleItemCount; TotalItemCount = totalItemCount; }
			public AbsListView View { get; }
			public int FirstVisibleItem { get; }
			public int VisibleItemCount { get; }
			public int TotalItemCount { get; }
		}

		public partial class ScrollStateChangedEventArgs : EventArgs
		{
			public ScrollStateChangedEventArgs (AbsListView view, ScrollState scrollState) { View = view; ScrollState = scrollState; }
			public AbsListView View { get; }
			public ScrollState ScrollState { get; }
		}
	}

	public partial class ListView : AbsListView
	{
		readonly List<View> headers = new List<View> ();

		public ListView (Context context) : base (context) { }
		public ListView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ListView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Android.Graphics.Drawables.Drawable Divider { get; set; }
		public int DividerHeight { get; set; }
		public int HeaderViewsCount => headers.Count;
		internal override int HeaderCount => headers.Count;

		public void AddHeaderView (View v) { headers.Add (v); AddView (v, headers.Count - 1); }
		public void AddHeaderView (View v, Java.Lang.Object data, bool isSelectable) => AddHeaderView (v);
		public bool RemoveHeaderView (View v) { if (!headers.Remove (v)) return false; RemoveView (v); return true; }
		/// <summary>
		/// Footer views are never added to the list here, and RemoveFooterView always reports true.
		/// Android adds them after the items and reports whether the view was found.
		/// </summary>
		public void AddFooterView (View v) { }
		public void AddFooterView (View v, Java.Lang.Object data, bool isSelectable) { }
		public bool RemoveFooterView (View v) => true;
		/// <summary>
		/// The y offset is ignored.
		/// </summary>
		public void SetSelectionFromTop (int position, int y) => SetSelection (position);
	}

	public partial class GridView : AbsListView
	{
		public GridView (Context context) : base (context) { }
		public GridView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public GridView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected GridView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public int NumColumns { get; set; } = 1;
		public void SetNumColumns (int numColumns) { NumColumns = numColumns; }
		public void SetColumnWidth (int columnWidth) { }
		public void SetHorizontalSpacing (int horizontalSpacing) { }
		public void SetVerticalSpacing (int verticalSpacing) { }
	}

	public abstract partial class AbsSpinner : AdapterView<ISpinnerAdapter>
	{
		protected AbsSpinner (Context context) : base (context) { }
		protected AbsSpinner (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AbsSpinner (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected AbsSpinner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// A spinner shows its selected item; it selects the first when it gets items.
		internal override void Populate ()
		{
			base.Populate ();
			if (SelectedItemPosition < 0 && Count > 0)
				Android.OS.Looper.MainLooper.Post (() => { if (SelectedItemPosition < 0 && Count > 0) SetSelection (0); }, 0);
		}
	}

	public partial class Spinner : AbsSpinner
	{
		public Spinner (Context context) : base (context) { }
		public Spinner (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Spinner (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected Spinner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public string Prompt { get; set; }
		public void SetSelection (int position, bool animate) => SetSelection (position);
	}
}

namespace Android.Database
{
	public abstract partial class DataSetObserver : Java.Lang.Object
	{
		protected DataSetObserver () { }
		public virtual void OnChanged () { }
		public virtual void OnInvalidated () { }
	}
}
