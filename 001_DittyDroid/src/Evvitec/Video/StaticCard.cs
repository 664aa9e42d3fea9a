/*
 * Lays out a text card under scene. The text is split into words, each built as a StaticCardWord,
 * and the words are grouped into lines that break at ending punctuation or about ten characters.
 * Each line is filled into a StaticCardLine, scaled to a fixed width and stacked top-down with
 * spacing. The stack is then centered vertically and shrunk if it is taller than the frame allows.
 */
using System;
using Evvitec;
using System.Collections.Generic;
using System.Linq;

namespace Evvitec.Video
{
	public class StaticCard
	{
		public SceneGraphObject scene;

		private const float lineSpacing = 0.04f;

		private string mMessageString;

		private string[] mMessageWordsArray;

		private List<string> mMessageWordsList;

		private int amountOfWords;

		public StaticCardLine[] staticCardLines;


		public StaticCard (string text, bool small, Fonts fonts, Shader shader)
		{
			
			scene = new SceneGraphObject ();

			// set up our string containing our message
			mMessageString = text.Trim();
			// Whitespace-only text becomes the placeholder "empty?", so there is always at least
			// one word.
			if (mMessageString.Equals ("") || mMessageString.Length <= 0) {
				mMessageString = "empty?";
			}
			mMessageWordsArray = mMessageString.Split (new char[]{ ' ' });
			mMessageWordsList = mMessageWordsArray.ToList ();
			// Splitting on single spaces leaves empty entries for repeated spaces; they are
			// removed back to front so the remaining indices stay valid.
			for (int i = mMessageWordsArray.Length - 1; i >= 0; i--) {
				if (mMessageWordsArray [i].Trim () == string.Empty) {
					mMessageWordsList.RemoveAt (i);
				}
			}
			amountOfWords = mMessageWordsList.Count;
			// amount of words we can show in small cards (so only 3, max)
			if (small && amountOfWords > 3) {
				amountOfWords = 3;
			}

			// set up our words
			var words = new StaticCardWord[amountOfWords];
			for (int i = 0; i < amountOfWords; i++) {
				string letters = mMessageWordsList [i];
				// Small cards always get "..." on their last shown word, even when the text had
				// three words or fewer.
				if (small && i == amountOfWords - 1) {
					letters += "...";
				}
				words [i] = new StaticCardWord (letters, fonts, shader);
			}



			// arrange lines
			int[] lineStartingIndexArray = new int[words.Length];
			int startingIndexPosition = 0;
			int lineLength = 0;
			for (int i = 0; i < words.Length; i++) {
				lineLength += words [i].WordString.Length;

				if (Toolbox.HasEndingPunctuation (words [i].WordString) || lineLength >= 10 || i == words.Length - 1) {
					lineStartingIndexArray [startingIndexPosition] = i;
					lineLength = 0;
					startingIndexPosition++;
				}
			}

			// in case you only get one line, let's split it in two
			if (startingIndexPosition == 1 && words.Length > 2) {
				startingIndexPosition = 0;
				lineLength = 0;
				float totalLength = 0;
				for (int i = 0; i < words.Length; i++) {
					totalLength += words [i].WordString.Length;
				}
				for (int i = 0; i < words.Length; i++) {
					lineLength += words [i].WordString.Length;
					if (lineLength / totalLength > .45f  || i == words.Length - 1) {
						lineStartingIndexArray [startingIndexPosition] = i;
						lineLength = 0;
						startingIndexPosition++;
					}
				}
			
			}

			int wordCounter = 0;
			bool addPath = false;
			// Puts a leading space on every word except the first in each line; the WordString
			// setter rebuilds the word mesh, so this must happen before words are added to lines.
			for (int i = 0; i < startingIndexPosition; i++) {
				for (int j = wordCounter; j <= lineStartingIndexArray [i]; j++) {
					StaticCardWord word = words [j];

					if (addPath) {
						word.WordString = " " + word.WordString;

					}
					addPath = true;

					if (j == lineStartingIndexArray [i]) {
						addPath = false;

					}
				}
				wordCounter = lineStartingIndexArray [i] + 1;
			}



			wordCounter = 0;
			int wordCounterTotal = 0;
			staticCardLines = new StaticCardLine[startingIndexPosition];
			var scenegraphForCardLines = new SceneGraphObject ();
			scene.Add (scenegraphForCardLines);
			// add words into lines
			for (int k = 0; k < startingIndexPosition; k++) {
				staticCardLines[k] = new StaticCardLine ();
				float totalCardWidth = 0;
				int wordsInCardLine = 0;
				for (int i = wordCounter; i <= lineStartingIndexArray [k]; i++) {
					StaticCardWord ws = words [i];
					wordCounterTotal++;
					if (ws.WordLetters.Trim().Equals("i") || ws.WordLetters.Trim().Equals("I")) {
						ws.IsKeyword = CheckLetterForKeyword ('i', i, wordCounter, lineStartingIndexArray [k], words);
					}
					staticCardLines [k].AddWord (ws);
					totalCardWidth += ws.WordObject.mesh.width;
					wordsInCardLine++;
				}
				staticCardLines [k].ArrangeWords ();

				// so let's make sure that no line is too long, cut it down by scale if it is
				float maxCardWidth = 1.85f / totalCardWidth;
				staticCardLines[k].Scale *= maxCardWidth;
				staticCardLines [k].LineHeight *= maxCardWidth;

				// similarly, let's make sure it's not too tall, but only really really tall, no need for 10-15 lines of words:
				while (staticCardLines [k].LineHeight > 1) {
					maxCardWidth = 0.3f;
					staticCardLines[k].Scale *= maxCardWidth;
					staticCardLines [k].LineHeight *= maxCardWidth;
				}
				scenegraphForCardLines.Add (staticCardLines [k]);
				wordCounter = wordCounterTotal;
			}
			float totalLineHeight = 0;

			// arrange lines with spaces in between
			for (int i = 0; i < staticCardLines.Length; i++) {
				if (i == 0) {
					float y = 0;
					staticCardLines [i].Position = new OpenTK.Vector3 (0, y, 0);
					totalLineHeight += staticCardLines[i].LineHeight + lineSpacing;
				} else if (i == staticCardLines.Length - 1) {
					float y = -totalLineHeight;
					staticCardLines [i].Position = new OpenTK.Vector3 (0, y - 0.02f, 0);
					totalLineHeight += staticCardLines[i].LineHeight;
				} else {
					float y = -totalLineHeight;
					staticCardLines [i].Position = new OpenTK.Vector3 (0, y, 0);
					totalLineHeight += staticCardLines[i].LineHeight + lineSpacing;
				}
			}

			// move lines so that their pivot is at the center
			for (int i = 0; i < staticCardLines.Length; i++) {
				// Shifting every line up by half the total height centers the stack on the origin.
				staticCardLines [i].Move (new OpenTK.Vector3 (0, totalLineHeight/2, 0));
			}

			// A single 0.8 shrink of the whole line container applies when the stack exceeds 90%
			// of DittySize.
			if (totalLineHeight > ServiceManager.Instance.DittySize * .9f) {
				scenegraphForCardLines.Scale *= .8f;
			}
		}
		/// <summary>
		/// True when the word is inside the line and both neighbours are keywords, first in the
		/// line with a keyword after it, or last in the line with a keyword before it.
		/// </summary>
		private bool CheckLetterForKeyword (char letter, int currentIndex, int startIndex, int endingIndex,  StaticCardWord[] words) {
			if (currentIndex > startIndex && currentIndex < endingIndex && 
				words[currentIndex - 1] != null 
				&& words[currentIndex + 1] != null 
				&& KeywordChecker.CheckIfKeyword (words [currentIndex - 1].WordString.Trim ()) 
				&& KeywordChecker.CheckIfKeyword (words [currentIndex + 1].WordString.Trim ())) {
				return true;
			}
			// @ start
			if (currentIndex < words.Length - 1 && words[currentIndex + 1] != null && currentIndex == startIndex && KeywordChecker.CheckIfKeyword (words [currentIndex + 1].WordString.Trim ())) {
				return true;
			}
			// @ end
			if (currentIndex > startIndex && words[currentIndex - 1] != null && currentIndex == endingIndex && KeywordChecker.CheckIfKeyword (words [currentIndex - 1].WordString.Trim ())) {
				return true;
			}
			return false;
		}

	}
}
