using System.IO;
using Lorsalio.UI;
using UnityEngine;
using Xunit;

namespace MileRa.Tests.Client
{
    public class BootTests
    {
        [Fact]
        public void BootOnACleanProfileEndsOnTheLoginPage()
        {
            Application.persistentDataPath = Directory.CreateTempSubdirectory("boot").FullName;
            bool loadingComplete = false;
            EntryPoint.OnLoadingComplete += () => loadingComplete = true;

            UnityPlayer.Scenes.LoadBootScene();

            Assert.True(PlayerLoop.RunUntil(() => loadingComplete, 600));
            Assert.Equal(GuiPageIdentifier.s_menu_login_page, MenuSystem.Instance.CurrentlyOpenPage);
        }
    }
}
