// Stand-in for the outside libraries the compose screens call: MvvmLight's commands and bindings,
// MoonlightGames' ranged observable collection, Glide's image requests.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;

namespace GalaSoft.MvvmLight.Command
{
	public partial class RelayCommand : ICommand
	{
		readonly Action execute;
		readonly Func<bool> canExecute;

		public RelayCommand (Action execute, Func<bool> canExecute = null)
		{
			this.execute = execute ?? throw new ArgumentNullException (nameof (execute));
			this.canExecute = canExecute;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute (object parameter) => canExecute == null || canExecute ();

		public virtual void Execute (object parameter)
		{
			if (CanExecute (parameter))
				execute ();
		}
	}

	public partial class RelayCommand<T> : ICommand
	{
		readonly Action<T> execute;
		readonly Func<T, bool> canExecute;

		public RelayCommand (Action<T> execute, Func<T, bool> canExecute = null)
		{
			this.execute = execute ?? throw new ArgumentNullException (nameof (execute));
			this.canExecute = canExecute;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute (object parameter) => canExecute == null || canExecute (parameter is T t ? t : default (T));

		public virtual void Execute (object parameter)
		{
			var value = parameter is T t ? t : default (T);
			if (CanExecute (value))
				execute (value);
		}
	}
}

namespace GalaSoft.MvvmLight.Helpers
{
	public enum BindingMode
	{
		OneTime,
		OneWay,
		TwoWay,
	}

	public abstract partial class Binding
	{
		public abstract void Detach ();
	}

	// A binding of a source member path (() => vm.A.B) to a target member path (() => view.C):
	// it follows every observable object on the source path and sets the target on each change;
	// TwoWay also writes the target's changes back (observable targets, or a Text with TextChanged).
	public partial class Binding<TSource, TTarget> : Binding
	{
		readonly MemberPath source, target;
		readonly BindingMode mode;
		readonly List<Action> unhook = new List<Action> ();
		Func<TSource, TTarget> convert = v => v is TTarget t ? t : (TTarget) (object) v;
		Action whenSourceChanges;
		bool updating, detached;

		internal Binding (LambdaExpression sourceExpression, LambdaExpression targetExpression, BindingMode mode)
		{
			source = new MemberPath (sourceExpression);
			target = targetExpression == null ? null : new MemberPath (targetExpression);
			this.mode = mode;
			Hook ();
			UpdateTarget ();
			if (mode == BindingMode.TwoWay && target != null)
				HookTarget ();
		}

		public Binding<TSource, TTarget> ConvertSourceToTarget (Func<TSource, TTarget> converter)
		{
			convert = converter;
			UpdateTarget ();
			return this;
		}

		public Binding<TSource, TTarget> WhenSourceChanges (Action callback)
		{
			whenSourceChanges = callback;
			return this;
		}

		public override void Detach ()
		{
			detached = true;
			Unhook ();
		}

		void Hook ()
		{
			Unhook ();
			foreach (var (owner, member) in source.Owners ()) {
				if (owner is INotifyPropertyChanged npc) {
					PropertyChangedEventHandler h = (s, e) => {
						if (e.PropertyName == null || e.PropertyName == member)
							SourceChanged ();
					};
					npc.PropertyChanged += h;
					unhook.Add (() => npc.PropertyChanged -= h);
				}
			}
		}

		void Unhook ()
		{
			foreach (var u in unhook)
				u ();
			unhook.Clear ();
		}

		void SourceChanged ()
		{
			if (detached)
				return;
			Hook ();
			if (mode != BindingMode.OneTime)
				UpdateTarget ();
			whenSourceChanges?.Invoke ();
		}

		void UpdateTarget ()
		{
			if (target == null || updating || !source.TryGet (out var value))
				return;
			updating = true;
			try {
				target.Set (convert (value is TSource s ? s : default (TSource)));
			} finally {
				updating = false;
			}
		}

		void HookTarget ()
		{
			var (owner, member) = target.Owners ().Last ();
			if (owner == null)
				return;
			if (owner is INotifyPropertyChanged npc) {
				npc.PropertyChanged += (s, e) => {
					if (e.PropertyName == member)
						UpdateSource ();
				};
				return;
			}
			var changed = owner.GetType ().GetEvent (member + "Changed");
			if (changed != null) {
				var handler = Delegate.CreateDelegate (changed.EventHandlerType, this, typeof (Binding<TSource, TTarget>).GetMethod (nameof (TargetChanged), BindingFlags.NonPublic | BindingFlags.Instance));
				changed.AddEventHandler (owner, handler);
			}
		}

		void TargetChanged (object sender, EventArgs e) => UpdateSource ();

		void UpdateSource ()
		{
			if (detached || updating || !target.TryGet (out var value))
				return;
			updating = true;
			try {
				source.Set (value);
			} finally {
				updating = false;
			}
		}

		// The chain of members of a lambda body: its root (a constant or closure) and member names.
		sealed class MemberPath
		{
			readonly Func<object> root;
			readonly List<MemberInfo> members = new List<MemberInfo> ();

			internal MemberPath (LambdaExpression lambda)
			{
				var e = lambda.Body;
				while (e is UnaryExpression u && u.NodeType == ExpressionType.Convert)
					e = u.Operand;
				while (e is MemberExpression m && m.Expression != null && !(m.Expression is ConstantExpression)) {
					members.Insert (0, m.Member);
					e = m.Expression;
				}
				if (e is MemberExpression last) {
					members.Insert (0, last.Member);
					e = last.Expression;
				}
				var rootLambda = Expression.Lambda<Func<object>> (Expression.Convert (e ?? Expression.Constant (null), typeof (object))).Compile ();
				root = rootLambda;
			}

			// Each object on the path with the name of the member read from it.
			internal IEnumerable<(object owner, string member)> Owners ()
			{
				var list = new List<(object, string)> ();
				var o = root ();
				foreach (var m in members) {
					list.Add ((o, m.Name));
					if (o == null && !IsStatic (m))
						break;
					o = Read (o, m);
				}
				return list;
			}

			internal bool TryGet (out object value)
			{
				value = null;
				var o = root ();
				foreach (var m in members) {
					if (o == null && !IsStatic (m))
						return false;
					o = Read (o, m);
				}
				value = o;
				return true;
			}

			internal void Set (object value)
			{
				var o = root ();
				for (var i = 0; i < members.Count - 1; i++) {
					if (o == null && !IsStatic (members [i]))
						return;
					o = Read (o, members [i]);
				}
				if (o == null && !IsStatic (members.Last ()))
					return;
				switch (members.Last ()) {
				case PropertyInfo p when p.CanWrite:
					p.SetValue (o, value);
					break;
				case FieldInfo f:
					f.SetValue (o, value);
					break;
				}
			}

			static bool IsStatic (MemberInfo m) => m is PropertyInfo p ? (p.GetMethod?.IsStatic ?? false) : m is FieldInfo f && f.IsStatic;

			static object Read (object o, MemberInfo m) => m is PropertyInfo p ? p.GetValue (o) : ((FieldInfo) m).GetValue (o);
		}
	}

	public static partial class Extensions
	{
		public static Binding<TSource, TTarget> SetBinding<TSource, TTarget> (this object target, Expression<Func<TSource>> sourcePropertyExpression, Expression<Func<TTarget>> targetPropertyExpression, BindingMode mode = BindingMode.OneWay)
			=> new Binding<TSource, TTarget> (sourcePropertyExpression, targetPropertyExpression, mode);

		// The command runs when the element raises the named event (and the command can execute).
		public static void SetCommand (this object element, string eventName, ICommand command)
		{
			var ev = element.GetType ().GetEvent (eventName) ?? throw new ArgumentException ("No event " + eventName + " on " + element.GetType ());
			EventHandler run = (s, e) => {
				if (command.CanExecute (null))
					command.Execute (null);
			};
			var invoke = ev.EventHandlerType.GetMethod ("Invoke").GetParameters ();
			var parameters = invoke.Select (p => Expression.Parameter (p.ParameterType)).ToArray ();
			var body = Expression.Invoke (Expression.Constant (run), Expression.Convert (parameters [0], typeof (object)), Expression.Convert (parameters [1], typeof (EventArgs)));
			ev.AddEventHandler (element, Expression.Lambda (ev.EventHandlerType, body, parameters).Compile ());
		}
	}
}

namespace MoonlightGames.Net.Collections
{
	// An observable collection that can take a whole range with one change notice.
	public partial class ObservableCollectionRanged<T> : ObservableCollection<T>
	{
		// Replaces the items with the range, raising one Reset.
		public void AssumeRange (IEnumerable<T> items)
		{
			Items.Clear ();
			foreach (var item in items)
				Items.Add (item);
			OnPropertyChanged (new PropertyChangedEventArgs ("Count"));
			OnPropertyChanged (new PropertyChangedEventArgs ("Item[]"));
			OnCollectionChanged (new NotifyCollectionChangedEventArgs (NotifyCollectionChangedAction.Reset));
		}
	}
}

namespace Com.Bumptech.Glide
{
	public enum Priority
	{
		High,
	}

	public partial class Glide
	{
		public static RequestManager With (Android.Content.Context context) => new RequestManager ();
	}

	// A request of an image into an ImageView: art is a blank placeholder, so the view is left as it is.
	public partial class RequestManager : Java.Lang.Object
	{
		public RequestBuilder AsDrawable () => new RequestBuilder ();
	}

	public partial class RequestBuilder : Java.Lang.Object
	{
		public RequestBuilder Load (byte [] bytes) => this;

		public RequestBuilder Apply (Request.RequestOptions options) => this;

		public RequestBuilder Transition (Load.Resource.Drawable.DrawableTransitionOptions options) => this;

		public void Into (Android.Widget.ImageView view)
		{
		}
	}
}

namespace Com.Bumptech.Glide.Load
{
	public enum DataSource
	{
		MemoryCache,
	}
}

namespace Com.Bumptech.Glide.Load.Engine
{
	public enum DiskCacheStrategy
	{
		All,
	}
}

namespace Com.Bumptech.Glide.Load.Resource.Bitmap
{
	public enum DownsampleStrategy
	{
		AtMost,
	}
}

namespace Com.Bumptech.Glide.Load.Resource.Drawable
{
	public partial class DrawableTransitionOptions
	{
		public static DrawableTransitionOptions With (Request.Transition.ITransitionFactory factory) => new DrawableTransitionOptions ();
	}
}

namespace Com.Bumptech.Glide.Signature
{
	public partial class ObjectKey
	{
		public ObjectKey (object key) { Key = key; }

		public object Key { get; }
	}
}

namespace Com.Bumptech.Glide.Request
{
	public partial class RequestOptions
	{
		public static RequestOptions DiskCacheStrategyOf (Load.Engine.DiskCacheStrategy strategy) => new RequestOptions ();

		public static RequestOptions SignatureOf (Signature.ObjectKey key) => new RequestOptions ();

		public static RequestOptions PriorityOf (Priority priority) => new RequestOptions ();

		public static RequestOptions DownsampleOf (Load.Resource.Bitmap.DownsampleStrategy strategy) => new RequestOptions ();
	}
}

namespace Com.Bumptech.Glide.Request.Transition
{
	public partial interface ITransition
	{
	}

	public partial interface ITransitionFactory
	{
		ITransition Build (Load.DataSource dataSource, bool isFirstResource);
	}

	public partial class NoTransition : ITransition
	{
		public static ITransition Get () => new NoTransition ();
	}

	public partial class DrawableCrossFadeTransition : ITransition
	{
		public DrawableCrossFadeTransition (int duration, bool isCrossFadeEnabled) { }
	}
}
