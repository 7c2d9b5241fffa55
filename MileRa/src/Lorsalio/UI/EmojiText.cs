using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


namespace Lorsalio.UI {
	public class EmojiText: Text {
		private bool workerBusy = false;

		private string internalParsedText;

		/// <summary>
		/// Gets or sets the parsed text.
		/// </summary>
		/// <value>The parsed text.</value>
		public string ParsedText {
			get {
				return internalParsedText;
			}

			set {
				internalParsedText = value;
				RebuildText();
			}
		}

		/// <summary>
		/// Coroutines stop when the object is disabled, so an unfinished generation is restarted
		/// with the latest text.
		/// </summary>
		protected override void OnEnable() {
			base.OnEnable();

			//If we were generating a text prior to disable, restart the coroutine on enable
			if(workerBusy) {
				StartCoroutine(GenerateEmojiText(internalParsedText));
			}
		}

		/// <summary>
		/// Only the emoji children made by this coroutine are positioned here. Removing old ones is
		/// left to RebuildText.
		/// </summary>
		public IEnumerator GenerateEmojiText(string inputString) {
			string processedString = inputString;

			Dictionary<int, Rect> emojiReplacements = EmojiManager.Instance.ProcessEmojiString(ref processedString);

			text = processedString;

			// Wait one frame so the text generator has laid out the new text before its vertices
			// are read.
			yield return null;

			if(emojiReplacements.Count > 0) {
				//calculate the units per pixel
				float unitsPerPixel = 1 / pixelsPerUnit;

				//iterate through all the emojis and create a rawimage child of the text gameobject
				TextGenerator textGen = cachedTextGenerator;

				var emojiIndex = emojiReplacements.GetEnumerator();

				while(emojiIndex.MoveNext()) {
					int emojiLocation = emojiIndex.Current.Key;
					Rect emojiRect = emojiIndex.Current.Value;

					// Indices come in ascending order, so the first hidden one means all the rest
					// are hidden too.
					if(emojiLocation < cachedTextGenerator.characterCountVisible) {
						//Only need to process the emojis that are visible
						if(emojiLocation * 4 < textGen.vertexCount) {
							//Instantiate a raw image and set it to be a child of this text object
							GameObject newRawImage = Instantiate(EmojiManager.Instance.rawImageToClone.gameObject);
							newRawImage.transform.SetParent(transform, false);

							//Figure out the y extents of the emoji location
							float imageY = textGen.verts[emojiLocation * 4].position.y;

							float imageX = textGen.verts[emojiLocation * 4].position.x;

							//Figure out the location to render the emoji
							Vector3 imagePos = new Vector3(imageX, imageY, 0);

							//Set the position of the image
							newRawImage.transform.localPosition = imagePos * unitsPerPixel;

							//Apply the rect to the texture
							RawImage ri = newRawImage.GetComponent<RawImage>();
							ri.uvRect = emojiRect;
						}
					} else
						break;
				}
			}

			// While busy, RebuildText does nothing. A value set in the meantime is picked up here.
			workerBusy = false;

			//If we have a stored parsed string, start the coroutine again.
			//Even if it has the same value as the last time it was passed into generate it is fine, the emojis will be destroyed before the coroutine begins
			if(internalParsedText != inputString) {
				RebuildText();
			}
		}

		/// <summary>
		/// Destroys every RawImage under this object, not only emoji ones. Destroy is deferred to
		/// the end of the frame.
		/// </summary>
		public void RebuildText() {
			if(!workerBusy) {
				//First destroy any emojis that are children
				RawImage[] imageChildren = transform.GetComponentsInChildren<RawImage>();

				for(int i = 0; i < imageChildren.Length; i++) {
					Destroy(imageChildren[i].gameObject);
				}

				if(internalParsedText != null && internalParsedText.Length > 0) {
					//Set the worker as busy, this ensures that if the text changes before the previous generation has finished, it'll try again
					workerBusy = true;
					//Start the generate emoji text coroutine
					StartCoroutine(GenerateEmojiText(internalParsedText));
				} else {
					text = string.Empty;
				}
			}
		}
	}
}
