// Stand-in for MvvmLight (GalaSoft.MvvmLight 5.x): observable objects and view models, relay commands,
// the SimpleIoc container (the CommonServiceLocator's IServiceLocator), the navigation and dialog
// service contracts, ActivityBase, the UI dispatcher helper, and the Android binding helpers
// (SetBinding: a source property path observed through INotifyPropertyChanged, pushed to a target
// property, OneWay or TwoWay, with converters; SetCommand: a view's event runs a command).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GalaSoft.MvvmLight
{
	public partial class ObservableObject : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void RaisePropertyChanged ([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke (this, new PropertyChangedEventArgs (propertyName));
		}

		protected bool Set<T> (ref T field, T newValue, [CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals (field, newValue))
				return false;
			field = newValue;
			RaisePropertyChanged (propertyName);
			return true;
		}

		protected bool Set<T> (Expression<Func<T>> propertyExpression, ref T field, T newValue) =>
			Set (ref field, newValue, ((MemberExpression) propertyExpression.Body).Member.Name);
	}

	public abstract partial class ViewModelBase : ObservableObject
	{
	}
}

namespace GalaSoft.MvvmLight.Command
{
	public partial class RelayCommand : ICommand
	{
		readonly Action execute;
		readonly Func<bool> canExecute;

		/// <summary>
		/// Both delegates are held by strong references, so the command keeps their targets alive.
		/// MvvmLight's RelayCommand holds them through WeakAction and WeakFunc unless
		/// keepTargetAlive is true.
		/// </summary>
		public RelayCommand (Action execute, Func<bool> canExecute = null)
		{
			this.execute = execute ?? throw new ArgumentNullException (nameof (execute));
			this.canExecute = canExecute;
		}

		public event EventHandler CanExecuteChanged;

		public void RaiseCanExecuteChanged () => CanExecuteChanged?.Invoke (this, EventArgs.Empty);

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

		/// <summary>
		/// As in the non-generic command, the delegates are held strongly rather than through
		/// MvvmLight's weak wrappers.
		/// </summary>
		public RelayCommand (Action<T> execute, Func<T, bool> canExecute = null)
		{
			this.execute = execute ?? throw new ArgumentNullException (nameof (execute));
			this.canExecute = canExecute;
		}

		public event EventHandler CanExecuteChanged;

		public void RaiseCanExecuteChanged () => CanExecuteChanged?.Invoke (this, EventArgs.Empty);

		public bool CanExecute (object parameter) => canExecute == null || canExecute (Cast (parameter));

		public virtual void Execute (object parameter)
		{
			if (CanExecute (parameter))
				execute (Cast (parameter));
		}

		static T Cast (object parameter)
		{
			if (parameter == null)
				return default (T);
			if (parameter is T t)
				return t;
			var type = Nullable.GetUnderlyingType (typeof (T)) ?? typeof (T);
			return (T) (type.IsEnum ? Enum.Parse (type, parameter.ToString ()) : Convert.ChangeType (parameter, type));
		}
	}
}

namespace GalaSoft.MvvmLight.Views
{
	public partial interface INavigationService
	{
		string CurrentPageKey { get; }
		void GoBack ();
		void NavigateTo (string pageKey);
		void NavigateTo (string pageKey, object parameter);
	}

	public partial interface IDialogService
	{
		Task ShowError (string message, string title, string buttonText, Action afterHideCallback);
		Task ShowError (Exception error, string title, string buttonText, Action afterHideCallback);
		Task ShowMessage (string message, string title);
		Task ShowMessage (string message, string title, string buttonText, Action afterHideCallback);
		Task<bool> ShowMessage (string message, string title, string buttonConfirmText, string buttonCancelText, Action<bool> afterHideCallback);
		Task ShowMessageBox (string message, string title);
	}

	// The activity base of MvvmLight's Android navigation: tracks the resumed activity and the key of the page navigated to.
	public partial class ActivityBase : Android.App.Activity
	{
		public static ActivityBase CurrentActivity { get; private set; }

		public static string NextPageKey { get; set; }

		public string ActivityKey { get; private set; }

		public static void GoBack () => CurrentActivity?.OnBackPressed ();

		protected override void OnResume ()
		{
			CurrentActivity = this;
			if (string.IsNullOrEmpty (ActivityKey)) {
				ActivityKey = NextPageKey;
				NextPageKey = null;
			}
			base.OnResume ();
		}
	}
}

namespace GalaSoft.MvvmLight.Threading
{
	// Runs an action on the UI thread (the device's main looper); on the UI thread itself, at once.
	public static partial class DispatcherHelper
	{
		public static void Initialize () { }

		public static void CheckBeginInvokeOnUI (Action action)
		{
			if (action == null)
				return;
			if (Android.OS.Looper.MyLooper () == Android.OS.Looper.MainLooper)
				action ();
			else
				new Android.OS.Handler (Android.OS.Looper.MainLooper).Post (action);
		}
	}
}

namespace GalaSoft.MvvmLight.Ioc
{
	// MvvmLight's container: one instance a registered type (made on first request, its constructor's
	// parameters resolved from the container), or the factory's; also the app's IServiceLocator.
	public partial class SimpleIoc : CommonServiceLocator.IServiceLocator
	{
		static readonly SimpleIoc defaultInstance = new SimpleIoc ();
		public static SimpleIoc Default => defaultInstance;

		readonly object sync = new object ();
		readonly Dictionary<Type, Func<object>> factories = new Dictionary<Type, Func<object>> ();
		readonly Dictionary<Type, object> instances = new Dictionary<Type, object> ();
		readonly Dictionary<Type, Type> classes = new Dictionary<Type, Type> ();

		public void Register<TClass> () where TClass : class => Register<TClass, TClass> ();

		public void Register<TInterface, TClass> () where TInterface : class where TClass : class, TInterface
		{
			lock (sync) {
				// The same mapping again changes nothing; another class for the same type is refused.
				if (classes.TryGetValue (typeof (TInterface), out var registered)) {
					if (registered != typeof (TClass))
						throw new InvalidOperationException ("There is already a class registered for " + typeof (TInterface).FullName);
					return;
				}
				if (factories.ContainsKey (typeof (TInterface)))
					throw new InvalidOperationException ("There is already a factory registered for " + typeof (TInterface).FullName);
				classes [typeof (TInterface)] = typeof (TClass);
				factories [typeof (TInterface)] = () => MakeInstance (typeof (TClass));
			}
		}

		public void Register<TClass> (Func<TClass> factory) where TClass : class
		{
			if (factory == null)
				throw new ArgumentNullException (nameof (factory));
			lock (sync) {
				if (factories.ContainsKey (typeof (TClass)))
					throw new InvalidOperationException ("There is already a factory registered for " + typeof (TClass).FullName);
				factories [typeof (TClass)] = factory;
			}
		}

		public bool IsRegistered<T> ()
		{
			lock (sync)
				return factories.ContainsKey (typeof (T));
		}

		public void Unregister<TClass> () where TClass : class
		{
			lock (sync) {
				factories.Remove (typeof (TClass));
				instances.Remove (typeof (TClass));
				classes.Remove (typeof (TClass));
			}
		}

		public void Reset ()
		{
			lock (sync) {
				factories.Clear ();
				instances.Clear ();
				classes.Clear ();
			}
		}

		public TService GetInstance<TService> () => (TService) GetInstance (typeof (TService));

		/// <summary>
		/// The key is ignored, so every key gives the one shared instance of the type. SimpleIoc
		/// keeps a separate instance for each key.
		/// </summary>
		public TService GetInstance<TService> (string key) => GetInstance<TService> ();

		/// <summary>
		/// The key is ignored here too. Any key resolves to the same cached instance as the unkeyed
		/// call.
		/// </summary>
		public object GetInstance (Type serviceType, string key) => GetInstance (serviceType);

		public object GetService (Type serviceType) => GetInstance (serviceType);

		public IEnumerable<object> GetAllInstances (Type serviceType) => new [] { GetInstance (serviceType) };

		public IEnumerable<TService> GetAllInstances<TService> () => new [] { GetInstance<TService> () };

		public object GetInstance (Type serviceType)
		{
			Func<object> factory;
			lock (sync) {
				if (instances.TryGetValue (serviceType, out var existing))
					return existing;
				if (!factories.TryGetValue (serviceType, out factory))
					throw new CommonServiceLocator.ActivationException ("Type not found in cache: " + serviceType.FullName + ".");
			}
			// Made outside the lock: a constructor may ask the container for other instances.
			var made = factory ();
			lock (sync) {
				if (instances.TryGetValue (serviceType, out var raced))
					return raced;
				instances [serviceType] = made;
			}
			return made;
		}

		object MakeInstance (Type type)
		{
			var ctors = type.GetConstructors ();
			// A type with no public constructor is made through its non-public one. SimpleIoc
			// instead refuses such a class with an ActivationException.
			if (ctors.Length == 0)
				return Activator.CreateInstance (type, true);
			// With several public constructors, the one with the fewest parameters is chosen.
			// SimpleIoc instead requires one of them to be marked with PreferredConstructor.
			var ctor = ctors.Length == 1 ? ctors [0] : ctors.OrderBy (c => c.GetParameters ().Length).First ();
			var args = ctor.GetParameters ().Select (p => GetInstance (p.ParameterType)).ToArray ();
			try {
				return ctor.Invoke (args);
			} catch (TargetInvocationException x) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (x.InnerException).Throw ();
				throw;
			}
		}
	}
}

namespace GalaSoft.MvvmLight.Messaging
{
	// The app imports this namespace; no member of Messenger is called yet.
	public partial class Messenger
	{
	}
}

namespace GalaSoft.MvvmLight.Platform
{
	// The app imports this namespace (MvvmLight's platform assembly); nothing in it is called.
	public static partial class PlatformNamespace
	{
	}
}

namespace GalaSoft.MvvmLight.ExtendedHelpers
{
	// The app imports this namespace; no binding helper of it is called.
	public static partial class Extensions
	{
	}
}

namespace GalaSoft.MvvmLight.Helpers
{
	public enum BindingMode
	{
		Default = 0,
		OneTime = 1,
		OneWay = 2,
		TwoWay = 3,
	}

	public abstract partial class Binding
	{
		public BindingMode Mode { get; protected set; }
		public abstract void Detach ();
		public abstract void ForceUpdateValueFromSourceToTarget ();
		public abstract void ForceUpdateValueFromTargetToSource ();
	}

	// A binding between the property at the end of a source path (e.g. () => Vm.Song.Title) and the
	// property at the end of a target path (e.g. () => TextView.Text). Each object along a path that
	// raises PropertyChanged is observed, so a change anywhere along it updates the target. TwoWay also
	// writes the target's changes back: a target raising PropertyChanged, an EditText's TextChanged,
	// a CompoundButton's CheckedChange, or the event named by UpdateSourceTrigger.
	public partial class Binding<TSource, TTarget> : Binding
	{
		readonly PropertyPath source;
		readonly PropertyPath target;
		readonly TSource fallbackValue, targetNullValue;
		Func<TSource, TTarget> sourceToTarget;
		Func<TTarget, TSource> targetToSource;
		Action whenSourceChanges;
		bool updating, detached;
		readonly List<Action> targetUnsubscribers = new List<Action> ();

		internal Binding (Expression<Func<TSource>> sourceExpression, Expression<Func<TTarget>> targetExpression, BindingMode mode, TSource fallbackValue, TSource targetNullValue)
		{
			Mode = mode == BindingMode.Default ? BindingMode.OneWay : mode;
			this.fallbackValue = fallbackValue;
			this.targetNullValue = targetNullValue;
			source = new PropertyPath (sourceExpression.Body, Mode == BindingMode.OneTime ? null : (Action) SourceChanged);
			if (targetExpression != null) {
				target = new PropertyPath (targetExpression.Body, Mode == BindingMode.TwoWay ? (Action) TargetChanged : null);
				if (Mode == BindingMode.TwoWay)
					ObserveTargetViewEvents ();
			}
			ForceUpdateValueFromSourceToTarget ();
		}

		// The source's current value (the fallback value where the path is broken).
		public TSource Value => source.TryGet (out var value) ? (TSource) value : fallbackValue;

		public Binding<TSource, TTarget> ConvertSourceToTarget (Func<TSource, TTarget> convert)
		{
			sourceToTarget = convert;
			ForceUpdateValueFromSourceToTarget ();
			return this;
		}

		public Binding<TSource, TTarget> ConvertTargetToSource (Func<TTarget, TSource> convert)
		{
			targetToSource = convert;
			return this;
		}

		public Binding<TSource, TTarget> WhenSourceChanges (Action callback)
		{
			whenSourceChanges = callback;
			return this;
		}

		public Binding<TSource, TTarget> UpdateSourceTrigger (string eventName)
		{
			if (target == null || !target.TryHolder (out var holder) || holder == null)
				return this;
			var unsubscribe = EventHooks.Subscribe (holder, eventName, TargetChanged);
			if (unsubscribe != null)
				targetUnsubscribers.Add (unsubscribe);
			return this;
		}

		public override void Detach ()
		{
			detached = true;
			source.Detach ();
			target?.Detach ();
			foreach (var unsubscribe in targetUnsubscribers)
				unsubscribe ();
			targetUnsubscribers.Clear ();
		}

		public override void ForceUpdateValueFromSourceToTarget ()
		{
			if (target == null || updating || detached)
				return;
			updating = true;
			try {
				object value;
				if (!source.TryGet (out var raw))
					value = Convert (fallbackValue);
				else
					value = Convert (raw == null ? targetNullValue : (TSource) raw);
				target.TrySet (value);
			} finally {
				updating = false;
			}
		}

		public override void ForceUpdateValueFromTargetToSource ()
		{
			if (target == null || updating || detached)
				return;
			updating = true;
			try {
				if (!target.TryGet (out var raw))
					return;
				object value = targetToSource != null ? targetToSource ((TTarget) raw) : raw;
				source.TrySet (value);
			} finally {
				updating = false;
			}
		}

		object Convert (TSource value)
		{
			if (sourceToTarget != null)
				return sourceToTarget (value);
			if (value == null || value is TTarget)
				return value;
			if (typeof (TTarget) == typeof (string))
				return value.ToString ();
			return value;
		}

		void SourceChanged ()
		{
			if (detached)
				return;
			ForceUpdateValueFromSourceToTarget ();
			whenSourceChanges?.Invoke ();
		}

		void TargetChanged ()
		{
			if (detached || Mode != BindingMode.TwoWay)
				return;
			ForceUpdateValueFromTargetToSource ();
		}

		void ObserveTargetViewEvents ()
		{
			if (!target.TryHolder (out var holder) || holder == null)
				return;
			string eventName = null;
			if (holder is Android.Widget.EditText && target.PropertyName == "Text")
				eventName = "TextChanged";
			else if (target.PropertyName == "Checked" && holder.GetType ().GetEvent ("CheckedChange") != null)
				eventName = "CheckedChange";
			if (eventName == null)
				return;
			var unsubscribe = EventHooks.Subscribe (holder, eventName, TargetChanged);
			if (unsubscribe != null)
				targetUnsubscribers.Add (unsubscribe);
		}
	}

	// A chain of member accesses from a root (a captured object, a static member or any other expression).
	// Observes PropertyChanged of every object along the chain and re-hooks when an object changes.
	sealed class PropertyPath
	{
		readonly Expression root;
		readonly List<MemberInfo> members = new List<MemberInfo> ();
		readonly Action changed;
		readonly List<(INotifyPropertyChanged holder, PropertyChangedEventHandler handler)> hooks = new List<(INotifyPropertyChanged, PropertyChangedEventHandler)> ();

		internal PropertyPath (Expression body, Action changed)
		{
			this.changed = changed;
			var e = body;
			while (e is UnaryExpression u && (u.NodeType == ExpressionType.Convert || u.NodeType == ExpressionType.ConvertChecked))
				e = u.Operand;
			while (e is MemberExpression m && (m.Member is PropertyInfo || m.Member is FieldInfo)) {
				members.Insert (0, m.Member);
				e = m.Expression;
				if (e == null || e is ConstantExpression)
					break;
			}
			root = e;
			Hook ();
		}

		internal string PropertyName => members.Count > 0 ? members [members.Count - 1].Name : null;

		object Root ()
		{
			if (root == null)
				return null;
			if (root is ConstantExpression c)
				return c.Value;
			return Expression.Lambda<Func<object>> (Expression.Convert (root, typeof (object))).Compile () ();
		}

		static bool IsStatic (MemberInfo m) => m is PropertyInfo p ? (p.GetMethod ?? p.SetMethod).IsStatic : ((FieldInfo) m).IsStatic;

		static object Read (MemberInfo m, object holder) => m is PropertyInfo p ? p.GetValue (holder) : ((FieldInfo) m).GetValue (holder);

		// The object that holds the last member of the path; false where the path is broken (a null on the way).
		internal bool TryHolder (out object holder)
		{
			holder = null;
			try {
				holder = Root ();
				if (members.Count == 0)
					return true;
				for (var i = 0; i < members.Count - 1; i++) {
					if (holder == null && !IsStatic (members [i]))
						return false;
					holder = Read (members [i], holder);
				}
				return holder != null || IsStatic (members [members.Count - 1]);
			} catch (NullReferenceException) {
				return false;
			}
		}

		internal bool TryGet (out object value)
		{
			value = null;
			if (!TryHolder (out var holder))
				return false;
			if (members.Count == 0) {
				value = holder;
				return true;
			}
			value = Read (members [members.Count - 1], holder);
			return true;
		}

		internal bool TrySet (object value)
		{
			if (members.Count == 0 || !TryHolder (out var holder))
				return false;
			var last = members [members.Count - 1];
			var type = last is PropertyInfo pi ? pi.PropertyType : ((FieldInfo) last).FieldType;
			object coerced;
			try {
				coerced = Coerce (value, type);
			} catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException) {
				// A value the target's type can't take (e.g. before the binding's converter is set) leaves it as it is.
				return false;
			}
			if (last is PropertyInfo p) {
				if (!p.CanWrite)
					return false;
				p.SetValue (holder, coerced);
			} else
				((FieldInfo) last).SetValue (holder, coerced);
			return true;
		}

		static object Coerce (object value, Type type)
		{
			if (value == null || type.IsInstanceOfType (value))
				return value;
			if (type == typeof (string))
				return value.ToString ();
			var t = Nullable.GetUnderlyingType (type) ?? type;
			return t.IsEnum ? Enum.ToObject (t, value) : System.Convert.ChangeType (value, t);
		}

		void Hook ()
		{
			if (changed == null)
				return;
			object holder;
			try {
				holder = Root ();
			} catch (Exception) {
				return;
			}
			for (var i = 0; i < members.Count; i++) {
				if (holder is INotifyPropertyChanged npc) {
					var name = members [i].Name;
					var rehook = i < members.Count - 1;
					PropertyChangedEventHandler handler = (s, e) => {
						if (!string.IsNullOrEmpty (e.PropertyName) && e.PropertyName != name)
							return;
						if (rehook) {
							Detach ();
							Hook ();
						}
						changed ();
					};
					npc.PropertyChanged += handler;
					hooks.Add ((npc, handler));
				}
				if (i == members.Count - 1)
					break;
				try {
					if (holder == null && !IsStatic (members [i]))
						return;
					holder = Read (members [i], holder);
				} catch (Exception) {
					return;
				}
			}
		}

		internal void Detach ()
		{
			foreach (var (holder, handler) in hooks)
				holder.PropertyChanged -= handler;
			hooks.Clear ();
		}
	}

	// Subscribes an action to an event of any delegate type, by the event's name.
	static class EventHooks
	{
		internal static Action Subscribe (object element, string eventName, Action action)
		{
			var info = element.GetType ().GetEvent (eventName, BindingFlags.Instance | BindingFlags.Public);
			if (info == null)
				throw new ArgumentException ("Event not found: " + eventName, nameof (eventName));
			var invoke = info.EventHandlerType.GetMethod ("Invoke");
			var parameters = invoke.GetParameters ().Select (p => Expression.Parameter (p.ParameterType, p.Name)).ToArray ();
			var body = Expression.Invoke (Expression.Constant (action));
			var handler = Expression.Lambda (info.EventHandlerType, body, parameters).Compile ();
			info.AddEventHandler (element, handler);
			return () => info.RemoveEventHandler (element, handler);
		}
	}

	public static partial class Extensions
	{
		public static Binding<TSource, TTarget> SetBinding<TSource, TTarget> (this object target, Expression<Func<TSource>> sourcePropertyExpression, Expression<Func<TTarget>> targetPropertyExpression = null, BindingMode mode = BindingMode.Default, TSource fallbackValue = default (TSource), TSource targetNullValue = default (TSource)) =>
			new Binding<TSource, TTarget> (sourcePropertyExpression, targetPropertyExpression, mode, fallbackValue, targetNullValue);

		public static Binding<TSource, TSource> SetBinding<TSource> (this object source, Expression<Func<TSource>> sourcePropertyExpression, BindingMode mode = BindingMode.Default, TSource fallbackValue = default (TSource), TSource targetNullValue = default (TSource)) =>
			new Binding<TSource, TSource> (sourcePropertyExpression, null, mode, fallbackValue, targetNullValue);

		// The element's event (e.g. "Click") runs the command; an element with an Enabled property follows CanExecute.
		public static void SetCommand (this object element, string eventName, ICommand command) => SetCommand<object> (element, eventName, command, null);

		public static void SetCommand<T> (this object element, string eventName, ICommand command, T commandParameter)
		{
			if (element == null || command == null)
				return;
			EventHooks.Subscribe (element, eventName, () => {
				if (command.CanExecute (commandParameter))
					command.Execute (commandParameter);
			});
			var enabled = element.GetType ().GetProperty ("Enabled", typeof (bool));
			if (enabled != null && enabled.CanWrite) {
				enabled.SetValue (element, command.CanExecute (commandParameter));
				command.CanExecuteChanged += (s, e) => enabled.SetValue (element, command.CanExecute (commandParameter));
			}
		}
	}
}
