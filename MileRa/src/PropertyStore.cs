using System.IO;
using UnityEngine;

/// <summary>
/// The player's local settings, kept as one PropertyList in a file under
/// Application.persistentDataPath. Owners register a save handler that writes their values into
/// the list and a load handler that reads them back.
/// </summary>
public class PropertyStore
{
	public delegate void SaveHandler(PropertyList properties);
	public delegate void LoadHandler(PropertyList properties, bool isNewFile);

	static SaveHandler s_saveHandlers;
	static LoadHandler s_loadHandlers;

	/// <summary>
	/// The store read by the last Load; null until then.
	/// </summary>
	static PropertyStore s_current;

	public PropertyList Properties { get; private set; }

	/// <summary>
	/// True when there was no file to read, e.g. on the first launch.
	/// </summary>
	public bool IsNewFile { get; private set; }

	public static string FilePath
	{
		get { return string.Format("{0}/{1}", Application.persistentDataPath, "Properties"); }
	}

	/// <summary>
	/// Reads the file and hands the list to every registered load handler.
	/// </summary>
	public static PropertyStore Load()
	{
		var store = new PropertyStore();
		store.IsNewFile = !File.Exists(FilePath);
		store.Properties = store.IsNewFile ? new PropertyList() : PropertyList.FromJson(File.ReadAllText(FilePath));
		s_current = store;

		if (s_loadHandlers != null)
		{
			s_loadHandlers(store.Properties, store.IsNewFile);
		}
		return store;
	}

	/// <summary>
	/// Every save handler writes into the loaded list, so values of owners that are not registered
	/// now are kept, and the list is written to the file.
	/// </summary>
	public static void Save()
	{
		if (s_current == null)
		{
			Load();
		}

		if (s_saveHandlers != null)
		{
			s_saveHandlers(s_current.Properties);
		}
		File.WriteAllText(FilePath, s_current.Properties.ToJson());
	}

	public static void AddSaveHandler(SaveHandler handler)
	{
		s_saveHandlers += handler;
	}

	public static void RemoveSaveHandler(SaveHandler handler)
	{
		s_saveHandlers -= handler;
	}

	/// <summary>
	/// With loadNow (the default) the handler is also called at once when the store has already
	/// been loaded, so an owner created after Load, as every s_common state is, still gets its values.
	/// </summary>
	public static void AddLoadHandler(LoadHandler handler, bool loadNow = true)
	{
		s_loadHandlers += handler;

		if (loadNow && s_current != null)
		{
			handler(s_current.Properties, s_current.IsNewFile);
		}
	}

	public static void RemoveLoadHandler(LoadHandler handler)
	{
		s_loadHandlers -= handler;
	}
}
