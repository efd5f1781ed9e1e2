/*
 * Starts the app in a fresh folder and checks where it settles: the start-screen state, the intro
 * removed, the preloader hidden, only two screen views active, German as the language, one game
 * log, the logger config and no logged errors.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class StartTests
{
    [Fact]
    public void TheAppStartsFromItsIntroToTheStartScreen()
    {
        string folder = Stage.Fresh();
        Stage.App(folder);

        Assert.IsType<kgStartScreenState>(kgAGame.instance.state);
        Assert.Null(Stage.Find<kgIntroPlayer>("Intro"));
        Assert.True(((kgGrundwasserApp)kgAGame.instance).preloader.isHidden());
        // FindObjectsOfType skips inactive objects, so this lists only the visible screens;
        // sorting by name keeps the comparison independent of scene order.
        string[] shown = Object.FindObjectsOfType(typeof(kgAScreenViewController)).Select(s => s.name).OrderBy(n => n).ToArray();
        Assert.Equal(new[] { "IngameMenu(Clone)", "StartScreen(Clone)" }, shown);
        Assert.Equal(9, Host.objects.Count(g => g.transform.parent == null && g.name.EndsWith("(Clone)")));
        // Every other screen controller must be inactive, so these two are the only screens shown.
        Assert.All(Host.objects.Select(g => g.GetComponent<kgAScreenViewController>()).Where(s => s != null && !shown.Contains(s.name)),
            s => Assert.False(s.gameObject.activeSelf));
        Assert.Equal("GRUNDWASSER", Stage.Find<Text>("chap_0_headline").text);
        Assert.Equal("deu", PlayerPrefs.GetString("language"));
        Assert.Single(Directory.GetFiles(Path.Combine(folder, "Data", "logs"), "gamelog_*.log"));
        Assert.Equal(new[] { "logLevel=1", "logTag=ALL" }, File.ReadAllLines(Path.Combine(folder, "Data", "StreamingAssets", "config", "logger.cfg")));
        Assert.Empty(Host.errors);
    }
}
