// Stands in for the scene files of the Unity project, which are not in the repository: when the
// game loads a scene, the objects that scene holds are built here, their serialized fields filled
// as a scene would fill them, and then woken.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.Utils;
using MileRa;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityPlayer
{
	public static class Scenes
	{
		/// <summary>
		/// The systems of s_common, in the order they wake: GameSequence and the chat state build on
		/// GameServer4X's connection. The server states (every ServerStateBase) follow them.
		/// SupportedDevices comes with FeatureSupport, which requires it on its object.
		/// </summary>
		static readonly Type[] CommonSystems =
		{
			typeof(ServerURL), typeof(AuthenticationManager), typeof(WorldServerManager), typeof(RegistrationServer), typeof(PasswordResetServer),
			typeof(GameServer4X), typeof(GameSequence), typeof(ChatState), typeof(ServerTime),
			typeof(BundleRegistry), typeof(GameDefinitions), typeof(FeatureSupport),
			typeof(ErrorHandler), typeof(FTUEManager), typeof(InterstitialManager), typeof(TeleportState),
			typeof(AudioManager), typeof(MusicManager), typeof(GraphicsSettingManager),
		};

		/// <summary>
		/// The GUI systems of s_gui. MenuSystem, DialogSystem and OverlaySystem are plain objects the
		/// game creates itself; MenuSystemView follows the menu system. EmojiManager is internal to
		/// the game, so it is found by name.
		/// </summary>
		static readonly Type[] GuiSystems =
		{
			typeof(GuiPageLoader), typeof(GlobalSpinner), typeof(GUILockout), typeof(MenuSystemView),
			typeof(AndroidBackManager), typeof(UIElementRepository), typeof(GestureMonitor), typeof(GuiPage).Assembly.GetType("Lorsalio.UI.EmojiManager"),
		};

		/// <summary>
		/// Settings the scenes give their objects where the type's default would not do: the first
		/// connection opens the player's city; the landing page's server button is a UI ConnectToServer
		/// and its list sits in a scroll view.
		/// </summary>
		static readonly Dictionary<Type, Action<Component>> SceneSettings = new Dictionary<Type, Action<Component>>
		{
			{ typeof(GameSequence), c => SetField(c, "initialPlayerConnectionPage", GuiPageIdentifier.s_menu_city_map) },
			{ typeof(LandingPage), c => ServerList(c) },
		};

		/// <summary>
		/// The player's start: scene loads are built here from now on, and the first scene of the
		/// build, s_boot, is loaded.
		/// </summary>
		public static void LoadBootScene()
		{
			SceneManager.sceneLoading -= OnSceneLoading;
			SceneManager.sceneLoading += OnSceneLoading;
			SceneManager.LoadScene("s_boot");
		}

		static void OnSceneLoading(Scene scene, LoadSceneMode mode)
		{
			Build(scene.name);
		}

		/// <summary>
		/// Builds the named scene's objects. Called while that scene is the one being loaded, so
		/// the objects belong to it.
		/// </summary>
		static void Build(string sceneName)
		{
			var roots = new List<GameObject>();
			switch (sceneName)
			{
				case "s_boot":
					var entryPoint = CreateInactive("EntryPoint", typeof(EntryPoint), null, roots);
					CreateInactive("BootUI", typeof(BootUI), entryPoint.transform, null);
					break;
				case "s_common":
					foreach (var type in CommonSystems.Concat(ServerStates()))
						CreateInactive(type.Name, type, null, roots);
					break;
				case "s_gui":
					foreach (var type in GuiSystems)
						CreateInactive(type.Name, type, null, roots);
					break;
				default:
					// The build holds a scene for each GUI page identifier and no other.
					if (sceneName == GuiPageIdentifier.None.ToString() || !Enum.IsDefined(typeof(GuiPageIdentifier), sceneName))
					{
						Debug.LogError(string.Format("Scene '{0}' couldn't be loaded because it has not been added to the build settings", sceneName));
						return;
					}
					BuildGuiPage(sceneName, roots);
					break;
			}

			Debug.Log(string.Format("[Player] scene {0}: {1}", sceneName, string.Join(", ", roots.Select(r => r.name))));
			foreach (var root in roots)
				root.SetActive(true);
		}

		/// <summary>
		/// A GUI page scene holds the page object (GuiPage with its identifier and type taken from the
		/// scene name) and, in a child the page activates when shown, the page's own component.
		/// </summary>
		static void BuildGuiPage(string sceneName, List<GameObject> roots)
		{
			var page = (GuiPage)CreateInactive(sceneName, typeof(GuiPage), null, roots).GetComponent<GuiPage>();
			SetField(page, "identifier", GuiList.SceneNameToIdentifier(sceneName));
			SetField(page, "pageType", GuiList.SceneNameToPageType(sceneName));

			var pageComponent = FindPageComponent(sceneName);
			if (pageComponent != null)
			{
				var content = CreateInactive(pageComponent.Name, pageComponent, page.transform, null);
				page.ObjectsToActivate.Add(content);
			}
		}

		/// <summary>
		/// s_menu_login_page holds LoginPage, s_dialog_general_info GeneralInfoDialog: the name after
		/// the page-type prefix, in Pascal case, with or without a Page/Dialog/Overlay/Menu suffix.
		/// </summary>
		static Type FindPageComponent(string sceneName)
		{
			string pageType = GuiList.SceneNameToPageType(sceneName).ToString().ToLower();
			string pageName = sceneName.Substring(("s_" + pageType + "_").Length);
			string pascal = string.Concat(pageName.Split('_').Select(w => w.Length == 0 ? w : char.ToUpper(w[0]) + w.Substring(1)));

			var candidates = new[] { pascal, pascal + "Page", pascal + "Dialog", pascal + "Overlay", pascal + "Menu" };
			var types = typeof(GuiPage).Assembly.GetTypes().Where(t => typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract);
			return candidates.Select(name => types.FirstOrDefault(t => t.Name == name)).FirstOrDefault(t => t != null);
		}

		static IEnumerable<Type> ServerStates()
		{
			return typeof(GameServer4X).Assembly.GetTypes().Where(t => !t.IsAbstract && IsServerState(t.BaseType)).OrderBy(t => t.Name);
		}

		static bool IsServerState(Type type)
		{
			return type != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ServerStateBase<>);
		}

		/// <summary>
		/// The object is built inactive, so its component wakes only after its fields are filled.
		/// </summary>
		static GameObject CreateInactive(string name, Type componentType, Transform parent, List<GameObject> roots)
		{
			var gameObject = new GameObject(name);
			if (parent != null)
				gameObject.transform.SetParent(parent, false);
			gameObject.SetActive(false);
			var component = gameObject.AddComponent(componentType);
			FillSerializedFields(component);
			Action<Component> settings;
			if (SceneSettings.TryGetValue(componentType, out settings))
				settings(component);
			if (roots != null)
				roots.Add(gameObject);
			return gameObject;
		}

		/// <summary>
		/// What the scene would hold: Unity objects get blank objects of their declared type
		/// (components on a child object), arrays and lists of them start empty. Fields of the game's
		/// own component types stay unset.
		/// </summary>
		static void FillSerializedFields(Component component)
		{
			var unity = typeof(MonoBehaviour).Assembly;
			for (var type = component.GetType(); type != null && type.Assembly != unity; type = type.BaseType)
			{
				foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), false) || (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null))
						continue;
					if (field.GetValue(component) != null)
						continue;

					var fieldType = field.FieldType;
					if (fieldType.IsArray && IsUnityObject(fieldType.GetElementType()))
						field.SetValue(component, Array.CreateInstance(fieldType.GetElementType(), 0));
					else if (fieldType.IsGenericType && fieldType.GetGenericTypeDefinition() == typeof(List<>) && IsUnityObject(fieldType.GetGenericArguments()[0]))
						field.SetValue(component, Activator.CreateInstance(fieldType));
					else if (IsUnityObject(fieldType) && fieldType.Assembly != component.GetType().Assembly && !fieldType.IsAbstract)
						field.SetValue(component, BlankObject(fieldType, field.Name, component.transform));
				}
			}
		}

		static bool IsUnityObject(Type type)
		{
			return typeof(UnityEngine.Object).IsAssignableFrom(type);
		}

		static UnityEngine.Object BlankObject(Type type, string name, Transform parent)
		{
			if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				var gameObject = new GameObject(name);
				gameObject.transform.SetParent(parent, false);
				return type == typeof(GameObject) ? (UnityEngine.Object)gameObject : gameObject.AddComponent(type);
			}
			if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
				return null;
			var asset = (UnityEngine.Object)Activator.CreateInstance(type, true);
			asset.name = name;
			return asset;
		}

		static void ServerList(Component landingPage)
		{
			var button = GetField<GameObject>(landingPage, "m_serverButtonPrefab");
			button.AddComponent<RectTransform>();
			FillSerializedFields(button.AddComponent<ConnectToServer>());

			var content = GetField<RectTransform>(landingPage, "m_scrollContentParent");
			var scrollView = new GameObject("Scroll View");
			scrollView.transform.SetParent(landingPage.transform, false);
			content.SetParent(scrollView.transform, false);
			scrollView.AddComponent<ScrollRect>().content = content;
		}

		static T GetField<T>(object target, string fieldName)
		{
			return (T)target.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
		}

		static void SetField(object target, string fieldName, object value)
		{
			target.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
		}
	}
}
