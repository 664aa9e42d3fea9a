using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ditty.SAL.Giphy.Objects;
using Evvitec.GiphyAPI.SAL.Objects;

namespace Ditty.SAL.Giphy
{
    /// <summary>
    /// Client of the Giphy API: GIF search and the categories (whose sub categories are the phrases of the engine).
    /// </summary>
    public static class GiphyService
    {
        private const string SearchEndPoint = "giphy/v1/gifs/search";
        private const string CategoriesEndPoint = "giphy/v1/gifs/categories";

        private static readonly IHttpClientWrapper http = new HttpClientWrapper();

        /// <summary>
        /// Searches GIFs for a term; answers the term with the response (null when the search failed).
        /// </summary>
        public static async Task<Tuple<string, SearchResponse>> Search(string apiKey, string searchTerm, string rating, TimeSpan timeout, int offset, int limit)
        {
            var query = new Dictionary<string, string>
            {
                { "api_key", apiKey },
                { "q", searchTerm },
                { "rating", rating },
                { "offset", offset.ToString() },
                { "limit", limit.ToString() }
            };

            try
            {
                var response = await http.Get<SearchResponse>(Config.Instance.ApiUrl, SearchEndPoint, query, null, timeout).ConfigureAwait(false);
                return Tuple.Create(searchTerm, response);
            }
            catch (Exception)
            {
                return Tuple.Create<string, SearchResponse>(searchTerm, null);
            }
        }

        public static Task<CategoriesResponse> Categories(string apiKey, TimeSpan timeout)
        {
            var query = new Dictionary<string, string> { { "api_key", apiKey } };
            return http.Get<CategoriesResponse>(Config.Instance.ApiUrl, CategoriesEndPoint, query, null, timeout);
        }
    }
}
