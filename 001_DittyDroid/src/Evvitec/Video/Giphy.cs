/*
 * Turns a song's lyrics into a timed list of GIF video clips, using searches against the Giphy
 * service. Build first marks words that form known two- or three-word phrases, then creates a Clip
 * with a search string for each usable word or phrase. It runs the searches a few at a time and
 * gives each clip its own result or a fallback result. PickGifs then lays ClipInstances over
 * ranges of word indexes and reshapes them through merge, steal, prune and split passes, after
 * which the clips are downloaded and handed back as start/duration entries. The clip list is
 * rebuilt on each Build, while the search-result dictionary and the static phrase tables carry
 * over between builds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using Ditty;
using Ditty.Common;
using Ditty.SAL.Giphy;
using Ditty.SAL.Giphy.Objects;
using Evvitec.GiphyAPI.SAL.Objects;



namespace Evvitec.Video
{
    using System;
    using System.Net.Http;

    public class Giphy
    {
        /// <summary>
        /// Static tables shared by every instance, mapping a lowercased three-word or two-word
        /// phrase to the value stored for it. BuildCategories fills or clears both together, so a
        /// null phraseList2 tells Build the tables still need building.
        /// </summary>
        private static Dictionary<string, string> phraseList3;
        private static Dictionary<string, string> phraseList2;

        /// <summary>
        /// Maps a lowercased search string to its result, where a null value means the string still
        /// needs searching. Reset does not clear it, so results from earlier builds on the same
        /// instance are reused and not searched again.
        /// </summary>
        private readonly Dictionary<string, ShuffledResponse> searchResponseDictionary =
            new Dictionary<string, ShuffledResponse>();

        /// <summary>
        /// Fallback response for clips whose own search gave no data or too few results. Build
        /// takes it from DefaultSearchTerm's entry or, failing that, from the evvitecStr entry.
        /// </summary>
        private ShuffledResponse defaultSearchTerm;

        /// <summary>
        /// Prefix put in front of each clip's search string when it is not empty; set on every
        /// Build.
        /// </summary>
        private string category;

        /// <summary>
        /// Rating sent with every search in the current build.
        /// </summary>
        private string rating;

        /// <summary>
        /// Lowercased default search text; it is also the dictionary key that defaultSearchTerm is
        /// read from.
        /// </summary>
        public string DefaultSearchTerm;

        /// <summary>
        /// Clips made during the current build, in creation order; GetClipForWord returns the first
        /// match, so earlier clips win.
        /// </summary>
        private List<Clip> clips;

        public GiphyParams GiphyParameters { get; private set; }

        public Giphy(GiphyParams giphyParams)
        {
            this.GiphyParameters = giphyParams;
            this.Reset();
        }

        private void Reset()
        {
            this.clips = new List<Clip>();
        }

        /// <summary>
        /// Scans clips in order and returns the first non-reject clip whose Word equals the word's
        /// text or, when the word belongs to a phrase, equals that phrase. It returns null when
        /// nothing matches. Rejects are always skipped, so a word that only has a reject clip gets
        /// another one each time PickGifs asks. A NullReferenceException during the scan is
        /// reported and treated as no match.
        /// </summary>
        private Clip GetClipForWord(DittyWord word)
        {
            try
            {
                foreach (var clip in this.clips)
                {
                    if (clip.IsReject)
                    {
                        continue;
                    }

                    if (clip.Word == word.WordText)
                    {
                        return clip;
                    }

                    if (word.PartOfPhrase != null && clip.Word == word.PartOfPhrase)
                    {
                        return clip;
                    }
                }
            }
            catch (System.NullReferenceException nre)
            {
                MoonlightGames.Net.Utils.WriteEx(nre);
                Locator.CrashLogService.Report(nre);
            }

            return null;
        }

        /// <summary>
        /// Makes a fallback clip that points straight at the default response and is flagged both
        /// default and reject. It returns null, and adds nothing, when there is no default response
        /// with data.
        /// </summary>
        private Clip CreateReject(DittyWord word)
        {
            if (this.defaultSearchTerm == null || this.defaultSearchTerm.Data == null)
            {
                return null;
            }

            var newClip = new Clip { Word = word.WordText, IsDefault = true, IsReject = true, SearchString = this.DefaultSearchTerm, SearchResponse = this.defaultSearchTerm };
            this.clips.Add(newClip);
            return newClip;
        }

        /// <summary>
        /// Decides whether a word earns its own clip and what text to search for. A phrase word
        /// uses the phrase as both word and search string. Otherwise a replacement entry swaps only
        /// the search string, a word in DefaultSearchTermList becomes a default clip searched by
        /// DefaultSearchTerm, and any other word needs a whitelisted part of speech and must not be
        /// on the reject list. Failing words return null and add nothing. Example: "Dog" with
        /// replacement "puppy" and category "animals" gives Word "Dog" and search "animals puppy".
        /// </summary>
        private Clip CreateClipIfGoodWord(DittyWord word)
        {
            var newClip = new Clip { SearchString = word.WordText, Word = word.WordText };
            if (word.PartOfPhrase != null)
            {
                newClip.SearchString = word.PartOfPhrase;
                newClip.Word = word.PartOfPhrase;
            }
            else
            {
                string newWord;
                // Lookups use the lowercased word, so keys in these dictionaries only match when
                // they are lowercase.
                if (this.GiphyParameters.ReplacementDictionary.TryGetValue(word.WordText.ToLower(), out newWord))
                {
                    newClip.SearchString = newWord;
                }
                else if (this.GiphyParameters.DefaultSearchTermList.ContainsKey(word.WordText.ToLower()))
                {
                    newClip.IsDefault = true;
                    newClip.SearchString = this.DefaultSearchTerm;
                }
                else
                {
                    // A word with no part of speech skips the whitelist check and only faces the
                    // reject list.
                    if (word.Pos != null && !this.GiphyParameters.PartOfSpeechWhiteList.ContainsKey(word.Pos.ToLower()))
                    {
                        return null;
                    }

                    if (this.GiphyParameters.RejectList.ContainsKey(word.WordText.ToLower()))
                    {
                        return null;
                    }
                }
            }

            // The clip is added before its search string is final; the later edits change the same
            // object, so the stored clip sees them.
            this.clips.Add(newClip);

            if (this.category != string.Empty)
            {
                newClip.SearchString = $"{this.category} {newClip.SearchString}";
            }

            // Lowercasing here keeps the keys in searchResponseDictionary lowercase whatever the
            // category or replacement text was.
            newClip.SearchString = newClip.SearchString.ToLower();
            // Registers the search string with a null result so Build will search it. Entries that
            // already exist, including results cached from earlier builds, are left as they are.
            if (!this.searchResponseDictionary.ContainsKey(newClip.SearchString))
            {
                this.searchResponseDictionary.TryAdd(newClip.SearchString, null);
            }

            return newClip;
        }

        /// <summary>
        /// Gives the clip its own search result when that result has data and at least
        /// MinGoodResults clips, and the default response otherwise. It returns false when the clip
        /// ends up with no response. Example: with MinGoodResults 3 and a result holding 2 clips,
        /// the clip takes the default response. Since the check below compares references, any clip
        /// that ends on the default response is flagged IsDefault, even if its own search string
        /// differed.
        /// </summary>
        private bool AssignSearchResponse(Clip clip)
        {
            ShuffledResponse response;
            this.searchResponseDictionary.TryGetValue(clip.SearchString, out response);

            if (response == null || response.Data == null)
            {
                if (this.defaultSearchTerm == null)
                {
                    return false;
                }

                clip.SearchResponse = this.defaultSearchTerm;
            }
            else if (response.GetClipCount() < this.GiphyParameters.MinGoodResults)
            {
                clip.SearchResponse = this.defaultSearchTerm;
            }
            else
            {
                clip.SearchResponse = response;
            }

            if (clip.SearchResponse == null)
            {
                return false;
            }

            if (clip.SearchResponse == this.defaultSearchTerm)
            {
                clip.IsDefault = true;
            }

            return true;
        }

        /// <summary>
        /// Splits the raw text on single spaces and checks every run of three and then two adjacent
        /// tokens, lowercased, against the phrase tables. Each phrase found is returned once with
        /// its table value, however often it occurs. Example: "take me home tonight" tests the
        /// triples "take me home" and "me home tonight", then the pairs "take me", "me home" and
        /// "home tonight".
        /// </summary>
        private Dictionary<string, string> FindPhrases(string text, List<DittyWord> songWords)
        {
            var result = new Dictionary<string, string>();
            var textWords = text.Split(' ');
            // The Length - 2 bound keeps x + 2 inside the array; text with fewer than three tokens
            // skips this loop entirely.
            for (var x = 0; x < textWords.Length - 2; x++)
            {
                var phrase = textWords[x].ToLower() + " " + textWords[x + 1].ToLower() + " " + textWords[x + 2].ToLower();
                if (Giphy.phraseList3.ContainsKey(phrase))
                {
                    result.TryAdd(phrase, phraseList3[phrase]);
                }
            }

            for (var x = 0; x < textWords.Length - 1; x++)
            {
                var phrase = textWords[x].ToLower() + " " + textWords[x + 1].ToLower();
                if (Giphy.phraseList2.ContainsKey(phrase))
                {
                    result.TryAdd(phrase, phraseList2[phrase]);
                }
            }

            return result;
        }

        /// <summary>
        /// For each phrase, walks songWords looking for consecutive unclaimed words that match the
        /// phrase's words in order, ignoring case. Every word of each full match gets PartOfPhrase
        /// set to the phrase value, or to the phrase key when the value is empty. All occurrences
        /// in the song are marked. A word that is already claimed cannot join a later phrase, so
        /// whichever phrase is applied first keeps overlapping words.
        /// </summary>
        private void ReplacePhrases(List<DittyWord> songWords, Dictionary<string, string> list)
        {
            foreach (var phrase in list)
            {
                var i = 0;
                var start = 0;
                var matchSpot = 0;
                var arr = phrase.Key.Split(' ');
                while (i < songWords.Count)
                {
                    var songWord = songWords[i];
                    if (songWord.PartOfPhrase == null && string.Equals(songWord.WordText.ToLower(), arr[matchSpot].ToLower()))
                    {
                        // Remembers where a possible match begins, so the whole run can be marked
                        // once the last phrase word matches.
                        if (matchSpot == 0)
                        {
                            start = i;
                        }

                        matchSpot += 1;
                        // Partial match: move on to test the next word against the next phrase
                        // word.
                        if (matchSpot != arr.Length)
                        {
                            i += 1;
                            continue;
                        }

                        for (var j = start; j <= i; j++)
                        {
                            if (phrase.Value != string.Empty)
                            {
                                songWords[j].PartOfPhrase = phrase.Value;
                            }
                            else
                            {
                                songWords[j].PartOfPhrase = phrase.Key;
                            }
                        }

                        // After a full match, i is left on the last matched word, and the next
                        // pass tests it again with matchSpot reset.
                        matchSpot = 0;

                        continue;
                    }

                    // A mismatch drops any partial match and moves past this word.
                    matchSpot = 0;
                    i += 1;
                }
            }
        }

        /// <summary>
        /// One timed output segment: the downloaded file's path plus a start time and duration, in
        /// the same units as ClipInstance.GetStartTime and GetDuration and the audioDuration given
        /// to Build.
        /// </summary>
        public class VideoEntry
        {
            public int startTime;
            public int duration;
            public string filepath;
            public VideoEntry(string path, int startTime, int duration)
            {
                this.startTime = startTime;
                this.duration = duration;
                this.filepath = path;
            }
        }

        /// <summary>
        /// Fetches the service's category list with a 30-second timeout and rebuilds both static
        /// phrase tables. Configured PhraseList2 and PhraseList3 entries go in first. Each
        /// subcategory name of exactly two or three whitespace-separated words is then added,
        /// mapped to its encoded name, unless that name is already present, so configured entries
        /// win. On any exception both tables go back to null and false is returned, so the next
        /// Build tries again.
        /// </summary>
        private async Task<bool> BuildCategories()
        {
            try
            {
                var response = await GiphyService.Categories(this.GiphyParameters.ApiKey, new TimeSpan(0, 0, 30));
                Giphy.phraseList2 = new Dictionary<string, string>();
                foreach (var phrase in this.GiphyParameters.PhraseList2)
                {
                    Giphy.phraseList2.Add(phrase.Key, phrase.Value);
                }

                Giphy.phraseList3 = new Dictionary<string, string>();
                foreach (var phrase in this.GiphyParameters.PhraseList3)
                {
                    Giphy.phraseList3.Add(phrase.Key, phrase.Value);
                }

                // Example: a subcategory named "happy birthday" splits into two words and goes to
                // phraseList2; a name of four or more words is ignored.
                foreach (var category in response.Data)
                {
                    foreach (var subCategory in category.Subcategories)
                    {
                        var size = subCategory.Name.Split().Length;
                        if (size == 2)
                        {
                            if (!Giphy.phraseList2.ContainsKey(subCategory.Name))
                            {
                                Giphy.phraseList2.Add(subCategory.Name, subCategory.NameEncoded);
                            }
                        }
                        else if (size == 3)
                        {
                            var phrase = subCategory.Name;

                            if (Giphy.phraseList3.ContainsKey(phrase) == false)
                            {
                                Giphy.phraseList3.Add(phrase, subCategory.NameEncoded);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Locator.CrashLogService.Report(ex);
                Giphy.phraseList2 = null;
                Giphy.phraseList3 = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the whole pipeline: phrase marking, clip creation, searches, response assignment,
        /// GifPick passes, preparation, download, then timing. It invokes success with the entries
        /// and returns true only when the picked list is not empty and every picked clip's file
        /// exists on disk. It returns false on a failed category fetch, an empty pick, a missing
        /// file or any exception caught here.
        /// </summary>
        public async Task<bool> Build(string text, List<DittyWord> songWords, string categoryArg, string DefaultSearchTermArg, string evvitecStr, int audioDuration, Action<List<VideoEntry>> success)
        {
            try
            {
                // Both tables are set and cleared together, so checking phraseList2 alone is
                // enough; they are built on the first Build and rebuilt after a failed attempt.
                if (Giphy.phraseList2 == null)
                {
                    if (!await this.BuildCategories())
                    {
                        return false;
                    }
                }

                var buildTimer = new Stopwatch();
                buildTimer.Start();

                // Only the clip list is cleared; cached search results stay.
                this.Reset();

                this.DefaultSearchTerm = DefaultSearchTermArg.ToLower();
                // The rating starts from the configured DefaultRating, with "pg-13" passed to the
                // helper as the fallback. The current song's own rating replaces it when the song
                // has one and OverrideRating is not set.
                this.rating = ParserHelpers.GetStringFromObject(this.GiphyParameters.DefaultRating, "pg-13");
                if (!string.IsNullOrEmpty(DittySession.Instance.CurrentSong.GiphyRating) && !this.GiphyParameters.OverrideRating)
                {
                    this.rating = DittySession.Instance.CurrentSong.GiphyRating;
                }

                this.category = categoryArg;

                // Both fallback strings are registered so they get searched even when no clip uses
                // them; evvitecStr is used as given, without lowercasing.
                if (!this.searchResponseDictionary.TryGetValue(this.DefaultSearchTerm, out _))
                {
                    this.searchResponseDictionary.Add(this.DefaultSearchTerm, null);
                }

                if (!this.searchResponseDictionary.TryGetValue(evvitecStr, out _))
                {
                    this.searchResponseDictionary.Add(evvitecStr, null);
                }

                // Phrases must be marked before clips are made, because CreateClipIfGoodWord and
                // GetClipForWord both read PartOfPhrase.
                this.ReplacePhrases(songWords, this.FindPhrases(text, songWords));

                // A word that is not in a phrase reuses an earlier clip for the same text. Phrase
                // words always reach CreateClipIfGoodWord, so each word of a phrase adds another
                // clip with the same phrase, and GetClipForWord later returns the first of them.
                foreach (var songWord in songWords)
                {
                    if (songWord.PartOfPhrase == null)
                    {
                        if (this.GetClipForWord(songWord) != null)
                        {
                            continue;
                        }
                    }

                    this.CreateClipIfGoodWord(songWord);
                }

                // build the results of all the clips we got

                try
                {
                    //// build search responses
                    var taskList = new List<Task<Tuple<string, SearchResponse>>>();

                    // Searches every entry whose result is still null, with no more than five
                    // requests in flight: once a fifth is added, the loop waits for one to finish
                    // and stores its result. A result is stored under its Item1 as a
                    // ShuffledResponse filtered by the URL black and white lists. A null result
                    // leaves the entry null, so it is searched again on a later Build.
                    for (var index = 0; index < this.searchResponseDictionary.Count; index++)
                    {
                        var pair = this.searchResponseDictionary.ElementAt(index);
                        if (this.searchResponseDictionary[pair.Key] != null)
                        {
                            continue;
                        }

                        var timeSpan = new TimeSpan(0, 0, 30);
                        var task = GiphyService.Search(this.GiphyParameters.ApiKey, pair.Key, this.rating, timeSpan, this.GiphyParameters.SearchOffset, this.GiphyParameters.SearchLimit);

                        taskList.Add(task);
                        if (taskList.Count <= 4)
                        {
                            continue;
                        }

                        var complete = await Task.WhenAny(taskList);
                        taskList.Remove(complete);
                        var result = await complete;
                        if (result.Item2 != null)
                        {
                            this.searchResponseDictionary[result.Item1] = new ShuffledResponse(
                                result.Item2.Data,
                                this.GiphyParameters.UrlBlackList,
                                this.GiphyParameters.UrlWhiteList);
                        }
                    }

                    // Waits for the requests still running. The foreach below then awaits each
                    // one; awaiting a faulted task throws into the outer catch, which logs it and
                    // leaves the remaining entries unfilled.
                    try
                    {
                        Task.WaitAll(taskList.ToArray());
                    }
                    catch (Exception)
                    {
                        taskList.Where(t => t.Exception != null).Select(t => t.Exception);
                    }

                    foreach (var task in taskList)
                    {
                        var result = await task;
                        if (result.Item2 != null)
                        {
                            this.searchResponseDictionary[result.Item1] = new ShuffledResponse(result.Item2.Data, this.GiphyParameters.UrlBlackList, this.GiphyParameters.UrlWhiteList);
                        }
                    }
                }
                catch (Exception e)
                {
                    Locator.CrashLogService.Log("Giphy: " + e.StackTrace);
                    MoonlightGames.Net.Utils.WriteEx(e);
                }

                //// assign search results to clips

                this.searchResponseDictionary.TryGetValue(this.DefaultSearchTerm, out this.defaultSearchTerm);

                // When the default term's result is missing or has no data, the evvitecStr result
                // becomes the fallback instead.
                if (this.defaultSearchTerm?.Data == null)
                {
                    this.searchResponseDictionary.TryGetValue(evvitecStr, out this.defaultSearchTerm);
                }

                // The bool from AssignSearchResponse is not checked; a clip that gets no response
                // keeps a null SearchResponse.
                foreach (var clip in this.clips)
                {
                    this.AssignSearchResponse(clip);
                }

                //// pick a list of clips
                var cil = this.PickGifs(songWords, true, true);
                this.DisplayClips(cil);

                //// prepare clips
                foreach (var clip in GetActiveClips(cil))
                {
                    // Each distinct clip that is not ready yet is prepared once before the
                    // downloads start.
                    if (clip != null && !clip.ClipReady)
                    {
                        clip.PrepareNewClip();
                    }
                }

                // The download result is not checked; the file-existence test below decides
                // whether the build succeeds.
                await this.DownloadClips(cil);

                if (cil.Count == 0)
                {
                    return false;
                }

                // A single missing file fails the whole build, so success is never called with a
                // partial list.
                foreach (var clip in cil)
                {
                    if (!System.IO.File.Exists(clip.Clip.Path))
                    {
                        return false;
                    }
                }

                var eventHandle = new ManualResetEvent(false);

                var videoEntries = new List<VideoEntry>();
                // Shifts starts earlier by LatencyCompensation, pads the last entry and stretches
                // it to the end of the audio. Example with compensation 200 and
                // StaticCardExtenstion 500: the first entry at start 0, duration 1500 keeps start
                // 0 and gets duration 1300. The last entry at start 9000, duration 1000 moves to
                // start 8800 with duration 1700. With audioDuration 12000 it then stretches to
                // duration 3200.
                foreach (var instance in cil)
                {
                    var start = instance.GetStartTime();
                    var dur = instance.GetDuration();
                    // Only starts above the compensation are shifted, which keeps them from going
                    // below zero.
                    if (start > this.GiphyParameters.LatencyCompensation)
                    {
                        start -= this.GiphyParameters.LatencyCompensation;
                    }

                    // The comparisons are by reference; when there is only one instance it is both
                    // first and last, so both adjustments apply.
                    if (instance == cil.First())
                    {
                        dur -= this.GiphyParameters.LatencyCompensation;
                    }

                    if (instance == cil.Last())
                    {
                        dur += this.GiphyParameters.LatencyCompensation + this.GiphyParameters.StaticCardExtenstion;

                        if (start + dur < audioDuration)
                        {
                            dur = audioDuration - start;
                        }
                    }

                    videoEntries.Add(new VideoEntry(instance.Clip.Path, start, dur));
                }

                eventHandle.Set(); // Signal the waiter.
                eventHandle.WaitOne(); // Wait for continuation.

                buildTimer.Stop();

                // Build time is sent in milliseconds, after the callback has received the entries.
                success?.Invoke(videoEntries);
                Locator.AnalyticsService.TrackEvent(
                    "Giphy",
                    new Dictionary<string, string> { { "Build Time", buildTimer.ElapsedMilliseconds.ToString() } });
            }
            catch (Exception ex)
            {
                MoonlightGames.Net.Utils.WriteEx(ex);
                Locator.CrashLogService.Report(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates one instance per word that has a clip, or a new reject when none exists, each
        /// covering only its own word index. The passes that follow keep the instances in word
        /// order. Each FillGaps call makes them contiguous from the first word to the last, so
        /// words freed by a merge or removal go to the neighbour on the left. The order of passes
        /// matters: merges and steals lengthen short instances before short ones are dropped, and
        /// pruning and splitting run near the end to bring the count of distinct clips toward
        /// MaxClipCount.
        /// </summary>
        private List<ClipInstance> PickGifs(List<DittyWord> songWords, bool moreClips, bool createRejects)
        {
            var cil = new List<ClipInstance>();

            for (var index = 0; index < songWords.Count; index++)
            {
                var clip = this.GetClipForWord(songWords[index]);

                if (clip == null && createRejects)
                {
                    clip = this.CreateReject(songWords[index]);
                }

                if (clip != null)
                {
                    var clipInstance = new ClipInstance(songWords) { Clip = clip, Word = songWords[index], StartIndex = index, MainIndex = index, EndIndex = index };
                    cil.Add(clipInstance);
                }
            }

            this.FixEndClips(cil);

            this.FillGaps(cil);

            // The last instance may first take over the range of a default instance just before
            // it; StealClips then handles the instances in between.
            cil = this.StealClip(cil, this.GiphyParameters.ExtendClipLength, cil.Count - 1, false);
            cil = this.StealClips(cil, this.GiphyParameters.ExtendClipLength);

            this.MergeDefaultClips(cil, this.GiphyParameters.ExtendClipLength);

            this.FillGaps(cil);

            this.MergeClips(cil);

            this.MergeShortClips(cil);

            this.RemoveShortClips(cil);

            this.FillGaps(cil);
            this.MergeClips(cil);

            // The first call drops only default clips; the second drops any clip if the count of
            // distinct clips is still above MaxClipCount.
            this.PruneClips(cil, this.GiphyParameters.MaxClipCount, false);
            this.PruneClips(cil, this.GiphyParameters.MaxClipCount, true); // incase we don't have enough real clips

            // MaxClipCount is also the target here: long instances are split until that many
            // distinct clips exist or no split is possible.
            this.SplitClipInstances(cil, this.GiphyParameters.MaxClipCount);

            this.RemoveShortClips(cil);

            this.FillGaps(cil);
            this.MergeClips(cil);

            return cil;
        }

        private void DisplayClips(List<ClipInstance> cil)
        {
            for (var i = 0; i < cil.Count; i++)
            {
            }
        }

        /// <summary>
        /// Moves the first instance to start at word 0 and the last to end at the song's final
        /// word, so the instances together span the whole song.
        /// </summary>
        private void FixEndClips(List<ClipInstance> cil)
        {
            if (cil.Count > 0)
            {
                cil[0].StartIndex = 0;
                cil[cil.Count - 1].EndIndex = cil[0].SongWords.Count - 1;
            }
        }

        /// <summary>
        /// Drops instances whose GetDuration(true) is below MinClipLength, going backwards so
        /// removals don't shift indexes that are still to be checked. The gaps they leave are
        /// closed by the next FillGaps.
        /// </summary>
        private void RemoveShortClips(List<ClipInstance> cil)
        {
            for (var i = cil.Count - 1; i >= 0; i--)
            {
                if (cil[i].GetDuration(true) < this.GiphyParameters.MinClipLength)
                {
                    cil.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Removes every instance that uses the given Clip reference and returns the same list
        /// object.
        /// </summary>
        private List<ClipInstance> RemoveClipClips(List<ClipInstance> cil, Clip clip)
        {
            for (var index = cil.Count - 1; index >= 0; index--)
            {
                if (cil[index].Clip == clip)
                {
                    cil.RemoveAt(index);
                }
            }

            return cil;
        }

        /// <summary>
        /// Going backwards, merges a default instance into the default one before it when the
        /// earlier one is shorter than extendDuration. Because the pass runs backwards, a chain
        /// collapses: with short defaults D1 D2 D3, D2 first takes in D3, then D1 takes in the
        /// enlarged D2. Rejects are flagged default, so adjacent rejects merge here.
        /// </summary>
        private void MergeDefaultClips(List<ClipInstance> cil, int extendDuration)
        {
            if (cil.Count > 1)
            {
                for (var i = cil.Count - 2; i >= 0; i--)
                {
                    if (cil[i].Clip.IsDefault)
                    {
                        if (cil[i + 1].Clip.IsDefault)
                        {
                            if (cil[i].GetDuration() < extendDuration)
                            {
                                cil[i].EndIndex = cil[i + 1].EndIndex;
                                cil.RemoveAt(i + 1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Joins neighbouring instances that share the same Clip reference into one range; the
        /// backward pass lets a whole run of them collapse into its first instance.
        /// </summary>
        private void MergeClips(List<ClipInstance> cil)
        {
            if (cil.Count > 1)
            {
                for (var i = cil.Count - 2; i >= 0; i--)
                {
                    if (cil[i].Clip == cil[i + 1].Clip)
                    {
                        cil[i].EndIndex = cil[i + 1].EndIndex;
                        cil.RemoveAt(i + 1);
                    }
                }
            }
        }

        /// <summary>
        /// A short non-default instance takes in the next instance when that one is also short,
        /// whether or not the next one is default; both lengths come from GetDuration(true).
        /// </summary>
        private void MergeShortClips(List<ClipInstance> cil)
        {
            if (cil.Count > 1)
            {
                for (var i = cil.Count - 2; i >= 0; i--)
                {
                    if (!cil[i].Clip.IsDefault)
                    {
                        if (cil[i].GetDuration(true) < this.GiphyParameters.MinClipLength)
                        {
                            if (cil[i + 1].GetDuration(true) < this.GiphyParameters.MinClipLength)
                            {
                                cil[i].EndIndex = cil[i + 1].EndIndex;
                                cil.RemoveAt(i + 1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Grows the current instance across the middle of the list; index 0 starts as current and
        /// the last instance is never visited. Once current is at least minLength long and the next
        /// clip differs, current's non-default clip is remembered in regrab and the next instance
        /// becomes current. Otherwise the next instance is absorbed when it is default, uses a
        /// remembered clip or repeats current's clip; if not, it becomes current. Example: A short
        /// then D default, so A takes D's range and D is marked for removal.
        /// </summary>
        private List<ClipInstance> StealClips(List<ClipInstance> cil, int minLength)
        {
            var regrab = new List<Clip>();
            var current = 0;

            for (var i = 1; i < cil.Count - 1; i++)
            {
                if (cil[current].GetDuration(true) >= minLength && cil[current].Clip != cil[i].Clip)
                {
                    if (!cil[current].Clip.IsDefault && !regrab.Contains(cil[current].Clip))
                    {
                        regrab.Add(cil[current].Clip);
                    }
                    current = i;
                }
                else
                {
                    if (cil[i].Clip.IsDefault || regrab.Contains(cil[i].Clip) || cil[current].Clip == cil[i].Clip)
                    {
                        cil[current].EndIndex = cil[i].EndIndex;
                        if (cil[current].Clip != cil[i].Clip)
                        {
                            if (regrab.Contains(cil[i].Clip))
                            {
                                regrab.Remove(cil[i].Clip);
                            }
                        }

                        // An EndIndex of -1 marks an absorbed instance; they are all removed after
                        // the walk so indexes stay stable during it.
                        cil[i].EndIndex = -1;
                    }
                    else
                    {
                        current = i;
                    }
                }
            }

            for (var i = cil.Count - 1; i >= 0; i--)
            {
                if (cil[i].EndIndex == -1)
                {
                    cil.RemoveAt(i);
                }
            }

            return cil;
        }

        /// <summary>
        /// A single step at index start: if that instance is shorter than minLength and not
        /// default, it takes over the neighbour in the chosen direction when the neighbour is
        /// default, or any neighbour when all is set. Lists with fewer than two instances, or with
        /// no neighbour on that side, come back unchanged.
        /// </summary>
        private List<ClipInstance> StealClip(List<ClipInstance> cil, int minLength, int start, bool forward, bool all = false)
        {
            if (cil.Count < 2)
            {
                return cil;
            }

            int current, next;
            if (forward)
            {
                current = start;
                next = start + 1;
                if (next >= cil.Count)
                {
                    return cil;
                }
            }
            else
            {
                current = start;
                next = start - 1;
                if (next < 0)
                {
                    return cil;
                }
            }

            if (cil[current].GetDuration(true) < minLength)
            {
                if (!cil[current].Clip.IsDefault)
                {
                    if (cil[next].Clip.IsDefault || all)
                    {
                        if (forward)
                        {
                            cil[current].EndIndex = cil[next].EndIndex;
                            cil.RemoveAt(next);
                        }
                        else
                        {
                            cil[current].StartIndex = cil[next].StartIndex;
                            cil.RemoveAt(next);
                        }
                    }
                }
            }

            return cil;
        }

        /// <summary>
        /// Moves ends only: after FixEndClips, each instance ends one word before the next one
        /// starts, which removes both gaps and overlaps. Example: starts 0, 3 and 7 in a 10-word
        /// song give ranges 0-2, 3-6 and 7-9.
        /// </summary>
        private void FillGaps(List<ClipInstance> cil)
        {
            this.FixEndClips(cil);
            if (cil.Count > 1)
            {
                for (var i = 0; i < cil.Count - 1; i++)
                {
                    cil[i].EndIndex = cil[i + 1].StartIndex - 1;
                }
            }
        }

        /// <summary>
        /// Collects the distinct non-null clips used by the instances, in order of first
        /// appearance, with List.Contains deciding what counts as the same clip.
        /// </summary>
        private List<Clip> GetActiveClips(List<ClipInstance> cil)
        {
            var clips = new List<Clip>();
            foreach (var clipInstance in cil)
            {
                if (clipInstance.Clip == null || clips.Contains(clipInstance.Clip))
                {
                    continue;
                }

                clips.Add(clipInstance.Clip);
            }

            return clips;
        }

        /// <summary>
        /// Resets each clip's TotalTimeUsed and sums GetDuration() over all the instances that use
        /// that clip.
        /// </summary>
        private void SetTimeUsedClips(List<ClipInstance> cil, List<Clip> clips)
        {
          if (clips.Count > 0)
          {
              foreach (var clip in clips)
              {
                  clip.TotalTimeUsed = 0;

                  foreach (var clipInstance in cil)
                  {
                      if (clipInstance.Clip == clip)
                      {
                          clip.TotalTimeUsed += clipInstance.GetDuration();
                      }
                  }
              }
          }
        }

        /// <summary>
        /// Splits an instance that is at least twice ExtendClipLength long. Its end index moves
        /// forward from its start word until its duration reaches half the original, and the
        /// remaining words go to a new instance with a new Clip copying the search string, word and
        /// response. Example: words 4-9 lasting 6000 with words 4-6 reaching 3000 give 4-6 and 7-9.
        /// The new Clip is a separate reference, so it counts as another active clip.
        /// </summary>
        private bool SplitClipInstance(int index, List<ClipInstance> cil)
        {
            if (cil[index].GetDuration() < 2 * this.GiphyParameters.ExtendClipLength)
            {
                return false;
            }

            var clip1 = cil[index];
            var halfDuration = clip1.GetDuration() / 2;

            var oldEndIndex = clip1.EndIndex;

            for (var i = clip1.StartIndex; i <= oldEndIndex; i++)
            {
                clip1.EndIndex = i;
                if (clip1.GetDuration() >= halfDuration)
                {
                    break;
                }
            }

            // If half the duration is only reached at the last word, nothing is left for a second
            // part and no split happens.
            if (oldEndIndex == clip1.EndIndex)
            {
                return false;
            }

            var newClipInstance = new ClipInstance(clip1.SongWords) { Clip = new Clip { SearchString = clip1.Clip.SearchString, Word = clip1.Clip.Word, SearchResponse = clip1.Clip.SearchResponse } };
            this.clips.Add(newClipInstance.Clip);
            newClipInstance.Word = clip1.Word;
            newClipInstance.StartIndex = clip1.EndIndex + 1;
            newClipInstance.MainIndex = clip1.EndIndex + 1;
            newClipInstance.EndIndex = oldEndIndex;

            cil.Insert(index + 1, newClipInstance);

            return true;
        }

        /// <summary>
        /// While fewer than min distinct clips exist, tries to split the longest instance not yet
        /// in failList, taking the first one on ties. An instance that fails to split is never
        /// tried again, and the method stops when every instance has failed.
        /// </summary>
        private void SplitClipInstances(List<ClipInstance> cil, int min)
        {
            if (cil.Count == 0)
            {
                return;
            }

            var active = GetActiveClips(cil);
            var failList = new List<ClipInstance>();
            while (active.Count < min)
            {
                var index = -1;
                for (var index2 = 0; index2 < cil.Count; index2++)
                {
                    if (index == -1 || cil[index2].GetDuration() > cil[index].GetDuration())
                    {
                        if (failList.Contains(cil[index2]))
                        {
                            continue;
                        }

                        index = index2;
                    }
                }

                if (index == -1)
                {
                    return;
                }

                if (!this.SplitClipInstance(index, cil))
                {
                    failList.Add(cil[index]);
                }
                else
                {
                    this.FillGaps(cil);

                    active = GetActiveClips(cil);
                }
            }
        }

        /// <summary>
        /// While more than max distinct clips remain, recounts usage and removes every instance of
        /// the least-used eligible clip, then closes the gaps. Only default clips are eligible
        /// unless all is set. The strict comparison keeps the earliest clip on ties, and the loop
        /// stops when no clip is eligible.
        /// </summary>
        private void PruneClips(List<ClipInstance> cil, int max, bool all)
        {
            var list = GetActiveClips(cil);
            while (list.Count > max)
            {
                this.SetTimeUsedClips(cil, list);
                Clip clip = null;

                foreach (var c in list)
                {
                    if (c.IsDefault || all)
                    {
                        if ((clip == null || c.TotalTimeUsed < clip.TotalTimeUsed))
                        {
                            clip = c;
                        }
                    }
                }

                if (clip == null)
                {
                    break;
                }

                cil = this.RemoveClipClips(cil, clip);
                this.FillGaps(cil);

                list = GetActiveClips(cil);
            }
        }

        /// <summary>
        /// Downloads each distinct clip that is not ready and has both a URL and a path, with at
        /// most five downloads running at once, then waits for the rest. A failure is only logged,
        /// and the method always returns true. The token is a default one and is never cancelled.
        /// </summary>
        private async Task<bool> DownloadClips(List<ClipInstance> cil)
        {
            var taskList = new List<Task<bool>>();

            var activeClips = this.GetActiveClips(cil);

            CancellationToken token = new CancellationToken();

            foreach (var clip in activeClips)
            {
                if (clip != null && !clip.ClipReady && !string.IsNullOrEmpty(clip.Url) && !string.IsNullOrEmpty(clip.Path))
                {
                    var task = clip.DownloadClip(token);
                    taskList.Add(task);
                    if (taskList.Count > 4)
                    {
                        var complete = await Task.WhenAny(taskList);
                        taskList.Remove(complete);
                    }
                }
            }

            try
            {
                Task.WaitAll(taskList.ToArray());
            }
            catch (Exception e)
            {
                MoonlightGames.Net.Utils.WriteEx(e);
                taskList.Where(t => t.Exception != null).Select(t => t.Exception);
            }

            return true;
        }

        /// <summary>
        /// Deletes the cached .mp4 files in the gif folder, matching the extension in any case, and
        /// skips any file that fails to delete. When the folder does not exist it creates it and
        /// reports an IO failure. It touches no instance state, so cached search results stay.
        /// </summary>
        public static void ResetCache()
        {
            var gifPath = ServiceManager.Instance.VideoService.GetGifPath();
            if (Directory.Exists(gifPath))
            {
                foreach (var file in Directory.GetFiles(gifPath))
                {
                    if (file.EndsWith(".mp4", StringComparison.OrdinalIgnoreCase))
                    {
                        try
                        {
                            File.Delete(file);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                return;
            }

            try
            {
                Directory.CreateDirectory(gifPath);
            }
            catch (IOException e)
            {
                Locator.CrashLogService.Report(e);
            }
        }
    }
}
