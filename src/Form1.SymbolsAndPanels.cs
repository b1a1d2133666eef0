/*
 * Draws people and emotional ties onto the picture box's bitmap, and handles the side-panel
 * controls that add, edit and remove people, pregnancies and relations. Shapes are painted
 * straight into pictureBox1.Image, which is created at the box's size the first time it is needed,
 * and changes end with Invalidate so the box repaints. The people, symbols, relations and
 * emotionalRelations lists are shared with the rest of the form. Deleted entries are set to null
 * rather than taken out, so stored indices keep pointing at the same slots and every loop here
 * skips nulls. Removals and edits run the remove or clear helpers first, then change the lists,
 * then redraw people, relations and emotional ties in that order, so lines end up painted over the
 * symbols.
 */
using Genogram2.Properties;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Genogram2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Paints every emotional tie as one to three lines between the centres of the two people's
        /// symbols, with the pattern chosen by the relation's Type. ePen and eDashedPen are shared
        /// fields, so any branch that adds an arrow cap or a custom dash removes it again before
        /// the next relation is drawn.
        /// </summary>
        private void drawEmotionalRelations()
        {
            // When the toggle is off nothing is drawn, and any ties already on the bitmap stay
            // there.
            if (emotionalRelationOnOff)
            {
                // The bitmap is made on first use at the picture box's current size; later calls
                // draw onto the same image.
                if (pictureBox1.Image == null)
                {
                    Bitmap bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                    pictureBox1.Image = bmp;
                }
                // The using block disposes only the Graphics; the bitmap stays in the picture box.
                using (Graphics g = Graphics.FromImage(pictureBox1.Image))
                {
                    for (int c = 0; c < emotionalRelations.Count; c++)
                    {
                        Relation r = (Relation)emotionalRelations[c];
                        // Removed ties leave null slots in the list and are skipped.
                        if (r != null)
                        {
                            Person personFrom = r.PersonFrom;
                            Person personTo = r.PersonTo;

                            // Every line starts and ends at a symbol centre, X + SIZE / 2 and Y +
                            // SIZE / 2. Type 0 is one solid line and type 1 one dashed line. A
                            // Type outside 0 to 10 matches no branch and draws nothing.
                            if (r.Type == 0)
                            {
                                g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                            }

                            else if (r.Type == 1)
                            {
                                g.DrawLine(eDashedPen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                            }

                            else if (r.Type == 2)
                            {
                                // This test chooses which way to spread parallel lines. If the two
                                // symbols differ in Y by more than SIZE / 2, the line runs mostly
                                // up and down, so the starts are shifted in X. Otherwise the line
                                // runs mostly sideways, so the starts are shifted in Y. For
                                // example, two symbols on the same row give a difference of 0 and
                                // take the else branch.
                                if ((personFrom.Symbol.Y - personTo.Symbol.Y > SIZE / 2) || (personFrom.Symbol.Y - personTo.Symbol.Y < -(SIZE / 2)))
                                {
                                    // Type 2 draws two solid lines, 3 pixels each side of the
                                    // centre. Only the start point is shifted, so both lines meet
                                    // at the target's centre.
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2 + 3, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2 - 3, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                }
                                else
                                {
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2 + 3, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2 - 3, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                }
                            }
                            else if (r.Type == 3)
                            {
                                if ((personFrom.Symbol.Y - personTo.Symbol.Y > SIZE / 2) || (personFrom.Symbol.Y - personTo.Symbol.Y < -(SIZE / 2)))
                                {
                                    g.DrawLine(eDashedPen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2 + 5, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2 - 5, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                }
                                else
                                {
                                    g.DrawLine(eDashedPen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2 + 5, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2 - 5, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                }
                            }
                            else if (r.Type == 4)
                            {
                                // Type 4 draws one solid line with the arrow cap at the target
                                // end.
                                ePen.CustomEndCap = bigArrow;

                                g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);

                                // Setting EndCap replaces the custom arrow cap, so later lines
                                // drawn with ePen have no arrow.
                                ePen.EndCap = LineCap.NoAnchor;
                            }
                            else if (r.Type == 5)
                            {
                                // Type 5 draws three solid lines: the centre line and two more 5
                                // pixels either side.
                                if ((personFrom.Symbol.Y - personTo.Symbol.Y > SIZE / 2) || (personFrom.Symbol.Y - personTo.Symbol.Y < -(SIZE / 2)))
                                {

                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2 + 5, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2 - 5, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                }
                                else
                                {
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2 + 5, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2 - 5, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                }
                            }
                            else if (r.Type == 6)
                            {
                                // Type 6 draws a dashed line shifted 3 pixels one way and a solid
                                // line shifted 3 pixels the other way.
                                if ((personFrom.Symbol.Y - personTo.Symbol.Y > SIZE / 2) || (personFrom.Symbol.Y - personTo.Symbol.Y < -(SIZE / 2)))
                                {
                                    g.DrawLine(eDashedPen, personFrom.Symbol.X + SIZE / 2 + 3, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2 - 3, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                }
                                else
                                {
                                    g.DrawLine(eDashedPen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2 + 3, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2 - 3, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                }
                            }
                            else if (r.Type == 7)
                            {
                                if ((personFrom.Symbol.Y - personTo.Symbol.Y > SIZE / 2) || (personFrom.Symbol.Y - personTo.Symbol.Y < -(SIZE / 2)))
                                {
                                    g.DrawLine(eDashedPen, personFrom.Symbol.X + SIZE / 2 + 3, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    // Type 7 is type 6 with an arrow on the solid line. The cap is
                                    // set just for that one DrawLine call and cleared straight
                                    // after.
                                    ePen.CustomEndCap = bigArrow;
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2 - 3, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    ePen.EndCap = LineCap.NoAnchor;
                                }
                                else
                                {
                                    g.DrawLine(eDashedPen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2 + 3, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    ePen.CustomEndCap = bigArrow;
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2 - 3, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    ePen.EndCap = LineCap.NoAnchor;
                                }
                            }
                            else if (r.Type == 8)
                            {
                                // Type 8 draws dashed lines at the centre and at +5, and a solid
                                // line at -5.
                                if ((personFrom.Symbol.Y - personTo.Symbol.Y > SIZE / 2) || (personFrom.Symbol.Y - personTo.Symbol.Y < -(SIZE / 2)))
                                {
                                    g.DrawLine(eDashedPen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(eDashedPen, personFrom.Symbol.X + SIZE / 2 + 5, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2 - 5, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                }
                                else
                                {
                                    g.DrawLine(eDashedPen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(eDashedPen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2 + 5, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(ePen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2 - 5, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                }
                            }
                            else if (r.Type == 9)
                            {
                                // Type 9 draws a single line with a 15-5-15 custom dash pattern.
                                float[] dashValues = { 15, 5, 15 };
                                eDashedPen.DashPattern = dashValues;

                                g.DrawLine(eDashedPen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);

                                // Setting DashStyle to Dot drops the custom pattern, so the next
                                // dashed tie is drawn dotted again.
                                eDashedPen.DashStyle = DashStyle.Dot;
                            }
                            else if (r.Type == 10)
                            {
                                if ((personFrom.Symbol.Y - personTo.Symbol.Y > SIZE / 2) || (personFrom.Symbol.Y - personTo.Symbol.Y < -(SIZE / 2)))
                                {
                                    g.DrawLine(eDashedPen, personFrom.Symbol.X + SIZE / 2 + 3, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    eDashedPen.CustomEndCap = bigArrow;
                                    g.DrawLine(eDashedPen, personFrom.Symbol.X + SIZE / 2 - 3, personFrom.Symbol.Y + SIZE / 2, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    eDashedPen.EndCap = LineCap.NoAnchor;
                                }
                                else
                                {
                                    g.DrawLine(eDashedPen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2 + 3, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    eDashedPen.CustomEndCap = bigArrow;
                                    g.DrawLine(eDashedPen, personFrom.Symbol.X + SIZE / 2, personFrom.Symbol.Y + SIZE / 2 - 3, personTo.Symbol.X + SIZE / 2, personTo.Symbol.Y + SIZE / 2);
                                    eDashedPen.EndCap = LineCap.NoAnchor;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws one person's symbol into destRect. It first blanks the area the symbol and its
        /// year labels occupy, then draws either the normal layers or, for a pregnancy, only the
        /// pregnancy image and its years.
        /// </summary>
        private void drawPerson(Rectangle destRect, Graphics g, Person person)
        {
            // The blanked block is 5 pixels wider on each side and 20 pixels taller above the
            // symbol, which covers the year labels drawn at Y - 10. Without it, a redraw at the
            // same spot would show through the old drawing.
            Rectangle blockRect = new Rectangle(person.Symbol.X - 5, person.Symbol.Y - 20, SIZE + 10, SIZE + 20);
            using (SolidBrush brush = new SolidBrush(backgroundColor))
            {
                g.FillRectangle(brush, blockRect);
            }


            // Pregnancies skip the gender, age, deceased and index layers.
            if (!person.getIsPregnancy())
            {
                // Layers are drawn bottom to top: conditions, then the gender shape over them,
                // then the birth year. The deceased and index marks come after, and the age text
                // is drawn last so it sits on top.
                drawConditions(person.Conditions, destRect, g);
                drawGenVar(person.Gender, destRect, g);
                drawBirthDate(destRect, g, person);

                if (!person.getIsAlive())
                {
                    drawDeceased(destRect, g);
                    drawDeathDate(destRect, g, person);
                }

                if (person.getIsIndex())
                {
                    drawIndex(destRect, g);
                }

                drawAge(destRect, g, person);

            }
            else
            {
                drawPregnancy(destRect, g, person);
            }

            // Invalidate makes the picture box repaint from the updated bitmap.
            pictureBox1.Invalidate();

        }

        /// <summary>
        /// Chooses the pregnancy image and year labels from person.Status. Healthy shows the birth
        /// year, Stillbirth shows both years, and Miscarriage or Abortion show only the death year.
        /// </summary>
        private void drawPregnancy(Rectangle destRect, Graphics g, Person person)
        {
            Bitmap image = null;

            if (person.Status.Equals("Healthy"))
            {
                image = Resources.PRG;
                drawBirthDate(destRect, g, person);
            } 
            else if (person.Status.Equals("Stillbirth"))
            {
                image = Resources.SB;
                drawBirthDate(destRect, g, person);
                drawDeathDate(destRect, g, person);
            }
            else if (person.Status.Equals("Miscarriage"))
            {
                image = Resources.MC;
                drawDeathDate(destRect, g, person);
            }
            else if (person.Status.Equals("Abortion"))
            {
                image = Resources.AB;
                drawDeathDate(destRect, g, person);
            }

            // The image is drawn after the year labels; the labels sit above the symbol, so they
            // are not covered.
            g.DrawImage(image, destRect);
        }

        private void drawDeceased(Rectangle destRect, Graphics g)
        {
            g.DrawImage(Resources.Deceased, destRect);
        }

        private void drawIndex(Rectangle destRect, Graphics g)
        {
            g.DrawImage(Resources.Index, destRect);
        }

        /// <summary>
        /// Writes the person's age in bold inside the symbol, about a third of the way in from its
        /// top-left corner.
        /// </summary>
        private void drawAge(Rectangle destRect, Graphics g, Person person)
        {
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

            float x = person.Symbol.X + 1;
            float y = person.Symbol.Y + 1;

            // Single-digit ages move 3 pixels right so they sit closer to the middle. For example,
            // age 7 at Symbol.X 100 starts the text at 104 + SIZE / 3.
            if (person.getAge() < 10)
            {
                x += 3;
            }

            // Draw string to screen.
            g.DrawString(person.getAge().ToString(), new Font(new FontFamily("Helvetica"), 10, System.Drawing.FontStyle.Bold),
                         new SolidBrush(Color.Black), x + SIZE / 3, y + SIZE / 3);
        }

        /// <summary>
        /// Writes the birth year just above the symbol, starting 5 pixels left of its left edge.
        /// </summary>
        private void drawBirthDate(Rectangle destRect, Graphics g, Person person)
        {
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

            float x = person.Symbol.X;
            float y = person.Symbol.Y;

            g.DrawString(person.BirthYear.ToString(), new Font(new FontFamily("Helvetica"), FONT_SIZE, System.Drawing.FontStyle.Regular),
                             new SolidBrush(Color.Black), x - 5, y - 10);

        }

        /// <summary>
        /// Writes the death year on the same line as the birth year, starting 5 pixels right of the
        /// symbol's centre, so the two years sit side by side.
        /// </summary>
        private void drawDeathDate(Rectangle destRect, Graphics g, Person person)
        {
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

            float x = person.Symbol.X;
            float y = person.Symbol.Y;

            g.DrawString(person.DeathYear.ToString(), new Font(new FontFamily("Helvetica"), FONT_SIZE, System.Drawing.FontStyle.Regular),
                             new SolidBrush(Color.Black), x + SIZE / 2 + 5, y - 10);
        }

        // new Person panel handling
        private void cbInfoLiving_CheckedChanged(object sender, EventArgs e)
        {
            // This flips the death-year field's current visibility instead of reading the
            // checkbox. The two stay in step only if they agree when the panel is first shown.
            if (!(txtInfoDeathYear.Visible))
            {
                txtInfoDeathYear.Visible = true;
                lblInfoDeathYear.Visible = true;
            }
            else
            {
                txtInfoDeathYear.Visible = false;
                lblInfoDeathYear.Visible = false;
            }
        }

        /// <summary>
        /// Same flip for the new-person panel: each change of the Living box shows or hides the
        /// death-year field and its label.
        /// </summary>
        private void cbNewLiving_CheckedChanged(object sender, EventArgs e)
        {
            if (!(txtNewDeathYear.Visible))
            {
                txtNewDeathYear.Visible = true;
                lblNewDeathYear.Visible = true;
            }
            else
            {
                txtNewDeathYear.Visible = false;
                lblNewDeathYear.Visible = false;
            }
        }

        /// <summary>
        /// Shows or hides the related-to and relation-type pickers on the new-person panel.
        /// </summary>
        private void cbNewIndex_CheckedChanged(object sender, EventArgs e)
        {
            // While there is no index person, each change of the box flips the pickers'
            // visibility.
            if (!hasIndex)
            {
                if (!cbNewRelatedTo.Visible)
                {
                    cbNewRelatedTo.Visible = true;
                    cbNewRelationType.Visible = true;
                    lblNewRelatedTo.Visible = true;
                    lblNewRelationType.Visible = true;
                }
                else
                {
                    cbNewRelatedTo.Visible = false;
                    cbNewRelationType.Visible = false;
                    lblNewRelatedTo.Visible = false;
                    lblNewRelationType.Visible = false;
                }
            }
            else
            {
                // When an index person already exists, the box is forced back to unchecked and the
                // pickers stay shown. Unchecking raises this event once more; on that second run
                // Checked is already false, so no third event follows.
                cbNewIndex.Checked = false;
                cbNewRelatedTo.Visible = true;
                cbNewRelationType.Visible = true;
                lblNewRelatedTo.Visible = true;
                lblNewRelationType.Visible = true;
            }
            
        }

        /// <summary>
        /// All three follow-up pickers are hidden first, then at most one is shown for the chosen
        /// type. So changing the type never leaves an earlier type's picker on screen.
        /// </summary>
        private void cbNewRelationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbNewChildParent.Visible = false;
            lblNewChildParent.Visible = false;
            cbNewSibTwin.Visible = false;
            lblNewSibTwin.Visible = false;
            cbNewPartnerType.Visible = false;
            lblNewPartnerType.Visible = false;

            if (cbNewRelationType.Text.Equals("Sibling"))
            {
                cbNewSibTwin.Visible = true;
                lblNewSibTwin.Visible = true;
            }
            else if (cbNewRelationType.Text.Equals("Parent") || cbNewRelationType.Text.Equals("Child"))
            {
                cbNewChildParent.Visible = true;
                lblNewChildParent.Visible = true;
            }
            else if (cbNewRelationType.Text.Equals("Partner"))
            {
                cbNewPartnerType.Visible = true;
                lblNewPartnerType.Visible = true;
            }
        }

        private void cbInfoRelationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbInfoRelationTwins.Visible = false;
            lblInfoRelationTwins.Visible = false;
            cbInfoRelationBiology.Visible = false;
            lblInfoRelationBiology.Visible = false;
            cbInfoRelationPartnerType.Visible = false;
            lblInfoRelationPartnerType.Visible = false;

            if (cbInfoRelationType.Text.Equals("Sibling"))
            {
                cbInfoRelationTwins.Visible = true;
                lblInfoRelationTwins.Visible = true;
            }
            else if (cbInfoRelationType.Text.Equals("Parent") || cbInfoRelationType.Text.Equals("Child"))
            {
                cbInfoRelationBiology.Visible = true;
                lblInfoRelationBiology.Visible = true;
            }
            else if (cbInfoRelationType.Text.Equals("Partner"))
            {
                cbInfoRelationPartnerType.Visible = true;
                lblInfoRelationPartnerType.Visible = true;
            }
        }

        /// <summary>
        /// Keeps the follow-up pickers in step with the relation-type box. Hiding the box also
        /// hides them, and showing it again brings back the picker for the type already chosen.
        /// </summary>
        private void cbNewRelationType_VisibleChanged(object sender, EventArgs e)
        {
            if (!(cbNewRelationType.Visible))
            {
                cbNewChildParent.Visible = false;
                lblNewChildParent.Visible = false;
                cbNewSibTwin.Visible = false;
                lblNewSibTwin.Visible = false;
                cbNewPartnerType.Visible = false;
                lblNewPartnerType.Visible = false;
            }
            else
            {
                if (cbNewRelationType.Text.Equals("Sibling"))
                {
                    cbNewSibTwin.Visible = true;
                    lblNewSibTwin.Visible = true;
                }
                else if (cbNewRelationType.Text.Equals("Parent") || cbNewRelationType.Text.Equals("Child"))
                {
                    cbNewChildParent.Visible = true;
                    lblNewChildParent.Visible = true;
                }
                else if (cbNewRelationType.Text.Equals("Partner"))
                {
                    cbNewPartnerType.Visible = true;
                    lblNewPartnerType.Visible = true;
                }
            }
        }

        // new Pregnancy panel
        private void btnPrgSave_Click(object sender, EventArgs e)
        {
            // Adds a pregnancy as a child of the picked parent. It places the new symbol next to
            // that parent, builds the person from the chosen status, links it with a type 2
            // relation, stores it, and redraws.
            if (pictureBox1.Image == null)
            {
                Bitmap bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                pictureBox1.Image = bmp;
            }
            using (Graphics g = Graphics.FromImage(pictureBox1.Image))
            {
                int x = 0;
                int y = 0;

                bool found = false;
                Person p = null;
                // The parent is matched by name against cbPrgParentA. The loop stops at the first
                // match, so p stays that parent for the rest of the method.
                for (int c = 0; c < people.Count && !found; c++)
                {
                    p = (Person)people[c];

                    if (p != null)
                    {
                        if (cbPrgParentA.Text.Equals(p.getName()))
                        {
                            // adjustPos is called once per axis (0 for X, 1 for Y) with "Child".
                            // collisionHandle then may move only the X value, given the settled Y.
                            x = adjustPos(p.Symbol.X, "Child", 0, p);
                            y = adjustPos(p.Symbol.Y, "Child", 1, p);
                            x = collisionHandle(x, y, p.getName(), 2);
                            found = true;
                        }
                    }
                }
                // With no parent picked there is nothing to tie the pregnancy to.
                if (!found)
                {
                    return;
                }
                Rectangle destRect = new Rectangle(x, y, SIZE, SIZE);
                Symbol symbol = new Symbol(x, y, SIZE);

                // An empty or non-numeric year is taken as 0, as for a new person.
                int prgYear, deathYear;
                // TryParse sets the value to 0 when the text is empty or not a number, so a
                // missing year becomes 0.
                int.TryParse(txtPrgPrgYear.Text, out prgYear);
                int.TryParse(txtPrgDeathYear.Text, out deathYear);
                Person newPerson = null;
                // Each status uses a different Person constructor: Healthy takes the pregnancy
                // year, Stillbirth takes both years, and Miscarriage or Abortion take only the
                // death year.
                if (cbPrgStatus.Text.Equals("Healthy"))
                {
                    newPerson = new Person(cbPrgGender.Text, prgYear, cbPrgStatus.Text, txtAddNotes.Text, symbol, p.getName());
                }
                else if (cbPrgStatus.Text.Equals("Stillbirth"))
                {
                    newPerson = new Person(cbPrgGender.Text, prgYear, deathYear, cbPrgStatus.Text, txtAddNotes.Text, symbol, p.getName());
                }
                else if (cbPrgStatus.Text.Equals("Miscarriage") || cbPrgStatus.Text.Equals("Abortion"))
                {
                    newPerson = new Person(cbPrgGender.Text, deathYear, cbPrgStatus.Text, txtAddNotes.Text, symbol, p.getName());
                }
                // With no status picked no pregnancy is made.
                if (newPerson == null)
                {
                    return;
                }

                // The parent is PersonFrom and the pregnancy is PersonTo, with 0 as the variant.
                Relation r = new Relation(2, p, newPerson, 0);
                addNewRelation(r);
                // Linking the symbol to its person before addNewPerson means the symbol is already
                // tied to the new person when it is stored.
                symbol.Person = newPerson;
                addNewPerson(newPerson, symbol);
                // The new symbol is drawn first, then all relation lines and emotional ties, so
                // the lines are painted over it.
                drawPerson(destRect, g, newPerson);
                drawRelations();
                drawEmotionalRelations();
                pictureBox1.Invalidate();
            }
        }

        private void cbPrgStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every year field is hidden first, then only the ones the chosen status needs are
            // shown. Miscarriage and Abortion need just the death year, Stillbirth needs both
            // years, and any other status, including Alive, needs just the pregnancy year.
            txtPrgPrgYear.Visible = false;
            txtPrgDeathYear.Visible = false;
            lblPrgPrgYear.Visible = false;
            lblPrgDeathYear.Visible = false;

            if (cbPrgStatus.Text.Equals("Alive"))
            {
                txtPrgPrgYear.Visible = true;
                lblPrgPrgYear.Visible = true;
            }

            else if (cbPrgStatus.Text.Equals("Miscarriage") || cbPrgStatus.Text.Equals("Abortion"))
            {
                txtPrgDeathYear.Visible = true;
                lblPrgDeathYear.Visible = true;
            }

            else if (cbPrgStatus.Text.Equals("Stillbirth"))
            {
                txtPrgPrgYear.Visible = true;
                txtPrgDeathYear.Visible = true;
                lblPrgPrgYear.Visible = true;
                lblPrgDeathYear.Visible = true;
            }
            else
            {
                txtPrgPrgYear.Visible = true;
                lblPrgPrgYear.Visible = true;
            }
        }

        // info Relation panel
        private void btnInfoRelationClose_Click(object sender, EventArgs e)
        {
            // Closing clears the relation panel and drops the selection, returning to the person
            // info panel. The person pickers are hidden and the name label and remove button are
            // shown again, so the panel opens in that state next time.
            clearInfoRelation();
            selectedRelation = null;
            pnlInfoRelation.Visible = false;
            pnlInfo.Visible = true;

            cbInfoRelationNewPersonFrom.Visible = false;
            cbInfoRelationNewPersonTo.Visible = false;
            lblInfoRelationNameLabel.Visible = true;
            btnInfoRelationRemove.Visible = true;
        }

        // remove person
        private void btnInfoRemovePerson_Click(object sender, EventArgs e)
        {
            // Removes the selected person after a Yes from the user. This drops every relation and
            // emotional tie that names them, nulls their slots in people and symbols, blanks their
            // old spot on the bitmap, and redraws everything.
            if (selectedPerson != null)
            {
                DialogResult result1 = MessageBox.Show("Are you sure you want to remove this person?", "Remove Person", MessageBoxButtons.YesNo);
                if (result1 == DialogResult.Yes)
                {
                    bool found = false;
                    // The person is found by name, not by reference, and the loop stops at the
                    // first match. c is kept as their slot number.
                    for (int c = 0; c < people.Count && !found; c++)
                    {
                        Person p = (Person)people[c];
                        if (p != null)
                        {
                            if (p.getName().Equals(selectedPerson.getName()))
                            {
                                found = true;

                                if (pictureBox1.Image == null)
                                {
                                    Bitmap bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                                    pictureBox1.Image = bmp;
                                }
                                using (Graphics g = Graphics.FromImage(pictureBox1.Image))
                                {
                                    // These run before any relation is nulled, so they still see
                                    // the lists as they are on screen. The emotional one runs only
                                    // when ties are shown.
                                    removeRelationsCur();
                                    if (emotionalRelationOnOff)
                                    {
                                        removeEmotionalRelationsCur();
                                    }

                                    // p.Relations holds indices into relations. Each pass takes
                                    // the first one and removes it from both ends of that
                                    // relation. The loop relies on removeRelation dropping that
                                    // index from p's own list; otherwise Count would never reach
                                    // 0.
                                    while (p.Relations.Count > 0)
                                    {
                                        int i = (int)p.Relations[0];
                                        Relation r = (Relation)relations[i];
                                        // PersonFrom is given type 2 and 3 swapped, while PersonTo
                                        // is given the type unchanged. Every other type is passed
                                        // as it is.
                                        r.PersonFrom.removeRelation(i, r.Type == 2 ? 3 : r.Type == 3 ? 2 : r.Type);
                                        r.PersonTo.removeRelation(i, r.Type);
                                        // The slot is nulled rather than removed so the indices
                                        // other people hold into relations stay valid.
                                        relations[i] = null;
                                    }

                                    // Emotional ties are not indexed from the person, so the whole
                                    // list is scanned and any tie naming this person is nulled.
                                    for (int i = 0; i < emotionalRelations.Count; i++)
                                    {
                                        Relation r = (Relation)emotionalRelations[i];
                                        if (r != null && r.hasName(p.getName()))
                                        {
                                            emotionalRelations[i] = null;
                                        }
                                    }

                                    // Removing the index person frees the role, so the new-person
                                    // panel can mark someone else as index.
                                    if (p.getIsIndex())
                                    {
                                        hasIndex = false;
                                        cbNewIndex.Enabled = true;
                                    }
                                    // people and symbols are nulled at the same slot c, which
                                    // keeps the two lists aligned by index.
                                    symbols[c] = null;
                                    people[c] = null;

                                    // This blanks the same block drawPerson clears, so the removed
                                    // symbol and its year labels disappear from the bitmap.
                                    Rectangle blockRect = new Rectangle(p.Symbol.X - 5, p.Symbol.Y - 20, SIZE + 10, SIZE + 20);
                                    g.FillRectangle(new SolidBrush(backgroundColor), blockRect);

                                    // Everything is redrawn because other people's symbols and
                                    // lines may have overlapped the blanked block.
                                    drawAllPeople();
                                    drawRelations();
                                    drawEmotionalRelations();

                                    clearInfo();
                                    pictureBox1.Invalidate();
                                }
                            }
                        }
                    }
                }
            }
        }

        private void btnInfoRelationRemove_Click(object sender, EventArgs e)
        {
            // Removes the relation shown in the info panel after a Yes from the user. It is found
            // by matching its name against lblInfoRelationName, and only the first match is
            // removed.
            DialogResult result1 = MessageBox.Show("Are you sure you want to remove this relation?", "Remove Relation", MessageBoxButtons.YesNo);
            if (result1 == DialogResult.Yes)
            {
                bool found = false;
                for (int c = 0; c < relations.Count && !found; c++)
                {
                    Relation r = (Relation)relations[c];
                    if (r != null)
                    {
                        if (r.getName().Equals(lblInfoRelationName.Text))
                        {
                            found = true;

                            removeRelationsCur();
                            if (emotionalRelationOnOff)
                            {
                                removeEmotionalRelationsCur();
                            }

                            // Both ends are told to drop index c, with types 2 and 3 swapped for
                            // PersonFrom just as in person removal. The slot is then nulled so
                            // other stored indices stay valid.
                            r.PersonFrom.removeRelation(c, r.Type == 2 ? 3 : r.Type == 3 ? 2 : r.Type);
                            r.PersonTo.removeRelation(c, r.Type);
                            relations[c] = null;

                            drawAllPeople();
                            drawRelations();
                            drawEmotionalRelations();

                            pictureBox1.Invalidate();

                            // After the removal, the relation panel is closed and cleared, and the
                            // emptied person info panel is shown again.
                            clearInfoRelation();
                            pnlInfo.Visible = true;
                            pnlInfoRelation.Visible = false;
                            clearInfo();
                        }
                    }
                }
            }
        }

        // edit emotional relation
        private void btnEditEmotionalRelationDelete_Click(object sender, EventArgs e)
        {
            DialogResult result1 = MessageBox.Show("Are you sure you want to remove this relation?", "Remove Relation", MessageBoxButtons.YesNo);
            if (result1 == DialogResult.Yes)
            {
                // Deletes the emotional tie chosen in cbEditEmotionalRelationPick after a Yes from
                // the user. Only the first tie whose name matches is removed.
                bool found = false;
                for (int c = 0; c < emotionalRelations.Count && !found; c++)
                {
                    Relation r = (Relation)emotionalRelations[c];
                    if (r != null)
                    {
                        if (r.getName().Equals(cbEditEmotionalRelationPick.Text))
                        {
                            found = true;

                            // Both layers are cleared here, not only the emotional one, and both
                            // are then redrawn from the lists.
                            removeRelationsCur();
                            removeEmotionalRelationsCur();


                            emotionalRelations[c] = null;

                            drawAllPeople();
                            drawRelations();
                            drawEmotionalRelations();

                            pictureBox1.Invalidate();

                            lblEditEmotionalRelationPersonFromText.Text = "";
                            lblEditEmotionalRelationPersonToText.Text = "";
                            cbEditEmotionalRelationPick.Items.Clear();
                            // The pick list is rebuilt from the non-null ties only, so the deleted
                            // tie drops out and no empty slots appear as choices.
                            for (int i = 0; i < emotionalRelations.Count; i++)
                            {
                                Relation s = (Relation)emotionalRelations[i];
                                if (s != null)
                                {
                                    cbEditEmotionalRelationPick.Items.Add(s.getName());
                                }
                            }

                            // The edit form resets to the first type and empty notes, so no values
                            // from the deleted tie remain.
                            cbEditEmotionalRelationType.SelectedIndex = 0;

                            txtAddNotes.Text = "";
                        }
                    }
                }
            }
        }

        // new emotionalRelation panel
        private void btnNewEmotionalRelationSave_Click(object sender, EventArgs e)
        {
            // Both people are looked up by the names shown in the pickers. getPerson gives null
            // when nothing is picked, which stops the save below.
            Person pF = getPerson(cbNewEmotionalRelationPersonFrom.Text);
            Person pT = getPerson(cbNewEmotionalRelationPersonTo.Text);
            // A new tie needs both people picked; until then nothing changes.
            if (pF == null || pT == null)
            {
                return;
            }
            // The current relation and emotional-tie layers are cleared before the new tie is
            // added. Both are then redrawn from the lists, with the new tie included.
            removeRelationsCur();
            removeEmotionalRelationsCur();

            // A new emotional tie always starts with 0 as its variant.
            addNewEmotionalRelation(new Relation(checkEmotionalRelationType(cbNewEmotionalRelationType.Text), pF, pT, 0, txtAddNotes.Text));

            // The new-tie panel is cleared after saving, so its values are not carried into the
            // next tie.
            clearNewEmotionalRelation();

            drawRelations();
            drawEmotionalRelations();
            pictureBox1.Invalidate();
        }

        private void btnEditEmotionalRelationSave_Click(object sender, EventArgs e)
        {
            // clearPicture runs first because the edited tie's new pattern must not be drawn over
            // its old one. People, relations and ties are then all redrawn from the lists.
            clearPicture();
            // The tie is found again by the selected tie's name. Type and notes are changed in
            // place, so the tie keeps its slot in emotionalRelations.
            Relation r = getEmotionalRelation(selectedEmotionalRelation.getName());
            if (r != null)
            {
                // checkEmotionalRelationType turns the chosen text into the Type number that
                // drawEmotionalRelations uses to pick a pattern.
                r.Type = checkEmotionalRelationType(cbEditEmotionalRelationType.Text);
                r.Notes = txtAddNotes.Text;
            }

            drawAllPeople();
            drawRelations();
            drawEmotionalRelations();
            pictureBox1.Invalidate();
        }
    }
}
