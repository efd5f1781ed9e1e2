/*
 * Covers settings persistence, localisation and the game logger's files, each in a fresh temporary
 * folder from Stage.Fresh. Stage.Game wakes an app but disables it, so its settings, localisation
 * and logger exist without running frames. Calling Game again on the same folder acts as the next
 * run. LoggerTests.Last reads the newest game log, which lets the settings and localisation tests
 * check the warnings and errors they cause.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void ValuesOfEachTypeAreReadBackInTheNextRun()
    {
        string folder = Stage.Fresh();
        kgASettings s = Stage.Game(folder).settings;
        // One value per stored type is written, including a false bool, to show that false is kept
        // apart from a missing key.
        s.setConfigValue("i", 7); s.setConfigValue("f", 2.5f); s.setConfigValue("s", "a b"); s.setConfigValue("t", true); s.setConfigValue("n", false);
        // A false third argument stores the value without persisting it, so the next run doesn't
        // see it.
        s.setConfigValue("unsaved", 3, false);

        // Resetting the host to the same folder and waking a new app reads what the previous run
        // persisted.
        s = Stage.Game(folder).settings;
        Assert.Equal(7, s.getConfigValue<int>("i"));
        Assert.Equal(2.5f, s.getConfigValue<float>("f"));
        Assert.Equal("a b", s.getConfigValue<string>("s"));
        Assert.True(s.getConfigValue<bool>("t"));
        Assert.True(s.hasConfigValue<bool>("n"));
        Assert.False(s.getConfigValue<bool>("n"));
        Assert.False(s.hasConfigValue<int>("unsaved"));
    }

    [Fact]
    public void AMissingKeyWarnsAndGivesTheDefaultOfItsType()
    {
        string folder = Stage.Fresh();
        kgASettings s = Stage.Game(folder).settings;
        Assert.False(s.hasConfigValue<int>("x"));
        Assert.False(s.getConfigValue<bool>("b"));
        // A missing key gives false for bool, -1 for int and float, and null for string. Each read
        // logs a warning naming the key and the settings class.
        Assert.Equal(-1, s.getConfigValue<int>("i"));
        Assert.Equal(-1f, s.getConfigValue<float>("f"));
        Assert.Null(s.getConfigValue<string>("s"));
        string log = LoggerTests.Last(folder);
        Assert.All(new[] { "b", "i", "f", "s" }, k => Assert.Contains("] WARNING --- Key '" + k + "' in settings not found --- kgGrundwasserAppSettings", log));
    }

    [Fact]
    public void DeletedValuesAreGoneForTheNextReader()
    {
        string folder = Stage.Fresh();
        kgASettings s = Stage.Game(folder).settings;
        s.setConfigValue("a", 1); s.setConfigValue("b", "2");
        // Deleting needs the key's type. A settings object created afterwards already lacks the
        // key without any restart.
        s.deleteData("a", typeof(int));
        kgASettings next = new kgGrundwasserAppSettings();
        Assert.False(next.hasConfigValue<int>("a"));
        Assert.Equal("2", next.getConfigValue<string>("b"));

        int changed = 0;
        next.eSettingsChanged += x => changed++;
        // Deleting everything raises eSettingsChanged once, not once per key.
        next.deleteAllData();
        Assert.Equal(1, changed);
        Host.Reset(folder);
        Assert.False(new kgGrundwasserAppSettings().hasConfigValue<string>("b"));
        // After the reset nothing survives, including the "language" key in PlayerPrefs that the
        // localisation test reads.
        Assert.False(PlayerPrefs.HasKey("language"));
    }
}

public class LocalisationTests
{
    class TestLocalisation : kgALocalisation
    {
        /// <summary>
        /// The duplicates test the add rules. A second "deu" without the overwrite flag is rejected
        /// and logged as an error, so "German" stays. "eng" added again with true replaces the
        /// entry and logs a warning. For "both" in "eng", the first text "Hello" is kept. "ita" has
        /// a text but no language entry.
        /// </summary>
        public TestLocalisation()
        {
            addLanguage(new kgLanguage("deu", "German"));
            addLanguage(new kgLanguage("deu", "Second"));
            addLanguage(new kgLanguage("eng", "First"));
            addLanguage(new kgLanguage("eng", "English"), true);
            addLocalisedText("both", "deu", "Hallo"); addLocalisedText("both", "eng", "Hello"); addLocalisedText("both", "eng", "Later");
            addLocalisedText("deOnly", "deu", "Nur deutsch");
            addLocalisedText("itaOnly", "ita", "Ciao");
        }
    }

    [Fact]
    public void TheSetLanguageSwitchesTheTextsAndIsKeptForTheNextStart()
    {
        string folder = Stage.Fresh();
        Stage.App(folder);
        kgALocalisation loc = kgAGame.instance.localisation;
        // The first start stores "deu" in PlayerPrefs. The four languages are listed in key order.
        Assert.Equal("deu", PlayerPrefs.GetString("language"));
        Assert.Equal(new[] { "deu", "eng", "fra", "ita" }, loc.getLanguages().Keys.ToArray());
        Assert.Equal("Deutsch", loc.getActiveLanguage().nameOriginal);
        int raised = 0;
        loc.eLanguageChanged += l => raised++;

        // Setting the same language twice raises eLanguageChanged once, and an unrelated key
        // raises nothing. Texts already on screen switch too.
        kgAGame.instance.settings.setConfigValue("language", "eng");
        kgAGame.instance.settings.setConfigValue("language", "eng");
        kgAGame.instance.settings.setConfigValue("other", 1);
        Assert.Equal(1, raised);
        Assert.Equal("English", loc.getActiveLanguage().nameEnglish);
        Assert.Equal("GROUNDWATER", Stage.Find<Text>("chap_0_headline").text);
        Assert.Equal("GROUNDWATER", loc.getLocalicedText("chap_0_headline"));
        // Passing a language code reads that language's text regardless of the active one.
        Assert.Equal("ACQUE SOTTERRANEE", loc.getLocalicedText("chap_0_headline", "ita"));

        // A restart on the same folder keeps English, because the language was persisted.
        Stage.App(folder);
        Assert.Equal("GROUNDWATER", Stage.Find<Text>("chap_0_headline").text);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void MissingTextsFallBackToGermanThenUndefAndUnknownKeysWarn()
    {
        string folder = Stage.Fresh();
        Stage.Game(folder).settings.setConfigValue("language", "eng");
        TestLocalisation loc = new TestLocalisation();
        Assert.Equal("English", loc.getActiveLanguage().nameEnglish);
        Assert.Equal("German", loc.getLanguages()["deu"].nameEnglish);
        Assert.Equal("Hello", loc.getLocalicedText("both"));
        // A text missing in the active language falls back to German and logs an error. A text
        // missing in both gives "undef.", and an unknown key gives an empty string with a warning.
        Assert.Equal("Nur deutsch", loc.getLocalicedText("deOnly"));
        Assert.Equal("undef.", loc.getLocalicedText("itaOnly"));
        Assert.Equal("Ciao", loc.getLocalicedText("itaOnly", "ita"));
        Assert.Equal(string.Empty, loc.getLocalicedText("nope"));
        // An unknown language code leaves no active language and logs an error.
        kgAGame.instance.settings.setConfigValue("language", "xyz");
        Assert.Null(loc.getActiveLanguage());

        string log = LoggerTests.Last(folder);
        Assert.Contains("ERROR --- Language 'deu' already exists.", log);
        Assert.Contains("WARNING --- Language 'eng' already exists. Overwrite enabled.", log);
        Assert.Contains("ERROR --- No entry for 'deOnly' in 'eng'. Trying fallback.", log);
        Assert.Contains("WARNING --- No entry for 'nope'.", log);
        Assert.Contains("ERROR --- active language not found. --- LocalisationTests+TestLocalisation", log);
    }

    [Fact]
    public void ImagesFollowTheLanguageAndTheirBoolSettings()
    {
        kgASettings s = Stage.Game().settings;
        Sprite def = new Sprite(), en = new Sprite(), en2 = new Sprite(), de = new Sprite(), a = new Sprite(), b = new Sprite();
        Texture tDef = new Texture(), tEn = new Texture(), tEn2 = new Texture();
        Image img = new GameObject("i").AddComponent<Image>();
        img.sprite = def;
        img.gameObject.AddComponent<kgLocaliseUIImage>().localisedImages = new[] { new LocalisedUIImage { lang = "eng", image = en }, new LocalisedUIImage { lang = "eng", image = en2 }, new LocalisedUIImage { lang = "deu", image = de } };
        Renderer r = new GameObject("p").AddComponent<MeshRenderer>();
        r.sharedMaterial = new Material { mainTexture = tDef };
        r.gameObject.AddComponent<kgLocaliseParticleImage>().localisedImages = new[] { new LocalisedParticleImage { lang = "eng", image = tEn }, new LocalisedParticleImage { lang = "eng", image = tEn2 } };
        Image set = new GameObject("s").AddComponent<Image>();
        set.sprite = def;
        set.gameObject.AddComponent<kgSettingUIImage>().settingImages = new[] { new SettingUIImage { setting = "a", image = a }, new SettingUIImage { setting = "b", image = b } };
        // After one frame the active language is German: the UI image takes its "deu" sprite. The
        // particle renderer has no "deu" entry, so it keeps its texture, and the setting image
        // stays at default while both bools are unset.
        Stage.Frames(1);
        Assert.Same(de, img.sprite);
        Assert.Same(tDef, r.sharedMaterial.mainTexture);
        Assert.Same(def, set.sprite);

        s.setConfigValue("language", "eng");
        // With two "eng" entries the UI image ends on the later sprite but the particle renderer
        // on the earlier texture. A language with no entries restores the defaults.
        Assert.Same(en2, img.sprite);
        Assert.Same(tEn, r.sharedMaterial.mainTexture);
        s.setConfigValue("language", "fra");
        Assert.Same(def, img.sprite);
        Assert.Same(tDef, r.sharedMaterial.mainTexture);

        s.setConfigValue("a", true);
        Assert.Same(a, set.sprite);
        s.setConfigValue("b", true);
        // With both bools true the later entry's sprite wins. With both false the default sprite
        // returns.
        Assert.Same(b, set.sprite);
        s.setConfigValue("a", false); s.setConfigValue("b", false);
        Assert.Same(def, set.sprite);
    }
}

public class LoggerTests
{
    static string Dir(string folder) { return Path.Combine(folder, "Data", "logs"); }
    static string Cfg(string folder) { return Path.Combine(folder, "Data", "StreamingAssets", "config", "logger.cfg"); }
    static string[] Names(string folder, string pattern = "*") { return Directory.GetFiles(Dir(folder), pattern).Select(Path.GetFileName).OrderBy(n => n).ToArray(); }
    /// <summary>
    /// Takes the game log that sorts last by name among those in the logs folder.
    /// </summary>
    internal static string Last(string folder) { return File.ReadAllText(Path.Combine(Dir(folder), Names(folder, "gamelog_*.log").Last())); }

    [Fact]
    public void TheGameLoggerWritesItsConfigAndLinesAtOrAboveItsLevel()
    {
        string folder = Stage.Fresh();
        kgGameLogger first = new kgGameLogger();
        first.log("plain"); first.warn("careful", "OBJ", kgELogMsgTag.GAMEPLAY); first.fatal("end");
        Assert.Equal(new[] { "logLevel=1", "logTag=ALL" }, File.ReadAllLines(Cfg(folder)));
        string[] lines = Last(folder).Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
        Assert.StartsWith("Logfile created: ", lines[0]);
        Assert.StartsWith("init: OS: ", lines[5]);
        Assert.StartsWith("init:    Video Memory: ", lines[9]);
        Assert.Matches(@"^\[\d\d:\d\d:\d\d\] plain$", lines[10]);
        Assert.EndsWith("] WARNING --- careful --- OBJ", lines[11]);
        Assert.EndsWith("] FATAL --- end", lines[12]);

        File.WriteAllLines(Cfg(folder), new[] { "logLevel=5", "logTag=GAMEPLAY" });
        kgGameLogger second = new kgGameLogger();
        // With level 5 and tag GAMEPLAY, the error without a tag, the GAMEPLAY warning and the
        // EFFECTS fatal are all dropped. Only the GAMEPLAY error and fatal are written.
        second.error("all tag"); second.warn("low", null, kgELogMsgTag.GAMEPLAY); second.fatal("effects", null, kgELogMsgTag.EFFECTS);
        second.error("kept", null, kgELogMsgTag.GAMEPLAY);
        second.timestampEnabled = false;
        second.fatal("bare", null, kgELogMsgTag.GAMEPLAY);
        // Skip(10) drops the header. With timestamps turned off, the last line has no bracketed
        // time.
        string[] tail = File.ReadAllLines(Path.Combine(Dir(folder), Names(folder).Last())).Skip(10).ToArray();
        Assert.Equal(2, tail.Length);
        Assert.EndsWith("] ERROR --- kept", tail[0]);
        Assert.Equal("FATAL --- bare", tail[1]);

        File.WriteAllLines(Cfg(folder), new[] { "other=1" });
        new kgGameLogger();
        // A config lacking the logger's keys keeps its own lines and gets the defaults appended.
        Assert.Equal(new[] { "other=1", "logLevel=1", "logTag=ALL" }, File.ReadAllLines(Cfg(folder)));
    }

    [Fact]
    public void EachStartKeepsTheNewestFiveGameLogs()
    {
        string folder = Stage.Fresh();
        Directory.CreateDirectory(Dir(folder));
        foreach (string d in new[] { "2020-03-01", "2019-12-31", "2020-01-02", "2020-05-01", "2020-02-01", "2020-04-01" })
            File.WriteAllText(Path.Combine(Dir(folder), "gamelog_" + d + "_00-00-00.log"), "old");
        File.WriteAllText(Path.Combine(Dir(folder), "other_2000.log"), "x");

        Stage.Game(folder);
        string[] names = Names(folder);
        Assert.Equal(6, names.Length);
        Assert.Equal(new[] { "gamelog_2020-02-01_00-00-00.log", "gamelog_2020-03-01_00-00-00.log", "gamelog_2020-04-01_00-00-00.log", "gamelog_2020-05-01_00-00-00.log" }, names.Take(4));
        Assert.Contains("init: OS:", File.ReadAllText(Path.Combine(Dir(folder), names[4])));
        Assert.Equal("other_2000.log", names[5]);
    }

    [Fact]
    public void RenameMovesTheLogAndTheDataLoggerWritesItsOwn()
    {
        string folder = Stage.Fresh();
        kgGameLogger game = new kgGameLogger();
        // Characters 8 to 26 of the name, after the "gamelog_" prefix, are the timestamp that
        // rename keeps.
        string date = Names(folder).Single().Substring(8, 19);
        // The slash in the new name becomes an underscore, and later lines go to the moved file.
        game.rename("my/log");
        game.log("moved");
        Assert.Equal(new[] { "my_log_" + date + ".log" }, Names(folder));
        Assert.EndsWith("] moved", File.ReadAllLines(Path.Combine(Dir(folder), "my_log_" + date + ".log")).Last());
        string other = Path.Combine(folder, "other");
        Directory.CreateDirectory(other);
        // Renaming with a folder, an extension and false moves the log out of the logs folder
        // under exactly "plain.txt", without the timestamp.
        game.rename("plain", other, ".txt", false);
        Assert.True(File.Exists(Path.Combine(other, "plain.txt")));
        Assert.Empty(Names(folder));

        // A data logger writes its own file named after its first argument: one header line, then
        // the debug line with the value appended. A second argument puts the file in that folder.
        kgDataLogger data = new kgDataLogger("data");
        data.debug("value", 3);
        string[] lines = File.ReadAllLines(Path.Combine(Dir(folder), Names(folder, "data_*.log").Single()));
        Assert.Equal(2, lines.Length);
        Assert.EndsWith("] DEBUG --- value --- 3", lines[1]);
        new kgDataLogger("d", other);
        Assert.Single(Directory.GetFiles(other, "d_*.log"));
    }
}
