/*
 * Post and Get hand their request to Send, which adds headers, cancels after the timeout, throws
 * on a non-success status and returns the body; they then deserialize it into T. The two byte and
 * string getters skip Send, so they get no per-call timeout or headers. Content chooses between
 * plain JSON text and gzip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Ditty.SAL
{
	// JSON and plain requests to Ditty's servers over HTTP.
	public class HttpClientWrapper : IHttpClientWrapper
	{
		static readonly HttpClient client = new HttpClient ();

		public async Task<T> Post<T> (string baseUrl, string endPoint, object postObject, Type postObjectType,
			Dictionary<string, string> headers, TimeSpan timeout, bool gzipCompress = false)
		{
			var body = JsonConvert.SerializeObject (postObject, postObjectType, null);
			// Relative resolution: a base path without a trailing slash loses its last segment, so
			// /a/b with endpoint c gives /a/c.
			var request = new HttpRequestMessage (HttpMethod.Post, new Uri (new Uri (baseUrl), endPoint)) {
				Content = Content (body, gzipCompress)
			};
			return JsonConvert.DeserializeObject<T> (await Send (request, headers, timeout).ConfigureAwait (false));
		}

		public async Task<T> Get<T> (string baseUrl, string endPoint, Dictionary<string, string> queryStringParameters,
			Dictionary<string, string> headers, TimeSpan timeout)
		{
			// Keys and values are escaped and null values sent empty, so q = "hi there" gives
			// ?q=hi%20there.
			var query = queryStringParameters == null || queryStringParameters.Count == 0 ? "" :
				"?" + string.Join ("&", queryStringParameters.Select (p => Uri.EscapeDataString (p.Key) + "=" + Uri.EscapeDataString (p.Value ?? "")));
			var request = new HttpRequestMessage (HttpMethod.Get, new Uri (new Uri (baseUrl), endPoint + query));
			return JsonConvert.DeserializeObject<T> (await Send (request, headers, timeout).ConfigureAwait (false));
		}

		public Task<byte []> GetByteArrayAsync (Uri uri) => client.GetByteArrayAsync (uri);

		public Task<string> GetStringAsync (Uri uri) => client.GetStringAsync (uri);

		public Task<string> PostStringAsync (Uri uri, string postData, bool gzipCompress) =>
			Send (new HttpRequestMessage (HttpMethod.Post, uri) { Content = Content (postData, gzipCompress) }, null, TimeSpan.FromSeconds (100));

		public Task<string> PutStringAsync (Uri uri, string postData, bool gzipCompress) =>
			Send (new HttpRequestMessage (HttpMethod.Put, uri) { Content = Content (postData, gzipCompress) }, null, TimeSpan.FromSeconds (100));

		static HttpContent Content (string body, bool gzipCompress)
		{
			if (!gzipCompress)
				return new StringContent (body, Encoding.UTF8, "application/json");
			var compressed = new MemoryStream ();
			// leaveOpen keeps the MemoryStream readable, and disposing writer then gzip completes
			// the data before ToArray.
			using (var gzip = new GZipStream (compressed, CompressionLevel.Fastest, true))
			using (var writer = new StreamWriter (gzip))
				writer.Write (body);
			var content = new ByteArrayContent (compressed.ToArray ());
			content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue ("application/json");
			content.Headers.ContentEncoding.Add ("gzip");
			return content;
		}

		static async Task<string> Send (HttpRequestMessage request, Dictionary<string, string> headers, TimeSpan timeout)
		{
			if (headers != null)
				foreach (var header in headers)
					request.Headers.TryAddWithoutValidation (header.Key, header.Value);
			using (var cancel = new System.Threading.CancellationTokenSource (timeout)) {
				// Continues off the caller's context: a caller that blocks on the answer cannot deadlock it.
				var response = await client.SendAsync (request, cancel.Token).ConfigureAwait (false);
				// Throws before reading the body, so Post and Get never deserialize an error
				// response.
				response.EnsureSuccessStatusCode ();
				return await response.Content.ReadAsStringAsync ().ConfigureAwait (false);
			}
		}
	}
}
