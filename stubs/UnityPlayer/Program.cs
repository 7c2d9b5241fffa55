// Stands in for the Unity player: it loads the first scene of the build (s_boot) and runs frames,
// at the application's target frame rate, until the application quits.
using UnityEngine;

namespace UnityPlayer
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			Scenes.LoadBootScene();

			// Each frame keeps to the application's target frame rate.
			while (!Application.isQuitRequested)
			{
				PlayerLoop.RunFrame();
			}
			PlayerLoop.SendApplicationQuit();
		}
	}
}
