// Stand-in for Xamarin.InAppBilling (Google Play billing): a store that is not rebuilt. It connects,
// lists the products asked for, and answers unpaid: every purchase fails, so nothing is owned.
// Only a test's own call (Store.SetPurchasedForTest, internal to this assembly and the tests) may
// set a product purchased.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

[assembly: InternalsVisibleTo ("DittyDroid.Tests")]

namespace Xamarin.InAppBilling
{
	public static partial class ItemType
	{
		public const string Product = "inapp";
	}

	public static partial class BillingResult
	{
		public const int Error = 6;
	}

	public enum InAppBillingErrorType
	{
		Unknown,
	}

	public partial class Product
	{
		public string ProductId { get; set; }
		public string Price { get; set; }
	}

	public partial class Purchase
	{
		public string ProductId { get; set; }
		public string PurchaseToken { get; set; }
	}

	// The purchases the store knows. The app has no way to add one.
	static class Store
	{
		internal const string Price = "$0.99";
		static readonly Dictionary<string, Purchase> purchased = new Dictionary<string, Purchase> ();

		internal static void SetPurchasedForTest (string productId)
		{
			lock (purchased)
				purchased [productId] = new Purchase { ProductId = productId, PurchaseToken = "inapp:" + productId };
		}

		internal static IList<Purchase> Purchases ()
		{
			lock (purchased)
				return purchased.Values.ToList ();
		}
	}

	public partial class InAppBillingServiceConnection
	{
		public InAppBillingServiceConnection (Activity activity, string publicKey)
		{
			Activity = activity;
		}

		public Activity Activity { get; }
		public bool Connected { get; private set; }
		public InAppBillingHandler BillingHandler { get; private set; }

		public event Action OnConnected;
		public event Action<InAppBillingErrorType, string> OnInAppBillingError;

		public void Connect ()
		{
			BillingHandler = new InAppBillingHandler ();
			// Connects at once; the real class binds to the Google Play billing service and raises
			// OnConnected later.
			Connected = true;
			OnConnected?.Invoke ();
		}

		public void Disconnect ()
		{
			Connected = false;
			BillingHandler = null;
		}
	}

	public partial class InAppBillingHandler
	{
		public event Action<int, string> BuyProductError;
		public event Action<string> InAppBillingProcesingError;
		public event Action<int, Bundle> OnGetProductsError;
		public event Action<int, string> OnProductPurchasedError;
		public event Action<int, string> OnPurchaseConsumedError;
		public event Action<int, Bundle> QueryInventoryError;
		public event Action<Bundle> OnInvalidOwnedItemsBundleReturned;
		public event Action<string> OnPurchaseConsumed;
		public event Action<Purchase, string, string> OnPurchaseFailedValidation;
		public event Action<int, Purchase, string, string> OnProductPurchased;
		public event Action OnUserCanceled;

		public Task<IList<Product>> QueryInventoryAsync (IList<string> skuList, string itemType)
		{
			// Every SKU asked for comes back at one fixed price; the real handler asks Google
			// Play.
			IList<Product> products = skuList.Select (sku => new Product { ProductId = sku, Price = Store.Price }).ToList ();
			return Task.FromResult (products);
		}

		public IList<Purchase> GetPurchases (string itemType) => Store.Purchases ();

		// Unpaid: the store turns every purchase down.
		public void BuyProduct (Product product)
		{
			// Fails at once; the real handler starts the Google Play purchase flow.
			OnProductPurchasedError?.Invoke (BillingResult.Error, product.ProductId);
		}

		/// <summary>
		/// Always false; the real handler consumes the token through Google Play.
		/// </summary>
		public bool ConsumePurchase (string token) => false;

		public void HandleActivityResult (int requestCode, Result resultCode, Intent data)
		{
		}
	}
}

namespace Xamarin.InAppBilling.Utilities
{
	public static partial class Security
	{
		public static string Unify (string [] parts, int [] order) => string.Concat (order.Select (i => parts [i]));
	}
}
