using System;

using Couchbase.Lite;

using Ditty.Common;

using Newtonsoft.Json.Linq;

namespace Ditty
{
	/// <summary>
	/// A song of the content database that the user's words are sung to: its title and artist, its ad, its rating,
	/// and its product in the store (free songs have none).
	/// </summary>
	public class Song : PurchaseableObject
	{
		#region Keys of the song document
		const string KeyTitle = "title";
		const string KeyArtist = "artist";
		const string KeyArtistTagLine = "artistTagLine";
		const string KeyAdId = "adId";
		const string KeyExtraHashTag = "extraHashTag";
		const string KeyGiphyRating = "giphyRating";
		const string KeyRatedPG = "ratedPG";
		const string KeyPurchase = "purchase";
		const string KeyOrder = "order";
		#endregion

		/// <summary>
		/// The store product of the song: { "android": productId, "ios": productId }.
		/// </summary>
		protected JObject _purchaseInfo;

		protected int sortOrder;

		#region Properties
		/// <summary>
		/// Id of the song's document (its attachments hold the thumbnail and the audio).
		/// </summary>
		public string DatabaseId { get; private set; } = string.Empty;

		public string Title { get; private set; } = string.Empty;

		public string Artist { get; private set; } = string.Empty;

		/// <summary>
		/// Shown before the artist ("ft. ") when short, on a line of its own when long.
		/// </summary>
		public string ArtistTagLine { get; private set; } = string.Empty;

		/// <summary>
		/// Interstitial ad shown with the song.
		/// </summary>
		public string AdId { get; private set; } = string.Empty;

		/// <summary>
		/// Hashtag added to what is shared of a ditty of this song.
		/// </summary>
		public string ExtraHashTag { get; private set; } = string.Empty;

		/// <summary>
		/// Giphy rating of the GIFs searched for this song (e.g. "pg", "pg-13").
		/// </summary>
		public string GiphyRating { get; private set; } = string.Empty;

		public bool IsRatedPG { get; private set; }

		bool isPlaying;
		/// <summary>
		/// Whether the preview of the song is playing.
		/// </summary>
		public bool IsPlaying
		{
			get { return isPlaying; }
			set { Set(ref isPlaying, value); }
		}

		public virtual bool Free
		{
			get { return Locator.PurchaseHandler.IsProductFree(_purchaseInfo); }
		}

		public virtual bool Owned
		{
			get { return Locator.PurchaseHandler.IsProductPurchased(_purchaseInfo); }
		}

		public bool FreeOrOwned
		{
			get { return Free || Owned; }
		}
		#endregion

		#region Constructors
		public Song(Document doc)
		{
			if (doc == null)
			{
				return;
			}
			DatabaseId = doc.Id;
			var properties = doc.UserProperties;
			if (properties == null)
			{
				return;
			}
			var jo = JObject.FromObject(properties);
			Title = ParserHelpers.GetStringFromObject(jo.SelectToken(KeyTitle), string.Empty);
			Artist = ParserHelpers.GetStringFromObject(jo.SelectToken(KeyArtist), string.Empty);
			ArtistTagLine = ParserHelpers.GetStringFromObject(jo.SelectToken(KeyArtistTagLine), string.Empty);
			var adId = jo.SelectToken(KeyAdId);
			if (adId is JObject)
			{
				adId = adId.SelectToken("android");
			}
			AdId = ParserHelpers.GetStringFromObject(adId, string.Empty);
			ExtraHashTag = ParserHelpers.GetStringFromObject(jo.SelectToken(KeyExtraHashTag), string.Empty);
			GiphyRating = ParserHelpers.GetStringFromObject(jo.SelectToken(KeyGiphyRating), string.Empty);
			IsRatedPG = ParserHelpers.GetBoolFromObject(jo.SelectToken(KeyRatedPG), false);
			_purchaseInfo = jo.SelectToken(KeyPurchase) as JObject;
			sortOrder = ParserHelpers.GetIntFromObject(jo.SelectToken(KeyOrder), 0);
		}

		public Song(Song song)
		{
			if (song == null)
			{
				return;
			}
			DatabaseId = song.DatabaseId;
			Title = song.Title;
			Artist = song.Artist;
			ArtistTagLine = song.ArtistTagLine;
			AdId = song.AdId;
			ExtraHashTag = song.ExtraHashTag;
			GiphyRating = song.GiphyRating;
			IsRatedPG = song.IsRatedPG;
			_purchaseInfo = song._purchaseInfo;
			sortOrder = song.sortOrder;
		}
		#endregion

		#region Methods
		/// <summary>
		/// The price of the song's product in the store, as the store shows it.
		/// </summary>
		public string GetPrice()
		{
			return Locator.PurchaseHandler.GetPrice(_purchaseInfo);
		}

		public void BuyProduct()
		{
			Locator.PurchaseHandler.BuyProduct(_purchaseInfo);
		}

		public virtual string UniqueID()
		{
			return DatabaseId + Title;
		}

		public override bool Equals(object obj)
		{
			var other = obj as Song;
			if (other == null)
			{
				return false;
			}
			return string.Equals(UniqueID(), other.UniqueID(), StringComparison.Ordinal);
		}

		public override int GetHashCode()
		{
			return UniqueID().GetHashCode();
		}
		#endregion
	}
}
