using System.Collections.Generic;

using Ditty.Common;

using Newtonsoft.Json.Linq;

namespace Ditty
{
	/// <summary>
	/// A pack of songs sold in the shop as one product. Its fields are those of the bundle document
	/// (type "bundle" in the content database).
	/// </summary>
	public class SongBundle
	{
		public string id;

		public string title;

		public string description;

		/// <summary>
		/// Ids of the songs of the bundle.
		/// </summary>
		public List<string> songNames = new List<string>();

		/// <summary>
		/// The store product of the bundle: { "android": productId, "ios": productId }.
		/// </summary>
		public JObject purchase;

		public bool Owned
		{
			get { return Locator.PurchaseHandler.IsProductPurchased(purchase); }
		}

		public string GetTitle()
		{
			return string.IsNullOrEmpty(title) ? id : title;
		}

		public string GetPrice()
		{
			return Locator.PurchaseHandler.GetPrice(purchase);
		}

		public void BuyProduct()
		{
			Locator.PurchaseHandler.BuyProduct(purchase);
		}
	}
}
