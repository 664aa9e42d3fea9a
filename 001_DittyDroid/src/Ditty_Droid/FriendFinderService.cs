/*
 * Collects friend candidates from three sources (the Facebook Graph API, the device's contacts and
 * the Twitter friends list) and turns each result into a list of UserModel for a callback. The
 * Facebook request is asynchronous, and its callback runs when GraphRequest completes. The
 * contacts query runs synchronously on the calling thread. The Twitter request blocks the caller
 * until its continuation finishes, then hands over the collected list. The Facebook paths and a
 * successful Twitter parse hide the shared loading view through Locator.LoadingViewService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Widget;
using Ditty.Common;
using Java.Util;
using Newtonsoft.Json;
using Org.Json;
using Xamarin.Auth;
using Xamarin.Facebook;

using Android.Content;
using Android.Database;
using Android.Provider;
using Android.Widget;
using Android.App;
using System.Json;
using JimBobBennett.MvvmLight.AppCompat;



namespace Ditty_Droid
{
	public class FriendFinderService : IFriendFinderService
	{
		/// <summary>
		/// Adapts the Java GraphRequest callback to a .NET delegate; deriving from Java.Lang.Object
		/// lets it implement the Java interface.
		/// </summary>
		class Response : Java.Lang.Object, GraphRequest.ICallback
		{
			public void OnCompleted(GraphResponse response)
			{
				// HandleSuccess must be assigned before the request completes, since it is invoked
				// with no check.
				var handle = HandleSuccess;
				handle(response);
			}

			public Action<GraphResponse> HandleSuccess
			{
				get;
				set;
			}
		}

		public void GetFacebookFriends(string facebookToken, Action<List<UserModel>> actionfriends)
		{
			List<UserModel> FacebookFriendsList = new List<UserModel>();

			Bundle parameters = new Bundle();
			parameters.PutString("fields", "id, name,picture");

			var response = new Response
			{
				HandleSuccess = respose =>
				{
					try
					{
						if (respose != null)
						{
							// Each element of the "data" array is expected to carry "id" and
							// "name".
							var jarray = respose.JSONObject.GetJSONArray("data");
							for (int i = 0; i < jarray.Length(); i++)
							{
								JSONObject jsonObject = jarray.OptJSONObject(i);
								// OptJSONObject gives null for entries that are not objects; those
								// entries are skipped.
								if (jsonObject == null)
								{
									continue;
								}

								var id = jsonObject.GetString("id");

								// The Facebook name fills both UserName and DisplayName, and the
								// picture URL is built from the account id.
								var user = new UserModel()
								{
									AccountId = id,
									UserName = jsonObject.GetString("name"),
									DisplayName = jsonObject.GetString("name"),
									ProfilePicture = string.Format("https://graph.facebook.com/{0}/picture?type=normal", id)

								};

								FacebookFriendsList.Add(user);
							}

							// Sorted by display name before being handed to the callback.
							FacebookFriendsList = FacebookFriendsList.OrderBy(f => f.DisplayName).ToList();
							actionfriends(FacebookFriendsList);
							Locator.LoadingViewService.ToggleLoadingView(false);
						}
						else
						{
							actionfriends(new List<UserModel>());
							Locator.LoadingViewService.ToggleLoadingView(false);
						}

					}
					catch (Exception exception)
					{
						Console.WriteLine(exception.Message);
						// Any parse failure still calls the callback, with an empty list, and
						// hides the loading view.
						actionfriends(new List<UserModel>());
						Locator.LoadingViewService.ToggleLoadingView(false);
					}
				}
			};

			// The path uses the current access token's user id, so a logged-in session is
			// required.
			var friendListRequest = new GraphRequest(AccessToken.CurrentAccessToken, "/" + Xamarin.Facebook.AccessToken.CurrentAccessToken.UserId + "/friends", parameters, HttpMethod.Get, response);
			// Returns at once; the callback runs when the response arrives.
			friendListRequest.ExecuteAsync();
		}

		public void GetMobileContacts(Action<List<UserModel>> actionfriends)
		{
			List<UserModel> phoneContactsList = new List<UserModel>();
			// Sorts contacts by display name using the device's localized collation.
			var orderby = String.Format("{0} COLLATE LOCALIZED ASC", ContactsContract.Contacts.InterfaceConsts.DisplayName);

			CursorLoader cursorLoader = new CursorLoader(AppCompatActivityBase.CurrentActivity, ContactsContract.Contacts.ContentUri,
														 null, null, null, orderby);

			// LoadInBackground runs the query synchronously on the calling thread.
			ICursor cursor = (ICursor)cursorLoader.LoadInBackground();

			if (cursor.Count > 0)
			{
				while (cursor.MoveToNext())
				{
					string contactId = cursor.GetString(cursor.GetColumnIndex(ContactsContract.Contacts.InterfaceConsts.Id));
					string displayName = cursor.GetString(cursor.GetColumnIndex(ContactsContract.Contacts.InterfaceConsts.DisplayName));

					CursorLoader emailLoader = new CursorLoader(AppCompatActivityBase.CurrentActivity, ContactsContract.CommonDataKinds.Email.ContentUri,
																	null, "contact_id=?",
																    new[] { contactId }, null);
					ICursor emailCursor = (ICursor)emailLoader.LoadInBackground();
					string emailAddress = string.Empty;
					string phoneNumber = string.Empty;

					// When a contact has several emails, the last one read wins: with a then b,
					// Email ends up b. Phone numbers below behave the same way.
					while (emailCursor.MoveToNext())
					{
						emailAddress = emailCursor.GetString(emailCursor.GetColumnIndex(ContactsContract.CommonDataKinds.Email.InterfaceConsts.Data1));
					}
					emailCursor.Close();

					CursorLoader phoneLoader = new CursorLoader(AppCompatActivityBase.CurrentActivity,
																ContactsContract.CommonDataKinds.Phone.ContentUri, null,
																"contact_id=?", new[] { contactId }, null);
					ICursor phoneCursor = (ICursor)phoneLoader.LoadInBackground();
					while (phoneCursor.MoveToNext())
					{
						phoneNumber = phoneCursor.GetString(phoneCursor.GetColumnIndex(ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Data1));
					}
					phoneCursor.Close();

					// Contacts with neither an email nor a phone number are dropped.
					if (!string.IsNullOrEmpty(emailAddress) || !string.IsNullOrEmpty(phoneNumber))
					{
						var user = new UserModel()
						{
							AccountId = contactId,
							DisplayName = displayName,
							UserName = string.Empty,
							Email = emailAddress,
							MobileNumber = phoneNumber,
							ProfilePicture = null
						};

						phoneContactsList.Add(user);
					}
				}

				phoneContactsList = phoneContactsList.OrderBy(c => c.DisplayName).ToList();

				// remove duplicate contacts based on email & mobile number
				var distinctContacts = phoneContactsList.GroupBy(x => new
																	{
																		Email = x.Email,
																		MobileNumber = x.MobileNumber
																	})
														.Select(c => c.First()).ToList();
				// After the sort, each email-plus-phone pair keeps only its first contact by name:
				// if Ann and Bob share both values, only Ann remains. Two contacts with the same
				// email but different numbers are both kept.
				actionfriends(distinctContacts);
			}
			else
			{
				// No contacts at all yields an empty list.
				actionfriends(phoneContactsList);
			}
			cursor.Close();
		}

		public void GetTwitterFriends(Account twitterAccount, Action<List<UserModel>> actionfriends)
		{
			List<UserModel> TwitterFriendsList = new List<UserModel>();
			// Cursor "-1" asks for the first page, with up to 180 friends per page, in a single
			// request.
			var cursor = "-1";
			var paramValues = new Dictionary<string, string>();
			paramValues.Add("cursor", cursor);
			paramValues.Add("count", "180");
			System.Console.WriteLine("request url..{0}", paramValues["cursor"]);

			var request = new OAuth1Request("GET", new Uri("https://api.twitter.com/1.1/friends/list.json"), paramValues, twitterAccount);
			// Wait blocks the caller until the continuation has parsed the response, so the
			// callback below runs on the calling thread after parsing.
			request.GetResponseAsync().ContinueWith(t =>
			{
				paramValues = null;
				// On failure the error is logged, the list stays empty and the loading view is not
				// toggled here.
				if (t.IsFaulted)
				{
					Console.WriteLine("Error: {0},{1},{2}", t.Exception.InnerException.Message, t.Exception.Source, t.Exception.Message);
				}
				else
				{
					var responseString = t.Result.GetResponseText();
					Console.WriteLine("Response.. {0}", responseString);
					// The "users" value is turned back into JSON text with ToString and then
					// parsed again with System.Json.
					var respDictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
					if (respDictionary != null && respDictionary.Count > 0)
					{
						var usersListstr = respDictionary.ContainsKey("users") ? respDictionary["users"].ToString() : null;
						if (!string.IsNullOrEmpty(usersListstr))
						{
							var jResponse = JsonValue.Parse(usersListstr);

							foreach (var e in jResponse)
							{
								var jsonObject = JsonValue.Parse(e.ToString());
								var user = new UserModel()
								{
									AccountId = (string)jsonObject["id_str"],
									UserName = (string)jsonObject["name"],
									DisplayName = (string)jsonObject["screen_name"],
									ProfilePicture = (string)jsonObject["profile_image_url"]

								};

								TwitterFriendsList.Add(user);
							}
							Locator.LoadingViewService.ToggleLoadingView(false);
						}
					}
				}
			}).Wait();
			// Called whether or not the request succeeded, with whatever users were collected.
			actionfriends(TwitterFriendsList);
		}
	}
}
