/*
 * Observable base whose FakeBuyProduct is an overridable hook that does nothing by default.
 */
using Ditty.Common.Enums;
using Ditty.Common.Model;
using GalaSoft.MvvmLight;
using Newtonsoft.Json.Linq;

namespace Ditty
{
	public abstract class PurchaseableObject : ObservableObject
	{
		public virtual void FakeBuyProduct(string productID)
		{

		}

	}
}
