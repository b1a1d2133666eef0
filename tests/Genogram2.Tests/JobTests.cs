/*
 * Runs each job of the genogram program the way a user would, through a FormDriver around a live
 * Form1, and checks the outcome in four places: the private model lists, the text from
 * getSaveString, files written to a temp folder, and the pixels of the canvas bitmap. Each test
 * builds its own driver inside a using block, so the form is disposed at the end of the test. Any
 * answer to a modal dialog (AnswerBox, AnswerFile, AnswerColor) is queued before the call that
 * opens that dialog. The answer runs from a timer that fires while the dialog's modal loop is
 * pumping messages. The tests share one temp folder and run one at a time, as set by the assembly
 * attribute.
 */
using System;
using System.Drawing.Printing;
using System.Reflection;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Genogram2.Tests
{
    /// <summary>One test for each job of the program, run as a user runs it.</summary>
    public class JobTests
    {
        /// <summary>
        /// One folder under the system temp path, shared by every test that writes a file; file
        /// names differ per test so runs do not overwrite each other's output.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "genogram-tests");

        /// <summary>
        /// Makes sure the folder exists and removes any file left at that path by an earlier run,
        /// so later checks such as File.Exists only see what this run wrote.
        /// </summary>
        static string TempFile(string name)
        {
            Directory.CreateDirectory(Dir);
            string path = Path.Combine(Dir, name);
            File.Delete(path);
            return path;
        }

        [Fact]
        public void Start_OpensWindowWithCanvasToolbarAndPanels()
        {
            using (var d = new FormDriver())
            {
                Assert.Equal("Genogram", d.Form.Text);
                Assert.NotNull(d.Canvas);
                Assert.True(d.Field<ToolStrip>("toolStrip1").Items.Count > 15);
                // At start no tool panel is chosen, so the panel named pnlNone is the one shown.
                Assert.True(d.C<Panel>("pnlNone").Visible);
                Assert.True(d.C<TextBox>("txtAddNotes").Visible);
                Assert.Equal("Beta 1.0.1", d.C<Label>("lblVersion").Text);
                Assert.Contains("Icon Size", d.C<Label>("lblTBZoom").Text);
            }
        }

        [Fact]
        public void AddPerson_PlacesBesideRelativeAndStoresAndDrawsRelation()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                // Bob is added as Ann's adopted child with an empty birth year and a death year,
                // which also clears the living box in the driver.
                d.AddPerson("Bob", "Smith", "Male", "", "Ann Smith", "Child", "Adopted", death: "2000");
                Person ann = d.Person("Ann Smith"), bob = d.Person("Bob Smith");
                Assert.True(ann.getIsIndex());
                Assert.Equal(0, bob.BirthYear);
                Assert.Equal(2000, bob.DeathYear);
                // A child is placed below the person it is related to, so its symbol's Y is
                // greater.
                Assert.True(bob.Symbol.Y > ann.Symbol.Y);
                Relation r = d.Relations.Cast<Relation>().Single();
                // Child with Adopted is stored as Type 2, Var 2, with the parent as PersonFrom and
                // the new child as PersonTo.
                Assert.Equal(new object[] { 2, 2, ann, bob }, new object[] { r.Type, r.Var, r.PersonFrom, r.PersonTo });
                Assert.Equal(2, bob.ChildVar);
                // A relation's line in the save text is type, from name, to name and var,
                // separated by %.
                Assert.Contains("2%Ann Smith%Bob Smith%2%", d.Saved);
                // the years above the symbol and the line between the two are drawn
                Assert.True(d.Painted(new Rectangle(bob.Symbol.X - 5, bob.Symbol.Y - 10, 50, 10)) > 0);
                // This strip starts 51 pixels below the top of Ann's symbol, just past the
                // 50-pixel square the tests treat as the symbol, so any paint found there comes
                // from the connecting line and not from the symbol.
                Assert.True(d.Painted(new Rectangle(ann.Symbol.X + 20, ann.Symbol.Y + 51, 10, 40)) > 0);

                // a year that is not a number is taken as an empty one
                d.AddPerson("Cid", "Smith", "Male", "19x0", "Ann Smith", "Sibling", death: "20y0");
                // Both "19x0" and "20y0" fail to parse, so both years are stored as 0.
                Assert.Equal(new[] { 0, 0 }, new[] { d.Person("Cid Smith").BirthYear, d.Person("Cid Smith").DeathYear });
                // with no relation type the new person is placed over the one related to, and the
                // program goes on (a hang here ends the run)
                using (new System.Threading.Timer(_ => Environment.Exit(1), null, 30000, System.Threading.Timeout.Infinite))
                    d.AddPerson("Dan", "Smith", "Male", "1980", "Bob Smith", null);
                // Dan ends up in the same column as Bob, the person he was related to.
                Assert.Equal(bob.Symbol.X, d.Person("Dan Smith").Symbol.X);
                // The count stays at the two relations made earlier (Ann–Bob and Ann–Cid), so a
                // person added with no relation type gets no relation.
                Assert.Equal(2, d.Relations.Count);
            }
        }

        [Fact]
        public void AddPerson_RelationKindsGiveTheirCodes()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                // Each relation kind picked in its own combo box gives a Type,Var pair; the
                // expected list below records those pairs in creation order.
                d.AddPerson("Eve", "Smith", "Female", "1950", "Ann Smith", "Sibling", "Identical Twins");
                d.AddPerson("Joe", "Smith", "Male", "1920", "Ann Smith", "Parent", "Foster");
                d.AddPerson("Bob", "Smith", "Male", "1951", "Ann Smith", "Partner", "Back together after Divorce");
                d.AddPerson("Sam", "Smith", "Male", "1952", "Ann Smith", "Sibling", "Not Twins");
                var codes = d.Relations.Cast<Relation>().Select(r => r.getName() + " " + r.Type + "," + r.Var);
                // Four additions give five relations: adding Sam as Ann's sibling also links Sam
                // to Eve, Ann's existing sibling, with the same 1,0 code. Joe, added as Ann's
                // Foster parent, appears as "Ann Smith and Joe Smith" with code 3,1.
                Assert.Equal(new[] { "Ann Smith and Eve Smith 1,2", "Ann Smith and Joe Smith 3,1", "Ann Smith and Bob Smith 4,4",
                    "Ann Smith and Sam Smith 1,0", "Sam Smith and Eve Smith 1,0" }, codes);
                // Ann's ChildVar takes the Foster value 1 from the parent relation to Joe.
                Assert.Equal(1, d.Person("Ann Smith").ChildVar);
            }
        }

        [Fact]
        public void AddPregnancy_PlacesUnderParentAndStatusPicksRecord()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                // A pregnancy's person name is the parent's name, a space, then gender and status
                // run together, for example "Ann Smith MaleHealthy".
                d.AddPregnancy("Ann Smith", "Male", "Healthy", "1980");
                d.AddPregnancy("Ann Smith", "Female", "Stillbirth", "1982", "1982");
                d.AddPregnancy("Ann Smith", "Unknown", "Miscarriage", "", "1984");
                d.AddPregnancy("Ann Smith", "Unknown", "Abortion", "", "1986");
                // with no parent or no status picked nothing is added; an empty year is 0
                d.AddPregnancy(null, "Male", "Healthy", "1990");
                d.AddPregnancy("Ann Smith", "Male", null, "1990");
                // Ann plus the four pregnancies above makes 5, so neither of the two incomplete
                // entries added a person.
                Assert.Equal(5, d.People.Count);
                d.AddPregnancy("Ann Smith", "Female", "Healthy", "");
                Assert.Equal(0, d.Person("Ann Smith FemaleHealthy").BirthYear);
                Person ann = d.Person("Ann Smith"), healthy = d.Person("Ann Smith MaleHealthy");
                Assert.True(healthy.getIsAlive());
                // A pregnancy sits 5 plus two 50-pixel steps below its parent; with Ann at Y 400
                // (as her save line in the edit test shows) that is 400 + 5 + 100 = 505.
                Assert.Equal(ann.Symbol.Y + 5 + 2 * 50, healthy.Symbol.Y);
                // Every pregnancy gets a Type 2 relation with Ann as PersonFrom, the same type as
                // a child.
                Assert.All(d.Relations.Cast<Relation>(), r => Assert.Equal(new object[] { 2, ann }, new object[] { r.Type, r.PersonFrom }));
                // All five pregnancies count as Ann's children, including the one with an empty
                // year.
                Assert.Equal(5, ann.getChildNum());
                // The relation to a pregnancy is saved with var 0.
                Assert.Contains("2%Ann Smith%Ann Smith MaleHealthy%0%", d.Saved);
                Assert.Contains("%Male%1980%No Notes%Ann Smith", d.Saved);
                // Stillbirth and miscarriage records are written with their status name after a
                // leading 2, unlike the healthy one.
                Assert.Contains("2%Stillbirth%", d.Saved);
                Assert.Contains("%Female%1982%1982%No Notes%Ann Smith", d.Saved);
                Assert.Contains("2%Miscarriage%", d.Saved);
                Assert.False(d.Person("Ann Smith UnknownAbortion").getIsAlive());
                Assert.Equal(1986, d.Person("Ann Smith UnknownAbortion").DeathYear);
                Assert.True(d.Painted(new Rectangle(healthy.Symbol.X - 5, healthy.Symbol.Y - 10, 30, 10)) > 0);
            }
        }

        [Fact]
        public void SeeAndEditPerson_ShowsPanelAndSavesFields()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                d.AddPregnancy("Ann Smith", "Male", "Healthy", "1980");
                d.ClickOn(d.Person("Ann Smith MaleHealthy"));
                // For a pregnancy the info panel hides the name text box and shows only labels
                // such as its gender.
                Assert.False(d.C<TextBox>("txtInfoFName").Visible);
                Assert.Equal("Male", d.C<Label>("lblInfoGender2").Text);

                d.ClickOn(d.Person("Ann Smith"));
                Assert.True(d.C<TextBox>("txtInfoFName").Visible);
                Assert.Equal("Ann Smith", d.C<Label>("lblInfoName").Text);
                Assert.Equal("1950", d.C<TextBox>("txtInfoBirthYear").Text);
                Assert.Contains("Ann Smith and Ann Smith MaleHealthy", d.C<ComboBox>("cbInfoRelations").Items.Cast<string>());
                d.Text("txtInfoFName", "Anne");
                d.Text("txtInfoBirthYear", "1951");
                d.C<CheckBox>("cbInfoLiving").Checked = false;
                d.Text("txtInfoDeathYear", "2010");
                d.Text("txtAddNotes", "moved");
                d.Press("btnInfoSave");
                // After saving, Ann's line carries the new first name, birth year, death year and
                // notes, and the other fields stay as they were.
                Assert.Contains("1%True%500%400%Female%Anne%Smith%1951%2010%moved", d.Saved);

                // a year that is not a number is stored as 0, with the other fields
                d.ClickOn(d.Person("Anne Smith"));
                d.Text("txtInfoFName", "Ann");
                // "l951" begins with a lowercase letter l, so it does not parse and is stored as
                // 0, while the name and death year are still saved.
                d.Text("txtInfoBirthYear", "l951");
                d.Press("btnInfoSave");
                Assert.Contains("1%True%500%400%Female%Ann%Smith%0%2010%", d.Saved);
            }
        }

        [Fact]
        public void RelationsOfPerson_ViewChangeRemoveAddAndClose()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                d.AddPerson("Bob", "Smith", "Male", "1950", "Ann Smith", "Partner", "Divorce");
                d.AddPerson("Cid", "Smith", "Male", "1970", "Ann Smith", "Child");
                Person ann = d.Person("Ann Smith"), cid = d.Person("Cid Smith");

                d.ClickOn(ann);
                // Entries in the relations list read "X and Y", from-person first.
                d.C<ComboBox>("cbInfoRelations").SelectedItem = "Ann Smith and Bob Smith";
                d.Press("btnInfoViewRelation");
                Assert.True(d.C<Panel>("pnlInfoRelation").Visible);
                Assert.Equal("Ann Smith and Bob Smith", d.C<Label>("lblInfoRelationName").Text);
                Assert.Equal("Partner", d.C<ComboBox>("cbInfoRelationType").Text);
                Assert.Equal("Divorce", d.C<ComboBox>("cbInfoRelationPartnerType").Text);
                d.C<ComboBox>("cbInfoRelationPartnerType").SelectedItem = "Marriage";
                d.Press("btnInfoRelationSave");
                // Changing Divorce to Marriage sets Var to 0 on the first relation, Ann–Bob.
                Assert.Equal(0, ((Relation)d.Relations[0]).Var);
                Assert.True(d.C<Panel>("pnlInfo").Visible);

                d.ClickOn(cid);
                d.C<ComboBox>("cbInfoRelations").SelectedItem = "Ann Smith and Cid Smith";
                d.Press("btnInfoViewRelation");
                // The confirmation box is answered Yes ahead of time, because pressing remove
                // opens it modally.
                FormDriver.AnswerBox(DialogResult.Yes);
                d.Press("btnInfoRelationRemove");
                // A removed relation leaves a null slot in the list instead of shifting later
                // entries down, so index 1 stays empty.
                Assert.Null(d.Relations[1]);
                Assert.Empty(cid.Relations);

                d.ClickOn(cid);
                d.Press("btnInfoAddRelation");
                d.C<ComboBox>("cbInfoRelationNewPersonFrom").SelectedItem = "Ann Smith";
                // with no To person picked nothing is added
                d.C<ComboBox>("cbInfoRelationType").SelectedItem = "Child";
                d.Press("btnInfoRelationSave");
                Assert.Null(d.Relations[1]);
                // With no To person picked, nothing was saved, so Ann's ChildVar was not set.
                Assert.Equal(0, ann.ChildVar);
                // The person picked as From is left out of the To list.
                Assert.DoesNotContain("Ann Smith", d.C<ComboBox>("cbInfoRelationNewPersonTo").Items.Cast<string>());
                d.C<ComboBox>("cbInfoRelationNewPersonTo").SelectedItem = "Cid Smith";
                d.C<ComboBox>("cbInfoRelationType").SelectedItem = "Child";
                d.C<ComboBox>("cbInfoRelationBiology").SelectedItem = "Foster";
                d.Press("btnInfoRelationSave");
                // The new relation is found at index 1, the slot left empty by the earlier
                // removal.
                Relation added = (Relation)d.Relations[1];
                // Child with Foster gives Type 2, Var 1, with the parent as PersonFrom; the
                // child's ChildVar takes the same 1.
                Assert.Equal(new object[] { 2, 1, ann, cid }, new object[] { added.Type, added.Var, added.PersonFrom, added.PersonTo });
                Assert.Equal(1, cid.ChildVar);

                d.ClickOn(cid);
                d.C<ComboBox>("cbInfoRelations").SelectedItem = "Ann Smith and Cid Smith";
                d.Press("btnInfoViewRelation");
                d.Press("btnInfoRelationClose");
                Assert.False(d.C<Panel>("pnlInfoRelation").Visible);
                Assert.True(d.C<Panel>("pnlInfo").Visible);
            }
        }

        [Fact]
        public void EmotionalRelations_AddEditColourOpacityDeleteAndHide()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                d.AddPerson("Bob", "Smith", "Male", "1950", "Ann Smith", "Sibling");
                Person ann = d.Person("Ann Smith"), bob = d.Person("Bob Smith");
                // A 10-by-10 box at the midpoint between the two symbols, 20 pixels in and down,
                // where an emotional line between them is checked for; before one exists it is
                // unpainted.
                var between = new Rectangle((ann.Symbol.X + bob.Symbol.X) / 2 + 20, ann.Symbol.Y + 20, 10, 10);
                Assert.Equal(0, d.Painted(between));

                // Emotional relations are switched on first, since later the same button hides
                // them.
                d.Tool("Emotional Relation On/Off");
                d.Tool("New Emotional Relation");
                // with no people picked nothing is added
                d.Press("btnNewEmotionalRelationSave");
                Assert.Empty(d.Emotionals);
                d.C<ComboBox>("cbNewEmotionalRelationPersonFrom").SelectedItem = "Ann Smith";
                // The To list leaves out the person picked as From.
                Assert.Equal(new[] { "Bob Smith" }, d.C<ComboBox>("cbNewEmotionalRelationPersonTo").Items.Cast<string>());
                d.C<ComboBox>("cbNewEmotionalRelationPersonTo").SelectedItem = "Bob Smith";
                d.C<ComboBox>("cbNewEmotionalRelationType").SelectedItem = "Hostile";
                d.Text("txtAddNotes", "argue");
                d.Press("btnNewEmotionalRelationSave");
                Relation r = (Relation)d.Emotionals[0];
                // Hostile is stored as Type 6, and the notes come from the shared txtAddNotes box.
                Assert.Equal(new object[] { 6, "argue", ann, bob }, new object[] { r.Type, r.Notes, r.PersonFrom, r.PersonTo });
                Assert.True(d.Painted(between) > 0);

                d.Tool("Edit Emotional Relation");
                d.C<ComboBox>("cbEditEmotionalRelationPick").SelectedItem = "Ann Smith and Bob Smith";
                Assert.Equal("Hostile", d.C<ComboBox>("cbEditEmotionalRelationType").Text);
                d.C<ComboBox>("cbEditEmotionalRelationType").SelectedItem = "Cutoff";
                d.Text("txtAddNotes", "apart");
                d.Press("btnEditEmotionalRelationSave");
                // Changing to Cutoff gives Type 9, and the new notes replace the old ones.
                Assert.Equal(new object[] { 9, "apart" }, new object[] { r.Type, r.Notes });
                Assert.Contains("9%Ann Smith%Bob Smith%0%apart", d.Saved);

                FormDriver.AnswerColor(Color.Blue);
                d.Tool("Emotional Relations Color");
                // The picked colour is stored with alpha 153 (60 percent of 255) and its RGB kept.
                Assert.Equal(Color.FromArgb(153, 0, 0, 255), d.Field<Color>("eColor"));
                d.C<TrackBar>("trackBarOpacity").Value = 4;
                // Setting the opacity bar to 4 brings alpha to 255, so the colour equals plain
                // blue.
                Assert.Equal(Color.Blue.ToArgb(), d.Field<Color>("eColor").ToArgb());

                // The On/Off button toggles: the first press here erases the emotional line and
                // the second brings it back.
                d.Tool("Emotional Relation On/Off");
                Assert.Equal(0, d.Painted(between));
                d.Tool("Emotional Relation On/Off");
                Assert.True(d.Painted(between) > 0);

                d.Tool("Edit Emotional Relation");
                d.C<ComboBox>("cbEditEmotionalRelationPick").SelectedItem = "Ann Smith and Bob Smith";
                FormDriver.AnswerBox(DialogResult.Yes);
                d.Press("btnEditEmotionalRelationDelete");
                // A deleted emotional relation leaves a null slot, it drops out of the pick list,
                // and its line is erased.
                Assert.Null(d.Emotionals[0]);
                Assert.Empty(d.C<ComboBox>("cbEditEmotionalRelationPick").Items);
                Assert.Equal(0, d.Painted(between));
            }
        }

        [Fact]
        public void ViewAll_ListsEachKindAndEditOpensItsPanel()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                d.AddPerson("Bob", "Smith", "Male", "1950", "Ann Smith", "Partner");
                d.Tool("Emotional Relation On/Off");
                d.AddEmotional("Bob Smith", "Ann Smith", "Close");

                var list = d.C<ListBox>("lbViewAllList");
                // For each View All kind (0 people, 1 relations, 2 emotional relations), the panel
                // that Edit should open and the names listed, in creation order.
                string[] panels = { "pnlInfo", "pnlInfoRelation", "pnlEditEmotionalRelation" };
                // The emotional relation reads "Bob Smith and Ann Smith" because Bob was picked as
                // From.
                string[][] expected = { new[] { "Ann Smith", "Bob Smith" }, new[] { "Ann Smith and Bob Smith" }, new[] { "Bob Smith and Ann Smith" } };
                for (int kind = 0; kind < 3; kind++)
                {
                    d.Tool("View All Tool");
                    d.C<ComboBox>("cbViewAllSelect").SelectedIndex = kind;
                    Assert.Equal(expected[kind], list.Items.Cast<string>());
                    // with none picked Edit does nothing
                    d.Press("btnViewAllEdit");
                    Assert.True(d.C<Panel>("pnlViewAll").Visible);
                    // The last item is picked, so each panel ends up filled from it.
                    list.SelectedIndex = list.Items.Count - 1;
                    d.Press("btnViewAllEdit");
                    Assert.True(d.C<Panel>(panels[kind]).Visible);
                    Assert.False(d.C<Panel>("pnlViewAll").Visible);
                }
                // Each panel still shows what its Edit loaded, even after later passes opened
                // other panels.
                Assert.Equal("Bob Smith", d.C<Label>("lblInfoName").Text);
                Assert.Equal("Ann Smith and Bob Smith", d.C<Label>("lblInfoRelationName").Text);
                Assert.Equal("Close", d.C<ComboBox>("cbEditEmotionalRelationType").Text);
            }
        }

        [Fact]
        public void SaveAsImage_WritesEachFormatAndRefusesOtherExtensions()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                // The file extension picks the format; each file is checked by its RawFormat GUID
                // and by its size matching the canvas.
                var formats = new[] { ImageFormat.Bmp, ImageFormat.Jpeg, ImageFormat.Gif, ImageFormat.Png, ImageFormat.Tiff };
                string[] extensions = { ".bmp", ".jpg", ".gif", ".png", ".tif" };
                for (int i = 0; i < formats.Length; i++)
                {
                    string path = TempFile("diagram" + extensions[i]);
                    FormDriver.AnswerFile(path);
                    d.Tool("Save as Image");
                    // The image is disposed before the next pass, since Image.FromFile keeps the
                    // file open while the image lives.
                    using (var image = Image.FromFile(path))
                    {
                        Assert.Equal(formats[i].Guid, image.RawFormat.Guid);
                        Assert.Equal(d.Canvas.Size, image.Size);
                    }
                }

                // ".jpeg" is not one of the accepted extensions, so the save is refused with a
                // message box and no file is written.
                string other = TempFile("diagram.jpeg");
                FormDriver.AnswerFile(other);
                // The file dialog and the message box can both be queued: AnswerFile only matches
                // non-MessageBox modal forms and AnswerBox only MessageBoxForm, so neither takes
                // the other's dialog. The returned function is read after the dialog has closed.
                var message = FormDriver.AnswerBox(DialogResult.OK);
                d.Tool("Save as Image");
                Assert.Equal("File Save Error.", message());
                Assert.False(File.Exists(other));
            }
        }

        [Fact]
        public void Pen_DrawsFreehandAndClearRedrawsDiagram()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                // This box covers Ann's symbol, drawn at 500,400 as her save line in the edit test
                // shows, with a margin; its painted count is compared after the pen marks are
                // cleared.
                var symbol = new Rectangle(495, 390, 60, 60);
                int diagram = d.Painted(symbol);
                d.Tool("Pen Tool");
                d.Mouse("Down", 100, 100);
                d.Mouse("Move", 150, 120);
                d.Mouse("Move", 200, 100);
                d.Mouse("Up", 200, 100);
                // (150,120) is a point the stroke passed through, drawn in black.
                Assert.Equal(Color.Black.ToArgb(), d.Canvas.GetPixel(150, 120).ToArgb());
                Assert.True(d.Painted(new Rectangle(100, 95, 100, 30)) > 50);

                // Clearing pen marks removes the stroke but redraws the diagram, so the symbol
                // area has the same painted count as before.
                d.Tool("Clear Pen Marks");
                Assert.Equal(0, d.Painted(new Rectangle(100, 95, 100, 30)));
                Assert.Equal(diagram, d.Painted(symbol));
            }
        }

        [Fact]
        public void Clear_EmptiesDiagramAndResetsName()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                d.AddPerson("Bob", "Smith", "Male", "1950", "Ann Smith", "Partner");
                d.Text("txtDiName", "Smiths");
                d.Press("btnDiName");
                d.Tool("Clear Current Diagram");
                Assert.Equal("Untitled", d.C<TextBox>("txtDiName").Text);
                string nl = Environment.NewLine;
                // An empty diagram saves as the reset name followed by the three section headers,
                // each on its own line.
                Assert.Equal("Untitled" + nl + "PERSONS" + nl + "RELATIONS" + nl + "EMOTIONALS" + nl, d.Saved);
                // Every pixel of the canvas matches the background after clearing.
                Assert.Equal(0, d.Painted(new Rectangle(0, 0, d.Canvas.Width, d.Canvas.Height)));
            }
        }

        [Fact]
        public void Colours_RedrawLinesAndBackground()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                d.AddPerson("Cid", "Smith", "Male", "1970", "Ann Smith", "Child");
                Person cid = d.Person("Cid Smith");
                // A point centred on Cid's symbol and 15 pixels above it, on the line that comes
                // down into the child's symbol.
                Point stub = new Point(cid.Symbol.X + 25, cid.Symbol.Y - 15);
                Assert.Equal(Color.Black.ToArgb(), d.Canvas.GetPixel(stub.X, stub.Y).ToArgb());

                FormDriver.AnswerColor(Color.Red);
                d.Tool("Change Line Color");
                // Changing the line colour redraws the existing lines in the new colour.
                Assert.Equal(Color.Red.ToArgb(), d.Canvas.GetPixel(stub.X, stub.Y).ToArgb());

                FormDriver.AnswerColor(Color.Yellow);
                d.Tool("Background Color");
                Assert.Equal(Color.Yellow.ToArgb(), d.Canvas.GetPixel(5, 5).ToArgb());
                // Changing the background keeps the red line colour.
                Assert.Equal(Color.Red.ToArgb(), d.Canvas.GetPixel(stub.X, stub.Y).ToArgb());

                // a canvas grown at its edges is filled with the background too
                d.AddPerson("P1", "Smith", "Female", "1920", "Ann Smith", "Parent");
                for (int i = 2; i < 5; i++)
                    d.AddPerson("P" + i, "Smith", "Female", "1900", "P" + (i - 1) + " Smith", "Parent");
                Assert.True(d.Canvas.Height > 800);
                Assert.Equal(Color.Yellow.ToArgb(), d.Canvas.GetPixel(d.Canvas.Width - 5, d.Canvas.Height - 5).ToArgb());
            }
        }

        [Fact]
        public void Zoom_RedrawsSymbolsAtStepSize()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                d.AddPerson("Cid", "Smith", "Male", "1970", "Ann Smith", "Child");
                Person cid = d.Person("Cid Smith");
                // Zoom step 4 gives a symbol size of 60 and step 0 gives 40; the line into Cid is
                // checked at half the size (30, then 20), the centre of the symbol.
                d.C<TrackBar>("tbZoom").Value = 4;
                Assert.Equal(60, d.Field<int>("SIZE"));
                Assert.Equal(Color.Black.ToArgb(), d.Canvas.GetPixel(cid.Symbol.X + 30, cid.Symbol.Y - 15).ToArgb());
                d.C<TrackBar>("tbZoom").Value = 0;
                Assert.Equal(40, d.Field<int>("SIZE"));
                Assert.Equal(Color.Black.ToArgb(), d.Canvas.GetPixel(cid.Symbol.X + 20, cid.Symbol.Y - 15).ToArgb());
                // At size 40 the point 30 pixels in is off the line, so the diagram was redrawn at
                // the new size.
                Assert.NotEqual(Color.Black.ToArgb(), d.Canvas.GetPixel(cid.Symbol.X + 30, cid.Symbol.Y - 15).ToArgb());
            }
        }

        [Fact]
        public void RemovePerson_TakesPersonAndTheirRelationsAway()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                d.AddPerson("Bob", "Smith", "Male", "1950", "Ann Smith", "Partner");
                d.AddPerson("Cid", "Smith", "Male", "1970", "Ann Smith", "Child");
                d.Tool("Emotional Relation On/Off");
                d.AddEmotional("Bob Smith", "Ann Smith");
                Person ann = d.Person("Ann Smith"), bob = d.Person("Bob Smith");
                var symbol = new Rectangle(ann.Symbol.X, ann.Symbol.Y, 50, 50);

                d.ClickOn(ann);
                // Answering No keeps Ann in her slot.
                FormDriver.AnswerBox(DialogResult.No);
                d.Press("btnInfoRemovePerson");
                Assert.Same(ann, d.People[0]);

                FormDriver.AnswerBox(DialogResult.Yes);
                d.Press("btnInfoRemovePerson");
                // Removing Ann empties her slots in people and symbols and nulls both of her
                // relations and her emotional relation; Bob's own relation list becomes empty as
                // well.
                Assert.Null(d.People[0]);
                Assert.Null(d.Field<System.Collections.ArrayList>("symbols")[0]);
                Assert.Equal(new object[] { null, null }, d.Relations.Cast<object>());
                Assert.Null(d.Emotionals[0]);
                Assert.Empty(bob.Relations);
                // Ann was the index person, so removing her clears hasIndex.
                Assert.False(d.Field<bool>("hasIndex"));
                Assert.DoesNotContain("Ann Smith", d.Saved);
                // The area of Ann's symbol is unpainted after the redraw.
                Assert.Equal(0, d.Painted(symbol));
            }
        }

        [Fact]
        public void SaveFile_WritesWhatExistsAfterRemovals()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                d.AddPerson("Bob", "Smith", "Male", "1950", "Ann Smith", "Partner");
                d.AddPerson("Cid", "Smith", "Male", "1970", "Ann Smith", "Child");
                d.AddPerson("Dan", "Smith", "Male", "1972", "Ann Smith", "Child");
                d.Tool("Emotional Relation On/Off");
                d.AddEmotional("Bob Smith", "Ann Smith");
                d.AddEmotional("Cid Smith", "Ann Smith");
                // Dan's removal, the Ann–Cid relation removal and the Cid–Ann emotional deletion
                // each leave null slots; the save must skip them.
                d.RemovePerson("Dan Smith");
                d.ClickOn(d.Person("Cid Smith"));
                d.C<ComboBox>("cbInfoRelations").SelectedItem = "Ann Smith and Cid Smith";
                d.Press("btnInfoViewRelation");
                FormDriver.AnswerBox(DialogResult.Yes);
                d.Press("btnInfoRelationRemove");
                d.Tool("Edit Emotional Relation");
                d.C<ComboBox>("cbEditEmotionalRelationPick").SelectedItem = "Cid Smith and Ann Smith";
                FormDriver.AnswerBox(DialogResult.Yes);
                d.Press("btnEditEmotionalRelationDelete");

                d.Text("txtDiName", "Smiths");
                d.Press("btnDiName");
                string path = TempFile("smiths.txt");
                FormDriver.AnswerFile(path);
                d.Tool("Save as File");
                string[] lines = File.ReadAllLines(path);
                // Only the diagram name and the three section headers lack a % separator.
                Assert.Equal(new[] { "Smiths", "PERSONS", "RELATIONS", "EMOTIONALS" }, lines.Where(l => !l.Contains("%")));
                Assert.Equal(new[] { "Ann", "Bob", "Cid" }, lines.Skip(2).Take(3).Select(l => l.Split('%')[5]));
                // The layout is: name, PERSONS, three people, RELATIONS, the one partner relation,
                // EMOTIONALS, the one emotional relation. That puts the relation at index 6 and
                // the emotional at index 8, and nine lines in all.
                Assert.Equal("4%Ann Smith%Bob Smith%0%No Notes", lines[6]);
                // The emotional relation added without a type is saved with type 0.
                Assert.Equal("0%Bob Smith%Ann Smith%0%No Notes", lines[8]);
                Assert.Equal(9, lines.Length);

                d.Tool("Clear Current Diagram");
                FormDriver.AnswerFile(path);
                d.Tool("Open Diagram");
                // Opening the file just written gives back exactly the same save text.
                Assert.Equal(File.ReadAllText(path), d.Saved);
            }
        }

        [Fact]
        public void OpenFile_BringsBackWhatWasSavedAndDrawsItAlike()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                d.AddPerson("Bob", "Smith", "Male", "1948", "Ann Smith", "Partner", "Marital Separation", death: "2000");
                d.AddPerson("Cid", "Smith", "Male", "1970", "Ann Smith", "Child", "Adopted", conds: new[] { 0, 3 });
                d.AddPerson("Dot", "Smith", "Female", "1930", "Ann Smith", "Parent", "Biological", death: "1999", conds: new[] { 1, 4 });
                d.AddPregnancy("Ann Smith", "Male", "Healthy", "1980");
                d.AddPregnancy("Ann Smith", "Female", "Stillbirth", "1982", "1982");
                d.AddPregnancy("Ann Smith", "Unknown", "Miscarriage", "", "1984");
                d.AddPregnancy("Ann Smith", "Unknown", "Abortion", "", "1986");
                d.Tool("Emotional Relation On/Off");
                d.AddEmotional("Bob Smith", "Cid Smith", "Fused");
                string saved = d.Saved;
                // A person with no conditions has a line that ends after the notes.
                Assert.Contains("%1948%2000%No Notes" + Environment.NewLine, saved);
                // The condition list positions 1 and 4, checked for Dot, are written after her
                // notes as the codes 4,10.
                Assert.Contains("%1930%1999%No Notes%4,10" + Environment.NewLine, saved);
                var canvas = new Rectangle(0, 0, d.Canvas.Width, d.Canvas.Height);
                int drawn = d.Painted(canvas);

                string path = TempFile("open.txt");
                FormDriver.AnswerFile(path);
                d.Tool("Save as File");
                d.Tool("Clear Current Diagram");
                Assert.Empty(d.People);
                FormDriver.AnswerFile(path);
                d.Tool("Open Diagram");

                // The reopened diagram gives the same save text, the adopted child's ChildVar
                // comes back as 2, and the same number of pixels is painted.
                Assert.Equal(saved, d.Saved);
                Assert.Equal(2, d.Person("Cid Smith").ChildVar);
                Assert.Equal(drawn, d.Painted(canvas));

                // a miscarriage's death year, changed in the info panel, comes back; a condition
                // code with no image is read and drawn
                d.ClickOn(d.Person("Ann Smith UnknownMiscarriage"));
                d.Text("txtInfoDeathYear", "1985");
                d.Press("btnInfoSave");
                path = TempFile("edited.txt");
                FormDriver.AnswerFile(path);
                d.Tool("Save as File");
                // Dot's conditions are rewritten in the file to 11,4 before it is reopened.
                File.WriteAllText(path, File.ReadAllText(path).Replace("%1930%1999%No Notes%4,10", "%1930%1999%No Notes%11,4"));
                FormDriver.AnswerFile(path);
                d.Tool("Open Diagram");
                Assert.Equal(1985, d.Person("Ann Smith UnknownMiscarriage").DeathYear);
                // The conditions are read back in the order the file lists them.
                Assert.Equal(new[] { 11, 4 }, d.Person("Dot Smith").Conditions.Cast<int>());
            }
        }

        [Fact]
        public void Print_TilesCanvasOverAsManyPagesAsItNeeds()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                // The form's private PrintPage handler is attached to fresh PrintDocuments, so
                // each printing pass can be counted through a preview controller without a
                // printer.
                var handler = (PrintPageEventHandler)Delegate.CreateDelegate(typeof(PrintPageEventHandler), d.Form,
                    typeof(Form1).GetMethod("printDocument_PrintPage", BindingFlags.NonPublic | BindingFlags.Instance));
                Func<PaperSize, int> pages = paper =>
                {
                    var doc = new PrintDocument();
                    doc.PrintPage += handler;
                    // In landscape the paper's height runs across the canvas and its width runs
                    // down it.
                    doc.DefaultPageSettings.Landscape = true;
                    if (paper != null)
                        doc.DefaultPageSettings.PaperSize = paper;
                    var preview = new PreviewPrintController();
                    doc.PrintController = preview;
                    doc.Print();
                    // The preview controller keeps one entry per page printed, so its length is
                    // the page count.
                    return preview.GetPreviewPageInfo().Length;
                };
                PaperSize page = new PrintDocument().DefaultPageSettings.PaperSize;
                Size canvas = d.C<PictureBox>("pictureBox1").Size;
                // Ceiling division of canvas by page in each direction. For example, a canvas 2000
                // wide on a page 1100 long gives (2000 + 1099) / 1100 = 2 pages across.
                int across = (canvas.Width + page.Height - 1) / page.Height, down = (canvas.Height + page.Width - 1) / page.Width;
                // The test needs a canvas that does not fit on one page.
                Assert.True(across * down > 1);
                Assert.Equal(across * down, pages(null));
                // After a full print the offsets tempX and tempY are back at 0, so a second print
                // starts at the top-left again and gives the same count.
                Assert.Equal(new[] { 0, 0 }, new[] { d.Field<int>("tempX"), d.Field<int>("tempY") });
                Assert.Equal(across * down, pages(null));
                // A paper larger than the canvas in both directions once turned to landscape holds
                // it on one page.
                Assert.Equal(1, pages(new PaperSize("Large", canvas.Height + 10, canvas.Width + 10)));
            }
        }
    }
}
