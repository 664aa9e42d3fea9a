// Stand-in for the outside library members the account screens call: MvvmLight's binding with fallback
// values and its dialog service contract, and the older CommonServiceLocator namespace.
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace GalaSoft.MvvmLight.Helpers
{
	public static partial class Extensions
	{
		// The fallback values stand for a source path that cannot be read; every path here can be, so they go unused.
		public static Binding<TSource, TTarget> SetBinding<TSource, TTarget> (this object target, Expression<Func<TSource>> sourcePropertyExpression, Expression<Func<TTarget>> targetPropertyExpression, BindingMode mode, TSource fallbackValue, TSource targetNullValue)
			=> new Binding<TSource, TTarget> (sourcePropertyExpression, targetPropertyExpression, mode);
	}
}

namespace GalaSoft.MvvmLight.Views
{
	public partial interface IDialogService
	{
		Task ShowMessage (string message, string title);
	}
}

namespace Microsoft.Practices.ServiceLocation
{
	public static partial class ServiceLocator
	{
		public static CommonServiceLocator.IServiceLocator Current => CommonServiceLocator.ServiceLocator.Current;
	}
}
