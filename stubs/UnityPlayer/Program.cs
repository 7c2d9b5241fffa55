// Stands in for the Unity player: it loads the first scene of the build (s_boot) and runs frames,
// at the application's target frame rate, until the application quits.
using System.Diagnostics;
using System.Threading;
using UnityEngine;

namespace UnityPlayer
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			Scenes.LoadBootScene();

			var frameClock = new Stopwatch();
			while (!Application.isQuitRequested)
			{
				frameClock.Restart();
				PlayerLoop.RunFrame();

				if (Application.targetFrameRate > 0)
				{
					int remaining = 1000 / Application.targetFrameRate - (int)frameClock.ElapsedMilliseconds;
					if (remaining > 0)
						Thread.Sleep(remaining);
				}
			}
			PlayerLoop.SendApplicationQuit();
		}
	}
}
