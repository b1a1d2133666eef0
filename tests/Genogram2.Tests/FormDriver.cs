using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Genogram2.Tests
{
    /// <summary>
    /// Creates the real Form1 as Program.Main does, shows it, and drives it through its own
    /// controls and (private) handlers, as a user's clicks would.
    /// </summary>
    sealed class FormDriver : IDisposable
    {
        public readonly Form1 Form = new Form1();

        public FormDriver()
        {
            Form.Show();
            Application.DoEvents();
        }

        public T C<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            try
            {
                return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Presses the toolbar button whose tooltip is given, as a mouse click does: the strip's
        /// ItemClicked first, then the button's Click.
        /// </summary>
        public void Tool(string tooltip)
        {
            var strip = Field<ToolStrip>("toolStrip1");
            ToolStripItem button = strip.Items.Cast<ToolStripItem>().Single(b => b.ToolTipText == tooltip);
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(strip, new object[] { new ToolStripItemClickedEventArgs(button) });
            button.PerformClick();
        }

        /// <summary>Presses a button of a side panel through its handler.</summary>
        public void Press(string button)
        {
            Call(button + "_Click", Form, EventArgs.Empty);
        }

        public void Text(string control, string text)
        {
            C<Control>(control).Text = text;
        }

        public ArrayList People { get { return Field<ArrayList>("people"); } }
        public ArrayList Relations { get { return Field<ArrayList>("relations"); } }
        public ArrayList Emotionals { get { return Field<ArrayList>("emotionalRelations"); } }
        public string Saved { get { return (string)Call("getSaveString"); } }

        public Person Person(string name)
        {
            return People.Cast<Person>().Single(p => p != null && p.getName() == name);
        }

        /// <summary>Fills the Add New Tool panel and presses "Save Person".</summary>
        public void AddPerson(string first, string last, string gender, string birth = "",
            string relatedTo = null, string relType = null, string kind = null, bool index = false,
            string death = null, params int[] conds)
        {
            if (!C<Panel>("pnlNew").Visible)
                Tool("Add New Tool");
            Text("txtNewFirstName", first);
            Text("txtNewLastName", last);
            Text("cbNewGender", gender);
            Text("txtNewBirthYear", birth);
            if (index)
                C<CheckBox>("cbNewIndex").Checked = true;
            if (death != null)
            {
                C<CheckBox>("cbNewLiving").Checked = false;
                Text("txtNewDeathYear", death);
            }
            foreach (int i in conds)
                C<CheckedListBox>("clbNewCond").SetItemChecked(i, true);
            if (relatedTo != null)
            {
                Text("cbNewRelatedTo", relatedTo);
                C<ComboBox>("cbNewRelationType").SelectedItem = relType;
                string picker = relType == "Sibling" ? "cbNewSibTwin" : relType == "Partner" ? "cbNewPartnerType" : "cbNewChildParent";
                if (kind != null)
                    C<ComboBox>(picker).SelectedItem = kind;
            }
            Press("btnNewSave");
        }

        /// <summary>Fills the Add New Pregnancy Tool panel and presses "Save Pregnancy".</summary>
        public void AddPregnancy(string parent, string gender, string status, string year, string death = "")
        {
            if (!C<Panel>("pnlPrg").Visible)
                Tool("Add New Pregnancy Tool");
            C<ComboBox>("cbPrgParentA").SelectedItem = parent;
            C<ComboBox>("cbPrgGender").SelectedItem = gender;
            C<ComboBox>("cbPrgStatus").SelectedItem = status;
            Text("txtPrgPrgYear", year);
            Text("txtPrgDeathYear", death);
            Press("btnPrgSave");
        }

        /// <summary>Fills the New Emotional Relation panel and presses "Save New Relation".</summary>
        public void AddEmotional(string from, string to, string type = null)
        {
            Tool("New Emotional Relation");
            C<ComboBox>("cbNewEmotionalRelationPersonFrom").SelectedItem = from;
            C<ComboBox>("cbNewEmotionalRelationPersonTo").SelectedItem = to;
            if (type != null)
                C<ComboBox>("cbNewEmotionalRelationType").SelectedItem = type;
            Press("btnNewEmotionalRelationSave");
        }

        /// <summary>Shows a person in the info panel by a click on their symbol.</summary>
        public void ClickOn(Person p)
        {
            if (!C<Panel>("pnlInfo").Visible)
                Tool("Information/Edit Tool");
            Mouse("Down", p.Symbol.X + 2, p.Symbol.Y + 2);
        }

        /// <summary>Removes a person through the info panel's "Remove Person", answering Yes.</summary>
        public void RemovePerson(string name)
        {
            ClickOn(Person(name));
            AnswerBox(DialogResult.Yes);
            Press("btnInfoRemovePerson");
        }

        /// <summary>
        /// Answers the next modal dialog that opens (a MessageBox or Mono's file and colour
        /// dialogs, which are forms too) by running act on it from a timer.
        /// </summary>
        public static void Answer(Action<Form> act, bool messageBox = false)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && (f.GetType().Name == "MessageBoxForm") == messageBox);
                if (dialog == null)
                    return;
                timer.Stop();
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        /// <summary>Answers the next MessageBox with the given button, returning its text.</summary>
        public static Func<string> AnswerBox(DialogResult result)
        {
            string text = null;
            Answer(f =>
            {
                text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                f.DialogResult = result;
            }, true);
            return () => text;
        }

        /// <summary>Answers the next file dialog with a file name and its Save or Open button.</summary>
        public static void AnswerFile(string path)
        {
            Answer(f =>
            {
                Control label = f.Controls.Cast<Control>().Single(c => c.Text == "File name:");
                f.Controls.OfType<ComboBox>().OrderBy(c => Math.Abs(c.Top - label.Top)).First().Text = path;
                f.Controls.OfType<Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }

        /// <summary>Answers the next colour dialog by picking the colour and pressing OK.</summary>
        public static void AnswerColor(Color color)
        {
            Answer(f =>
            {
                var dialog = (ColorDialog)f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                dialog.Color = color;
                f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
        }

        public Bitmap Canvas { get { return (Bitmap)C<PictureBox>("pictureBox1").Image; } }

        /// <summary>Counts the pixels in r that differ from the background colour.</summary>
        public int Painted(Rectangle r)
        {
            int bg = Field<Color>("backgroundColor").ToArgb(), n = 0;
            Bitmap canvas = Canvas;
            var bits = canvas.LockBits(r, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            var pixels = new int[r.Height * bits.Stride / 4];
            System.Runtime.InteropServices.Marshal.Copy(bits.Scan0, pixels, 0, pixels.Length);
            canvas.UnlockBits(bits);
            for (int y = 0; y < r.Height; y++)
                for (int x = 0; x < r.Width; x++)
                {
                    int c = pixels[y * bits.Stride / 4 + x];
                    if ((c >> 24) != 0 && c != bg)
                        n++;
                }
            return n;
        }

        public void Mouse(string handler, int x, int y)
        {
            Call("pictureBox1_Mouse" + handler, Form, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
