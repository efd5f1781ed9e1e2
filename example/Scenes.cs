// Unity's part for the app: the intro scene, the scene "main" and the bundle "grundwasser" with its
// nine prefabs, built as a designer wires them in the editor. Sprites are blank placeholders.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Editor;

/// <summary>
/// Builds every object of the app's scenes and bundle through Editor, wiring their fields as an
/// inspector would.
/// </summary>
public static class Scenes
{
    /// <summary>Registers the scene "main" and the bundle, and loads the intro scene.</summary>
    public static void Start()
    {
        // Scenes are registered as builder methods rather than built now. Only "intro" is loaded
        // here, and "main" is the level the intro player is set to load.
        Host.RegisterScene("intro", BuildIntro);
        Host.RegisterScene("main", BuildMain);
        // The whole bundle is built once, at start, under the name "grundwasser".
        Host.AddBundle("grundwasser", BuildBundle());
        Host.LoadScene("intro");
    }

    private static void BuildIntro()
    {
        GameObject intro = Go("Intro");
        // The logo is given the time span 0 to 1.5.
        IntroImage logo = new IntroImage { image = Child<SpriteRenderer>("Logo", intro.transform), from = 0f, to = 1.5f };
        // The loader's background and ring start with their private m_Enabled set to false, as a
        // disabled renderer in a scene would.
        SpriteRenderer background = Child<SpriteRenderer>("LoaderBackground", intro.transform, ("m_Enabled", false));
        SpriteRenderer ring = Child<SpriteRenderer>("LoaderRing", intro.transform, ("m_Enabled", false));
        Add<kgIntroPlayer>(intro, ("introImages", new[] { logo }), ("loaderBackground", background), ("loaderRing", ring), ("levelToLoad", "main"));
    }

    private static void BuildMain()
    {
        GameObject app = Go("GrundwasserApp");
        // hiddenByDefault false makes the preloader start visible. The app is added after the
        // preloader exists so that the preloader can be wired into it.
        kgPanelVC preloader = Add<kgPanelVC>(Go("Preloader", app.transform), ("hiddenByDefault", false));
        Child<SpriteRenderer>("LoaderRing", preloader.transform);
        Add<kgGrundwasserApp>(app, ("preloader", preloader));
    }

    private static Dictionary<string, Object> BuildBundle()
    {
        // Each key is an asset name with its ".prefab" suffix. The nine entries are built in this
        // order inside Host.BuildAsset.
        return Host.BuildAsset(() => new Dictionary<string, Object>
        {
            { "AudioController.prefab", Go("AudioController").AddComponent<AudioController>().gameObject },
            { "IngameMenu.prefab", IngameMenu() },
            { "ChapterOne.prefab", ChapterOne() },
            { "ChapterTwo.prefab", ChapterTwo() },
            { "ChapterThree.prefab", ChapterThree() },
            { "ChapterScreen.prefab", ChapterScreen() },
            { "Lab.prefab", Lab() },
            { "StartScreen.prefab", StartScreen() },
            { "Impressum.prefab", Impressum() },
        });
    }

    /// <summary>A screen: its background fades in on show and out on hide; its texts show the keys.</summary>
    private static T Screen<T>(string name, out Image background, params string[] keys) where T : kgAScreenViewController
    {
        // The background Image is added before the controller and handed out through the out
        // parameter, so callers can build exit trees that fade the same background.
        GameObject go = Go(name);
        background = Add<Image>(go);
        T screen = Add<T>(go);
        (screen.bhvShow, screen.bhvHide) = ShowHide(go.transform, background, 0.4f);
        // Each key becomes one localised label, named by its key, directly under the screen.
        foreach (string key in keys) Label(key, go.transform);
        return screen;
    }

    private static GameObject StartScreen()
    {
        kgStartScreen screen = Screen<kgStartScreen>("StartScreen", out Image background, "chap_0_headline_prefix", "chap_0_headline",
            "chap_0_headline_suffix", "chap_0_button_1", "chap_0_button_1b", "chap_0_button_2", "chap_0_button_2b", "menu_quit");
        // Both exits fade the background out over 0.5 s and then wait 0.2 s, 0.7 s in all.
        screen.bhvExitToChapters = Exit("bhvExitToChapters", screen.transform, background);
        screen.bhvExitToLab = Exit("bhvExitToLab", screen.transform, background);
        return screen.gameObject;
    }

    private static GameObject ChapterScreen()
    {
        kgChapterScreen screen = Screen<kgChapterScreen>("ChapterScreen", out Image background, "chap_0_headline",
            "chap_0b_button_1", "chap_0b_button_2", "chap_0b_button_3", "menu_home");
        // One exit tree per destination, each built alike on the shared background.
        screen.bhvExitToChapOne = Exit("bhvExitToChapOne", screen.transform, background);
        screen.bhvExitToChapTwo = Exit("bhvExitToChapTwo", screen.transform, background);
        screen.bhvExitToChapThree = Exit("bhvExitToChapThree", screen.transform, background);
        screen.bhvExitToBack = Exit("bhvExitToBack", screen.transform, background);
        return screen.gameObject;
    }

    private static GameObject IngameMenu()
    {
        GameObject go = Go("IngameMenu");
        // The menu's panel is a bare child object with no panel controller; the seven labels hang
        // under it.
        kgIngameMenu menu = Add<kgIngameMenu>(go, ("panel", Go("Panel", go.transform)));
        foreach (string key in new[] { "menu_home", "chap_0b_button_1", "chap_0b_button_2", "chap_0b_button_3", "lab_headline", "imp_headline", "menu_quit" })
            Label(key, menu.panel.transform);
        return go;
    }

    private static GameObject Impressum()
    {
        // The background is discarded because the impressum gets no exit trees.
        return Screen<kgImpressum>("Impressum", out _, "imp_headline", "imp_subhead_1", "imp_address_1_head", "imp_address_1b_head",
            "imp_subhead_2", "imp_subhead_3", "imp_copy_1").gameObject;
    }

    private static GameObject ChapterOne()
    {
        kgChapterOne screen = Screen<kgChapterOne>("ChapterOne", out _, "chap_1_headline", "chap_1_copy", "chap_1_anweisung", "button_next");
        GameObject model = Go("Schichtmodel", screen.transform);
        SpriteRenderer[] layers = new SpriteRenderer[4];
        // Four layer sprites, named Schicht1 to Schicht4, are held in order by the coverage
        // controller.
        for (int i = 0; i < layers.Length; i++) layers[i] = Child<SpriteRenderer>("Schicht" + (i + 1), model.transform);
        Add<kgSchichtmodelAbdeckungVC>(model, ("schichten", layers));
        // Two panel controllers sit on the same model with showAt 0.3 and 0.7. Each holds a
        // hotspot panel that does not use the default behaviour.
        Add<kgSchichtmodelPanelVC>(model, ("showAt", 0.3f), ("panel", Panel("Hotspot1", model.transform, false, "chap_1_hotspot_1_head", "chap_1_hotspot_1")));
        Add<kgSchichtmodelPanelVC>(model, ("showAt", 0.7f), ("panel", Panel("Hotspot2", model.transform, false, "chap_1_hotspot_2_head", "chap_1_hotspot_2")));
        return screen.gameObject;
    }

    private static GameObject ChapterTwo()
    {
        kgChapterTwo screen = Screen<kgChapterTwo>("ChapterTwo", out Image background, "chap_2_headline", "chap_2_copy", "chap_2_anweisung", "button_next");
        // Chapter two has a single exit, the one to chapter three.
        screen.bhvExitToChapThree = Exit("bhvExitToChapThree", screen.transform, background);
        return screen.gameObject;
    }

    private static GameObject ChapterThree()
    {
        kgChapterThree screen = Screen<kgChapterThree>("ChapterThree", out Image background, "chap_3_headline", "chap_3_copy_1", "chap_3_anweisung_1", "button_next");
        Transform t = screen.transform;
        screen.wasserspiegelModel = WaterModel("Wasserspiegel", t);
        // All six panels of chapter three use the default behaviour.
        screen.panelExfiltration = Panel("PanelExfiltration", t, true, "chap_3_copy_3_head", "chap_3_copy_3");
        screen.panelInfiltration = Panel("PanelInfiltration", t, true, "chap_3_copy_2_head", "chap_3_copy_2");
        screen.panelTrockenheit = Panel("PanelTrockenheit", t, true, "chap_3_copy_4_head", "chap_3_copy_4");
        screen.panelHochwasser = Panel("PanelHochwasser", t, true, "chap_3_copy_5_head", "chap_3_copy_5");
        screen.containerExfiltrationWusstestDu = Panel("ContainerWusstestDu", t, true, "chap_3_copy_3b_head");
        screen.panelExfiltrationWusstestDu = Panel("PanelWusstestDu", t, true, "chap_3_copy_3b");
        screen.bhvExitToLab = Exit("bhvExitToLab", t, background);
        return screen.gameObject;
    }

    /// <summary>The river and groundwater model: a river bed 4 high, groundwater from 6 below it to its top.</summary>
    private static kgWasserspiegelmodel WaterModel(string name, Transform parent)
    {
        GameObject go = Go(name, parent);
        // Local helper: T makes a named child at (x, y) in the model's space, and Curve makes a
        // named child curve from the points given.
        Transform T(string n, float x = 0, float y = 0) { Transform c = Go(n, go.transform).transform; c.localPosition = new Vector3(x, y, 0); return c; }
        BezierCurve Curve(string n, params Vector3[] points) { return Child<BezierCurve>(n, go.transform, ("points", points)); }
        MeshFilter mesh = Child<MeshFilter>("Wasserform", go.transform);
        mesh.gameObject.AddComponent<MeshRenderer>();
        // The groundwater followers sit at x = ±10, the two ends of meshCurve. That curve dips to
        // -3 between x = -2 and 2, forming the river bed. The river's right bank runs from (0,0)
        // to (3,4), matching the river range of 0 to 4. Groundwater spans -6 to 4.
        Add<kgWasserspiegelmodelWasserhoeheVC>(go, ("flusswasser", T("Flusswasser")), ("grundwasser", T("Grundwasser")),
            ("flussFollowerRight", T("FlussFollowerRight")), ("flussFollowerLeft", T("FlussFollowerLeft")),
            ("grundwasserFollowerRight", T("GrundwasserFollowerRight", 10)), ("grundwasserFollowerLeft", T("GrundwasserFollowerLeft", -10)),
            ("flussFormRight", Curve("FlussformRight", new Vector3(0, 0), new Vector3(2, 0), new Vector3(3, 2), new Vector3(3, 4))),
            ("meshCurve", Curve("MeshCurve", new Vector3(-10, 0), new Vector3(-4, 0), new Vector3(-2, -3), new Vector3(2, -3), new Vector3(4, 0), new Vector3(10, 0))),
            ("meshFilter", mesh), ("flusswasserLow", new Vector3(0, 0)), ("flusswasserHigh", new Vector3(0, 4)),
            ("grundwasserLow", new Vector3(0, -6)), ("grundwasserHigh", new Vector3(0, 4)));
        return go.GetComponent<kgWasserspiegelmodel>();
    }

    private static GameObject Lab()
    {
        kgLab lab = Screen<kgLab>("Lab", out _, "lab_headline", "lab_copy_0", "lab_cat_1", "lab_cat_2", "lab_cat_3", "lab_cat_4", "lab_cat_5");
        Transform t = lab.transform;
        GameObject modelGo = Go("LabModel", t);
        // The chained assignment both wires the model into the lab and keeps it for the displays
        // below.
        kgLabmodel model = lab.labmodel = Add<kgLabmodel>(modelGo);
        kgWasserspiegelmodel water = WaterModel("LabWasserspiegel", t);
        // The lab's water model is a separate child, driven from the lab model through this view
        // controller.
        Add<kgLabmodelWasserspiegelVC>(modelGo, ("wasserspiegelmodel", water));
        // For each land use there is one highlight with an Image, so Render lists it while the
        // Image is enabled, and one layer per river form. With enums of 3 and 4 values, that would
        // give 12 layers.
        foreach (kgELandnutzung landnutzung in System.Enum.GetValues(typeof(kgELandnutzung)))
        {
            Child<kgLabLandnutzungSelectionHighlight>("Highlight" + landnutzung, t, ("labModel", model), ("landnutzung", landnutzung)).gameObject.AddComponent<Image>();
            foreach (kgEFlussform flussform in System.Enum.GetValues(typeof(kgEFlussform)))
                Child<kgLabLayerVC>("Layer" + landnutzung + "_" + flussform, t, ("_entity", model), ("landnutzung", landnutzung), ("flussform", flussform));
        }
        foreach (kgEFlussform flussform in System.Enum.GetValues(typeof(kgEFlussform)))
            Child<kgLabFlussformSelectionHighlight>("Highlight" + flussform, t, ("labModel", model), ("flussForm", flussform)).gameObject.AddComponent<Image>();
        // The two text displays start on the keys lab_cat_1_1 and lab_cat_2_1 but get their own
        // object names. Temperature and precipitation are plain Text with no localiser.
        Add<kgLabLandnutzungTextDisplay>(Label("lab_cat_1_1", t, "LandnutzungText").gameObject, ("labModel", model));
        Add<kgLabFlussformTextDisplay>(Label("lab_cat_2_1", t, "FlussformText").gameObject, ("labModel", model));
        Add<kgLabTemparaturDisplay>(Child<Text>("Temperatur", t).gameObject, ("labModel", model));
        Add<kgLabNiederschlagDisplay>(Child<Text>("Niederschlag", t).gameObject, ("labModel", model));
        // Both warning signs watch the same water model, one for flood and one for drought. Each
        // switches its own label object.
        Child<kgLabWarningSign>("WarnungHochwasser", t, ("wasserModel", water), ("warnFlood", true), ("targetWarningGO", Label("lab_copy_1", t).gameObject));
        Child<kgLabWarningSign>("WarnungWassermangel", t, ("wasserModel", water), ("warnDrought", true), ("targetWarningGO", Label("lab_copy_2", t).gameObject));
        lab.panelInfoLandnutzung = Panel("InfoLandnutzung", t, true, "labinfo_1_headline", "labinfo_1_intro_1", "labinfo_1_subhead", "labinfo_1_intro_2",
            "labinfo_1_copy_1", "labinfo_1_copy_2", "labinfo_1_copy_3", "labinfo_1_copy_4");
        lab.panelInfoFlussform = Panel("InfoFlussform", t, true, "labinfo_2_headline", "labinfo_2_intro", "labinfo_2_subhead_1", "labinfo_2_copy_1",
            "labinfo_2_button_1", "labinfo_2_copy_1b", "labinfo_2_copy_1c", "labinfo_2_subhead_2", "labinfo_2_copy_2", "labinfo_2_subhead_3", "labinfo_2_copy_3",
            "labinfo_2_subhead_4", "labinfo_2_copy_4", "labinfo_2_copy_4b", "labinfo_2_intro_2", "labinfo_2_subhead_5", "labinfo_2_copy_5",
            "labinfo_2_subhead_6", "labinfo_2_copy_6", "labinfo_2_subhead_7", "labinfo_2_copy_7", "labinfo_2_link_text");
        return lab.gameObject;
    }
}
