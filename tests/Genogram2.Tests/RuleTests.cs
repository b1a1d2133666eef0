/*
 * xUnit tests that drive the genogram form through a FormDriver and check the rules the editing
 * jobs rest on. Each test builds a small family with AddPerson and AddPregnancy, then acts through
 * tool names, mouse events and button presses. It then checks control state, person data, painted
 * pixel counts or saved text. Every test wraps the driver in a using block so it is disposed when
 * the test ends. One test builds a Person and Symbol directly and calls the relation counters
 * without the form.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Genogram2.Tests
{
    /// <summary>The rules that the jobs rest on: conditions, the info panel, the slots a removal leaves, the relation counters and the index box.</summary>
    public class RuleTests
    {
        [Fact]
        public void Conditions_SameTicksGiveOddCodesForMaleGendersAndEvenForOthers()
        {
            using (var d = new FormDriver())
            {
                // All items are ticked once, and that same list is passed for every gender, so
                // only the gender can change the codes.
                var list = d.C<CheckedListBox>("clbNewCond");
                for (int i = 0; i < list.Items.Count; i++)
                    list.SetItemChecked(i, true);
                foreach (string gender in d.C<ComboBox>("cbNewGender").Items)
                {
                    // EndsWith is case-sensitive, so "Female" gives 0 and only genders ending in
                    // capital "Male" give 1.
                    int odd = gender.EndsWith("Male") ? 1 : 0;
                    var codes = (System.Collections.ArrayList)d.Call("getSaveConditions", gender, list);
                    // With all five ticked, a male gender expects 1,3,5,7,9 and any other gender
                    // expects 2,4,6,8,10.
                    Assert.Equal(new[] { 2, 4, 6, 8, 10 }.Select(c => c - odd), codes.Cast<int>());
                }
            }
        }

        [Fact]
        public void Conditions_NextPersonStartsWithClearList()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                // Carl is male, so ticked indices 0 and 3 map to the odd codes 2*1-1=1 and
                // 2*4-1=7, which the assert below checks.
                d.AddPerson("Carl", "Smith", "Male", "1950", "Ann Smith", "Sibling", "Not Twins", conds: new[] { 0, 3 });
                d.AddPerson("Bob", "Smith", "Male", "1952", "Ann Smith", "Sibling", "Not Twins");
                Assert.Equal(new[] { 1, 7 }, d.Person("Carl Smith").Conditions.Cast<int>());
                // Bob is added without conds, so an empty list shows Carl's ticks were not carried
                // into the next new person.
                Assert.Empty(d.Person("Bob Smith").Conditions);
                Assert.Empty(d.C<CheckedListBox>("clbNewCond").CheckedIndices);
            }
        }

        [Fact]
        public void InfoPanel_ClickOnEmptyCanvasClearsTicks()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Carl", "Smith", "Male", "1950", index: true, conds: new[] { 0, 3 });
                d.ClickOn(d.Person("Carl Smith"));
                Assert.Equal(2, d.C<CheckedListBox>("clbInfoCond").CheckedIndices.Count);
                // Point (5,5) is taken as empty canvas, away from Carl's symbol, so this press
                // should deselect and reset the panel.
                d.Mouse("Down", 5, 5);
                Assert.Empty(d.C<CheckedListBox>("clbInfoCond").CheckedIndices);
                Assert.Equal("", d.C<Label>("lblInfoName").Text);
            }
        }

        [Fact]
        public void ViewAllEdit_ShowsOnlyThePickedPerson()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                d.AddPerson("Carl", "Smith", "Male", "1950", "Ann Smith", "Sibling", "Not Twins", conds: new[] { 0, 3 });
                d.AddPerson("Bob", "Smith", "Male", "1952", "Ann Smith", "Partner");
                d.AddPregnancy("Carl Smith", "Male", "Healthy", "1980");
                // Each pass reopens View All and edits a different entry, so after the loop only
                // the pregnancy, picked last, should fill the info panel.
                foreach (string name in new[] { "Carl Smith", "Bob Smith", "Carl Smith MaleHealthy" })
                {
                    d.Tool("View All Tool");
                    // Index 0 of the select box is taken as the category that lists all three
                    // names used here.
                    d.C<ComboBox>("cbViewAllSelect").SelectedIndex = 0;
                    d.C<ListBox>("lbViewAllList").SelectedItem = name;
                    d.Press("btnViewAllEdit");
                }
                Assert.Empty(d.C<CheckedListBox>("clbInfoCond").CheckedIndices);
                // Only the pregnancy's one relation may be listed, not Carl's or Bob's left over
                // from earlier edits.
                Assert.Equal(new[] { "Carl Smith and Carl Smith MaleHealthy" }, d.C<ComboBox>("cbInfoRelations").Items.Cast<string>());
                d.Tool("View All Tool");
                d.C<ComboBox>("cbViewAllSelect").SelectedIndex = 0;
                d.C<ListBox>("lbViewAllList").SelectedItem = "Bob Smith";
                d.Press("btnViewAllEdit");
                Assert.Empty(d.C<CheckedListBox>("clbInfoCond").CheckedIndices);
                // Bob has no conditions, so leftover ticks from Carl would fail the empty check
                // above.
                Assert.Equal(new[] { "Ann Smith and Bob Smith" }, d.C<ComboBox>("cbInfoRelations").Items.Cast<string>());
            }
        }

        [Fact]
        public void RemovedSlot_ClearPenMarksRedrawsThoseLeft()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                d.AddPerson("Bob", "Smith", "Male", "1950", "Ann Smith", "Partner");
                d.AddPerson("Carl", "Smith", "Male", "1970", "Ann Smith", "Child", "Adopted");
                // Removing Bob leaves a slot behind, so Clear Pen Marks must redraw around it.
                d.RemovePerson("Bob Smith");
                Person ann = d.Person("Ann Smith"), carl = d.Person("Carl Smith");
                d.Tool("Pen Tool");
                d.Mouse("Down", 100, 100);
                d.Mouse("Move", 200, 100);
                d.Mouse("Up", 200, 100);
                d.Tool("Clear Pen Marks");
                // The rectangle spans the pen stroke from x 100 to 200 with 5 pixels above and
                // below y 100, so zero painted pixels means the stroke was wiped.
                Assert.Equal(0, d.Painted(new Rectangle(100, 95, 100, 10)));
                // Ann and Carl must still be drawn after the clear, each checked in a 50x50 box
                // from the symbol's corner.
                Assert.True(d.Painted(new Rectangle(ann.Symbol.X, ann.Symbol.Y, 50, 50)) > 0);
                Assert.True(d.Painted(new Rectangle(carl.Symbol.X, carl.Symbol.Y, 50, 50)) > 0);
            }
        }

        [Theory]
        [InlineData("Parent", 4, true)]
        [InlineData("Partner", 7, false)]
        public void RemovedSlot_CanvasGrowingAtTopOrLeftEdgeMovesThoseLeft(string type, int count, bool chain)
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                d.AddPerson("Cid", "Smith", "Male", "1970", "Ann Smith", "Child");
                d.AddPerson("Dan", "Smith", "Male", "1972", "Ann Smith", "Child");
                string relative = "Ann Smith";
                for (int i = 1; i < count; i++)
                {
                    d.AddPerson("R" + i, "Smith", "Male", "1900", relative, type);
                    // With chain set, the next person is tied to the newest one, so the tree keeps
                    // growing in one direction.
                    relative = chain ? "R" + i + " Smith" : relative;
                }
                d.RemovePerson("Cid Smith");
                d.RemovePerson("Dan Smith");
                // Removals can leave null entries in People, so they are skipped before positions
                // are recorded.
                var left = d.People.Cast<Person>().Where(p => p != null).ToList();
                var before = left.Select(p => new Point(p.Symbol.X, p.Symbol.Y)).ToList();
                d.AddPerson("R" + count, "Smith", "Male", "1900", relative, type);
                // Distinct().Single() requires every remaining person to shift by exactly one
                // common offset. Vertical growth is expected for the parent chain and horizontal
                // growth for partners.
                var moved = left.Select((p, i) => new Size(p.Symbol.X - before[i].X, p.Symbol.Y - before[i].Y)).Distinct().Single();
                Assert.True(chain ? moved.Height > 0 : moved.Width > 0);
            }
        }

        /// <summary>Counts the pixels of the stub above a person, which is drawn while they have a parent or sibling.</summary>
        static int StubAbove(FormDriver d, string name)
        {
            Person p = d.Person(name);
            // The 3x6 strip sits 17 pixels above the symbol's top and 24 pixels in from its left
            // edge.
            return d.Painted(new Rectangle(p.Symbol.X + 24, p.Symbol.Y - 17, 3, 6));
        }

        [Theory]
        [InlineData("Remove Person")]
        [InlineData("Remove Relation")]
        [InlineData("Retype to Partner")]
        [InlineData("Parent of removed person")]
        public void ParentCounters_StubAboveChildFollowsRemovalAndRetype(string change)
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                if (change == "Parent of removed person")
                {
                    d.AddPerson("P1", "Smith", "Male", "1920", "Ann Smith", "Parent");
                    d.AddPerson("P2", "Smith", "Male", "1890", "P1 Smith", "Parent");
                    Person p1 = d.Person("P1 Smith");
                    // The strip lies 74 pixels below P1's top and 26 pixels in from its left edge.
                    // It must be painted while P1 is linked to Ann and clear once P1 is removed.
                    var rightHalf = new Rectangle(p1.Symbol.X + 26, p1.Symbol.Y + 74, 23, 3);
                    Assert.True(d.Painted(rightHalf) > 0);
                    d.RemovePerson("P1 Smith");
                    Assert.Equal(0, d.Painted(rightHalf));
                    d.AddPerson("Q1", "Smith", "Male", "1860", "P2 Smith", "Parent");
                    // After P1's removal, P2 must still accept a new parent, and the stub above P2
                    // must be drawn for it.
                    Assert.True(StubAbove(d, "P2 Smith") > 0);
                    return;
                }
                d.AddPerson("Carl", "Smith", "Male", "1970", "Ann Smith", "Child", "Biological");
                d.AddPerson("Eve", "Smith", "Female", "1970", "Carl Smith", "Partner", "Marriage");
                // The stub is drawn while Carl has Ann as a parent. Each change below removes that
                // parent link, so the stub must vanish.
                Assert.True(StubAbove(d, "Carl Smith") > 0);
                if (change == "Remove Person")
                {
                    d.RemovePerson("Ann Smith");
                }
                else
                {
                    d.ClickOn(d.Person("Carl Smith"));
                    d.C<ComboBox>("cbInfoRelations").SelectedItem = "Ann Smith and Carl Smith";
                    d.Press("btnInfoViewRelation");
                    if (change == "Remove Relation")
                    {
                        // Yes is set as the answer for the message box before the press that may
                        // show it.
                        FormDriver.AnswerBox(DialogResult.Yes);
                        d.Press("btnInfoRelationRemove");
                    }
                    else
                    {
                        d.C<ComboBox>("cbInfoRelationType").SelectedItem = "Partner";
                        d.C<ComboBox>("cbInfoRelationPartnerType").SelectedItem = "Marriage";
                        // Retyping the link to Partner must also lower Carl's parent count, or the
                        // stub would stay.
                        d.Press("btnInfoRelationSave");
                    }
                }
                Assert.Equal(0, StubAbove(d, "Carl Smith"));
            }
        }

        [Fact]
        public void ParentCounters_RemovingWithTheCodeAddedWithUndoesIt()
        {
            // Each of codes 1 to 4 is tested on a fresh person, so counts from one code cannot
            // hide a miss in another.
            for (int code = 1; code <= 4; code++)
            {
                var p = new Person("Male", "Carl", "Smith", 1970, true, new System.Collections.ArrayList(), new Symbol(0, 0, 50));
                p.addRelation(0, code);
                p.removeRelation(0, code);
                // Adding and then removing with the same code must leave all four counters at
                // zero.
                Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { p.getSiblingNum(), p.getParentNum(), p.getChildNum(), p.getPartnerNum() });
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void IndexBox_FreedWhenIndexPersonGoes(bool remove)
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                if (remove)
                    d.RemovePerson("Ann Smith");
                else
                    d.Tool("Clear Current Diagram");
                // The index box must be enabled again whether the index person was removed or the
                // whole diagram was cleared.
                Assert.True(d.C<CheckBox>("cbNewIndex").Enabled);
                d.AddPerson("Bea", "Smith", "Female", "1960", index: true);
                // A second index person must be accepted, and the saved text must hold the
                // fragment "0%True%".
                Assert.Contains("0%True%", d.Saved);
            }
        }
    }
}
