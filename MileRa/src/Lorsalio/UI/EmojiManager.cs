using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using System;


namespace Lorsalio.UI {
	class EmojiManager: MonoSingleton<EmojiManager> {
		/// <summary>
		/// Dictionary holding the rects of all the emojis
		/// </summary>
		private Dictionary<string, Rect> emojiRects = new Dictionary<string, Rect>();

		/// <summary>
		/// Raw image prefab used to render the emojis
		/// </summary>
		public RawImage rawImageToClone;

		/// <summary>
		/// Text asset containing the emoji coordinates
		/// </summary>
		public TextAsset textAsset;

		/// <summary>
		/// Unicode character used as the placeholder for an emoji
		/// </summary>
		const char emSpace = '\u2001';


		/// <summary>
		/// Parse the emoji info from textAsset on awake
		/// </summary>
		protected override void Awake() {
			// Parsing needs textAsset to be assigned before Awake runs.
			base.Awake();

			ParseEmojiInfo(textAsset.text);
		}


		/// <summary>
		/// Each line is "codepoints x y w h", split on single spaces. Parsing stops at the end of
		/// the text or at the first line of length one or less. A repeated key keeps the last rect.
		/// </summary>
		private void ParseEmojiInfo(string inputString) {
			using(StringReader reader = new StringReader(inputString)) {
				string line = reader.ReadLine();

				while(line != null && line.Length > 1) {
					string[] splitText = line.Split(' ');

					// InvariantCulture keeps '.' as the decimal point whatever the device locale
					// is.
					float x = float.Parse(splitText[1], CultureInfo.InvariantCulture);
					float y = float.Parse(splitText[2], CultureInfo.InvariantCulture);
					float w = float.Parse(splitText[3], CultureInfo.InvariantCulture);
					float h = float.Parse(splitText[4], CultureInfo.InvariantCulture);

					emojiRects[GetConvertedString(splitText[0])] = new Rect(x, y, w, h);

					line = reader.ReadLine();
				}
			}
		}

		/// <summary>
		/// Use some fancy manipulation to get a string representation of the character that can be compared to some other strings
		/// </summary>
		/// <returns>The converted string.</returns>
		/// <param name="inputString">Input string.</param>
		private static string GetConvertedString(string inputString) {
			// Hex code points are joined by '-'. Each one becomes UTF-16, so "1F600" gives a
			// surrogate pair of two chars, and two such points give four. That is why lookups try
			// lengths 4, 2 and 1.
			string[] inputArray = inputString.Split('-');

			for(int i = 0; i < inputArray.Length; i++) {
				inputArray[i] = char.ConvertFromUtf32(Convert.ToInt32(inputArray[i], 16));
			}

			return string.Join(string.Empty, inputArray);
		}

		/// <summary>
		/// Replaces each emoji with one em space and returns its rect keyed by that space's index
		/// in the rewritten string. Longest match wins, and a key three chars long is never found.
		/// Keys are added in ascending order.
		/// </summary>
		public Dictionary<int, Rect> ProcessEmojiString(ref string input) {
			Dictionary<int, Rect> outputDictionary = new Dictionary<int, Rect>();
			StringBuilder stringBuilder = new StringBuilder();

			int tmpIndex = 0;

			while(tmpIndex < input.Length) {
				string character = input.Substring(tmpIndex, 1);
				string twoCharSubstringChar = null;
				string fourCharSubstringChar = null;

				// A two-char window exists only if another char follows.
				if(tmpIndex < input.Length - 1) {
					//try to extract two chars
					twoCharSubstringChar = input.Substring(tmpIndex, 2);
				}
				// Four chars need tmpIndex + 3 to be inside the string.
				if(tmpIndex < input.Length - 3) {
					//try to get four chars
					fourCharSubstringChar = input.Substring(tmpIndex, 4);
				}

				if(fourCharSubstringChar != null && emojiRects.ContainsKey(fourCharSubstringChar)) {
					//this is an emoji formed from multiple unicode characters, figure out the index and increment by 4
					stringBuilder.Append(emSpace);

					outputDictionary.Add(stringBuilder.Length - 1, emojiRects[fourCharSubstringChar]);

					tmpIndex += 4;
				} else if(twoCharSubstringChar != null && emojiRects.ContainsKey(twoCharSubstringChar)) {
					//this is an emoji formed from two unicode characters, figure out the index and increment by two
					stringBuilder.Append(emSpace);

					outputDictionary.Add(stringBuilder.Length - 1, emojiRects[twoCharSubstringChar]);

					tmpIndex += 2;
				} else if(Instance.emojiRects.ContainsKey(character)) {
					//this is an emoji formed from a single character, figure out the index and increment by one
					stringBuilder.Append(emSpace);

					outputDictionary.Add(stringBuilder.Length - 1, emojiRects[character]);

					tmpIndex += 1;
				} else {
					//copy the character to the new string and increment by one
					stringBuilder.Append(input[tmpIndex]);

					tmpIndex += 1;
				}
			}

			//set the original string to the new string
			input = stringBuilder.ToString();

			return outputDictionary;
		}
	}
}
