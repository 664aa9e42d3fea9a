// Stand-in for MvvmLight: observable objects and view models, the navigation service contract.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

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
	}

	public abstract partial class ViewModelBase : ObservableObject
	{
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
}

namespace GalaSoft.MvvmLight.Ioc
{
	// The app imports this namespace; no member of SimpleIoc is called yet.
	public partial class SimpleIoc
	{
	}
}

namespace GalaSoft.MvvmLight.Messaging
{
	// The app imports this namespace; no member of Messenger is called yet.
	public partial class Messenger
	{
	}
}

namespace GalaSoft.MvvmLight.Helpers
{
	// The app imports this namespace; no binding helper is called yet.
	public static partial class Extensions
	{
	}
}

namespace GalaSoft.MvvmLight.ExtendedHelpers
{
	// The app imports this namespace; no binding helper is called yet.
	public static partial class Extensions
	{
	}
}
