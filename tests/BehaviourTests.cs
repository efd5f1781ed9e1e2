/*
 * xUnit tests that build behaviour trees and panels under a fresh root, step the scene one frame
 * at a time through Stage, and check each node's result, how many frames it took and what it
 * changed. The helpers below assemble trees through Editor: N adds a component with named field
 * values, Dec and Comp wire in children, and Res runs one node ahead of a flag-setting node so
 * that its outcome reads as a letter plus a frame count. Tests that build objects start with App,
 * which replaces the shared static root. Frame counts assume 60 frames to a second, as the
 * random-wait check shows, and most tests end by expecting no errors recorded by Host.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class BehaviourTests
{
    /// <summary>
    /// Parent of every tree and panel a test builds; App makes a new one.
    /// </summary>
    static Transform root;
    /// <summary>
    /// Context of the tree that Res ran last; Left reads its stack, so it only means something
    /// right after a Res call.
    /// </summary>
    static Hashtable ctx;

    static void App() { Stage.App(); root = new GameObject("Root").transform; }
    /// <summary>
    /// Steps one frame after building, so the tree has been in the scene for a frame before a test
    /// starts it.
    /// </summary>
    static kgBehaviourTreeVC Tree(Func<GameObject, kgANode> r) { var t = Editor.Tree("t", root, r); Stage.Frames(1); return t; }
    /// <summary>
    /// Returns the number of frames stepped while the tree kept behaving; it equals max when the
    /// tree is still running at the end, which Res reports as R.
    /// </summary>
    static int Run(kgBehaviourTreeVC t, int max = 600, bool start = true)
    {
        if (start) t.startBehaviour();
        int f = 0;
        for (; t.isBehaving && f < max; f++) Stage.Frames(1);
        return f;
    }
    // Runs x in Sequence(x, ok) and gives R (running), S or F with the frames taken.
    static string Res(Func<GameObject, kgANode> x, int items = -1, int max = 60)
    {
        // The ok node after x runs only if x succeeds, so once the tree has stopped, the "ok" flag
        // tells success from failure.
        var t = Tree(g => Editor.Sequence(g, x(g), Ok(g, "ok")));
        ctx = t.behaviourContext;
        // Gives Pop nodes a stack of items values; for example, items 4 lets four pops succeed and
        // makes the fifth fail. With items -1 there is no stack, and the first Pop fails.
        if (items >= 0) ctx["st"] = new Stack(Enumerable.Range(1, items).ToArray());
        int f = Run(t, max);
        // For example, "R60" means still running when 60 frames ran out, and "F1" means it failed
        // after one frame.
        return (t.isBehaving ? "R" : ctx.ContainsKey("ok") ? "S" : "F") + f;
    }
    static T N<T>(GameObject g, params (string, object)[] f) where T : Component { return Editor.Add<T>(g, f); }
    static kgSetBoolNode Ok(GameObject g, string v) { return N<kgSetBoolNode>(g, ("contextVar", v), ("setBool", true)); }
    /// <summary>
    /// Pops from "st" into "o" and fails when the stack is missing or empty, which gives the tests
    /// a ready-made failing leaf.
    /// </summary>
    static kgPopFromStackNode Pop(GameObject g) { return N<kgPopFromStackNode>(g, ("stackVar", "st"), ("objectVar", "o")); }
    /// <summary>
    /// Runs until v is true; the first test shows that by default v is reset to false once it has
    /// been seen.
    /// </summary>
    static kgUntilTrueNode Until(GameObject g, string v) { return N<kgUntilTrueNode>(g, ("checkVar", v)); }
    /// <summary>
    /// Dec attaches c as the decorator's single child through _childNode; Comp passes its children
    /// as a list of MonoBehaviours in _childNodes.
    /// </summary>
    static D Dec<D>(GameObject g, kgANode c, params (string, object)[] f) where D : kgADecoratorNode { var d = N<D>(g, f); Editor.Set(d, "_childNode", c); return d; }
    static C Comp<C>(GameObject g, params kgANode[] c) where C : kgACompositeNode { return N<C>(g, ("_childNodes", new List<MonoBehaviour>(c))); }
    static int Left() { return ((Stack)ctx["st"]).Count; }

    [Fact]
    public void ATreeInitsItsRootAndProcessesItEachFrameUntilItStops()
    {
        App();
        // Ok a runs as soon as the tree starts, Until holds it until go is triggered, and the 0.1
        // s wait then takes 6 frames before b is set.
        var t = Tree(g => Editor.Sequence(g, Ok(g, "a"), Until(g, "go"), N<kgWaitForSecondsNode>(g, ("duration", 0.1f)), Ok(g, "b")));
        kgANode finished = null;
        t.eBehaviourFinished += n => finished = n;
        t.setString("s", "v");
        t.startBehaviour();
        Assert.Equal(true, t.behaviourContext["a"]);
        Stage.Frames(5);
        Assert.True(t.isBehaving);
        Assert.False(t.getTrigger("go"));
        // After the trigger, Until passes and the wait needs 6 frames; the seventh frame ends the
        // tree, as the next asserts check.
        t.setTrigger("go");
        Assert.True(t.getTrigger("go"));
        Stage.Frames(6);
        Assert.True(t.isBehaving);
        Assert.False(t.behaviourContext.ContainsKey("b"));
        Stage.Frames(1);
        Assert.False(t.isBehaving);
        // The finished event hands over the tree's entity node. The trigger reads false again, and
        // the string set before starting is still there, so starting does not clear the context.
        Assert.Same(t.entity, finished);
        Assert.Equal("v", t.behaviourContext["s"]);
        Assert.Equal(false, t.behaviourContext["go"]);
        Assert.Equal(true, t.behaviourContext["b"]);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void CompositesFollowTheirRules()
    {
        App();
        // A sequence stops at its failing child: a is set, b never runs, and the result is F after
        // one frame.
        Assert.Equal("F1", Res(g => Editor.Sequence(g, Ok(g, "a"), Pop(g), Ok(g, "b"))));
        Assert.True(ctx.ContainsKey("a") && !ctx.ContainsKey("b"));
        // A parallel node succeeds when all its children succeed and fails as soon as one fails,
        // even while Until is still running.
        Assert.Equal("S1", Res(g => Comp<kgParallelNode>(g, Ok(g, "a"), Ok(g, "b"))));
        Assert.Equal("F1", Res(g => Comp<kgParallelNode>(g, Until(g, "x"), Pop(g))));
        // With isTrigger false, x stays true, so only y is missing for three frames; once y is
        // set, the parallel node ends on the next frame.
        var par = Tree(g => Comp<kgParallelNode>(g, N<kgUntilTrueNode>(g, ("checkVar", "x"), ("isTrigger", false)), Until(g, "y")));
        par.startBehaviour();
        par.setTrigger("x");
        Stage.Frames(3);
        Assert.True(par.isBehaving);
        par.setTrigger("y");
        Stage.Frames(1);
        Assert.False(par.isBehaving);
        // Waits of 0.1 s and 0.3 s running side by side last as long as the longer one, about 18
        // frames.
        Assert.InRange(Run(Tree(g => Comp<kgParallelNode>(g, N<kgWaitForSecondsNode>(g, ("duration", 0.1f)), N<kgWaitForSecondsNode>(g, ("duration", 0.3f))))), 17, 20);
        var once = Tree(g => Comp<kgParallelNode>(g, Until(g, "x"), N<kgWaitForSecondsNode>(g, ("duration", 0.3f))));
        once.startBehaviour();
        once.setTrigger("x");
        Assert.InRange(Run(once, 60, false), 17, 20);
        // Called directly after the run, the until node still reports SUCCESS on the same context.
        Assert.Equal(kgENodeFeedback.SUCCESS, once.GetComponentInChildren<kgUntilTrueNode>().process(once.behaviourContext));

        var counts = new int[3];
        // Pocket sizes 1, 3 and 0 weight the choice of exactly one child per run at 1:3:0.
        var r = Tree(g => N<kgRouletteNode>(g, ("_childNodes", new List<MonoBehaviour> { Ok(g, "c0"), Ok(g, "c1"), Ok(g, "c2") }), ("pocketSize", new[] { 1, 3, 0 })));
        for (int i = 0; i < 400; i++)
        {
            // resetContext empties the context, so after each run the chosen child's flag is the
            // only key.
            r.resetContext();
            Run(r);
            Assert.Single(r.behaviourContext.Keys);
            for (int c = 0; c < 3; c++) if (r.behaviourContext.ContainsKey("c" + c)) counts[c]++;
        }
        Assert.Equal(0, counts[2]);
        // c0 should win about 1 in 4 of 400 runs, which is 100; the range 70 to 130 leaves room
        // for chance. c2, with an empty pocket, never runs.
        Assert.InRange(counts[0], 70, 130);
        // c1's pocket counts only when "open" is true; the loop checks that a missing or false
        // value leaves it out.
        var locked = Tree(g => N<kgRouletteNode>(g, ("_childNodes", new List<MonoBehaviour> { Ok(g, "c0"), Ok(g, "c1") }), ("pocketSize", new[] { 0, 1 }), ("unlockPocketIfTrue", new[] { "", "open" })));
        foreach (object open in new object[] { null, false, true })
        {
            locked.resetContext();
            if (open != null) locked.behaviourContext["open"] = open;
            Run(locked);
            Assert.Equal(true.Equals(open), locked.behaviourContext.ContainsKey("c1"));
        }
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void DecoratorsFollowTheirRules()
    {
        App();
        // An inverter swaps success and failure but passes running through, so with Until as its
        // child the tree runs for all 60 frames.
        Assert.Equal("S1", Res(g => Dec<kgInverterNode>(g, Pop(g))));
        Assert.Equal("F1", Res(g => Dec<kgInverterNode>(g, Ok(g, "a"))));
        Assert.Equal("R60", Res(g => Dec<kgInverterNode>(g, Until(g, "x"))));
        // A succeeder reports success at once, whether its child fails or is still running.
        Assert.Equal("S1", Res(g => Dec<kgSucceederNode>(g, Pop(g))));
        Assert.Equal("S1", Res(g => Dec<kgSucceederNode>(g, Until(g, "x"))));
        Assert.Equal("F1", Res(g => Dec<kgRepeaterNode>(g, Pop(g))));
        // The repeater retries a failing child, one try per frame: with count 3 and five items,
        // the inverted pop fails three times and the repeater then fails, leaving 5 - 3 = 2 items.
        // A succeeding child ends it at once.
        Assert.Equal("F3", Res(g => Dec<kgRepeaterNode>(g, Dec<kgInverterNode>(g, Pop(g)), ("count", 3)), 5));
        Assert.Equal(2, Left());
        Assert.Equal("S1", Res(g => Dec<kgRepeaterNode>(g, Pop(g), ("count", 3)), 5));
        // With count 0 there is no limit, so the failing pop is retried until max runs out.
        Assert.Equal("R60", Res(g => Dec<kgRepeaterNode>(g, Pop(g), ("count", 0))));
        // Until-fail pops the four items on frames 1 to 4; the fifth pop fails, and the node then
        // succeeds, giving S5 with an empty stack.
        Assert.Equal("S5", Res(g => Dec<kgUntilFailNode>(g, Pop(g)), 4));
        Assert.Equal(0, Left());

        // The sequence pops once and then waits on x. After 0.3 s, or 18 frames, the decorator
        // restarts it and it pops again, so two of the 9 items are gone within 30 frames, leaving
        // 7.
        Assert.Equal("R30", Res(g => Dec<kgRestartAfterSecondsNode>(g, Editor.Sequence(g, Pop(g), Until(g, "x")), ("seconds", 0.3f)), 9, 30));
        Assert.Equal(7, Left());

        var img = N<Image>(new GameObject("img"));
        var refs = new[] { new kgBehaviourContextVar { monoBehaviourRef = img, contextVar = "image" } };
        // The decorator puts img into the context under "image" for its child; running the tree a
        // second time must record no error.
        var t = Tree(g => Dec<kgContextReferenceNode>(g, Pop(g), ("monoBehaviourContextReferences", refs)));
        Run(t);
        Assert.Same(img, t.behaviourContext["image"]);
        Run(t);
        Assert.Empty(Host.errors);
    }

    /// <summary>
    /// The Until child never finishes, so R9 means the while node kept it running for all 9 frames
    /// and S1 means the while node ended at once with success; a missing variable acts like false.
    /// </summary>
    [Theory]
    [InlineData(true, null, "S1")]
    [InlineData(true, true, "R9")]
    [InlineData(true, false, "S1")]
    [InlineData(false, null, "R9")]
    [InlineData(false, true, "S1")]
    [InlineData(false, false, "R9")]
    public void AWhileNodeRunsItsChildWhileTheVariableHasItsValue(bool whileValue, object value, string result)
    {
        App();
        Assert.Equal(result, Res(g =>
        {
            if (value != null) g.GetComponent<kgBehaviourTreeVC>().behaviourContext["c"] = value;
            return Dec<kgWhileNode>(g, Until(g, "x"), ("whileValue", whileValue), ("checkVar", "c"));
        }, -1, 9));
    }

    [Fact]
    public void LeavesDoWhatTheySayOnTheirTargets()
    {
        App();
        EventSystem es = N<EventSystem>(new GameObject("es"));
        var other = Tree(g => Until(g, "go"));
        var start = Tree(g => Until(g, "go"));
        other.startBehaviour();
        GameObject x = new GameObject("x"), y = new GameObject("y");
        // y starts inactive and x active, so the activation nodes below visibly flip both.
        y.SetActive(false);
        var sprite = N<SpriteRenderer>(x);
        var button = N<Button>(y);
        Transform first = new GameObject("first").transform;
        first.SetParent(root, false);
        var on = N<ParticleSystem>(x);
        var off = N<ParticleSystem>(y);
        off.Play();
        int events = 0;
        AudioController.Play("music");
        var t = Tree(g => Editor.Sequence(g, N<kgSetStringNode>(g, ("contextVar", "s"), ("setString", "v")),
            N<kgSetTriggerInOther>(g, ("otherBehaviourTree", other), ("triggerName", "go")),
            N<kgControlBehaviourNode>(g, ("startBehaviours", new[] { start }), ("stopBehaviours", new kgBehaviourTreeVC[0])),
            N<kgGameObjectActivationNode>(g, ("setToValue", true), ("targetObjects", new[] { y })),
            N<kgGameObjectActiveNode>(g, ("activateObjects", new GameObject[0]), ("deactivateObjects", new[] { x })),
            N<kgSetOrderInLayer>(g, ("sprite", sprite), ("order", 4)),
            N<kgUISetOrderNode>(g, ("targetTransform", first), ("sendToFront", true)),
            N<kgSelectUIElementNode>(g, ("selectable", button)),
            N<kgPlaySoundNode>(g, ("soundID", "click")),
            N<kgSoundNode>(g, ("playIDs", new[] { "wind" }), ("stopIDs", new[] { "music" })),
            N<kgStartMultipleParticlesNode>(g, ("playParticles", new[] { on }), ("stopParticles", new[] { off })),
            N<kgTriggerPersistentEventNode>(g)));
        t.GetComponentInChildren<kgTriggerPersistentEventNode>().persistentEvent.AddListener(() => events++);
        // All twelve leaves finish within one frame of Run.
        Assert.Equal(1, Run(t));
        Assert.Equal("v", t.behaviourContext["s"]);
        // The other trees act in their own frames, so one more frame lets the triggered tree
        // finish and the started one begin running.
        Stage.Frames(1);
        Assert.False(other.isBehaving);
        Assert.True(start.isBehaving);
        Assert.True(y.activeSelf);
        Assert.False(x.activeSelf);
        Assert.Equal(4, sprite.sortingOrder);
        Assert.Same(first, root.GetChild(root.childCount - 1));
        Assert.Same(y, es.currentSelectedGameObject);
        Assert.True(AudioController.IsPlaying("click") && AudioController.IsPlaying("wind") && !AudioController.IsPlaying("music"));
        Assert.True(on.isPlaying);
        Assert.False(off.isPlaying);
        Assert.Equal(1, events);

        // This node keeps running for as long as its particles play, and it ends the frame after
        // they stop.
        var play = Tree(g => N<kgPlayParticlesNode>(g, ("particles", off)));
        play.startBehaviour();
        Stage.Frames(3);
        Assert.True(play.isBehaving && off.isPlaying);
        off.Stop();
        Stage.Frames(1);
        Assert.False(play.isBehaving);

        kgWaitForSecondsNode wait = null;
        // A random wait draws its duration between the minimum and the maximum; at 60 frames a
        // second, for example, 0.4 s gives 24 to 26 frames.
        var w = Tree(g => wait = N<kgWaitForSecondsNode>(g, ("random", true), ("randomMinimum", 0.2f), ("randomMaximum", 0.6f)));
        int frames = Run(w);
        Assert.InRange(wait.duration, 0.2f, 0.6f);
        Assert.InRange(frames, (int)(wait.duration * 60), (int)(wait.duration * 60) + 2);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void TimedNodesReachTheirTargetOverTheirDuration()
    {
        App();
        Transform o = new GameObject("o").transform;
        o.SetParent(root, false);
        root.localPosition = new Vector3(100, 0, 0);
        // Moves o's local position from 0 to (10, 20, 0) over 0.5 s, or 30 frames, at a constant
        // rate.
        var move = Tree(g => N<kgMoveToNode>(g, ("targetObject", o), ("target", new Vector3(10, 20, 0)), ("duration", 0.5f), ("easing", kgEEasing.LINEAR), ("affectLocalPosition", true)));
        move.startBehaviour();
        // After 16 frames the move is halfway, with x at 5 and y at 10, and 15 more frames finish
        // it.
        Stage.Frames(16);
        Assert.Equal(5f, o.localPosition.x, 3);
        Assert.Equal(10f, o.localPosition.y, 3);
        Assert.Equal(15, Run(move, 600, false));
        Assert.Equal(new Vector3(10, 20, 0), o.localPosition);
        // Only the local position moved, so the root's x offset of 100 still shows in the world
        // position.
        Assert.Equal(new Vector3(110, 20, 0), o.position);

        Image a = N<Image>(new GameObject("a")), b = N<Image>(new GameObject("b"));
        b.color = new Color(0, 0, 1, 0.5f);
        // Fades a and b in from alpha 0 over 0.2 s (12 frames) on a smoothstep curve;
        // fixStartAlpha replaces b's starting 0.5.
        var fade = Tree(g => N<kgFadeUIImage>(g, ("fade", kgFadeUIDirection.IN), ("targetObject", a), ("additionalTargetObjects", new[] { b }), ("duration", 0.2f), ("easing", kgEEasing.SMOOTHSTEP), ("fixStartAlpha", 0f)));
        fade.startBehaviour();
        Stage.Frames(7);
        // After 7 frames both images are at 0.5, and 7 more frames finish the fade, changing only
        // alpha.
        Assert.Equal(0.5f, a.color.a, 3);
        Assert.Equal(0.5f, b.color.a, 3);
        Assert.Equal(7, Run(fade, 600, false));
        Assert.Equal(new Color(1, 1, 1, 1), a.color);
        Assert.Equal(new Color(0, 0, 1, 1), b.color);
    }

    [Fact]
    public void EveryEasingCurveRunsFromZeroToOne()
    {
        foreach (kgEEasing e in Enum.GetValues(typeof(kgEEasing)))
        {
            // Each curve must map 0 to 0 and 1 to 1 to within five decimal places.
            Assert.Equal(0f, kgEasing.ease(e, 0f), 5);
            Assert.Equal(1f, kgEasing.ease(e, 1f), 5);
        }
    }

    [Fact]
    public void APanelShowsAndHidesThroughItsBehavioursAndCarriesOutWhatWasAskedMeanwhile()
    {
        App();
        var log = new List<string>();
        // A panel that is hidden by default stays active but reports hidden after its first frame,
        // and its hide behaviour deactivates it within 20 frames.
        kgPanelVC p = Editor.Panel("P", root, true);
        Stage.Frames(1);
        Assert.True(p.isHidden() && p.gameObject.activeSelf);
        Stage.Frames(20);
        Assert.False(p.gameObject.activeSelf);
        // show activates the panel at once; its callback comes when the show behaviour ends, 19
        // frames later.
        p.show(() => log.Add("shown"));
        Assert.True(p.gameObject.activeSelf && !p.isHidden());
        Stage.Frames(18);
        Assert.Empty(log);
        Stage.Frames(1);
        Assert.Equal(new[] { "shown" }, log);
        Assert.Equal(1f, p.GetComponent<Image>().color.a);

        // A show asked for during a hide waits: the panel stays hidden until the hide ends, 19
        // frames after hide in all, and then it shows and calls back.
        p.hide();
        Stage.Frames(5);
        p.show(() => log.Add("again"));
        Stage.Frames(13);
        Assert.True(p.isHidden());
        Stage.Frames(1);
        Assert.False(p.isHidden());
        Assert.True(p.gameObject.activeSelf);
        Stage.Frames(20);
        Assert.Equal(new[] { "shown", "again" }, log);

        p.toggle();
        Stage.Frames(20);
        Assert.False(p.gameObject.activeSelf);
        p.toggle();
        Stage.Frames(5);
        // Likewise, a hide asked for during a show leaves the panel shown until the show ends, and
        // then it hides and calls back within 45 frames.
        p.hide(() => log.Add("hidden"));
        Assert.True(p.gameObject.activeSelf && !p.isHidden());
        Stage.Frames(45);
        Assert.Equal("hidden", log.Last());
        Assert.False(p.gameObject.activeSelf);

        // stays is not hidden by default, and open loses that setting before its first frames, so
        // neither panel hides.
        kgPanelVC stays = Editor.Panel("S", root, false), open = Editor.Panel("O", root, true);
        open.hiddenByDefault = false;
        Stage.Frames(25);
        Assert.True(stays.gameObject.activeSelf && open.gameObject.activeSelf && !open.isHidden());

        kgPanelVC off = Editor.Panel("F", root, false);
        // An inactive panel counts as hidden, and toggle shows it at once.
        off.gameObject.SetActive(false);
        Assert.True(off.isHidden());
        off.toggle();
        Assert.True(off.gameObject.activeSelf && !off.isHidden());

        // A standard panel without behaviours hides at once: the callback runs inside hide, and
        // the object is deactivated.
        var q = new GameObject("Q").AddComponent<kgStandardPanel>();
        q.hide(() => log.Add("instant"));
        Assert.Equal("instant", log.Last());
        Assert.False(q.gameObject.activeSelf);

        // With waitForCallback the node lasts until p's show calls back, about 19 frames, and it
        // also hides stays. Run again with both panels already in place, it ends within a frame.
        var node = Tree(g => N<kgScreenShowNode>(g, ("showScreens", new kgAPanel[] { p }), ("hideScreens", new kgAPanel[] { stays }), ("waitForCallback", true)));
        Assert.InRange(Run(node, 60), 18, 22);
        Assert.True(p.gameObject.activeSelf && !stays.gameObject.activeSelf);
        Assert.InRange(Run(node, 60), 0, 1);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void AScreenShowsAndHidesThroughItsBehaviours()
    {
        App();
        var log = new List<string>();
        // The Impressum screen comes from the stage scene and starts hidden. Its show calls back
        // after 25 frames, and its hide reports hidden at once but deactivates the object only 25
        // frames later.
        kgImpressum s = Stage.Find<kgImpressum>("Impressum");
        Assert.True(s.isHidden());
        s.show(() => log.Add("shown"));
        Assert.True(s.gameObject.activeSelf && !s.isHidden());
        Stage.Frames(24);
        Assert.Empty(log);
        Stage.Frames(1);
        Assert.Equal(1f, s.GetComponent<Image>().color.a);
        s.hide(() => log.Add("hidden"));
        Assert.True(s.isHidden() && s.gameObject.activeSelf);
        Stage.Frames(25);
        Assert.False(s.gameObject.activeSelf);
        Assert.Equal(new[] { "shown", "hidden" }, log);
        Assert.Empty(Host.errors);
    }
}
