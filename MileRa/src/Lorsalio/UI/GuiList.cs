using System;
using UnityEngine;
using UnityEngine.UI;

using Lorsalio;

namespace Lorsalio.UI
{
	/// <summary>
	/// Container class for gui management. Handles conversion between identifiers and names
	/// 
	/// Note, the Gui Identifier Mapper must have been generated and compiled by coders
	/// for this to work properly.
	/// </summary>
	public class GuiList
	{
		/// <summary>
		/// Indexed by the PageType value, so the order of these rows must match the Menu, Dialog,
		/// Overlay order of the enum.
		/// </summary>
		private static readonly string[][] PageScenePaths =
			new string[][]
				{
				/* Menu Scenes */    new string[] { "Assets/4X Assets/Scenes/Gui Pages/Scenes In App/", "Assets/4X Assets/Scenes/Gui Pages/Menu Scenes/" },
				/* Dialog Scenes */  new string[] { "Assets/4X Assets/Scenes/Gui Pages/Dialog Scenes/" },
				/* Overlay Scenes */ new string[] { "Assets/4X Assets/Scenes/Gui Pages/Overlay Scenes/" },
				};

		public static string GetSceneName(string pageName, PageType pageType)
		{
			return GetSceneName(pageName, pageType, false);
		}

	 	public static string GetSceneName(string pageName, PageType pageType, bool includeSuffix)
	 	{
	 		/* s_{0}_{1} -- PageType, PageName */
			string sceneName = "s_" + pageType.ToString().ToLower() + "_" + pageName;
			if(includeSuffix)
				sceneName += ".unity";
	 		return sceneName;
	 	}

		public static string[] GetSceneFolders(PageType pageType)
		{
			return PageScenePaths[(int)pageType];
		}

		public static GuiPageIdentifier SceneNameToIdentifier(string sceneName)
		{
			// Identifiers are the CRC of the scene name, so renaming a scene changes its
			// identifier.
			return (GuiPageIdentifier)(Utils.CRCUtils.GenerateInt(sceneName));
		}

		public static string IdentifierToSceneName(GuiPageIdentifier id)
		{
			SceneIdentifierMapper mapper = BundleRegistry.LoadAsset<SceneIdentifierMapper>(SceneIdentifierMapper.AssetCRC, true);

			if(mapper != null)
			{
				return mapper.GetSceneName(id);
			}

			// Falls back to the enum name when the mapper asset cannot be loaded.
			return id.ToString();
		}

		public static PageType SceneNameToPageType(string sceneName)
		{
			// /* s_{0}_{1} -- PageType, PageName */
			if(sceneName.Contains("s_menu_"))
			{
				return PageType.Menu;
			}
			if(sceneName.Contains("s_dialog_"))
			{
				return PageType.Dialog;
			}
			if(sceneName.Contains("s_overlay_"))
			{
				return PageType.Overlay;
			}

			// Names with none of the three prefixes throw instead of defaulting.
			throw new System.Exception("Invalid page type for " + sceneName);
		}
	}
}
