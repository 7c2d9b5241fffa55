/*
 * Boot and settings tests that share one Unity player. A module initializer subscribes to loading
 * completion before any test runs, so the first page is captured even if another test in the
 * collection triggered the boot. The settings test saves through a temporary handler and reloads
 * the property store from a fresh data folder.
 */
using System.IO;
using System.Runtime.CompilerServices;
using Lorsalio.UI;
using UnityEngine;
using Xunit;

namespace MileRa.Tests.Client
{
    /// <summary>
    /// Tests in the same xUnit collection run one after another, never in parallel, so they share
    /// the player's single boot.
    /// </summary>
    [Collection("Unity player")]
    public class BootTests
    {
        /// <summary>
        /// The page open when the process's one boot completed, whichever test started it (a player
        /// boots once; every test that boots uses a clean profile).
        /// </summary>
        static GuiPageIdentifier firstPage;

        [ModuleInitializer]
        internal static void RecordFirstPage()
        {
            // The None check keeps only the first completion's page and ignores later ones.
            EntryPoint.OnLoadingComplete += () => { if (firstPage == GuiPageIdentifier.None) firstPage = MenuSystem.Instance.CurrentlyOpenPage; };
        }

        [Fact]
        public void BootOnACleanProfileEndsOnTheLoginPage()
        {
            // A null instance means nothing has booted yet. This test then boots the player
            // itself, on an empty temporary profile.
            if (EntryPoint.Instance == null)
            {
                Application.persistentDataPath = Directory.CreateTempSubdirectory("boot").FullName;
                UnityPlayer.Scenes.LoadBootScene();
            }

            // The test waits up to the limit of 600 passed to RunUntil for the recorded page.
            Assert.True(PlayerLoop.RunUntil(() => firstPage != GuiPageIdentifier.None, 600));
            Assert.Equal(GuiPageIdentifier.s_menu_login_page, firstPage);
        }

        [Fact]
        public void SettingsComeBackAtTheNextStartAndANullStaysAbsent()
        {
            Application.persistentDataPath = Directory.CreateTempSubdirectory("settings").FullName;
            PropertyStore.SaveHandler save = properties => { properties.AddProperty("volume", 0.5f); properties.AddProperty<string>("token", null); };
            // The handler is removed right after Save so that it adds nothing to later saves in
            // the same process.
            PropertyStore.AddSaveHandler(save);
            PropertyStore.Save();
            PropertyStore.RemoveSaveHandler(save);

            var store = PropertyStore.Load();

            Assert.False(store.IsNewFile);
            Assert.Equal(0.5f, store.Properties.AsFloat("volume"));
            // A property saved with a null value reads back as not valid rather than as an empty
            // value.
            Assert.False(store.Properties.PropertyValid("token"));
        }
    }
}
