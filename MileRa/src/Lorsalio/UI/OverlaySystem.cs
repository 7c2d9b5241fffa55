using System.Collections.Generic;

namespace Lorsalio.UI
{
  /// <summary>
  /// Single shared instance that tracks which overlay pages are open and which are suppressed; the
  /// private constructor keeps callers on Instance.
  /// </summary>
  public sealed class OverlaySystem
  {
    private OverlaySystem() { }

    public static readonly OverlaySystem Instance = new OverlaySystem();

    List<GuiPageIdentifier> openPages = new List<GuiPageIdentifier>();
    List<GuiPageIdentifier> suppressedPages = new List<GuiPageIdentifier>();

    public List<GuiPageIdentifier> OpenPages => openPages;

    /// <summary>
    /// If a page is not in the list but is open, closes it.
    /// If a page is in the list but not open, opens it.
    /// </summary>
    /// <param name="pages"></param>
    public void ShowOnlyPages(List<GuiPageIdentifier> pages)
    {
      // Pages to close are collected first because HidePage removes from openPages, and removing
      // during the scan would skip entries.
      var toClose = new List<GuiPageIdentifier>();
      // Close things not in the list
      for (int i = 0;i < openPages.Count;i++)
      {
        if (!pages.Contains(openPages[i]))
          toClose.Add(openPages[i]);
      }
      // Close them
      for (int i = 0;i < toClose.Count;i++)
      {
        HidePage(toClose[i]);
      }

      // Open what needs opening
      for (int i = 0;i < pages.Count;i++)
      {
        // Pages already open are not reloaded; ShowPage resets them with null parameters instead.
        ShowPage(pages[i]);
      }
    }

    public void ShowPage(GuiPageData pageData, System.Action whenDone = null) => ShowPage(pageData.identifier, pageData.parameters, whenDone);

    public void ShowPage(GuiPageIdentifier identifier, System.Action whenDone = null) => ShowPage(identifier, null, whenDone);

    ///<summary>Shows a GUI Page on the Overlay system</summary>
    public void ShowPage(GuiPageIdentifier identifier, GuiPageParameters parameters, System.Action whenDone = null)
    {
      // Sanity check
      HLAssert.True(identifier != GuiPageIdentifier.None, "Cannot show None");

      // Sanity check:
      // Can't show if pages are suppressed
      if (suppressedPages.Contains(identifier))
        return;

      // Let's only load if the pages are not already loaded
      if (!IsOpen(identifier))
      {
        // openPages is only updated inside the load callback, so IsOpen stays false until loading
        // completes and a second ShowPage before then starts another load.
        GuiPageLoader.Instance.LoadPage(identifier, (page, alreadyLoaded) =>
        {
          if (!openPages.Contains(identifier))
            openPages.Add(identifier);
          page.Show(parameters);
          whenDone?.Invoke();
        });
      }
      else // Reopen
      {
        // Reopening an open page resets it with the new parameters rather than hiding and showing
        // it again.
        var page = GuiPageLoader.Instance.GetLoadedPage(identifier);
        page.Reset(parameters);
        whenDone?.Invoke();
      }
    }

    /// <summary>
    /// Will hide a given page, as long as it is already open.
    /// </summary>
    public void HidePage(GuiPage page)
    {
      if (page == null)
        return;
      // Pages that were never opened are left alone, so hiding a page twice is harmless.
      if (IsOpen(page.Identifier))
      {
        page.Hide();
        openPages.Remove(page.Identifier);
      }
    }

    public void HidePage(GuiPageIdentifier identifier) => HidePage(GuiPageLoader.Instance.GetLoadedPage(identifier));

    public void HideAllPages()
    {
      // Every open page is assumed to still be loaded; GetLoadedPage is used without a null check
      // here, unlike HidePage.
      for (int i = 0; i < openPages.Count; i++)
      {
        var pageMetaData = GuiPageLoader.Instance.GetLoadedPage(openPages[i]);
        pageMetaData.Hide();
      }
      openPages.Clear();
    }

    ///<summary>Returns true if a given page is open (not necessarily shown, but open), false otherwise.</summary>
    public bool IsOpen(GuiPageIdentifier identifier) => openPages.Contains(identifier);

    /// <summary>
    /// Open pages are hidden first, then the identifier is recorded once, so ShowPage ignores it
    /// until it is unsuppressed.
    /// </summary>
    public void SuppressPages(List<GuiPageIdentifier> pagesToSuppress)
    {
      for (int i = 0; i < pagesToSuppress.Count; i++)
      {
        if (IsOpen(pagesToSuppress[i]))
          HidePage(pagesToSuppress[i]);

        if (!suppressedPages.Contains(pagesToSuppress[i]))
          suppressedPages.Add(pagesToSuppress[i]);
      }
    }

    public void UnsuppressPages() => suppressedPages.Clear();

    ///<summary>Disables suppression of a specific page</summary>
    public void UnsuppressPages(GuiPageIdentifier page)
    {
      if (suppressedPages.Contains(page))
        suppressedPages.Remove(page);
    }

    public void UnsuppressPages(List<GuiPageIdentifier> pages)
    {
      for (int i = 0; i < pages.Count; i++)
        UnsuppressPages(pages[i]);
    }

    ///<summary>Determines if the back button can be used based on the open pages.</summary>
    public bool CanUseBackButton()
    {
      // The back button stays allowed with no pages open; any single open page that prohibits it
      // blocks it.
      var result = true;
      for (int i = 0; i < openPages.Count; i++)
        result &= !GuiPageLoader.Instance.ShouldProhibitBackButtonUse(openPages[i]);
      return result;
    }
  }
}
