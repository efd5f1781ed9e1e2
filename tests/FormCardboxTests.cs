/*
 * Exercises the form view controllers and the card box. Build wires a form view by hand and El
 * creates each element template. Each element template gets a description text, plus either an
 * InputField or a bare Selectable. Assigning the form as entity leaves one page copy per form page
 * under pageContainer. Tests then drive the form only through the element views' valueChanged and
 * the form view's pageForward and pageBackward. They check the model values, the page index and
 * the "done" trigger set by the finish tree. The card box tests check which card getCard hands out
 * and how cardSucceeded and cardFailed move the knowledge levels.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class FormTests
{
    /// <summary>
    /// The test at the end of this class passes a null parent here. The private "inputField" member
    /// is filled through Editor.Set only when an InputField was added.
    /// </summary>
    static T El<T>(string name, Transform parent) where T : kgAFormElementVC
    {
        T vc = Editor.Child<T>(name, parent);
        vc.descriptionElement = Editor.Child<Text>("Desc", vc.transform);
        // The test compares exact types, so only the textline and text kinds get an InputField.
        // Every other kind, including any subclass of those two, gets a plain Selectable.
        Selectable s = typeof(T) == typeof(kgFormTextlineElementVC) || typeof(T) == typeof(kgFormTextElementVC) ? vc.gameObject.AddComponent<InputField>() : vc.gameObject.AddComponent<Selectable>();
        if (s is InputField f) Editor.Set(vc, "inputField", f);
        return vc;
    }

    static kgFormVC Build(kgForm form)
    {
        // The EventSystem must exist before the form is built, because the paging test reads
        // EventSystem.current to see which element got selected.
        new GameObject("EventSystem").AddComponent<EventSystem>();
        GameObject root = Editor.Go("Form");
        kgFormVC vc = Editor.Add<kgFormVC>(root);
        vc.pageContainer = Editor.Child<RectTransform>("Pages", root.transform);
        kgFormPageVC page = vc.pageTemplate = Editor.Child<kgFormPageVC>("Page", root.transform);
        page.descriptionElement = Editor.Child<Text>("Desc", page.transform);
        page.childContainerElement = Editor.Child<RectTransform>("Elements", page.transform);
        page.textlineTemplate = El<kgFormTextlineElementVC>("Textline", page.transform);
        page.textTemplate = El<kgFormTextElementVC>("Text", page.transform);
        page.checkTemplate = El<kgFormCheckElementVC>("Check", page.transform);
        page.radioTemplate = El<kgFormRadioElementVC>("Radio", page.transform);
        // The finish tree holds a single kgSetBoolNode that sets the context variable "done" to
        // true. The tests read it back with getTrigger("done").
        vc.bhvFormFinished = Editor.Tree("done", root.transform, go => Editor.Add<kgSetBoolNode>(go, ("contextVar", "done"), ("setBool", true)));
        // The entity is assigned last, after every template and the finish tree are in place. The
        // pages the tests then find under pageContainer come from this assignment.
        vc.entity = form;
        return vc;
    }

    /// <summary>
    /// Single throws unless exactly one page under the container is active, so every call here also
    /// asserts that only the current page is shown.
    /// </summary>
    static kgFormPageVC Shown(kgFormVC vc) { return vc.pageContainer.GetComponentsInChildren<kgFormPageVC>(false).Single(); }
    static kgAFormElementVC[] Elements(kgFormVC vc) { return Shown(vc).childContainerElement.GetComponentsInChildren<kgAFormElementVC>(false); }

    [Fact]
    public void AFormIsPagedThroughWithValuesEntered()
    {
        Stage.App();
        // The true flag on the second field is what the test expects to turn its InputField into
        // IntegerNumber content, while the first stays Standard. Limits 20 and 3 are checked as
        // characterLimit.
        kgFormTextlineElement name = new kgFormTextlineElement("name", "Name", 20), age = new kgFormTextlineElement("age", "Age", 3, true);
        kgFormRadioElement yes = new kgFormRadioElement("pet", "yes");
        kgFormCheckElement cat = new kgFormCheckElement("cat", "Cat");
        kgFormTextElement story = new kgFormTextElement("story", "Story", 500);
        // Pages 2 and 3 are gated on the "pet" element: "Which?" needs "yes", "Why not?" needs
        // "no". Choosing "yes" makes the walk go through indexes 0, 1, 2, then straight to 4.
        kgForm form = new kgForm(new kgIFormPage[] {
            new kgFormPage("About you", new kgIFormElement[] { name, age }),
            new kgFormPage("A pet?", new kgIFormElement[] { yes, new kgFormRadioElement("pet", "no") }),
            new kgFormPage("Which?", new kgIFormElement[] { new kgFormCheckElement("dog", "Dog"), cat }, new kgIPageConstraint[] { new kgPageConstraint("pet", "yes") }),
            new kgFormPage("Why not?", new kgIFormElement[] { new kgFormTextElement("why", "Why") }, new kgIPageConstraint[] { new kgPageConstraint("pet", "no") }),
            new kgFormPage("Tell", new kgIFormElement[] { story }) });
        kgFormVC vc = Build(form);

        // The page template stays inactive. Five copies, one per form page, are counted including
        // inactive ones.
        Assert.False(vc.pageTemplate.gameObject.activeSelf);
        Assert.Equal(5, vc.pageContainer.GetComponentsInChildren<kgFormPageVC>(true).Length);
        Assert.Equal("About you", Shown(vc).descriptionElement.text);
        kgAFormElementVC[] els = Elements(vc);
        Assert.Equal(new[] { "Name", "Age" }, els.Select(e => e.descriptionElement.text));
        InputField[] fields = els.Select(e => e.GetComponent<InputField>()).ToArray();
        Assert.Equal(new[] { 20, 3 }, fields.Select(f => f.characterLimit));
        Assert.Equal(new[] { InputField.ContentType.Standard, InputField.ContentType.IntegerNumber }, fields.Select(f => f.contentType));
        // The first element of a newly shown page becomes the selected object.
        Assert.Same(els[0].gameObject, EventSystem.current.currentSelectedGameObject);
        els[0].valueChanged("Ada"); els[1].valueChanged("36");
        Assert.Equal("Ada", name.elementValue);

        vc.pageForward();
        ((kgFormRadioElementVC)Elements(vc)[0]).valueChanged(true);
        Assert.Equal("yes", yes.elementValue);
        vc.pageForward();
        Assert.Equal(2, form.pageIndex);
        ((kgFormCheckElementVC)Elements(vc)[1]).valueChanged(true);
        Assert.Equal("Cat", cat.elementValue);
        vc.pageForward();
        // From index 2 a single pageForward lands on 4, because page 3's constraint asks for "no".
        Assert.Equal(4, form.pageIndex);
        Assert.Equal(500, Elements(vc)[0].GetComponent<InputField>().characterLimit);
        Assert.Same(Elements(vc)[0].gameObject, EventSystem.current.currentSelectedGameObject);
        Elements(vc)[0].valueChanged("Mia");
        // The trigger is still unset on the last page. Only the pageForward from there finishes
        // the form and runs the finish tree.
        Assert.False(vc.bhvFormFinished.getTrigger("done"));
        vc.pageForward();
        Assert.True(form.finished);
        Assert.True(vc.bhvFormFinished.getTrigger("done"));
        Assert.Equal("Mia", story.elementValue);
        Assert.Empty(Host.errors);
    }

    /// <summary>
    /// The rows cover each constraint kind. "one" shows page 1 only for x == "a", "any" shows it
    /// for "a" or "b", and "none" shows it unless x is "a". For example, "any" with "c" matches
    /// neither, so pageForward skips to page "2".
    /// </summary>
    [Theory]
    [InlineData("one", "a", true)]
    [InlineData("one", "b", false)]
    [InlineData("any", "b", true)]
    [InlineData("any", "c", false)]
    [InlineData("none", "b", true)]
    [InlineData("none", "a", false)]
    public void EachConstraintKindShowsOrSkipsItsPageBothWays(string kind, string value, bool shown)
    {
        Stage.Game();
        kgIPageConstraint isA = new kgPageConstraint("x", "a");
        kgIPageConstraint c = kind == "one" ? isA : kind == "any" ? new kgPageConstraintAny(new[] { isA, new kgPageConstraint("x", "b") }) : (kgIPageConstraint)new kgPageConstraintNone(new[] { isA });
        kgIFormElement x = new kgFormTextlineElement("x", "X");
        kgForm form = new kgForm(new kgIFormPage[] { new kgFormPage("0", new[] { x }), new kgFormPage("1", new kgIFormElement[0], new[] { c }), new kgFormPage("2", new kgIFormElement[0]) });
        kgFormVC vc = Build(form);
        Elements(vc)[0].valueChanged(value);
        vc.pageForward();
        Assert.Equal(shown ? "1" : "2", Shown(vc).descriptionElement.text);
        // When page 1 was skipped, one pageBackward from page "2" returns to index 0, skipping
        // page 1 again.
        if (!shown) { vc.pageBackward(); Assert.Equal(0, form.pageIndex); }
        // This is the second backward when page 1 was skipped, and the first when it was shown.
        // Either way the index ends at 0 and the form is not finished.
        vc.pageBackward();
        Assert.Equal(0, form.pageIndex);
        Assert.False(form.finished);
    }

    [Fact]
    public void SelectableElementsWriteTheirDescriptionOrNothing()
    {
        Stage.Game();
        // Both views are made without a parent and without a form around them.
        kgFormCheckElementVC check = El<kgFormCheckElementVC>("c", null);
        kgFormRadioElementVC radio = El<kgFormRadioElementVC>("r", null);
        // This call comes before any entity is assigned to the check view.
        check.valueChanged(true);
        check.entity = new kgFormCheckElement("c", "Check");
        radio.entity = new kgFormRadioElement("r", "Radio");
        Assert.Equal("Check", check.descriptionElement.text);
        check.valueChanged(true); radio.valueChanged(true);
        Assert.Equal("Check", check.entity.elementValue);
        Assert.Equal("Radio", radio.entity.elementValue);
        // Setting false clears the value to an empty string for both kinds instead of keeping the
        // description.
        check.valueChanged(false); radio.valueChanged(false);
        Assert.Equal("", check.entity.elementValue);
        Assert.Equal("", radio.entity.elementValue);
    }
}

public class CardboxTests
{
    [Fact]
    public void ACardboxIsWorkedThroughCardByCard()
    {
        Stage.Fresh();
        kgCardbox<string> box = new kgCardbox<string>();
        // Four cards start at level 0. Each draw returns a card still at 0 and success lifts it to
        // 1, so the four draws cover every card once. Their order depends on the random seed that
        // Stage.Fresh sets, hence the sorted comparison.
        box.addCards(new List<string> { "A", "B", "C", "D" });
        List<string> seen = new List<string>();
        for (int i = 0; i < 4; i++)
        {
            seen.Add(box.getCard());
            Assert.Equal(0, box.getKnowledgeLevel());
            box.cardSucceeded();
        }
        Assert.Equal(new[] { "A", "B", "C", "D" }, seen.OrderBy(s => s));
        Assert.Equal(new[] { 1, 1, 1, 1 }, box.getKnowledgeLevels());
        // After adding two cards the box reports only two levels, both 0, so addCards replaces the
        // earlier cards instead of appending.
        box.addCards(new List<string> { "Quelle", "See" });
        Assert.Equal(new[] { 0, 0 }, box.getKnowledgeLevels());
        // With a list of allowed indexes, getCard returns a card from those positions: index 1
        // gives the second added card, index 0 the first.
        Assert.Equal("See", box.getCard(new List<int> { 1 }));
        Assert.Equal("Quelle", box.getCard(new List<int> { 0 }));
        // Forty cards and 100 successes average 2.5 levels per card. The test expects the draws to
        // spread them so every card ends at 2 or 3.
        box.addCards(Enumerable.Range(0, 40).Select(i => "K" + i).ToList());
        for (int i = 0; i < 100; i++) { box.getCard(); box.cardSucceeded(); }
        Assert.All(box.getKnowledgeLevels(), level => Assert.InRange(level, 2, 3));
    }

    [Fact]
    public void LevelsRiseAndFallButNeverBelowZeroAndTheLowestAllowedCardComes()
    {
        Stage.Fresh();
        kgCardbox<string> box = new kgCardbox<string>();
        box.addCards(new List<string> { "A", "B", "C" });
        // Failing a card at level 0 leaves it at 0.
        box.getCard(new List<int> { 1 });
        box.cardFailed();
        Assert.Equal(new[] { 0, 0, 0 }, box.getKnowledgeLevels());
        box.setKnowledgeLevels(new[] { 3, 0, 2 });
        Assert.Equal(new[] { 3, 0, 2 }, box.getKnowledgeLevels());
        // Among allowed indexes 0 and 2, with levels 3 and 2, the lower level wins, giving "C".
        // getKnowledgeLevel then reports that current card's level, 2.
        Assert.Equal("C", box.getCard(new List<int> { 0, 2 }));
        Assert.Equal(2, box.getKnowledgeLevel());
        box.cardFailed();
        Assert.Equal(new[] { 3, 0, 1 }, box.getKnowledgeLevels());
        Assert.Equal("A", box.getCard(new List<int> { 0 }));
        // Success lifts "A" from 3 to 4.
        box.cardSucceeded();
        Assert.Equal(new[] { 4, 0, 1 }, box.getKnowledgeLevels());
        // Without restrictions the lowest level in the box is 0, held only by "B".
        Assert.Equal("B", box.getCard());
    }
}
