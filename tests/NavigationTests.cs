/*
 * Checks how the screen buttons move the game between states. Click runs one script line and
 * checks three things: the type of the game's state, that only the ingame menu and the expected
 * screen are not hidden, and that six screen objects are inactive. The tests chain Clicks through
 * the start screen, chapter selection, the three chapters, the lab and the impressum. Two tests
 * call controllers directly and step time with Stage.Seconds, to watch a delayed state change and
 * a screen shown while it hides.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class NavigationTests
{
    private readonly Player _app = Stage.App();

    private void Click(string line, Type state, string screen)
    {
        _app.Run(line);
        Assert.Equal(state, kgAGame.instance.state.GetType());
        // "(Clone)" is stripped from instantiated screen names. Both lists are sorted so the
        // comparison ignores order.
        string[] shown = Object.FindObjectsOfType(typeof(kgAScreenViewController)).Cast<kgAScreenViewController>()
            .Where(s => !s.isHidden()).Select(s => s.name.Replace("(Clone)", "")).OrderBy(n => n).ToArray();
        Assert.Equal(new[] { "IngameMenu", screen }.OrderBy(n => n), shown);
        // Six inactive screen objects means every screen these tests name except the two that are
        // shown.
        Assert.Equal(6, Host.objects.Count(g => g.GetComponent<kgAScreenViewController>() != null && !g.activeSelf));
    }

    [Fact]
    public void StartScreenButtonsLeadToChaptersLabAndQuit()
    {
        Click("StartScreen.clickChapterSelection", typeof(kgChapterSelectionState), "ChapterScreen");
        Click("IngameMenu.clickHome", typeof(kgStartScreenState), "StartScreen");
        Click("StartScreen.clickLab", typeof(kgLabState), "Lab");
        Click("IngameMenu.clickHome", typeof(kgStartScreenState), "StartScreen");
        // Quitting only sets Host.quitRequested, so the test can go on to assert it.
        _app.Run("StartScreen.clickQuit");
        Assert.True(Host.quitRequested);
    }

    [Fact]
    public void ChapterScreenButtonsLeadToEachChapterAndBack()
    {
        Click("StartScreen.clickChapterSelection", typeof(kgChapterSelectionState), "ChapterScreen");
        Click("ChapterScreen.clickChapterOne", typeof(kgChapterOneState), "ChapterOne");
        Click("IngameMenu.clickChapterSelection", typeof(kgChapterSelectionState), "ChapterScreen");
        Click("ChapterScreen.clickChapterTwo", typeof(kgChapterTwoState), "ChapterTwo");
        Click("IngameMenu.clickChapterSelection", typeof(kgChapterSelectionState), "ChapterScreen");
        Click("ChapterScreen.clickChapterThree", typeof(kgChapterThreeState), "ChapterThree");
        Click("IngameMenu.clickChapterSelection", typeof(kgChapterSelectionState), "ChapterScreen");
        Click("ChapterScreen.clickBack", typeof(kgStartScreenState), "StartScreen");
    }

    [Fact]
    public void NextChapterButtonsChangeTheStateOnlyAfterTheirExitBehaviour()
    {
        Click("IngameMenu.clickChapterOne", typeof(kgChapterOneState), "ChapterOne");
        Click("ChapterOne.clickNextChapter", typeof(kgChapterTwoState), "ChapterTwo");
        // This call bypasses Run and its settling, so time is stepped by hand. Stage.Seconds(0.5)
        // rounds 0.5 / Player.Frame to whole frames.
        Stage.Find<kgChapterTwo>("ChapterTwo").clickNextChapter();
        Stage.Seconds(0.5f);
        // Halfway through, the state is still chapter two while its exit behaviour runs. Only
        // after the second half second has it switched to chapter three.
        Assert.IsType<kgChapterTwoState>(kgAGame.instance.state);
        Assert.True(Stage.Find<kgChapterTwo>("ChapterTwo").bhvExitToChapThree.isBehaving);
        Stage.Seconds(0.5f);
        Assert.IsType<kgChapterThreeState>(kgAGame.instance.state);
        Click("ChapterThree.clickNextChapter", typeof(kgLabState), "Lab");
    }

    [Fact]
    public void IngameMenuAndImpressumButtonsLeadToTheirStates()
    {
        Click("IngameMenu.clickImpressum", typeof(kgImpressumState), "Impressum");
        Click("Impressum.clickChapterSelection", typeof(kgChapterSelectionState), "ChapterScreen");
        Click("IngameMenu.clickImpressum", typeof(kgImpressumState), "Impressum");
        Click("Impressum.clickLab", typeof(kgLabState), "Lab");
        Click("IngameMenu.clickChapterOne", typeof(kgChapterOneState), "ChapterOne");
        Click("IngameMenu.clickChapterTwo", typeof(kgChapterTwoState), "ChapterTwo");
        Click("IngameMenu.clickChapterThree", typeof(kgChapterThreeState), "ChapterThree");
        Click("IngameMenu.clickChapterSelection", typeof(kgChapterSelectionState), "ChapterScreen");
        Click("IngameMenu.clickLab", typeof(kgLabState), "Lab");
        Click("IngameMenu.clickHome", typeof(kgStartScreenState), "StartScreen");
        _app.Run("IngameMenu.clickQuit");
        Assert.True(Host.quitRequested);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void AScreenAskedToShowWhileItHidesEndsShown()
    {
        kgIngameMenu menu = Stage.Find<kgIngameMenu>("IngameMenu");
        // Home is clicked 0.1 s after the lab, while the screens are still changing over.
        menu.clickLab();
        Stage.Seconds(0.1f);
        menu.clickHome();
        Stage.Seconds(2f);
        // Two seconds later the start screen must be active, not hidden and fully opaque, and the
        // lab deactivated.
        Assert.True(Stage.Find<kgStartScreen>("StartScreen").gameObject.activeSelf);
        Assert.False(Stage.Find<kgStartScreen>("StartScreen").isHidden());
        Assert.False(Stage.Find<kgLab>("Lab").gameObject.activeSelf);
        Assert.Equal(1f, Stage.Find<UnityEngine.UI.Image>("StartScreen").color.a);
    }
}
