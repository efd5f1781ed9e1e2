/*
 * Unit tests for single UI and effect components, each building its own GameObjects in code after
 * resetting the scene with Stage.Fresh or Stage.Game. Editor.Add and Editor.Child attach a
 * component and set its named fields. Host fakes mouse, keys, screen size, time and the mobile
 * flag, and Stage.Frames or Host.Step advances frames so start-up and per-frame code runs. Pointer
 * input goes straight to a target's handlers through the Ev helpers rather than by raycasting, so
 * position and pointer id are just what P puts in.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static UnityEngine.KeyCode;

public class ComponentTests
{
    static PointerEventData P(float x = 0, float y = 0, int id = 0) => new PointerEventData(EventSystem.current) { position = new Vector2(x, y), pointerId = id };
    /// <summary>
    /// Ev runs the handlers of type T on g only, with no bubbling to parents, and casts the base
    /// event data back to PointerEventData for the callback.
    /// </summary>
    static void Ev<T>(GameObject g, PointerEventData d, Action<T, PointerEventData> f) where T : IEventSystemHandler => ExecuteEvents.Execute<T>(g, d, (h, e) => f(h, (PointerEventData)e));
    static void Up(GameObject g, PointerEventData d = null) => Ev<IPointerUpHandler>(g, d ?? P(), (h, e) => h.OnPointerUp(e));
    static void Click(GameObject g) => Ev<IPointerClickHandler>(g, P(), (h, e) => h.OnPointerClick(e));
    static void Enter(GameObject g) => Ev<IPointerEnterHandler>(g, P(), (h, e) => h.OnPointerEnter(e));
    static void Exit(GameObject g) => Ev<IPointerExitHandler>(g, P(), (h, e) => h.OnPointerExit(e));
    /// <summary>
    /// Resets the scene and adds an EventSystem, which the selection tests need for
    /// SetSelectedGameObject and currentSelectedGameObject.
    /// </summary>
    static EventSystem Events() { Stage.Fresh(); return New<EventSystem>("EventSystem"); }
    static T New<T>(string n) where T : Component => new GameObject(n).AddComponent<T>();
    /// <summary>
    /// Returns an inactive object, so components added to it can have their fields set before Unity
    /// runs their Awake and OnEnable on activation.
    /// </summary>
    static GameObject Off(string n) { var g = new GameObject(n); g.SetActive(false); return g; }
    /// <summary>
    /// Colour blends from a to b while alpha falls from 1 to the given value.
    /// </summary>
    static Gradient Grad(Color a, Color b, float alpha)
    {
        var g = new Gradient();
        g.SetKeys(new[] { new GradientColorKey(a, 0), new GradientColorKey(b, 1) }, new[] { new GradientAlphaKey(1, 0), new GradientAlphaKey(alpha, 1) });
        return g;
    }

    /// <summary>
    /// Slider at (100,100) with a radius 50 handle; each row drags from (bx,by) to (x,y). Right
    /// gives 0.25 with the handle at (50,0), bottom gives 0.5, and (50,50) gives 0.625 at about
    /// -35.36 on both axes. The two top rows expect no wrap: crossing from upper right to upper
    /// left clamps at 0, and the reverse clamps at 1.
    /// </summary>
    [Theory]
    [InlineData(150, 100, 150, 100, 0.25f, 50, 0)]
    [InlineData(100, 50, 100, 50, 0.5f, 0, -50)]
    [InlineData(150, 150, 50, 150, 0f, 0, 50)]
    [InlineData(50, 150, 150, 150, 1f, 0, 50)]
    [InlineData(150, 150, 50, 50, 0.625f, -35.3553f, -35.3553f)]
    public void CircleHandleAngleToValue(float bx, float by, float x, float y, float value, float px, float py)
    {
        Stage.Game(); var s = New<Slider>("Slider"); s.transform.position = new Vector3(100, 100, 0);
        var h = Editor.Child<kgCircleSliderHandle>("Handle", s.transform, ("mySlider", s), ("radius", 50f));
        // One frame is advanced before dragging so the components' start-up code has run.
        Stage.Frames(1);
        Host.SetMousePosition(new Vector3(bx, by)); Ev<IBeginDragHandler>(h.gameObject, P(bx, by), (c, e) => c.OnBeginDrag(e));
        Host.SetMousePosition(new Vector3(x, y)); Ev<IDragHandler>(h.gameObject, P(x, y), (c, e) => c.OnDrag(e));
        Vector3 p = h.transform.localPosition;
        // Dragging leaves the slider non-interactable, and the handle is rotated so its up axis
        // points along its offset divided by the radius.
        Assert.False(s.interactable); Assert.Equal(value, s.value, 4);
        Assert.Equal(px, p.x, 2); Assert.Equal(py, p.y, 2);
        Assert.True((h.transform.localRotation * Vector3.up - p / 50).magnitude < 1e-3f);
    }

    /// <summary>
    /// Pad binds these codes to its fields by index, so the order must stay left, right, up, down,
    /// tap, double tap.
    /// </summary>
    static readonly KeyCode[] Codes = { LeftArrow, RightArrow, UpArrow, DownArrow, Space, Return };

    static kgSwipePad Pad(bool tab)
    {
        Stage.Fresh();
        return Editor.Add<kgSwipePad>(new GameObject("Pad"), ("swipeLeftCode", Codes[0]), ("swipeRightCode", Codes[1]), ("swipeUpCode", Codes[2]),
            ("swipeDownCode", Codes[3]), ("midTabCode", Codes[4]), ("midDoubleTabCode", Codes[5]), ("enableTab", tab));
    }

    /// <summary>
    /// Presses at the start point, waits the given frames, and releases at the end point with the
    /// given pointer id. It returns the one code the pad then reports, or KeyCode.None if there is
    /// none, and Single fails the test if more than one is reported.
    /// </summary>
    static KeyCode Swipe(kgSwipePad pad, float x0, float y0, float x1, float y1, int frames, int id = 0)
    {
        Ev<IPointerDownHandler>(pad.gameObject, P(x0, y0), (h, e) => h.OnPointerDown(e)); Stage.Frames(frames); Up(pad.gameObject, P(x1, y1, id));
        return Codes.Where(pad.GetKey).DefaultIfEmpty().Single();
    }

    /// <summary>
    /// Non-tab rows start at (490,460), so (300,500) is a 190 leftward move giving LeftArrow. A 60
    /// by 40 move gives None, and so does the leftward move held 7 frames instead of 3. Tab rows
    /// move only 10 right and 40 up, so the code depends on where the tap lands.
    /// </summary>
    [Theory]
    [InlineData(300, 500, 3, false, LeftArrow)]
    [InlineData(700, 500, 3, false, RightArrow)]
    [InlineData(500, 700, 3, false, UpArrow)]
    [InlineData(500, 300, 3, false, DownArrow)]
    [InlineData(650, 650, 3, false, RightArrow)]
    [InlineData(550, 500, 3, false, None)]
    [InlineData(300, 500, 7, false, None)]
    [InlineData(970, 560, 3, true, Space)]
    [InlineData(1200, 500, 3, true, RightArrow)]
    [InlineData(800, 500, 3, true, LeftArrow)]
    public void SwipeClassification(float x, float y, int frames, bool tab, KeyCode key)
    {
        var pad = Pad(tab);
        Assert.Equal(key, Swipe(pad, tab ? x - 10 : 490, tab ? y - 40 : 460, x, y, frames));
        // A code is reported for one frame only, and one frame later the pad reports none.
        Stage.Frames(1); Assert.DoesNotContain(Codes, pad.GetKey);
    }

    [Fact]
    public void SwipeDoubleTapAndOtherPointer()
    {
        var pad = Pad(true);
        // Waits gap frames, then taps the same point for one frame with the given pointer id.
        KeyCode Tap(int gap, int id = 0) { Stage.Frames(gap); return Swipe(pad, 960, 540, 960, 540, 1, id); }
        // A tap one frame after another gives Return, and the next tap starts a new pair with
        // Space. After a 14-frame gap a tap gives Space again, and one 9 frames later gives
        // Return. A tap from pointer id 2 reports nothing.
        Assert.Equal(new[] { Space, Return, Space, Space, Return, None },
            new[] { Tap(1), Tap(1), Tap(1), Tap(14), Tap(9), Tap(1, 2) });
    }

    [Fact]
    public void TabSelectsTheSelectableBelow()
    {
        var es = Events();
        Selectable a = New<InputField>("A"), b = New<InputField>("B"), c = New<Button>("C");
        // B and C stand 50 and 100 units below A, so Tab steps A to B to C and then stays on C at
        // the bottom.
        b.transform.position = new Vector3(0, -50, 0); c.transform.position = new Vector3(0, -100, 0);
        New<kgTabNavForInputFields>("Nav"); Stage.Frames(1);
        es.SetSelectedGameObject(a.gameObject);
        foreach (Selectable next in new Selectable[] { b, c, c })
        {
            Host.SetKey(Tab, true); Stage.Frames(1);
            Assert.Same(next.gameObject, es.currentSelectedGameObject);
            // Tab is released and a frame passes on each loop so that every press is a new key
            // down.
            Host.SetKey(Tab, false); Stage.Frames(1);
        }
    }

    [Fact]
    public void PopupShowsOnSelectAndHides()
    {
        var es = Events();
        GameObject group = new GameObject("Group"), popup = Off("Popup"), other = new GameObject("Other");
        kgStandardPanel panel = popup.AddComponent<kgStandardPanel>();
        var item = Editor.Child<Button>("Item", group.transform);
        Editor.Add<kgPopupGroup>(group, ("groupElements", new Selectable[] { item }), ("popupPanel", panel));
        var device = Editor.Child<kgHidePanelDevice>("Device", group.transform, ("panel", panel)).gameObject;
        Stage.Frames(1);
        // Shown means the object is active and the panel is not hidden, and hidden means the
        // reverse of both; any mixed state fails.
        void Shown(bool shown) { Assert.Equal((shown, !shown), (popup.activeSelf, panel.isHidden())); }
        void Select(GameObject g) { es.SetSelectedGameObject(g); Stage.Frames(1); }
        es.SetSelectedGameObject(group); Shown(true);
        Select(item.gameObject); Shown(true);
        // Clicking an item clears the selection at once, while the popup hides only after the next
        // frame.
        Click(item.gameObject); Assert.Null(es.currentSelectedGameObject); Stage.Frames(1); Shown(false);
        // On desktop, a pointer exit from the group hides the popup, and so does selecting an
        // object outside the group.
        Select(group); Exit(group); Stage.Frames(1); Shown(false);
        Select(group); Select(other); Shown(false);
        // With the mobile flag set, exits from the group and the device leave the popup shown.
        // Back on desktop, an exit from the device hides it without waiting a frame.
        Host.SetMobile(true); es.SetSelectedGameObject(group); Exit(group); Exit(device); Stage.Frames(1); Shown(true);
        Host.SetMobile(false); Exit(device); Shown(false);
        int clicks = 0; item.onClick.AddListener(() => clicks++);
        // A click on a hide device nested inside the item must still fire the item's onClick
        // exactly once.
        Click(Editor.Child<kgHidePanelDevice>("Inner", item.transform, ("panel", panel)).gameObject); Assert.Equal(1, clicks);
        // With closeOnMouseExit off, a pointer exit leaves the popup shown.
        group.GetComponent<kgPopupGroup>().closeOnMouseExit = false; Select(group); Exit(group); Stage.Frames(1); Shown(true);
    }

    [Fact]
    public void SelectableColoursAndSelection()
    {
        var es = Events(); var mark = New<Image>("Mark");
        Color c1 = new Color(1, 0, 0), c2 = new Color(0, 0, 1);
        var tc = Editor.Add<kgSelectableToggleColor>(new GameObject("Toggle"), ("color1", c1), ("color2", c2), ("uiElements", new MaskableGraphic[] { mark }));
        var t = tc.gameObject; Stage.Frames(1);
        Color Do(Action a) { a(); return mark.color; }
        // Mark starts at color1, stays there on select, turns color2 on click and returns on
        // deselect. Once onlyChangeOnClick is off, selecting alone gives color2.
        Assert.Equal(new[] { c1, c1, c2, c1, c2 }, new[] { mark.color, Do(() => es.SetSelectedGameObject(t)), Do(() => Click(t)),
            Do(() => es.SetSelectedGameObject(null)), Do(() => { tc.onlyChangeOnClick = false; es.SetSelectedGameObject(t); }) });
        var s = New<kgSelectableToggleSelectionClick>("Twice").gameObject;
        GameObject Press() { es.SetSelectedGameObject(s); Click(s); return es.currentSelectedGameObject; }
        // While hovered, each select-and-click press alternates the selection between s and
        // nothing.
        Enter(s); Assert.Equal(new[] { s, null, s }, new[] { Press(), Press(), Press() });
        // After a fresh select, a pointer exit and a re-entry, one click deselects.
        es.SetSelectedGameObject(null); es.SetSelectedGameObject(s); Exit(s); Enter(s); Click(s); Assert.Null(es.currentSelectedGameObject);
        var d = New<kgSelecteableDeselectOnPointerUp>("Release").gameObject;
        // Pointer up while over the object keeps it selected, but after an exit pointer up
        // deselects it.
        es.SetSelectedGameObject(d); Enter(d); Up(d); Assert.Same(d, es.currentSelectedGameObject);
        Exit(d); Up(d); Assert.Null(es.currentSelectedGameObject);
    }

    [Fact]
    public void GradientFitterAndDragSound()
    {
        Stage.Fresh();
        Image fill = New<Image>("Fill"); var sgo = Off("Slider");
        Editor.Add<kgSliderImageGradient>(sgo, ("gradient", Grad(new Color(1, 0, 0), new Color(0, 0, 1), 0.5f)), ("image", fill));
        // A value set before activation still shows once active: 0.25 along red to blue gives
        // (0.75, 0, 0.25) with alpha 1 - 0.25 * 0.5 = 0.875, and value 1 gives pure blue at alpha
        // 0.5.
        var s = sgo.GetComponent<Slider>(); s.value = 0.25f; sgo.SetActive(true); Assert.Equal(new Color(0.75f, 0, 0.25f, 0.875f), fill.color);
        s.value = 1; Assert.Equal(new Color(0, 0, 1, 0.5f), fill.color);
        // At 1024x1080, narrower than 16:9, no AspectRatioFitter is expected. At 2560x1080, which
        // is wider, one is added with ratio 1.77777 and height controlling width.
        foreach ((int w, bool fit) in new[] { (1024, false), (2560, true) })
        {
            Host.SetScreenSize(w, 1080);
            var f = New<kgAspectRatioMaxFitter>("Fit").gameObject; Stage.Frames(1);
            var a = f.GetComponent<AspectRatioFitter>();
            Assert.Equal(fit, a != null);
            if (fit) Assert.Equal((1.77777f, AspectRatioFitter.AspectMode.HeightControlsWidth), (a.aspectRatio, a.aspectMode));
        }
        var drag = New<kgUIDragSound>("Drag").gameObject;
        // The click sound plays from drag begin until drag end.
        Ev<IBeginDragHandler>(drag, P(), (h, e) => h.OnBeginDrag(e)); Assert.True(AudioController.IsPlaying("click"));
        Ev<IEndDragHandler>(drag, P(), (h, e) => h.OnEndDrag(e)); Assert.False(AudioController.IsPlaying("click"));
    }

    /// <summary>
    /// Base 1280x720 times the device factor gives 1920x1080 for desktop 1.5 and 640x360 for mobile
    /// 0.5, while a factor of 0 keeps the set 1000x500. The expected scales 1, 3 and 1.92 equal
    /// 1920 divided by each reference width.
    /// </summary>
    [Theory]
    [InlineData(false, 1f, 1.5f, 1920, 1080, 1f)]
    [InlineData(true, 0.5f, 1.5f, 640, 360, 3f)]
    [InlineData(false, 0f, 1.5f, 1000, 500, 1.92f)]
    public void ScalerFactors(bool mobile, float mf, float df, float rx, float ry, float scale)
    {
        Stage.Fresh(); Host.SetMobile(mobile);
        var cs = Editor.Add<kgUIDeviceCanvasScaler>(new GameObject("Canvas"), ("baseReferenceResolution", new Vector2(1280, 720)),
            ("mobileFactor", mf), ("desktopFactor", df), ("referenceResolution", new Vector2(1000, 500)));
        Stage.Frames(1); Assert.Equal(new Vector2(rx, ry), cs.referenceResolution);
        Assert.Equal(scale, cs.scaleFactor, 4);
    }

    /// <summary>
    /// Each cell axis is expected to be the smaller of the rect size and the preferred size, which
    /// is halved on mobile. So 150x400 gives 150x200, 500x500 gives 200x200, and mobile gives
    /// 100x100, without advancing a frame.
    /// </summary>
    [Theory]
    [InlineData(false, 150, 400, 150, 200)]
    [InlineData(true, 150, 400, 100, 100)]
    [InlineData(false, 500, 500, 200, 200)]
    public void GridCellClamp(bool mobile, float w, float h, float cx, float cy)
    {
        Stage.Fresh(); Host.SetMobile(mobile);
        var grid = Editor.Add<kgUIGridLayoutPreferedCellSize>(new GameObject("Grid"),
            ("preferedCellSizeBase", new Vector2(200, 200)), ("preferedCellSizeFactorMobile", 0.5f));
        ((RectTransform)grid.transform).sizeDelta = new Vector2(w, h);
        Assert.Equal(new Vector2(cx, cy), grid.cellSize);
    }

    [Fact]
    public void UIParticlesPool()
    {
        Stage.Game(); var canvas = new GameObject("Canvas").transform;
        var tpl = Editor.Child<Text>("Plus", canvas);
        tpl.rectTransform.anchoredPosition = new Vector2(10, 20);
        GameObject go = Off("Particles"), go2 = Off("Images");
        var ps = Editor.Add<kgUIParticles>(go, ("particleTemplate", tpl), ("positionOffset", new Vector2(0, 100)),
            ("scaleTo", new Vector3(2, 2, 2)), ("colorOverTime", Grad(Color.white, new Color(0, 1, 0), 0)));
        // Activation hides the template itself; emitted copies join the template's parent, which
        // is why child counts below include it.
        go.SetActive(true); Assert.False(tpl.gameObject.activeSelf);
        Stage.Frames(1); ps.emit("+1"); Stage.Frames(10); ps.emit("+2", new Vector3(4, 4, 4));
        var cp = canvas.GetComponentsInChildren<Text>(true).Skip(1).ToArray();
        Assert.Equal(new[] { "+1", "+2" }, cp.Select(t => t.text));
        // Ten frames after +1 was emitted, the copy has gone a third of its way: y is 20 plus a
        // third of the 100 offset, scale is 4/3 between 1 and 2, and alpha is 2/3.
        Assert.Equal(20 + 100 / 3f, cp[0].rectTransform.anchoredPosition.y, 3);
        Assert.Equal(4 / 3f, cp[0].rectTransform.localScale.x, 3);
        Assert.Equal(2 / 3f, cp[0].color.a, 3);
        Stage.Frames(10); Assert.Equal(2, cp[1].rectTransform.localScale.x, 3);
        // After 35 more frames for +2 and 45 for +1, both copies are inactive.
        Stage.Frames(25); Assert.All(cp, t => Assert.False(t.gameObject.activeSelf));
        // Two more emits reuse the two inactive copies, so the count stays at template plus two
        // and the texts are unchanged; a third emit while both are busy adds a new copy.
        ps.emit(); ps.emit(); Assert.Equal(3, canvas.childCount);
        Assert.Equal(new[] { "+1", "+2" }, cp.Select(t => t.text));
        ps.emit("+3"); Assert.Equal(4, canvas.childCount);
        var images = Editor.Add<kgUIParticles>(go2, ("particleTemplate", Editor.Child<Image>("Star", canvas)));
        go2.SetActive(true); images.emit("x");
        // A template that is not a Text must write the error into the single log file under the
        // data path's logs folder.
        var log = Directory.GetFiles(Application.dataPath + "/logs").Single();
        Assert.Contains("ERROR --- Particle template is not a text.", File.ReadAllText(log));
    }

    [Fact]
    public void ParticleWavePlacement()
    {
        Stage.Fresh();
        GameObject t = new GameObject("Target"), w = new GameObject("Wave"), go = new GameObject("Stream");
        go.transform.position = new Vector3(1, 1, 0); t.transform.position = new Vector3(11, 1, 0); w.transform.position = new Vector3(5, 4, 0);
        var ps = go.AddComponent<ParticleSystem>();
        Editor.Add<kgParticleWave>(go, ("targetPoint", t.transform), ("wavePoint", w.transform));
        // Five particles with lifetime 2, at ages 0, 0.1, 0.4, 0.85 and 1, start at (9,9,9), and
        // before Play nothing moves them.
        ps.SetParticles(new[] { 0, 0.1f, 0.4f, 0.85f, 1 }.Select(a => new ParticleSystem.Particle { startLifetime = 2, lifetime = 2 * (1 - a), position = new Vector3(9, 9, 9) }).ToArray(), 5);
        var got = new ParticleSystem.Particle[5]; Stage.Frames(1); ps.GetParticles(got);
        Assert.All(got, q => Assert.Equal(9, q.position.x));
        ps.Play(); Stage.Frames(1); ps.GetParticles(got);
        // After Play, x runs linearly from the emitter's 1 to the target's 11 by age, so age 0.4
        // gives 5. Y peaks at the wave point's 4 at that age and is 1.469 at ages 0.1 and 0.85,
        // and size rises from 1 to 12. Values are compared rounded to three places.
        Assert.Equal(new[] { 1, 1, 1, 2, 1.469f, 2.25f, 5, 4, 6, 9.5f, 1.469f, 10.35f, 11, 1, 12 },
            got.SelectMany(q => new[] { q.position.x, q.position.y, q.size }).Select(f => (float)Math.Round(f, 3)));
    }

    [Fact]
    public void EffectsAndHighlights()
    {
        Stage.Fresh();
        var shrink = Editor.Add<kgShrinkAnimation>(new GameObject("Shrink"), ("toCutOffPoint", new Vector3(0, 10, 0)));
        var r = Editor.Child<MeshRenderer>("Mesh", shrink.transform); r.materials = new[] { new Material(), new Material() };
        var rot = New<kgRotator>("Rotor");
        var plain = New<EnableCameraDepthInForward>("Cam").GetComponent<Camera>();
        var deep = New<Camera>("Deep"); deep.depthTextureMode = DepthTextureMode.Depth; deep.gameObject.AddComponent<EnableCameraDepthInForward>();
        var lab = New<kgLabmodel>("Lab");
        var river = Editor.Add<kgLabFlussformSelectionHighlight>(new GameObject("River"), ("labModel", lab), ("flussForm", kgEFlussform.MAEANDER)).gameObject.AddComponent<Image>();
        var land = Editor.Add<kgLabLandnutzungSelectionHighlight>(new GameObject("Land"), ("labModel", lab), ("landnutzung", kgELandnutzung.WALD)).gameObject.AddComponent<Image>();
        // Each 0.5 second step moves the cut-off y by 2.5 toward 10; it holds there two steps,
        // falls to 0 and climbs again. Distinct().Single() requires both materials to share the
        // value.
        var cut = new float[11]; for (int i = 0; i < 11; i++) { Host.Step(0.5f); cut[i] = r.materials.Select(m => ((Vector3)m.GetVector("_CutOffPoint")).y).Distinct().Single(); }
        Assert.Equal(new[] { 2.5f, 5, 7.5f, 10, 10, 10, 7.5f, 5, 2.5f, 0, 2.5f }, cut);
        // After the 5.5 simulated seconds, the rotor's y angle is expected to be 135 degrees.
        Assert.Equal(135, rot.transform.localRotation.eulerAngles.y, 2);
        // A camera with no depth mode gets DepthNormals, while one already set to Depth keeps it.
        Assert.Equal((DepthTextureMode.DepthNormals, DepthTextureMode.Depth), (plain.depthTextureMode, deep.depthTextureMode));
        // Both highlights stay disabled until the lab model's choice matches theirs, then turn on
        // within one frame.
        Assert.False(river.enabled || land.enabled);
        lab.flussform = kgEFlussform.MAEANDER; lab.landnutzung = kgELandnutzung.WALD; Stage.Frames(1);
        Assert.True(river.enabled && land.enabled);
        Host.SetKey(Space, true);
        Assert.True(new kgKeyboardInput().GetKeyDown(Space));
    }

    /// <summary>
    /// Two L-shaped hexagons of area 3 in opposite winding, and a two-point input; n vertices must
    /// give n - 2 triangles, which is none for two points.
    /// </summary>
    [Theory]
    [InlineData(new float[] { 0, 0, 2, 0, 2, 1, 1, 1, 1, 2, 0, 2 }, 3f)]
    [InlineData(new float[] { 0, 2, 1, 2, 1, 1, 2, 1, 2, 0, 0, 0 }, 3f)]
    [InlineData(new float[] { 0, 0, 1, 0 }, 0f)]
    public void Triangulation(float[] xy, float area)
    {
        var v = Enumerable.Range(0, xy.Length / 2).Select(i => new Vector2(xy[2 * i], xy[2 * i + 1])).ToArray();
        var t = new Triangulator(v).Triangulate();
        Assert.Equal(Math.Max(0, 3 * (v.Length - 2)), t.Length);
        float sum = 0;
        for (int i = 0; i < t.Length; i += 3)
        {
            Vector2 a = v[t[i]], b = v[t[i + 1]] - a, c = v[t[i + 2]] - a;
            // b.x * c.y < b.y * c.x is a negative cross product, so every output triangle must
            // wind clockwise whatever the input order, and their positive areas must sum to the
            // polygon's area.
            Assert.True(b.x * c.y < b.y * c.x); sum += (b.y * c.x - b.x * c.y) / 2;
        }
        Assert.Equal(area, sum, 4);
    }
}
