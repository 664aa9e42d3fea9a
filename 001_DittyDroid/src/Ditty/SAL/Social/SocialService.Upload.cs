using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Ditty.Common;
using Newtonsoft.Json.Linq;

namespace Ditty.SAL.Social
{
	// The share flow's calls: the uploads of a posted ditty (its video and thumbnail, sent at the
	// same time under the name of the ditty's file), a profile photo, and the record of a ditty saved
	// privately. Files go as base64 in the JSON body; the answers are JSON text ({ "id", "url" } / { "url" }).
	public partial class SocialService
	{
		public async Task<string> PostDittyVideo(byte[] videoData, DittyVideo dittyVideo)
		{
			var response = await Post<JObject>("share/video", new { name = UploadName(dittyVideo), data = Convert.ToBase64String(videoData), ditty = dittyVideo.ToDictionary() });
			return response?.ToString() ?? string.Empty;
		}

		public async Task<string> PostThumbnail(byte[] imageData, DittyVideo dittyVideo)
		{
			var response = await Post<JObject>("share/thumbnail", new { name = UploadName(dittyVideo), data = Convert.ToBase64String(imageData) });
			return response?.ToString() ?? string.Empty;
		}

		/// <summary>
		/// The server keeps the record of a ditty saved privately; its files stay on the device.
		/// </summary>
		public async Task<string> SavePrivateDitty(Dictionary<string, object> ditty)
		{
			var response = await Post<JObject>("share/private", new { ditty });
			return response?.ToString() ?? string.Empty;
		}

		private static string UploadName(DittyVideo dittyVideo)
		{
			return Path.GetFileNameWithoutExtension(dittyVideo.VideoUrl);
		}
	}
}
