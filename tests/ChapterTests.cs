/*
 * Drives the running app with named command strings through Player.Run, then reads back scene
 * objects found by Stage.Find to check the chapter one layer model and the chapter three
 * water-level model. Each test first opens its chapter from the in-game menu and then sets model
 * values. It then checks the model entity, transform positions, the mesh and which panels are
 * visible. xUnit builds a new class instance for each test, so _app is fetched again every time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ChapterTests
{
    private readonly Player _app = Stage.App();

    /// <summary>
    /// A panel counts as shown exactly when its kgPanelVC says it is not hidden, and every
    /// visibility check in this class goes through this helper.
    /// </summary>
    private static bool Shown(string panel) { return !Stage.Find<kgPanelVC>(panel).isHidden(); }

    /// <summary>
    /// Each row gives the river level, the ground level, the expected water state and flood flag,
    /// and the one panel expected to be visible, where null means none of the four.
    /// </summary>
    [Theory]
    [InlineData(0f, 0.3f, kgEWasserspiegelState.DROUGHT, false, "PanelTrockenheit")]
    [InlineData(0.5f, 0.8f, kgEWasserspiegelState.GAININGSTREAM, false, "PanelExfiltration")]
    [InlineData(0.5f, 0.7f, kgEWasserspiegelState.BANKSTORAGE, false, "PanelInfiltration")]
    [InlineData(0.5f, 0.5f, kgEWasserspiegelState.LOSINGSTREAM, false, "PanelInfiltration")]
    [InlineData(0f, 0.4f, kgEWasserspiegelState.DRYRIVER, false, null)]
    [InlineData(0.5f, 0.2f, kgEWasserspiegelState.DISCONNECTEDSTREAM, false, "PanelInfiltration")]
    [InlineData(0.8f, 1f, kgEWasserspiegelState.GAININGSTREAM, true, "PanelHochwasser")]
    public void ChapterThreeDecidesTheWaterStateAndShowsItsPanel(float river, float ground, kgEWasserspiegelState state, bool flood, string panel)
    {
        _app.Run("IngameMenu.clickChapterThree");
        // Invariant culture keeps a decimal point in the command, so 0.5 is sent as 0.5 and not as
        // 0,5 on locales that use a comma.
        _app.Run("Wasserspiegel.flusswasserspiegel " + river.ToString(System.Globalization.CultureInfo.InvariantCulture));
        _app.Run("Wasserspiegel.grundwasserspiegel " + ground.ToString(System.Globalization.CultureInfo.InvariantCulture));

        kgWasserspiegelmodelWasserhoeheVC vc = Stage.Find<kgWasserspiegelmodelWasserhoeheVC>("Wasserspiegel");
        Assert.Equal(state, vc.entity.wasserspiegelState);
        Assert.Equal(flood, vc.entity.flood);
        // River surface y is four times its level, and ground y is ten times its level minus six;
        // for the flood row, 0.8 gives 3.2 and 1 gives 4, checked to four decimals.
        Assert.Equal(4 * river, vc.flusswasser.localPosition.y, 4);
        Assert.Equal(-6 + 10 * ground, vc.grundwasser.localPosition.y, 4);
        // Only the three connected states pin the right follower to the river's world y; the
        // others expect ground y plus anziehDistanz, so ground 0.3 gives -3 plus that distance,
        // checked to one decimal.
        bool connected = state == kgEWasserspiegelState.GAININGSTREAM || state == kgEWasserspiegelState.BANKSTORAGE || state == kgEWasserspiegelState.LOSINGSTREAM;
        float followerY = connected ? vc.flusswasser.position.y : vc.grundwasser.localPosition.y + vc.anziehDistanz;
        Assert.Equal(followerY, vc.flussFollowerRight.localPosition.y, 1);
        // The left river follower mirrors the right one in x, and the left ground follower sits at
        // the ground's y.
        Assert.Equal(-vc.flussFollowerRight.localPosition.x, vc.flussFollowerLeft.localPosition.x, 4);
        Assert.Equal(vc.grundwasser.localPosition.y, vc.grundwasserFollowerLeft.localPosition.y, 4);
        // The mesh must hold 48 triangles, which is 144 indices, whatever the levels.
        Assert.Equal(48 * 3, vc.meshFilter.mesh.triangles.Length);
        // Exactly the expected panel must be visible, so the DRYRIVER row expects all four to be
        // hidden.
        foreach (string p in new[] { "PanelTrockenheit", "PanelExfiltration", "PanelInfiltration", "PanelHochwasser" })
            Assert.Equal(p == panel, Shown(p));
        // The info container shows only for a gaining stream without flood, so the 0.5/0.8 row
        // shows it and the flood row does not.
        Assert.Equal(state == kgEWasserspiegelState.GAININGSTREAM && !flood, Shown("ContainerWusstestDu"));
    }

    [Fact]
    public void TheWusstestDuButtonTogglesItsPanel()
    {
        _app.Run("IngameMenu.clickChapterThree");
        // The panel starts hidden, and each button click flips its visibility.
        _app.Run("Wasserspiegel.grundwasserspiegel 0.8");
        Assert.False(Shown("PanelWusstestDu"));
        _app.Run("ChapterThree.clickedExfiltrationWusstestDuButton");
        Assert.True(Shown("PanelWusstestDu"));
        _app.Run("ChapterThree.clickedExfiltrationWusstestDuButton");
        Assert.False(Shown("PanelWusstestDu"));
    }

    /// <summary>
    /// Rows map a cover value to the expected layer alphas and hotspot visibility: 0.5 leaves three
    /// opaque layers, 0.3 leaves two and 0 leaves one. Hotspot1 shows only at 0.3, and Hotspot2
    /// only at 0.7.
    /// </summary>
    [Theory]
    [InlineData(1f, new[] { 1f, 1f, 1f, 1f }, false, false)]
    [InlineData(0.3f, new[] { 1f, 1f, 0f, 0f }, true, false)]
    [InlineData(0.5f, new[] { 1f, 1f, 1f, 0f }, false, false)]
    [InlineData(0.7f, new[] { 1f, 1f, 1f, 0f }, false, true)]
    [InlineData(0f, new[] { 1f, 0f, 0f, 0f }, false, false)]
    public void ChapterOneShowsTheLayersUpToTheCoverAndTheHotspotNearIt(float abdeckung, float[] alphas, bool hotspot1, bool hotspot2)
    {
        _app.Run("IngameMenu.clickChapterOne");
        _app.Run("Schichtmodel.abdeckung " + abdeckung.ToString(System.Globalization.CultureInfo.InvariantCulture));

        Assert.Equal(alphas, Stage.Find<kgSchichtmodelAbdeckungVC>("Schichtmodel").schichten.Select(s => s.color.a));
        Assert.Equal(hotspot1, Shown("Hotspot1"));
        Assert.Equal(hotspot2, Shown("Hotspot2"));
        // A hidden Hotspot1 must also have its game object deactivated, not just be marked hidden.
        Assert.Equal(hotspot1, Stage.Find<kgPanelVC>("Hotspot1").gameObject.activeSelf);
    }
}
