/*
 * Builds an on-screen debug menu tree from buttons registered in one static list. Each button
 * belongs to a "/"-separated menu path, and submenus are themselves buttons whose callback calls
 * ShowMenu. ShowMenu filters that list into the buttons drawn for one path, and OnGUI draws them
 * in a GUILayout area while the menu is shown. Swipes reported by GestureMonitor open and close
 * the menu, and the button lists are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using Lorsalio;
using Lorsalio.Utils;

public class DebugMenu : MonoSingleton<DebugMenu>
{
    private class DebugButton
    {
        public DebugButton( string _menuPath, TextCallback _name, UnityAction _callback )
        {
            menuPath = _menuPath;
            buttonName = _name;
            callback = _callback;
        }
        public string menuPath;
        public TextCallback buttonName;
        public UnityAction callback;

        /// <summary>
        /// For a menu entry this equals the path of the submenu it opens; the name delegate is
        /// called on each read, so the path follows the current text.
        /// </summary>
        public string FullPath { 
            get
            {
                return menuPath + "/" + buttonName();
            }
        }
    }
		
    public delegate string TextCallback();

    [SerializeField]
    private Transform MenuPanelTransform = null;
    [SerializeField]
    public float m_borderWidth = 10;
    [SerializeField]
    public float m_width = 130;
    private bool m_shown = false;
    private GUIStyle largerFontButton;
    [SerializeField]
    GameObject m_debugMenuRoot;

    static List<DebugButton> s_allButtons = new List<DebugButton>();
    static List<DebugButton> s_buttonsToDraw = null;

    static string s_currentMenuPath = null;
		
    public static void AddButton( string menuPath, string buttonText, UnityAction callback )
    {
        AddButton( menuPath, delegate() { return buttonText; }, callback );
    }

    public static void AddButton( string menuPath, TextCallback buttonTextCallback, UnityAction callback )
    {
        DebugButton newDisplayButton = new DebugButton(menuPath, buttonTextCallback, callback);
        string buttonText = buttonTextCallback();

        // Duplicates are matched by path plus the existing buttons' current text; a match keeps
        // its own name delegate and only takes the new callback.
        DebugButton doesButtonExist = s_allButtons.Find( (btn) => btn.menuPath == menuPath && btn.buttonName() == buttonText );
			
        if ( doesButtonExist == null )
        {
            s_allButtons.Add( newDisplayButton );

            if ( menuPath.Equals(s_currentMenuPath) )
            {
                s_buttonsToDraw.Add( newDisplayButton );
            }
        }
        else
        {
            doesButtonExist.callback = callback;
        }
			
        // Ensures the parent chain exists: if no button's FullPath equals menuPath, AddMenu adds
        // one to the parent menu, which calls back here and climbs until the path is empty. This
        // relies on SplitPathAndName undoing FullPath's "/" join.
        if ( !string.IsNullOrEmpty(menuPath) )
        {
            DebugButton backBtn = s_allButtons.Find( (btn) => btn.FullPath == menuPath );
            if ( backBtn == null)
            {
                AddMenu( menuPath );
            }
        }
    }

    public static void RemoveButton( string menuPath, string buttonText )
    {
        DebugButton doesButtonExist = s_allButtons.Find( (btn) => btn.menuPath == menuPath && btn.buttonName() == buttonText );

        if ( doesButtonExist != null )
        {
            s_allButtons.Remove( doesButtonExist );

            if ( menuPath.Equals(s_currentMenuPath) )
            {
                s_buttonsToDraw.Remove( doesButtonExist );
            }
        }
    }

    public static void AddMenu( string menuPath )
    {
        string parentPath;
        string newMenuPath = null;

        ResourceUtils.SplitPathAndName( menuPath, out parentPath, out newMenuPath );

        AddButton( parentPath, newMenuPath, GetMenuCallback(menuPath) );
    }

    public static void ShowMenu( string fullMenuPath )
    {
        string parentMenuPath;
        string myMenuName = null;
        ResourceUtils.SplitPathAndName( fullMenuPath, out parentMenuPath, out myMenuName );
        s_currentMenuPath = fullMenuPath;

        s_buttonsToDraw = s_allButtons.Where(btn => btn.menuPath == fullMenuPath).ToList();

        //if this is not the top level menu, add a Back button
        if ( !string.IsNullOrEmpty(myMenuName) )
        {
            string backParentPath; 
            string backMenuName = null; 
            ResourceUtils.SplitPathAndName( parentMenuPath, out backParentPath, out backMenuName );

            // The Back entry lives only in the draw list, not in s_allButtons, and opens the
            // parent path; inserting at index 0 puts it first.
            s_buttonsToDraw.Insert(0, new DebugButton(fullMenuPath, delegate() { return "Back"; }, GetMenuCallback(parentMenuPath)));
        }
        else
        {
            // At the top level the first entry closes the menu instead of going back.
            s_buttonsToDraw.Insert(0, new DebugButton(string.Empty, delegate() { return "Close"; }, delegate() { MonoSingleton<DebugMenu>.Instance.ToggleMenu(); }));
        }
    }

    public static UnityAction GetMenuCallback( string fullMenuPath )
    {
        // The closure captures the path, so the button reopens that exact menu when clicked.
        return delegate() { ShowMenu( fullMenuPath ); };
    }

    public void ToggleMenu()
    {
        m_shown = !m_shown;
    }

    void Start()
    {
        GestureMonitor.SwipeHandlers += OnSwipe;
        GestureMonitor.ReleaseHandlers += OnRelease;
    }

    void OnGUI()
    {
        // GUIStyle is a reference type, so these settings change the current skin's button style
        // itself, not a copy.
        largerFontButton = GUI.skin.button;
        largerFontButton.fontSize = 18;
        largerFontButton.wordWrap = true;

        if ( m_debugMenuRoot != null )
            m_debugMenuRoot.SetActive( m_shown );

        if ( m_shown )
        {
            // The first show, with nothing drawn yet, opens the top-level menu.
            if ( s_buttonsToDraw == null )
                ShowMenu( string.Empty );

            // Shifts the menu right by MenuPanelTransform's position x when that panel is
            // assigned.
            float menuXOffset = m_borderWidth + (MenuPanelTransform != null ? MenuPanelTransform.position.x : 0f);

            GUILayout.BeginArea( new Rect( menuXOffset, m_borderWidth, m_width, Screen.height - m_borderWidth ) );
            // Indexing re-reads s_buttonsToDraw on each pass, so a callback that calls ShowMenu
            // can swap the list mid-loop without an enumeration error.
            for (int i = 0; i < s_buttonsToDraw.Count; i++)
            {
                if ( GUILayout.Button( s_buttonsToDraw[i].buttonName(), largerFontButton, GUILayout.Height(55) ) )
                    s_buttonsToDraw[i].callback();
            }
            GUILayout.EndArea();
        }
    }

    void OnSwipe( GestureMonitor.SwipeDirection direction, Vector2 start, Vector2 end, bool isOverUIElement )
    {
        // Opens only on a rightward swipe whose start x is below 30.
        if ( direction == GestureMonitor.SwipeDirection.Right && start.x < 30 )
        {
            m_shown = true;
        }
    }

    void OnRelease( Vector2 displacement, Vector2 position, bool isOverUIElement )
    {
        // Closes on any release whose x is below 5.
        if ( position.x < 5 )
        {
            m_shown = false;
        }
    }
}
