/*
 * Decides whether a word is a keyword: words of two or more characters that upper-casing leaves
 * unchanged pass at once, while others are lowercased, stripped of punctuation and looked up in a
 * set loaded from a keywords.js JSON file under the video resource root. The set loads on the
 * first lookup that needs it.
 */
using static Ditty.Common.Locator;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Ditty.Common;
using System.Text.RegularExpressions;

namespace Evvitec.Video
{
    public static class KeywordChecker
    {
        public class RootObject
        {
            public List<string> word { get; set; }
        }


        public static void Init()
        {
            string fileText = ServiceManager.Instance.OpenGLService.LoadASCII(VideoResourceLocatorService.GetRoot() + "/keywords.js");

            KeywordChecker.RootObject obj = null;
            try
            {
                obj = JsonConvert.DeserializeObject<KeywordChecker.RootObject>(fileText);
            }
            catch(Exception e)
            {
                // If the file fails to parse, the set stays empty, so only the all-caps rule can
                // match.
                keywords = new Dictionary<string, bool>();
                return;
            }

            keywords = new Dictionary<string, bool>();
            foreach(string word in obj.word)
            {
                // Duplicate entries are skipped, because Add would throw on them.
                if (!keywords.ContainsKey(word))
                {
                    keywords.Add(word, true);
                }
            }
        }

        public static Dictionary<string, bool> keywords = null;

        private static Regex rgx = new Regex(@"[\.,-\/#!$%\^&\*;:{}=\-_`~()]");

        public static bool CheckIfKeyword(string word)
        {
            // all caps words are keywords
            if (word == word.ToUpper())
            {
                if (word.Length > 2 ||
                    word.Length > 1)
                {
                    return true;
                }
            }

            if (keywords == null)
            {
                Init();
            }

            // do removal of special chars
            string fixedWord = rgx.Replace(word.ToLower(), "");

            // Keys are stored unchanged, so only lowercase entries in the file can match this
            // lowercased lookup.
            if (keywords.ContainsKey(fixedWord))
            {
                return true;
            }
            return false;
        }
    }
}
