/*
 * Asynchronous HTTP contract. Typed Post and Get calls are built from a base URL, an endpoint,
 * headers and a timeout, and raw Uri calls return bytes or strings.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Ditty.SAL
{
	public interface IHttpClientWrapper
	{
		/// <summary>
		/// The object's type is passed separately from the object, and gzip is off unless
		/// requested.
		/// </summary>
		Task<T> Post<T>(string baseUrl, string endPoint, object postObject, Type postObjectType,
			Dictionary<string, string> headers, TimeSpan timeout, bool gzipCompress = false);

		Task<T> Get<T>(string baseUrl, string endPoint, Dictionary<string, string> queryStringParameters, 
			Dictionary<string, string> headers, TimeSpan timeout);

		Task<Byte[]> GetByteArrayAsync(Uri uri);
		Task<String> GetStringAsync(Uri uri);
		/// <summary>
		/// The raw Post and Put calls have no default for gzipCompress, unlike the typed Post.
		/// </summary>
		Task<String> PostStringAsync (Uri uri, String postData, Boolean gzipCompress);
		Task<String> PutStringAsync(Uri uri, String postData, bool gzipCompress);
	}
}
