using UnityEngine;
using System.Collections;
using System;
using System.Globalization;

namespace MileRa
{
	/// <summary>
	/// Build time gets the build time set via the Shell Scripts, and converts it to the time in ms
	/// which can then be converted to a DateTime via UnixTimeToDateTime()
	/// </summary>
	public class BuildTime : MonoSingleton<BuildTime>
	{

		public static event Action onBuildTimeUpdated = delegate { };

		// The name of the text file containing the build time
		public static readonly string BuildTimeFilename = "buildTime.txt";

		// The format of the string given in the build time file
		// See: https://msdn.microsoft.com/en-us/library/8kb3ddd4(v=vs.110).aspx
		public static readonly string BuildTimeFormat = "dd/MM/yyyy HH:mm";

		public static string BuildTimeString { get; private set; }
		public static long BuildTimeMS { get; private set; }

		// Use this for initialization
		void Start()
		{
			// Trigger the buildTime behaviour
			StartCoroutine(GetTextFile(BuildTimeFilename));
		}

		/// <summary>
		/// Completes only after the instance exists and the build time file has been read to a
		/// non-empty string.
		/// </summary>
		public static IEnumerator WaitOnBuildTime()
		{
			yield return WaitOnInstance();
			while (string.IsNullOrEmpty(BuildTimeString))
				yield return null;
		}

		private IEnumerator GetTextFile(string path)
		{
			// This should be within StreamingAssets on Android
			path = "jar:file://" + Application.dataPath + "!/assets/" + path;
			WWW www = new WWW(path);
			yield return www;

			BuildTimeString = www.text;
			// ParseExact throws if the file text does not match BuildTimeFormat, for example
			// "05/03/2021 14:30" parses but "2021-03-05" does not; the update event is then not
			// raised.
			BuildTimeMS = ServerTime.DateTimeToUnixTime(DateTime.ParseExact(BuildTimeString, BuildTimeFormat, CultureInfo.InvariantCulture));
			onBuildTimeUpdated();
		}

	}
}
