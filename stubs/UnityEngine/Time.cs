// Stand-in for the Unity engine: Time, read from the clock and advanced by PlayerLoop.RunFrame.
using System.Diagnostics;

namespace UnityEngine
{
	public static class Time
	{
		static readonly Stopwatch s_Clock = Stopwatch.StartNew();
		/// <summary>Game time added by RunFrame(minimumSeconds) beyond what the clock measured.</summary>
		static double s_Skipped;
		static double s_LastFrameRealtime;

		public static float time { get; private set; }

		public static float unscaledTime { get; private set; }

		public static float deltaTime { get; private set; }

		public static float unscaledDeltaTime { get; private set; }

		public static int frameCount { get; private set; }

		public static float timeScale { get; set; } = 1f;

		public static float fixedDeltaTime { get; set; } = 0.02f;

		public static float maximumDeltaTime { get; set; } = 1f / 3f;

		public static float realtimeSinceStartup
		{
			// This counts skipped time too, so after forced frames it runs ahead of the real
			// clock, unlike Unity's.
			get { return (float)(s_Clock.Elapsed.TotalSeconds + s_Skipped); }
		}

		internal static void BeginFrame(float minimumSeconds)
		{
			double now = s_Clock.Elapsed.TotalSeconds + s_Skipped;
			double elapsed = now - s_LastFrameRealtime;
			if (elapsed < minimumSeconds)
			{
				s_Skipped += minimumSeconds - elapsed;
				elapsed = minimumSeconds;
				now = s_LastFrameRealtime + minimumSeconds;
			}
			s_LastFrameRealtime = now;
			frameCount++;
			unscaledDeltaTime = (float)elapsed;
			unscaledTime += unscaledDeltaTime;
			// When minimumSeconds is above zero, maximumDeltaTime is not applied here, whereas
			// Unity always caps deltaTime by it.
			float clamped = minimumSeconds > 0f ? (float)elapsed : System.Math.Min((float)elapsed, maximumDeltaTime);
			deltaTime = clamped * timeScale;
			time += deltaTime;
		}
	}
}
