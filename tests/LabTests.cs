/*
 * Drives the lab screen of a running app through Player script lines. The constructor clicks from
 * the start screen into the lab. "Lab.clicked..." lines pick a land use, a river form or an info
 * panel, and "LabModel.<member> <value>" lines set the four slider values. The tests then read the
 * groundwater model, the display texts, the two warning texts, the enabled layer sprite and
 * highlights, and what opening the link writes to the console.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LabTests
{
    /// <summary>
    /// xUnit makes a new instance per test, so each test gets its own app in a fresh temporary
    /// folder.
    /// </summary>
    private readonly Player _app = Stage.App();

    public LabTests() { _app.Run("StartScreen.clickLab"); }

    private static string Text(string name) { return Stage.Find<Text>(name).text; }

    // level = clamp(flusstyp * (landnutzung * precipitation - heat) * (1 - 0.25 * trinkwasser) * (0.8 * flusswasser + 0.2), 0, 2.5) / 2.5
    [Theory]
    [InlineData("Wald", "Maeander", 0.5f, 0.5f, 0.5f, 0.5f, 0.1575f, "15°C", "1500mm")]
    [InlineData("LWS", "Verzweigt", 0.9f, 1f, 1f, 0f, 0.968f, "27°C", "3000mm")]
    [InlineData("Siedlung", "Kanal", 0.7f, 0.5f, 0.5f, 1f, 0.072f, "21°C", "1500mm")]
    [InlineData("Wiese", "Seitenkanal", 0f, 1f, 1f, 0f, 0.756f, "0°C", "3000mm")]
    [InlineData("LWS", "Verzweigt", 0.9f, 0f, 0.5f, 0.5f, 0f, "27°C", "0mm")]
    [InlineData("LWS", "Verzweigt", 0f, 1f, 1f, 0f, 1f, "0°C", "3000mm")]
    public void TheSlidersAndChoicesSetTheGroundwaterLevelDisplaysAndWarnings(string landnutzung, string flussform,
        float temperatur, float niederschlag, float flusswasser, float trinkwasser, float level, string degrees, string millimetres)
    {
        // Row five sets niederschlag to 0, which leaves landnutzung * 0 - heat at or below zero,
        // so the clamp gives a level of 0 and the display reads 0mm. In row six the clamp caps the
        // level at 1, where row two's otherwise equal inputs, with more heat, give 0.968.
        _app.Run("Lab.clickedLandnutzung" + landnutzung);
        _app.Run("Lab.clickedFlussform" + flussform);
        // Values are written with the invariant culture so the script line always carries a period
        // as the decimal separator, whatever the machine's culture.
        foreach (var (member, value) in new[] { ("temperatur", temperatur), ("niederschlag", niederschlag), ("flusswasser", flusswasser), ("trinkwasser", trinkwasser) })
            _app.Run("LabModel." + member + " " + value.ToString(CultureInfo.InvariantCulture));

        kgWasserspiegelmodel water = Stage.Find<kgWasserspiegelmodel>("LabWasserspiegel");
        // The level is compared to four decimal places, while the river water level must equal its
        // slider exactly.
        Assert.Equal(level, water.grundwasserspiegel, 4);
        Assert.Equal(flusswasser, water.flusswasserspiegel);
        // The rows imply scaling: temperatur 0.5, 0.7 and 0.9 read 15°C, 21°C and 27°C, and
        // niederschlag 0.5 and 1 read 1500mm and 3000mm.
        Assert.Equal(degrees, Text("Temperatur"));
        Assert.Equal(millimetres, Text("Niederschlag"));
        // Each warning is shown only when its condition holds. In row one, level 0.1575 shows
        // lab_copy_2, while flusswasser 0.5 keeps lab_copy_1 hidden.
        Assert.Equal(flusswasser > 0.68f, Stage.Find<Text>("lab_copy_1").gameObject.activeSelf);
        Assert.Equal(level < 0.4f, Stage.Find<Text>("lab_copy_2").gameObject.activeSelf);
    }

    [Theory]
    [InlineData("LandnutzungSiedlung", "SIEDLUNG", "FlussformKanal", "KANAL", "Siedlung", "Kanal")]
    [InlineData("LandnutzungLWS", "LWS", "FlussformVerzweigt", "VERZWEIGT", "Landwirtschaft", "Verzweigt")]
    [InlineData("LandnutzungWiese", "WIESE", "FlussformMaeander", "MAEANDER", "Wiese", "Mäander")]
    [InlineData("LandnutzungWald", "WALD", "FlussformSeitenkanal", "SEITENKANAL", "Wald", "Seitenkanäle")]
    public void TheChoiceButtonsShowTheirLayerHighlightsAndDescriptions(string landnutzung, string landnutzungName, string flussform, string flussformName,
        string landnutzungText, string flussformText)
    {
        _app.Run("Lab.clicked" + landnutzung);
        _app.Run("Lab.clicked" + flussform);

        // Exactly one layer sprite may be enabled. Its name joins the upper-case land use and
        // river form names with an underscore.
        string[] layers = Host.objects.Select(g => g.GetComponent<kgLabLayerVC>()).Where(l => l != null && l.GetComponent<SpriteRenderer>().enabled).Select(l => l.name).ToArray();
        Assert.Equal(new[] { "Layer" + landnutzungName + "_" + flussformName }, layers);
        // Both sides are sorted, so the two enabled highlights may appear in any order.
        string[] highlights = Host.objects.Where(g => g.name.StartsWith("Highlight") && g.GetComponent<Image>().enabled).Select(g => g.name).OrderBy(n => n).ToArray();
        Assert.Equal(new[] { "Highlight" + landnutzungName, "Highlight" + flussformName }.OrderBy(n => n), highlights);
        Assert.Equal(landnutzungText, Text("LandnutzungText"));
        Assert.Equal(flussformText, Text("FlussformText"));
    }

    [Fact]
    public void TheInfoButtonsToggleTheirPanelsAndTheLinkOpensItsAddress()
    {
        kgLab lab = Stage.Find<kgLab>("Lab");
        // Both panels start hidden. Opening the second leaves the first open, and clicking the
        // first again hides it and deactivates its object.
        Assert.True(lab.panelInfoLandnutzung.isHidden() && lab.panelInfoFlussform.isHidden());
        _app.Run("Lab.clickedInfoLandnutzung");
        Assert.False(lab.panelInfoLandnutzung.isHidden());
        Assert.True(lab.panelInfoLandnutzung.gameObject.activeInHierarchy);
        _app.Run("Lab.clickedInfoFlussform");
        Assert.False(lab.panelInfoFlussform.isHidden());
        _app.Run("Lab.clickedInfoLandnutzung");
        Assert.True(lab.panelInfoLandnutzung.isHidden());
        Assert.False(lab.panelInfoLandnutzung.gameObject.activeSelf);
        Assert.StartsWith("Wer den Fluss", lab.panelInfoFlussform.GetComponentInChildren<Text>().text);

        // Console output is captured to read the OpenURL line Host prints. It is restored in
        // finally so a throwing Run doesn't leave it redirected.
        TextWriter console = Console.Out;
        StringWriter said = new StringWriter();
        Console.SetOut(said);
        try { _app.Run("Lab.clickedLink"); }
        finally { Console.SetOut(console); }
        Assert.Contains("OpenURL: http://www.groundwater-association.example/GWSchutz", said.ToString());
    }
}
