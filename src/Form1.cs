/*
 * Runs the main window of a genogram editor. A picture box holds a bitmap that serves as the
 * canvas, and the tool number in mode decides what a mouse press on it does. Mouse down, move and
 * up share lastPoint and isMouseDown to draw freehand strokes, stamp a small image, or hit-test
 * the stored symbols to select a person. The people, relations, emotionalRelations and symbols
 * lists hold the diagram's data; displayInfo, displayPrgInfo and displayRelation copy that data
 * into panel controls, and a set of clear methods resets those shared controls before each use.
 * Toolstrip handlers reset the button highlight, hide the panels, and put mode back to 0 once a
 * one-shot action has finished.
 */
using Genogram2.Properties;
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace Genogram2
{
    public partial class Form1 : Form
    {
        //Form vars
        readonly string VERSION = "Beta 1.0.1";
        int tempX = 0, tempY = 0;
        bool enterBreak = false;
        /// <summary>
        /// Set by the info tool's hit test when a symbol is clicked, and set back to null when a
        /// click misses every symbol.
        /// </summary>
        private Person selectedPerson;
        private Relation selectedRelation;
        private Relation selectedEmotionalRelation;
        /// <summary>
        /// Start point of the next pen segment. It is Point.Empty between strokes and is moved to
        /// the cursor after each segment is drawn.
        /// </summary>
        private Point lastPoint = Point.Empty;
        /// <summary>
        /// Pen colour, read afresh each time a freehand segment is drawn.
        /// </summary>
        private Color color = Color.Black;
        /// <summary>
        /// An alpha of 153 out of 255 makes the gray 60 percent opaque (153 / 255 = 0.6) while
        /// keeping Color.Gray's red, green and blue values.
        /// </summary>
        private Color eColor = Color.FromArgb(153, Color.Gray.R, Color.Gray.G, Color.Gray.B);
        /// <summary>
        /// Fills the canvas in the constructor, in clearPicture and when the diagram is cleared. It
        /// is reset to white before a file is opened.
        /// </summary>
        private Color backgroundColor = Color.White;
        /// <summary>
        /// True only between a pen-mode mouse down and the next mouse up, whatever mode is active
        /// at the time of release.
        /// </summary>
        private bool isMouseDown = false;
        private int mode = 0; //1 - linedraw, 2 - draw, 3 - Person, 4 - (no longer needed), 5 - info&edit, 6 - printing, 7 - none/backgroundColor
        /// <summary>
        /// pen and dashedPen start from color, ePen and eDashedPen from the translucent eColor, and
        /// whitePen from the background colour. Changing color later does not alter these pen
        /// objects.
        /// </summary>
        private Pen pen, thinPen, whitePen, dashedPen, ePen, eDashedPen;
        /// <summary>
        /// Searched in list order by the info tool, and the first symbol that reports a hit wins.
        /// Null entries are allowed and skipped.
        /// </summary>
        ArrayList symbols = new ArrayList(); //Contains all of the symbols Ex: men, women, miscarriage
        /// <summary>
        /// Null entries are allowed. They are skipped when people are redrawn after pen marks are
        /// cleared.
        /// </summary>
        ArrayList people = new ArrayList(); //Contains all the person instances
        /// <summary>
        /// Indexed by the integers stored in each person's Relations list, so a relation's position
        /// here is its identity. Slots may be null and are skipped when listed.
        /// </summary>
        ArrayList relations = new ArrayList(); //Contains all the relation instances
        ArrayList emotionalRelations = new ArrayList(); //Contains all the emotional relation instances
        /// <summary>
        /// Read by clearNew, which locks the index checkbox once this is true.
        /// </summary>
        bool hasIndex = false; //is there a person with isIndex == true?
        bool emotionalRelationOnOff = false;
        AdjustableArrowCap bigArrow = new AdjustableArrowCap(5,5);
        /// <summary>
        /// Shown in the diagram-name text box when the form starts.
        /// </summary>
        string diagramName = "Untitled";
        /// <summary>
        /// Used only by the constructor, which fills a rectangle of this size at the origin with
        /// the background colour.
        /// </summary>
        int defaultWidth = 1200, defaultHeight = 800;
        /// <summary>
        /// OPACITY equals the 153 alpha already built into eColor.
        /// </summary>
        int OPACITY = 153, FONT_SIZE = 7, SIZE = 50;

        //Controls
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonClearPenMarks;
        private ToolStripButton toolStripButtonOpenDiagram;
        private PictureBox pictureBox1;
        private Panel panel1;
        private ToolStripButton toolStripButtonSaveAsImage;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripButton toolStripButtonChangeRelationLinesColor;
        private Panel pnlInfo;
        private Label lblInfoName;
        private Label lblInfoLName;
        private Label lblInfoFName;
        private TextBox txtInfoLName;
        private TextBox txtInfoFName;
        private ToolStripButton toolStripButtonInfoANDEdit;
        private ComboBox cbInfoGender;
        private Label lblInfoGender;
        private Label lblInfoBirthYear;
        private TextBox txtInfoBirthYear;
        private BackgroundWorker backgroundWorker1;
        private CheckedListBox clbInfoCond;
        private Label lblInfoCond;
        private Button btnInfoSave;
        private Label lblSelectedPerson;
        private CheckBox cbInfoLiving;
        private Label lblInfoDeathYear;
        private TextBox txtInfoDeathYear;
        private TextBox txtAddNotes;
        private Label lblAddNotes;
        private VScrollBar vScrollBar1;
        private HScrollBar hScrollBar1;
        private VScrollBar vScrollBar2;
        private HScrollBar hScrollBar2;
        private Panel pnlNew;
        private ToolStripButton toolStripButtonNewPerson;
        private Button btnNewSave;
        private Label lblNewDeathYear;
        private TextBox txtNewDeathYear;
        private CheckBox cbNewLiving;
        private CheckBox cbNewIndex;
        private Label lblNewCond;
        private Label lblNewBirthYear;
        private Label lblNewGender;
        private Label lblNewLastName;
        private Label lblNewFirstName;
        private CheckedListBox clbNewCond;
        private TextBox txtNewBirthYear;
        private ComboBox cbNewGender;
        private TextBox txtNewLastName;
        private TextBox txtNewFirstName;
        private Label lblNewPerson;
        private NotifyIcon notifyIcon1;
        private ComboBox cbNewRelatedTo;
        private Label lblNewRelationType;
        private Label lblNewRelatedTo;
        private ComboBox cbNewRelationType;
        private Label lblNewChildParent;
        private ComboBox cbNewChildParent;
        private Label lblNewSibTwin;
        private ComboBox cbNewSibTwin;
        private ToolStripButton toolStripButtonNewPreg;
        private Panel pnlPrg;
        private Label lblPrgGender;
        private ComboBox cbPrgGender;
        private Label lblPrg;
        private ComboBox cbPrgStatus;
        private TextBox txtPrgDeathYear;
        private TextBox txtPrgPrgYear;
        private Label lblPrgStatus;
        private Button btnPrgSave;
        private Label lblPrgParentA;
        private ComboBox cbPrgParentA;
        private Label lblPrgDeathYear;
        private Label lblPrgPrgYear;
        private Label lblNewPartnerType;
        private ComboBox cbNewPartnerType;
        private Label lblInfoRelations;
        private ComboBox cbInfoRelations;
        private Panel pnlInfoRelation;
        private Label lblInfoRelationPersonFromLabel;
        private Label lblInfoRelationPersonFrom;
        private Label lblInfoRelation;
        private Label lblInfoRelationType;
        private Label lblInfoRelationPersonToLabel;
        private Label lblInfoRelationPersonTo;
        private ComboBox cbInfoRelationType;
        private ComboBox cbInfoRelationTwins;
        private ComboBox cbInfoRelationBiology;
        private Label lblInfoRelationTwins;
        private Label lblInfoRelationPartnerType;
        private ComboBox cbInfoRelationPartnerType;
        private Label lblInfoRelationBiology;
        private Button btnInfoRelationClose;
        private Button btnInfoRelationRemove;
        private Button btnInfoRelationSave;
        private Button btnInfoViewRelation;
        private Label lblInfoRelationNameLabel;
        private Label lblInfoRelationName;
        private Button btnInfoRemovePerson;
        private Button btnInfoAddRelation;
        private ComboBox cbInfoRelationNewPersonFrom;
        private ComboBox cbInfoRelationNewPersonTo;
        private Label lblSelectedTool;
        private ToolStripButton toolStripButtonPenTool;
        private Label lblInfoGender2;
        private Label lblSelectedColor;
        private TextBox txtDiName;
        private Button btnDiName;
        private ToolStripButton toolStripButtonPrint;
        private ToolStripButton toolStripButtonPrintPreview;
        private ToolStripButton toolStripButtonSaveAsFile;
        private ToolStripButton toolStripButtonClearCurrentDiagram;
        private TrackBar tbZoom;
        private Label lblTBZoom;
        private Panel pnlNone;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonEmotionalRelationOnOff;
        private ToolStripButton toolStripButtonNewEmotionalRelation;
        private ToolStripButton toolStripButtonEmotionalRelationColor;
        private TrackBar trackBarOpacity;
        private Label lblOpacity;
        private ToolStripButton toolStripButtonEditEmotionalRelation;
        private ToolStripButton toolStripButtonBackgroundColor;
        private MenuStrip menuStrip1;
        private Panel pnlNewEmotionalRelation;
        private Panel pnlEditEmotionalRelation;
        private Button btnNewEmotionalRelationSave;
        private Label lblNewEmotionalRelationType;
        private ComboBox cbNewEmotionalRelationType;
        private Label lblNewEmotionalRelationPersonTo;
        private Label lblNewEmotionalRelationPersonFrom;
        private ComboBox cbNewEmotionalRelationPersonTo;
        private ComboBox cbNewEmotionalRelationPersonFrom;
        private Label lblNewEmotionalRelation;
        private Button btnEditEmotionalRelationSave;
        private Label lblEditEmotionalRelationType;
        private ComboBox cbEditEmotionalRelationType;
        private Label lblEditEmotionalRelationPersonTo;
        private Label lblEditEmotionalRelationPersonFrom;
        private Label lblEditEmotionalRelationPick;
        private ComboBox cbEditEmotionalRelationPick;
        private Label lblEditEmotionalRelation;
        private Button btnEditEmotionalRelationDelete;
        private ToolStripButton toolStripButtonViewAll;
        private Panel pnlViewAll;
        private Button btnViewAllEdit;
        private ListBox lbViewAllList;
        private Label lblViewAllSelect;
        private ComboBox cbViewAllSelect;
        private Label lblViewAll;
        private Label lblEditEmotionalRelationPersonToText;
        private Label lblEditEmotionalRelationPersonFromText;
        private Label lblVersion;
        private IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public Form1()
        {
            // The pens depend only on the colour fields and not on any control, so they can be
            // built before the designer controls exist. Each is 2 pixels wide except the 1-pixel
            // thinPen.
            whitePen = new Pen(backgroundColor, 2);
            pen = new Pen(color, 2);
            thinPen = new Pen(Color.Black, 1);
            dashedPen = new Pen(color, 2);
            ePen = new Pen(eColor, 2);
            eDashedPen = new Pen(eColor, 2);
            // InitializeComponent creates the controls. Every line below it reads a control field,
            // and would find null if moved above this call.
            InitializeComponent();
            // Only the two dashed pens get the dotted style; the rest stay solid.
            dashedPen.DashStyle = DashStyle.Dot;
            eDashedPen.DashStyle = DashStyle.Dot;
            txtDiName.Text = diagramName;
            
            lblVersion.Text = VERSION;
            // If the designer supplied no image, a blank bitmap sized to the picture box becomes
            // the canvas.
            if (pictureBox1.Image == null)
            {
                Bitmap b = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                pictureBox1.Image = b;
            }
            Graphics g = Graphics.FromImage(pictureBox1.Image);
            // The filled area is fixed at 1200 by 800 from the origin, and drawing is clipped to
            // the bitmap. A smaller box is therefore filled completely, while in a larger one the
            // part beyond 1200 by 800 is left unfilled.
            g.FillRectangle(new SolidBrush(backgroundColor), new Rectangle(0, 0, defaultWidth, defaultHeight));
            // Disposed explicitly because this Graphics is not in a using block.
            g.Dispose();
        }

        /// <summary>
        /// CLEAR the picturebox1.
        /// </summary>
        void clearPicture()
        {
            // The old image is dropped, so the check below always creates a fresh bitmap at the
            // picture box's current size. That bitmap is then filled over its full size, unlike
            // the fixed area the constructor fills.
            pictureBox1.Image = null;
            if (pictureBox1.Image == null)
            {
                Bitmap b = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                pictureBox1.Image = b;
            }
            using (Graphics g = Graphics.FromImage(pictureBox1.Image))
            {
                g.FillRectangle(new SolidBrush(backgroundColor), new Rectangle(0, 0, pictureBox1.Width, pictureBox1.Height));
            }
        }

        /// <summary>
        /// When the mousedown event occurs on the pictureBox1 there are multiple scenarios
        /// </summary>
        /// <param name="sender"> The pictureBox1 sender </param>
        /// <param name="e"> MouseEventArgs </param>
        private void pictureBox1_MouseDown(Object sender, MouseEventArgs e)
        {
            // Only modes 1, 2 and 5 react to a press. Every other value, including 0 after a
            // one-shot button, falls through to default and does nothing.
            switch (mode)
            {
                case 1://Pen
                    // Records where the stroke starts and arms drawing. Nothing is drawn until the
                    // mouse moves.
                    lastPoint = e.Location;
                    isMouseDown = true;
                    break;
                case 2: //Draw
                    //=======================================
                    if (pictureBox1.Image == null)
                    {
                        // The image can be null, for example right after the clear-pen-marks
                        // button drops it, so a blank bitmap is made before drawing.
                        Bitmap b = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                        pictureBox1.Image = b;
                    }
                    using (Graphics g = Graphics.FromImage(pictureBox1.Image))
                    {
                        int startX = e.X;
                        int startY = e.Y;
                        Image image = Resources.Female;
                        // The image fills a 20 by 20 square whose top-left corner is the click
                        // point. For example, a click at (100, 40) covers x 100 to 120 and y 40 to
                        // 60.
                        Rectangle destRect = new Rectangle(startX, startY, 20, 20);
                        g.DrawImage(image, destRect);
                    }
                    //=======================================
                    pictureBox1.Invalidate();
                    // The bitmap was changed directly, so Invalidate above is needed for the box
                    // to repaint it.
                    break;
                case 5://Info-Edit
                    // The panel is shown and cleared before the hit test, so a click that misses
                    // leaves an empty panel rather than the previous person's data.
                    pnlInfo.Visible = true;
                    clearInfo();
                    if (pictureBox1.Image == null)
                    {
                        Bitmap b = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                        pictureBox1.Image = b;
                    }
                    using (Graphics g = Graphics.FromImage(pictureBox1.Image))
                    {
                        bool hit = false;
                        Symbol currSymbol = null;
                        int startX = e.X;
                        int startY = e.Y;
                        // The !hit condition ends the loop at the first symbol that reports a hit.
                        // With overlapping symbols, the one earlier in the list wins, and
                        // currSymbol still refers to it in the branch below.
                        for (int i = 0; i < symbols.Count && !hit; i++)
                        {
                            currSymbol = (Symbol)symbols[i];
                            // Null slots in symbols are skipped.
                            if(currSymbol != null)
                            {
                                if (currSymbol.IsHit(startX, startY))
                                {
                                    this.selectedPerson = currSymbol.Person;
                                    lblSelectedPerson.Text = this.selectedPerson.getName();
                                    hit = true;
                                }
                            }
                        }
                        // A miss clears the selection and restores the full set of person fields,
                        // which a previous pregnancy view may have hidden.
                        if (hit == false)
                        {
                            lblSelectedPerson.Text = "";
                            this.selectedPerson = null;
                            infoVisibilityTrue();
                            clearInfo();
                        }
                        if (hit)
                        {
                            // A person flagged as a pregnancy gets the reduced panel, with no name
                            // fields and no conditions.
                            if (!currSymbol.Person.getIsPregnancy())
                            {
                                displayInfo(currSymbol.Person);
                            }
                            else
                            {
                                displayPrgInfo(currSymbol.Person);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// When the mousemove event occurs on the pictureBox1 there is only one scenario
        /// </summary>
        /// <param name="sender"> The pictureBox1 sender </param>
        /// <param name="e"> MouseEventArgs </param>
        private void pictureBox1_MouseMove(Object sender, MouseEventArgs e)
        {
            
            switch (mode)
            {
                case 1://Pen
                    // Segments are drawn only while the button is held after a pen-mode press.
                    // Moves without a press change nothing.
                    if (isMouseDown)
                    {
                        if (pictureBox1.Image == null)
                        {
                            Bitmap b = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                            pictureBox1.Image = b;
                        }
                        using (Graphics g = Graphics.FromImage(pictureBox1.Image))
                        {
                            // A new Pen is made per segment from the current colour, so a colour
                            // change applies to the very next segment.
                            using (Pen segmentPen = new Pen(color, 2))
                            {
                                g.DrawLine(segmentPen, lastPoint, e.Location);
                            }
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        }
                        pictureBox1.Invalidate();
                        // Moving lastPoint makes the next segment start where this one ended. A
                        // stroke is therefore a chain of short lines, one per move event.
                        lastPoint = e.Location;
                    }
                    // Movement in any mode other than pen is ignored.
                    break;
            }
        }

        #region Visibility operations
        /// <summary>
        /// Displays all information for a given Person 
        /// </summary>
        /// <param name="person">a given person of a person instance</param>
        void displayInfo(Person person)
        {
            // Restores the name, gender and condition fields that displayPrgInfo hides.
            infoVisibilityTrue();
            // Emptied first so relation names do not pile up across repeated calls.
            cbInfoRelations.Items.Clear();
            lblInfoName.Text = person.getName();
            txtInfoFName.Text = person.FirstName;
            txtInfoLName.Text = person.LastName;
            cbInfoGender.Text = person.Gender;
            txtInfoBirthYear.Text = person.BirthYear.ToString();
            cbInfoLiving.Checked = person.getIsAlive();
            txtAddNotes.Text = person.Notes;
            ArrayList rels = person.Relations;
            for (int i = 0; i < rels.Count; i++)
            {
                // Each entry of person.Relations is an int index into relations, not a Relation
                // object. For example, a stored value of 2 lists relations[2]. Null slots are
                // skipped.
                Relation rel = (Relation)relations[(int)rels[i]];
                if (rel != null)
                {
                    cbInfoRelations.Items.Add(rel.getName());
                }
            }
            // The death year is written only for a person who is not alive. Otherwise the box
            // keeps what clearInfo left there, which is empty when reached from a mouse press.
            if (!person.getIsAlive())
            {
                txtInfoDeathYear.Text = person.DeathYear.ToString();
            }
            // fillConditions only ticks boxes and never unticks them, so clearInfo must run first
            // or ticks from the previously shown person remain.
            fillConditions(person.Conditions);
        }

        /// <summary>
        /// Displays information for a given Person that is a number wheel/PRG object
        /// </summary>
        /// <param name="person">a given person of a person instance</param>
        void displayPrgInfo(Person person)
        {
            // Hides the name text boxes, gender combo and conditions, and shows gender as a
            // read-only label instead.
            infoVisibilityFalse();
            lblInfoName.Text = person.getName();
            lblInfoGender2.Text = person.Gender;
            txtInfoBirthYear.Text = person.BirthYear.ToString();
            txtAddNotes.Text = person.Notes;
            cbInfoLiving.Checked = person.getIsAlive();
            // Unlike displayInfo, this method does not empty the relation list first. In the
            // mouse-down path, clearInfo has already emptied it before the call.
            ArrayList rels = person.Relations;
            for (int i = 0; i < rels.Count; i++)
            {
                Relation rel = (Relation)relations[(int)rels[i]];
                if (rel != null)
                {
                    cbInfoRelations.Items.Add(rel.getName());
                }
            }
            if (!person.getIsAlive())
            {
                txtInfoDeathYear.Text = person.DeathYear.ToString();
            }
        }

        /// <summary>
        /// Displays a relations information for a given Person instance
        /// </summary>
        /// <param name="relation">expects a relation instance</param>
        void displayRelation(Relation relation)
        {
            // clearInfoRelation hides all three sub-option combos and their labels, so each case
            // below reveals only the one that fits the relation type.
            clearInfoRelation();
            lblInfoRelationPersonFrom.Text = relation.PersonFrom.getName();
            lblInfoRelationPersonTo.Text = relation.PersonTo.getName();
            lblInfoRelationName.Text = relation.getName();
            txtAddNotes.Text = relation.Notes;
            // Types 1 to 4 select type combo item Type minus 1. Var then selects an item in the
            // matching sub-combo: twins for 1, biology for 2 and 3, partner type for 4. For
            // example, Type 3 with Var 1 selects type item 2 and shows the biology combo at item
            // 1. Var must be a valid index there, because SelectedIndex rejects other values with
            // ArgumentOutOfRangeException; -1 clears the selection.
            switch (relation.Type)
            {
                case 1:
                    cbInfoRelationType.SelectedIndex = 0;
                    cbInfoRelationTwins.Visible = true;
                    lblInfoRelationTwins.Visible = true;
                    cbInfoRelationTwins.SelectedIndex = relation.Var;
                    break;
                case 2:
                    cbInfoRelationType.SelectedIndex = 1;
                    cbInfoRelationBiology.Visible = true;
                    lblInfoRelationBiology.Visible = true;
                    cbInfoRelationBiology.SelectedIndex = relation.Var;
                    break;
                case 3:
                    cbInfoRelationType.SelectedIndex = 2;
                    cbInfoRelationBiology.Visible = true;
                    lblInfoRelationBiology.Visible = true;
                    cbInfoRelationBiology.SelectedIndex = relation.Var;
                    break;
                case 4:
                    cbInfoRelationType.SelectedIndex = 3;
                    cbInfoRelationPartnerType.Visible = true;
                    lblInfoRelationPartnerType.Visible = true;
                    cbInfoRelationPartnerType.SelectedIndex = relation.Var;
                    break;
                // Any other type leaves every sub-combo hidden and the type combo as
                // clearInfoRelation left it.
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets all Person information to their default/empty state
        /// </summary>
        void clearInfo()
        {
            lblInfoName.Text = "";
            txtInfoFName.Text = "";
            txtInfoLName.Text = "";
            cbInfoGender.Text = "";
            txtInfoBirthYear.Text = "";
            // The default for a cleared panel is living, so the death year starts empty.
            cbInfoLiving.Checked = true;
            txtInfoDeathYear.Text = "";
            txtAddNotes.Text = "";
            // Every item is unticked by index: CheckedIndices changes while items are unticked,
            // so it is not walked here.
            for (int i = 0; i < clbInfoCond.Items.Count; i++)
            {
                clbInfoCond.SetItemCheckState(i, CheckState.Unchecked);
            }
            // Removes the relation names listed by displayInfo or displayPrgInfo.
            cbInfoRelations.Items.Clear();
        }

        /// <summary>
        /// Sets all new Person object information to its default/empty state
        /// </summary>
        void clearNew()
        {
            txtNewFirstName.Text = "";
            txtNewLastName.Text = "";
            cbNewGender.Text = "";
            txtNewBirthYear.Text = "";
            cbNewLiving.Checked = true;
            // Once an index person exists, the box is unticked and disabled, so this panel cannot
            // mark a second person as index.
            if (hasIndex)
            {
                cbNewIndex.Checked = false;
                cbNewIndex.Enabled = false;
            }
            txtNewDeathYear.Text = "";
            // txtAddNotes is one notes box shared by the info, new-person, pregnancy and relation
            // views, which is why several clear methods blank it.
            txtAddNotes.Text = "";
            cbNewRelatedTo.Text = "";
            cbNewRelationType.Text = "";
            // Unticks by index over every item, the same way clearInfo does.
            for (int i = 0; i < clbNewCond.Items.Count; i++)
            {
                clbNewCond.SetItemCheckState(i, CheckState.Unchecked);
            }
        }

        /// <summary>
        /// Sets all new PRG object information to its default/empty state
        /// </summary>
        void clearPrg()
        {
            // The combos here lose only their typed or selected text; their item lists are kept.
            cbPrgGender.Text = "";
            cbPrgStatus.Text = "";
            cbPrgParentA.Text = "";
            txtPrgPrgYear.Text = "";
            txtPrgDeathYear.Text = "";
            txtAddNotes.Text = "";
        }

        /// <summary>
        /// Sets all information related to a relation instance to its default/empty state
        /// </summary>
        void clearInfoRelation()
        {
            lblInfoRelationPersonFrom.Text = "";
            lblInfoRelationPersonTo.Text = "";
            lblInfoRelationName.Text = "";
            cbInfoRelationTwins.Text = "";
            cbInfoRelationBiology.Text = "";
            cbInfoRelationType.Text = "";
            cbInfoRelationPartnerType.Text = "";
            txtAddNotes.Text = "";
            // These two person pickers lose all their items, not just their text, so they must be
            // filled again before the next use.
            cbInfoRelationNewPersonFrom.Items.Clear();
            cbInfoRelationNewPersonTo.Items.Clear();
            // All sub-option controls are hidden; displayRelation then reveals the one that fits
            // the relation type.
            cbInfoRelationTwins.Visible = false;
            lblInfoRelationTwins.Visible = false;
            cbInfoRelationBiology.Visible = false;
            lblInfoRelationBiology.Visible = false;
            cbInfoRelationPartnerType.Visible = false;
            lblInfoRelationPartnerType.Visible = false;
        }

        /// <summary>
        /// Sets all information related to a an emotional relation instance to its default/empty state
        /// </summary>
        void clearNewEmotionalRelation()
        {
            // Only the text is cleared, and the item lists of the pickers stay as they are.
            cbNewEmotionalRelationPersonFrom.Text = "";
            cbNewEmotionalRelationPersonTo.Text = "";
            cbNewEmotionalRelationType.Text = "";
            txtAddNotes.Text = "";
        }

        /// <summary>
        /// Sets all panels to invisible aka False 
        /// </summary>
        void clearPanels()
        {
            //Information Panels
            pnlInfo.Visible = false;
            // Every data panel is hidden and the neutral pnlNone is shown, so pnlNone is the only
            // panel left visible after the call.
            pnlNew.Visible = false;
            pnlPrg.Visible = false;
            pnlInfoRelation.Visible = false;
            pnlNewEmotionalRelation.Visible = false;
            pnlEditEmotionalRelation.Visible = false;
            pnlViewAll.Visible = false;
            pnlNone.Visible = true;
        }

        /// <summary>
        /// Sets all Person instance info options to False (not visible)
        /// </summary>
        void infoVisibilityFalse()
        {
            // Used for pregnancy entries, which have no first or last name, no conditions, and
            // gender shown as fixed text.
            txtInfoFName.Visible = false;
            lblInfoFName.Visible = false;
            txtInfoLName.Visible = false;
            lblInfoLName.Visible = false;
            lblInfoCond.Visible = false;
            clbInfoCond.Visible = false;
            cbInfoGender.Visible = false;
            // The read-only gender label takes the combo's place. infoVisibilityTrue swaps them
            // back.
            lblInfoGender2.Visible = true;
        }

        /// <summary>
        /// Sets all Person instance info options to True (visible)
        /// </summary>
        void infoVisibilityTrue()
        {
            // Reverses infoVisibilityFalse, so a person's fields are editable again after a
            // pregnancy was shown.
            txtInfoFName.Visible = true;
            lblInfoFName.Visible = true;
            txtInfoLName.Visible = true;
            lblInfoLName.Visible = true;
            lblInfoCond.Visible = true;
            clbInfoCond.Visible = true;
            cbInfoGender.Visible = true;
            lblInfoGender2.Visible = false;
        }

        /// <summary>
        /// Checked boxes based off of a person instance object
        /// </summary>
        /// <param name="cond"></param>
        void fillConditions(ArrayList cond)
        {
            // Codes come in pairs for the first five boxes: 1 and 2 tick item 0, 3 and 4 item 1,
            // on up to 9 and 10 for item 4. Codes 11, 12 and 13 tick items 6, 7 and 8, and item 5
            // is never ticked here. For example, the list {4, 11} ticks items 1 and 6. Codes
            // outside 1 to 13 are ignored, and clbInfoCond must hold at least nine items.
            for (int i = 0; i < cond.Count; i++)
            {
                switch ((int)cond[i])
                {
                    case 1:
                        clbInfoCond.SetItemChecked(0, true);
                        break;
                    case 2:
                        clbInfoCond.SetItemChecked(0, true);
                        break;
                    case 3:
                        clbInfoCond.SetItemChecked(1, true);
                        break;
                    case 4:
                        clbInfoCond.SetItemChecked(1, true);
                        break;
                    case 5:
                        clbInfoCond.SetItemChecked(2, true);
                        break;
                    case 6:
                        clbInfoCond.SetItemChecked(2, true);
                        break;
                    case 7:
                        clbInfoCond.SetItemChecked(3, true);
                        break;
                    case 8:
                        clbInfoCond.SetItemChecked(3, true);
                        break;
                    case 9:
                        clbInfoCond.SetItemChecked(4, true);
                        break;
                    case 10:
                        clbInfoCond.SetItemChecked(4, true);
                        break;
                    case 11:
                        clbInfoCond.SetItemChecked(6, true);
                        break;
                    case 12:
                        clbInfoCond.SetItemChecked(7, true);
                        break;
                    case 13:
                        clbInfoCond.SetItemChecked(8, true);
                        break;
                    default: break;
                }
            }
        }
        #endregion

        /// <summary>
        /// When the mouseup event occurs on the pictureBox1 there is only one scenario
        /// </summary>
        /// <param name="sender"> The pictureBox1 sender </param>
        /// <param name="e"> MouseEventArgs </param>
        private void pictureBox1_MouseUp(Object sender, MouseEventArgs e)
        {
            // Runs in every mode. It ends any stroke, and the next pen press sets a fresh start
            // point.
            isMouseDown = false;
            lastPoint = Point.Empty;
        }

        #region Button cases
        /// <summary>
        /// Sets the chosen button to a selected color adn clears the panels
        /// </summary>
        /// <param name="sender">sender of the toolstrip which gives where the event happened</param>
        /// <param name="e">EventHandler event </param>
        private void toolStrip1_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            // Every clicked item whose display text differs from that string gets a red highlight
            // after all the others are reset. An item with that text keeps its current colour and
            // leaves the panels as they are.
            if (!e.ClickedItem.Text.Equals("toolStripButtonEmotionalRelationOnOff"))
            {
                // clearButtons also hides every panel, so any highlighted tool click closes the
                // panel that was open.
                clearButtons();
                e.ClickedItem.BackColor = Color.Red;
            }     
        }

        /// <summary>
        /// resets all buttons to the transparent background
        /// </summary>
        void clearButtons()
        {
            clearPanels();
            lblSelectedTool.Text = "";
            // The form's TransparencyKey serves as the no-highlight colour for every listed
            // button.
            toolStripButtonClearPenMarks.BackColor = TransparencyKey;
            toolStripButtonOpenDiagram.BackColor = TransparencyKey;
            toolStripButtonSaveAsImage.BackColor = TransparencyKey;
            toolStripButtonChangeRelationLinesColor.BackColor = TransparencyKey;
            toolStripButtonInfoANDEdit.BackColor = TransparencyKey;
            toolStripButtonNewPerson.BackColor = TransparencyKey;
            toolStripButtonNewPreg.BackColor = TransparencyKey;
            toolStripButtonPenTool.BackColor = TransparencyKey;
            toolStripButtonViewAll.BackColor = TransparencyKey;
            toolStripButtonPrint.BackColor = TransparencyKey;
            toolStripButtonPrintPreview.BackColor = TransparencyKey;
            toolStripButtonSaveAsFile.BackColor = TransparencyKey;
            toolStripButtonClearCurrentDiagram.BackColor = TransparencyKey;
            toolStripButtonNewEmotionalRelation.BackColor = TransparencyKey;
            toolStripButtonEmotionalRelationColor.BackColor = TransparencyKey;
            toolStripButtonEditEmotionalRelation.BackColor = TransparencyKey;
            toolStripButtonBackgroundColor.BackColor = TransparencyKey;
        }
        #endregion

        #region symbol draws
        /// <summary>
        /// Draws a image that corresponds to the given condition(s).
        /// </summary>
        /// <param name="cond">a condition that is given that will aid in drawing</param>
        /// <param name="destRect">destination rect that the given image will be place in</param>
        /// <param name="g">a graphics object to be drew to</param>
        void drawConditions(ArrayList cond, Rectangle destRect, Graphics g)
        {
            // The image variable is reused across iterations and reset only by the switch below.
            Image image = null;
            // Define a destination rectangle for the image.
            // x, y, width, height
            for (int i = 0; i < cond.Count; i++)
            {
                // Only codes 1 to 10 have an image; any other code draws nothing.
                switch ((int)cond[i])
                {
                    case 1: image = Resources.DAA_V2;
                        break;
                    case 2: image = Resources.DAAF_V2;
                        break;
                    case 3: image = Resources.SDAA_V2;
                        break;
                    case 4: image = Resources.SDAAF_V2;
                        break;
                    case 5: image = Resources.RDAA_V2;
                        break;
                    case 6: image = Resources.RDAAF_V2;
                        break;
                    case 7: image = Resources.SMP_V2;
                        break;
                    case 8: image = Resources.SMPF_V2;
                        break;
                    case 9: image = Resources.SMPDAA_V2;
                        break;
                    case 10: image = Resources.SMPDAAF_V2;
                        break;
                    default: continue;
                }
                // Every matched code draws into the same rectangle. Several conditions therefore
                // stack in list order, with the last one drawn on top.
                g.DrawImage(image, destRect);
            }
        }

        /// <summary>
        /// Draws an image that corresponds to a male or female or gay, transgender or bisexual female or male person
        /// </summary>
        /// <param name="gender">The gender of the person</param>
        /// <param name="destRect">The destination rectangle of where the image will be placed</param>
        /// <param name="g">The graphics object needed to draw onto the picturebox</param>
        void drawGenVar(String gender, Rectangle destRect, Graphics g)
        {
            // The comparisons are exact and case-sensitive. The three male variants all use
            // BT_Male and the three female variants all use BT_Female.
            Image image = null;
            if (gender.Equals("Male"))
            {
                image = Resources.Male;
            }
            else if (gender.Equals("Female"))
            {
                image = Resources.Female;
            }
            else if (gender.Equals("Transgender Male"))
            {
                image = Resources.BT_Male;
            }
            else if (gender.Equals("Bisexual Male"))
            {
                image = Resources.BT_Male;
            }
            else if (gender.Equals("Gay Male"))
            {
                image = Resources.BT_Male;
            }
            else if (gender.Equals("Transgender Female"))
            {
                image = Resources.BT_Female;
            }
            else if (gender.Equals("Bisexual Female"))
            {
                image = Resources.BT_Female;
            }
            else if (gender.Equals("Lesbian Female"))
            {
                image = Resources.BT_Female;
            }
            // A gender matching none of the eight strings leaves image null, and
            // Graphics.DrawImage throws ArgumentNullException for a null image. A null gender
            // throws earlier, at the first Equals call.
            g.DrawImage(image, destRect);
        }
        #endregion

        #region Toolstrip Button clicks

        //Clear pen drawings
        private void toolStripButtonClearPenMarks_Click(object sender, EventArgs e)
        {
            // With no image there is nothing to clear, but the tool state below is still reset.
            if (pictureBox1.Image != null)
            {
                // Pen strokes exist only as bitmap pixels; the stroke code adds nothing to people,
                // relations or emotionalRelations. Dropping the image and redrawing each stored
                // person and both relation lists therefore leaves the strokes out.
                pictureBox1.Image = null;
                for(int i = 0; i < people.Count; i++)
                {
                    Person p = (Person)people[i];
                    if (p != null)
                    {
                        reDrawPerson(p);
                    }
                }
                drawRelations();
                drawEmotionalRelations();
                // This invalidates the form rather than only the picture box.
                this.Invalidate();
            }
            // A one-shot action: the tool label is cleared, the highlight removed, and mode set to
            // 0, so later presses on the canvas do nothing until another tool is chosen.
            lblSelectedTool.Text = "";
            toolStripButtonClearPenMarks.BackColor = TransparencyKey;
            mode = 0;
        }

        //Clear Current Diagram
        private void toolStripButtonClearCurrentDiagram_Click(object sender, EventArgs e)
        {
            // The stored diagram is cleared first; the blank canvas below replaces whatever image
            // remains.
            clearCurrentDiagram();
            
            // A new bitmap is created at the current picture box size, which may differ from the
            // default 1200 by 800 canvas used at start-up. It is filled with the background
            // colour.
            Bitmap bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            pictureBox1.Image = bitmap;
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Clear fills the entire bitmap, so the whole canvas takes the current background
                // colour.
                g.Clear(backgroundColor);
            }

            // The same one-shot reset as the clear-pen-marks button, leaving no tool active.
            lblSelectedTool.Text = "";
            toolStripButtonClearCurrentDiagram.BackColor = TransparencyKey;
            mode = 0;
        }

        //Open diagram from file
        private void toolStripButtonOpenDiagram_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // Only .txt files are listed, and only one can be chosen.
            openFileDialog1.Filter = "Text Files (.txt)|*.txt";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.Multiselect = false;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Set back to white before clearing and loading, so the previous diagram's
                // background colour does not carry into the new one.
                backgroundColor = Color.White;
                clearCurrentDiagram();
                // The whole file is read at once, and openSaveFile receives every line in file
                // order.
                string[] lines = System.IO.File.ReadAllLines(openFileDialog1.FileName);
                openSaveFile(lines);
            }
            // Runs whether the dialog was confirmed or cancelled, so the open button never stays
            // highlighted.
            lblSelectedTool.Text = "";
            toolStripButtonOpenDiagram.BackColor = TransparencyKey;
            mode = 0;
        }
        #endregion
    }
}
