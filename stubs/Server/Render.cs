// Stand-in for the song render: it does not sing; it returns a video whose words are the ones sent,
// each with a timing computed from the words (when it starts, how long its note lasts).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace Ditty.Server
{
	public partial class DittyServer
	{
		// Seconds of intro before the first word, of a note per word and per letter, of a breath.
		const float RenderIntro = 1.0f, RenderNoteBase = 0.35f, RenderNotePerLetter = 0.05f, RenderBreath = 0.3f, RenderOutro = 1.0f;

		static readonly Dictionary<string, string> RenderFunctionWords = new Dictionary<string, string> {
			["a"] = "DT", ["an"] = "DT", ["the"] = "DT", ["this"] = "DT", ["that"] = "DT",
			["and"] = "CC", ["or"] = "CC", ["but"] = "CC",
			["i"] = "PRP", ["you"] = "PRP", ["he"] = "PRP", ["she"] = "PRP", ["it"] = "PRP", ["we"] = "PRP", ["they"] = "PRP", ["me"] = "PRP",
			["my"] = "PRP$", ["your"] = "PRP$", ["our"] = "PRP$",
			["in"] = "IN", ["on"] = "IN", ["at"] = "IN", ["of"] = "IN", ["for"] = "IN", ["with"] = "IN", ["to"] = "TO",
			["is"] = "VBZ", ["am"] = "VBP", ["are"] = "VBP", ["was"] = "VBD", ["be"] = "VB",
		};

		// The render of a text: the words of the text with their timing, the length of the song, an id.
		internal static JObject RenderText (string text, string songId)
		{
			var words = new JArray ();
			var time = RenderIntro;
			var tokens = Regex.Matches (text ?? "", @"[\w']+[^\w\s']*").Cast<Match> ().Select (m => m.Value).ToList ();
			for (int i = 0; i < tokens.Count; i++) {
				var token = tokens [i];
				var word = Regex.Match (token, @"[\w']+").Value;
				var breath = token.Length > word.Length;
				var note = RenderNoteBase + RenderNotePerLetter * word.Length;
				words.Add (new JObject {
					["WordText"] = word,
					["Pos"] = RenderFunctionWords.TryGetValue (word.ToLowerInvariant (), out var pos) ? pos : "NN",
					["BreathMark"] = breath,
					["IsEnd"] = i == tokens.Count - 1,
					["StartTime"] = time,
					["EndTime"] = time + note,
					["NoteLength"] = note,
				});
				time += note + (breath ? RenderBreath : 0f);
			}
			return new JObject {
				["guid"] = Guid.NewGuid ().ToString ("N"),
				["songId"] = songId,
				["text"] = text,
				["words"] = words,
				["duration"] = (int) Math.Round ((time + RenderOutro) * 1000),
			};
		}

		void MapRender (WebApplication app)
		{
			app.MapPost ("/videos/", async (HttpRequest request) => {
				var body = await ReadJson (request);
				var text = (string) body ["text"];
				if (string.IsNullOrWhiteSpace (text))
					return Results.BadRequest (new { error = "no words" });
				var render = RenderText (text, (string) body ["songId"]);
				lock (Store.Lock)
					Store ["renders"] [(string) render ["guid"]] = render;
				return Json (render);
			});
			app.MapGet ("/videos/", (HttpRequest request) => {
				var guid = request.Query ["guid"].ToString ();
				lock (Store.Lock)
					return Store ["renders"].TryGetValue (guid, out var render) ? Json (render) : Results.NotFound ();
			});
		}
	}
}
