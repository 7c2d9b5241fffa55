/*
 * Tests the UI framework under a frame loop the tests drive themselves. The first tests cover a
 * binding graph built from components: two Bindable sources are summed by a MathAdd node, and a
 * SimpleBinder writes the sum into a plain field. The page tests check the dialog, menu and
 * overlay systems against page objects that RegisterPage hands to GuiPageLoader. The last test
 * covers MonoSingleton's WaitOnInstance and how it treats a second copy. The loader, the systems
 * and the singletons outlive each test, so tests close what they open and return each system to
 * its earlier state.
 */
using System.Collections;
using System.Reflection;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.UI.Binding.Nodes;
using UnityEngine;
using Xunit;

// The Unity stand-in's objects and frame loop are shared by the whole process, so no two tests
// may run frames at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MileRa.Tests.Client
{
    /// <summary>
    /// Sharing this collection name with PageSceneTests keeps xunit from running the two classes
    /// against the same Unity objects at once.
    /// </summary>
    [Collection("Unity player")]
    public class FrameworkTests
    {
        /// <summary>
        /// Two bindable int sources: Count keeps its default of 0, and WireBinding sets Bonus to
        /// 10.
        /// </summary>
        public class Counter : MonoBehaviour
        {
            public readonly Bindable<int> Count = new Bindable<int>();
            public readonly Bindable<int> Bonus = new Bindable<int>();
        }

        /// <summary>
        /// The field the binder writes through its Target; the assertions read it directly.
        /// </summary>
        public class Label : MonoBehaviour
        {
            public int Shown;
        }

        /// <summary>
        /// An empty subclass, so that only MonoSingleton's own behaviour is under test.
        /// </summary>
        public class Waker : MonoSingleton<Waker> { }

        /// <summary>
        /// Starts waiting in Awake, before any Waker exists, and sets Done only once the nested
        /// wait has finished.
        /// </summary>
        public class Waiter : MonoBehaviour
        {
            public bool Done;

            void Awake() { StartCoroutine(Wait()); }

            IEnumerator Wait()
            {
                // Yielding a started coroutine suspends Wait until WaitOnInstance has completed.
                yield return StartCoroutine(Waker.WaitOnInstance());
                Done = true;
            }
        }

        // Counter.Count + Counter.Bonus -> MathAdd -> SimpleBinder -> Label.Shown, wired while
        // inactive, as a scene's serialized references are in place before Awake.
        static (Counter, Label, SimpleBinder) WireBinding()
        {
            var go = new GameObject("binding");
            // While the object is inactive, the components added below don't wake, so every target
            // is set before any binding node starts.
            go.SetActive(false);
            var counter = go.AddComponent<Counter>();
            // Set before activation, so the first output already includes the bonus.
            counter.Bonus.Value = 10;
            var add = go.AddComponent<MathAdd>();
            // Targets are named by member name strings, which must match the fields of Counter,
            // MathAdd and Label exactly.
            add.First.SetTarget(counter, "Count");
            add.Second.SetTarget(counter, "Bonus");
            var label = go.AddComponent<Label>();
            var binder = go.AddComponent<SimpleBinder>();
            binder.Source.SetTarget(add, "Output");
            binder.Target.SetTarget(label, "Shown");
            // Activation wakes all the components together, and the binder then writes the current
            // sum, 0 + 10 = 10.
            go.SetActive(true);
            return (counter, label, binder);
        }

        [Fact]
        public void BoundSourceChangesReachTheTargetThroughABinderNode()
        {
            var (counter, label, _) = WireBinding();
            // No frame has run, so the first value arrives during activation itself.
            Assert.Equal(10, label.Shown);
            counter.Count.Value = 5;
            // 5 + 10 = 15, again with no frame run: a change reaches the label at once through
            // MathAdd.
            Assert.Equal(15, label.Shown);
        }

        [Fact]
        public void ADisabledBinderStopsWritingAndCatchesUpWhenEnabled()
        {
            var (counter, label, binder) = WireBinding();
            binder.enabled = false;
            counter.Count.Value = 5;
            // The sum is now 15, but the disabled binder has left the label at its old 10.
            Assert.Equal(10, label.Shown);
            binder.enabled = true;
            // Re-enabling writes the current sum without waiting for another source change.
            Assert.Equal(15, label.Shown);
        }

        // A page object as a GUI scene holds it: it registers itself with the boot scene's loader
        // (scene names come through the bundle registry).
        static GuiPage RegisterPage(GuiPageIdentifier id)
        {
            // Created only on first use; later tests reuse the same loader.
            if (GuiPageLoader.Instance == null) new GameObject("loader").AddComponent<GuiPageLoader>();
            if (Lorsalio.BundleRegistry.Instance == null) new GameObject("bundles").AddComponent<Lorsalio.BundleRegistry>();
            var go = new GameObject(id.ToString());
            go.SetActive(false);
            var page = go.AddComponent<GuiPage>();
            // identifier is a private field, set here by reflection while the object is inactive,
            // so the page has it when it wakes. If the name stops matching, GetField returns null
            // and SetValue throws.
            typeof(GuiPage).GetField("identifier", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, id);
            go.SetActive(true);
            // Registration completes over frames; RunUntil drives the loop until the loader
            // returns this very object, with a limit of 10.
            Assert.True(PlayerLoop.RunUntil(() => GuiPageLoader.Instance.GetLoadedPage(id) == page, 10));
            return page;
        }

        [Fact]
        public void EachPageSystemShowsARegisteredPageAndHidesItOnClose()
        {
            var id = GuiPageIdentifier.s_menu_arena_contests;
            var page = RegisterPage(id);
            int shown = 0, hidden = 0;
            page.OnShow.AddListener(() => shown++);
            page.OnHide.AddListener(() => hidden++);
            var data = new GuiPageData(id);

            // Earlier tests may leave a dialog open, so closing is checked against the page that
            // was open before rather than None.
            var dialogBefore = DialogSystem.Instance.CurrentlyOpenPage;
            DialogSystem.Instance.ShowPage(data);
            Assert.Equal(id, DialogSystem.Instance.CurrentlyOpenPage);
            DialogSystem.Instance.CloseCurrentPage();
            Assert.Equal(dialogBefore, DialogSystem.Instance.CurrentlyOpenPage);

            MenuSystem.Instance.MoveToPage(data);
            Assert.Equal(id, MenuSystem.Instance.CurrentlyOpenPage);
            MenuSystem.Instance.CloseAllPages();
            // CloseAllPages leaves the menu system with no page at all.
            Assert.Equal(GuiPageIdentifier.None, MenuSystem.Instance.CurrentlyOpenPage);

            OverlaySystem.Instance.ShowPage(data);
            Assert.True(OverlaySystem.Instance.IsOpen(id));
            OverlaySystem.Instance.HidePage(id);

            // Each system showed and hid the page once, giving 3 shows and 3 hides, and the page
            // ends closed.
            Assert.False(page.IsOpen);
            Assert.Equal(3, shown);
            Assert.Equal(3, hidden);
        }

        [Fact]
        public void AnOverlayShownTwiceWhileItLoadsAnswersBothAndOneHideClosesIt()
        {
            StandInClient.SignedIn();
            var id = GuiPageIdentifier.s_overlay_simple_resource_bar;
            // Unloading first means both ShowPage calls arrive while the page is still loading.
            GuiPageLoader.Instance.UnloadPage(id);
            int done = 0;
            OverlaySystem.Instance.ShowPage(id, () => done++);
            OverlaySystem.Instance.ShowPage(id, () => done++);
            // Both callbacks must run, even though the second request came while the first was
            // pending.
            Assert.True(StandInClient.Until(() => done == 2));
            OverlaySystem.Instance.HidePage(id);
            // A single hide closes the overlay, however many shows came before it.
            Assert.False(OverlaySystem.Instance.IsOpen(id));
        }

        [Fact]
        public void ClosingTheTopDialogShowsTheOneBelowAgain()
        {
            var below = RegisterPage(GuiPageIdentifier.s_menu_arena_contests);
            var top = RegisterPage(GuiPageIdentifier.s_menu_contested_map);
            DialogSystem.Instance.ShowPage(new GuiPageData(below.Identifier));
            DialogSystem.Instance.ShowPage(new GuiPageData(top.Identifier));
            // Showing the top dialog hides the one under it.
            Assert.False(below.IsOpen);

            DialogSystem.Instance.CloseCurrentPage();
            Assert.True(below.IsOpen);
            Assert.False(top.IsOpen);
            // Closes the remaining dialog, so the dialog system ends as it began.
            DialogSystem.Instance.CloseCurrentPage();
        }

        [Fact]
        public void ADialogShownBeforeTheSystemIsReadyAnswersItsCallerAndFreesItsButton()
        {
            var page = RegisterPage(GuiPageIdentifier.s_menu_arena_contests);
            var button = new GameObject("button").AddComponent<UnityEngine.UI.Button>();
            GuiPage loaded = null;
            // While the system is not ready, ShowPage holds the request, its button and its
            // callback.
            DialogSystem.Instance.SetReady(false);
            DialogSystem.Instance.ShowPage(new GuiPageData(page.Identifier), button, p => loaded = p);
            DialogSystem.Instance.SetReady(true);
            // No frame runs in between, so the held request is served inside SetReady(true).
            Assert.Same(page, loaded);
            // Once the held show has been served, the button must be interactable again.
            Assert.True(button.interactable);
            Assert.True(page.IsOpen);
            DialogSystem.Instance.CloseCurrentPage();
        }

        [Fact]
        public void WaitOnInstanceEndsOnceTheSingletonWakes()
        {
            var waiter = new GameObject("waiter").AddComponent<Waiter>();
            // No Waker exists during these frames, so the wait cannot end.
            PlayerLoop.RunFrames(3);
            Assert.False(waiter.Done);

            var first = new GameObject("waker").AddComponent<Waker>();
            // Two frames give WaitOnInstance and then the outer coroutine time to resume.
            PlayerLoop.RunFrames(2);
            Assert.True(waiter.Done);

            // A second copy is removed and the first stays the instance.
            var second = new GameObject("waker 2").AddComponent<Waker>();
            PlayerLoop.RunFrame();
            Assert.Same(first, Waker.Instance);
            // Unity's == reports a destroyed object as null, so this checks the copy was
            // destroyed, not that the reference is null.
            Assert.True(second == null);
        }
    }
}
