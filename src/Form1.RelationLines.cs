/*
 * Draws and erases the genogram's connecting lines on the bitmap held by pictureBox1.
 * drawRelations walks the relations list and draws, for each relation, short stubs at both
 * persons' symbols and then a connector chosen by relation.Type and relation.Var, using pen or
 * dashedPen. removeRelationsCur repeats the same geometry with whitePen to overpaint those
 * connectors. removeEmotionalRelationsCur does the same for emotionalRelations, whose lines all
 * run between symbol centres. All three read Symbol positions, SIZE and the pens when they are
 * called, so an erase covers a drawn line only if the persons have not moved in between.
 */
namespace Genogram2
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Genogram2.Properties;
    using System.Resources;
    using System.Drawing.Drawing2D;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Overpaints the structural lines of every entry in relations with whitePen, reusing the
        /// coordinates drawRelations uses. The stub erases are conditional and track each person's
        /// current counts, while the connector chosen by Type is overpainted unconditionally.
        /// Nothing here calls Invalidate, so the changed bitmap only shows once pictureBox1
        /// repaints for another reason.
        /// </summary>
        private void removeRelationsCur()
        {
            // Each of the three methods creates the bitmap on demand like this, so any of them can
            // run first. The bitmap takes pictureBox1's size at that moment and is not resized
            // later, so lines beyond it are clipped.
            if (pictureBox1.Image == null)
            {
                Bitmap bmp = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);

                pictureBox1.Image = bmp;
            }

            // The Graphics draws straight into pictureBox1.Image, and the using block disposes it
            // even if a draw call throws partway through the loop.
            using (Graphics g = Graphics.FromImage(pictureBox1.Image))
            {
                // relations is indexed and cast per element. An element of another type makes the
                // cast throw, while null entries are skipped. PersonFrom and PersonTo are
                // dereferenced without checks, so both must be set on every non-null relation.
                for (int r = 0; r < relations.Count; r++)
                {
                    Relation relation = (Relation)relations[r];

                    if (relation != null)
                    {
                        Person pFrom = relation.PersonFrom;
                        Person pTo = relation.PersonTo;
                        int type = relation.Type;

                        // This clears the 20-pixel stub hanging below the symbol's bottom edge (Y
                        // + SIZE) when the person has no partner. The stub is drawn by
                        // drawRelations only when getPartnerNum() > 0, so this erases exactly the
                        // stubs that should no longer exist.
                        if (pFrom.getPartnerNum() < 1)
                            g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE + 20);

                        if (pTo.getPartnerNum() < 1)
                            g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20);

                        // This clears the 18-pixel stub rising from the symbol's top edge. It
                        // fires when either the sibling count or the parent count is below 1.
                        if (pFrom.getSiblingNum() < 1 || pFrom.getParentNum() < 1)
                        {
                            switch (pFrom.ChildVar)
                            {
                                case 0:
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y - 18);
                                    break;
                                case 1:
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y - 18);
                                    break;
                                case 2:
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2 + 3, pFrom.Symbol.Y, pFrom.Symbol.X + SIZE / 2 + 3, pFrom.Symbol.Y - 18);
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y - 18);
                                    break;
                            }
                        }
                        if (pTo.getSiblingNum() < 1 || pTo.getParentNum() < 1)
                        {
                            switch (pTo.ChildVar)
                            {
                                case 0:
                                    g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y - 18);
                                    break;
                                case 1:
                                    g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y - 18);
                                    break;
                                case 2:
                                    g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2 + 3, pTo.Symbol.Y, pTo.Symbol.X + SIZE / 2 + 3, pTo.Symbol.Y - 18);
                                    g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y - 18);
                                    break;
                            }
                        }
                        // This is a second erase of the stub below the symbol. It also fires when
                        // the person has partners but no children, so a partner stub kept by the
                        // first check above can still be cleared here.
                        if (pFrom.getPartnerNum() < 1 || pFrom.getChildNum() < 1)
                            g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE + 20);
                        if (pTo.getPartnerNum() < 1 || pTo.getChildNum() < 1)
                            g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20);

                        // Each Type case overpaints the same segments drawRelations draws for that
                        // Type, so see drawRelations for the shapes. Here every Var is overpainted
                        // solid, even Var 1 of Type 4, which drawRelations draws dashed. A Type
                        // outside 1 to 4 leaves the connector untouched.
                        switch (type)
                        {
                            case 1:
                                g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pTo.Symbol.Y - 20, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y - 20);
                                switch (relation.Var)
                                {
                                    case 1:

                                        // The branch must match drawRelations so the diagonals are
                                        // overpainted exactly. It depends on the persons' current
                                        // X order, so swapping their positions after drawing would
                                        // erase the mirror-image lines instead.
                                        if (pFrom.Symbol.X > pTo.Symbol.X)
                                        {
                                            g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y, pFrom.Symbol.X + SIZE / 2 - 10, pFrom.Symbol.Y - 20);
                                            g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y, pTo.Symbol.X + SIZE / 2 + 10, pTo.Symbol.Y - 20);
                                        }
                                        else
                                        {
                                            g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y, pFrom.Symbol.X + SIZE / 2 + 10, pFrom.Symbol.Y - 20);
                                            g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y, pTo.Symbol.X + SIZE / 2 - 10, pTo.Symbol.Y - 20);
                                        }
                                        break;

                                    case 2:
                                        if (pFrom.Symbol.X > pTo.Symbol.X)
                                        {
                                            g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y, pFrom.Symbol.X + SIZE / 2 - 10, pFrom.Symbol.Y - 20);
                                            g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y, pTo.Symbol.X + SIZE / 2 + 10, pTo.Symbol.Y - 20);
                                        }
                                        else
                                        {
                                            g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y, pFrom.Symbol.X + SIZE / 2 + 10, pFrom.Symbol.Y - 20);
                                            g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y, pTo.Symbol.X + SIZE / 2 - 10, pTo.Symbol.Y - 20);
                                        }
                                        // These are the two 10-pixel ticks Var 2 adds across the
                                        // diagonals at Y - 17. Without them, the tick marks would
                                        // stay after the diagonals are cleared.
                                        g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2 + 5, pFrom.Symbol.Y - 17, pFrom.Symbol.X + SIZE / 2 - 5, pFrom.Symbol.Y - 17);
                                        g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2 - 5, pTo.Symbol.Y - 17, pTo.Symbol.X + SIZE / 2 + 5, pTo.Symbol.Y - 17);

                                        break;
                                }
                                break;
                            case 2:
                                g.DrawLine(whitePen, pFrom.Symbol.X + SIZE, pTo.Symbol.Y - 27, pTo.Symbol.X, pTo.Symbol.Y - 27);
                                g.DrawLine(whitePen, pFrom.Symbol.X + SIZE, pTo.Symbol.Y - 27, pFrom.Symbol.X + SIZE, pTo.Symbol.Y - 40);
                                g.DrawLine(whitePen, pTo.Symbol.X, pTo.Symbol.Y - 27, pTo.Symbol.X, pTo.Symbol.Y - 14);
                                break;

                            case 3:
                                g.DrawLine(whitePen, pFrom.Symbol.X, pTo.Symbol.Y + SIZE + 25, pTo.Symbol.X + SIZE, pTo.Symbol.Y + SIZE + 25);
                                g.DrawLine(whitePen, pFrom.Symbol.X, pTo.Symbol.Y + SIZE + 25, pFrom.Symbol.X, pTo.Symbol.Y + SIZE + 38);
                                g.DrawLine(whitePen, pTo.Symbol.X + SIZE, pTo.Symbol.Y + SIZE + 25, pTo.Symbol.X + SIZE, pTo.Symbol.Y + SIZE + 12);
                                break;

                            case 4:
                                switch (relation.Var)
                                {
                                    case 0:
                                        // Var values 0 and 1 differ only in the pen drawRelations
                                        // used, so both are cleared with the same solid bar.
                                        g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20);
                                        break;
                                    case 1:
                                        g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20);
                                        break;
                                    case 2:
                                        g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20);
                                        // The slash marks sit just right of pTo's centre, spanning
                                        // Y + SIZE + 15 to + 25 around the bar. They are erased
                                        // with the bar, since they are only drawn alongside it.
                                        g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2 + 18, pTo.Symbol.Y + SIZE + 25, pTo.Symbol.X + SIZE / 2 + 22, pTo.Symbol.Y + SIZE + 15);
                                        break;
                                    case 3:
                                        g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20);
                                        g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2 + 15, pTo.Symbol.Y + SIZE + 25, pTo.Symbol.X + SIZE / 2 + 21, pTo.Symbol.Y + SIZE + 15);
                                        g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2 + 22, pTo.Symbol.Y + SIZE + 25, pTo.Symbol.X + SIZE / 2 + 28, pTo.Symbol.Y + SIZE + 15);
                                        break;
                                    case 4:
                                        g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20);
                                        g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2 + 15, pTo.Symbol.Y + SIZE + 25, pTo.Symbol.X + SIZE / 2 + 21, pTo.Symbol.Y + SIZE + 15);
                                        g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2 + 22, pTo.Symbol.Y + SIZE + 25, pTo.Symbol.X + SIZE / 2 + 28, pTo.Symbol.Y + SIZE + 15);
                                        // Var 4 adds a stroke crossing both slashes, from (+15,
                                        // +15) to (+28, +25) relative to pTo's centre and bottom.
                                        // This is the only Var 4 segment beyond those of Var 3.
                                        g.DrawLine(whitePen, pTo.Symbol.X + SIZE / 2 + 15, pTo.Symbol.Y + SIZE + 15, pTo.Symbol.X + SIZE / 2 + 28, pTo.Symbol.Y + SIZE + 25);
                                        break;
                                }
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Overpaints every line from emotionalRelations with whitePen. Unlike removeRelationsCur,
        /// it invalidates pictureBox1 at the end so the erasure shows immediately. Every case runs
        /// from pFrom's symbol centre towards pTo's symbol centre. Multi-line cases fan several
        /// starting points on pFrom's side into the one end point at pTo.
        /// </summary>
        private void removeEmotionalRelationsCur()
        {
            if (pictureBox1.Image == null)
            {
                Bitmap bmp = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);
                pictureBox1.Image = bmp;
            }
            using (Graphics g = Graphics.FromImage(pictureBox1.Image))
            {
                for (int rem = 0; rem < emotionalRelations.Count; rem++)
                {
                    Relation relation = (Relation)emotionalRelations[rem];
                    if (relation != null)
                    {
                        Person pFrom = relation.PersonFrom;
                        Person pTo = relation.PersonTo;
                        int type = relation.Type;

                        // Types 0, 1 and 9 are one centre-to-centre line. Types 2 and 6 are two
                        // lines offset by 3 pixels, and types 3, 5 and 8 are three lines offset by
                        // 0 and 5. Types 4, 7 and 10 end in the bigArrow cap. A type outside 0 to
                        // 10 is left on the canvas.
                        switch (type)
                        {
                            case 0:
                                g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                break;
                            case 1:
                                g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                break;
                            case 2:
                                // The offset direction depends on the vertical gap. With SIZE 40,
                                // a gap above 20 pixels counts as a mostly vertical line: pFrom.Y
                                // 100 and pTo.Y 130 gives -30 < -20, so the ends spread sideways
                                // in X. A gap of 10 spreads them in Y instead, keeping the fanned
                                // lines apart on a mostly horizontal link.
                                if (pFrom.Symbol.Y - pTo.Symbol.Y > SIZE / 2 || pFrom.Symbol.Y - pTo.Symbol.Y < -(SIZE / 2))
                                {
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2 + 3, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2 - 3, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                }
                                else
                                {
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2 + 3, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2 - 3, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                }
                                break;
                            case 3:
                                if (pFrom.Symbol.Y - pTo.Symbol.Y > SIZE / 2 || pFrom.Symbol.Y - pTo.Symbol.Y < -(SIZE / 2))
                                {
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    // These are the outer two of the three lines, 5 pixels either
                                    // side of the centre line drawn just before, all meeting at
                                    // pTo's centre.
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2 + 5, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2 - 5, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                }
                                else
                                {
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2 + 5, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2 - 5, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                }
                                break;
                            case 4:
                                // The arrowhead is set on the shared whitePen only for this one
                                // line, so the overpaint covers the arrow as well as the shaft.
                                whitePen.CustomEndCap = bigArrow;
                                g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                // Resetting the end cap straight after the draw matters because
                                // whitePen is shared. Otherwise every later whitePen line in this
                                // and the other erase methods would end in an arrow.
                                whitePen.EndCap = LineCap.NoAnchor;
                                break;
                            case 5:
                                if (pFrom.Symbol.Y - pTo.Symbol.Y > SIZE / 2 || pFrom.Symbol.Y - pTo.Symbol.Y < -(SIZE / 2))
                                {
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2 + 5, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2 - 5, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                }
                                else
                                {
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2 + 5, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2 - 5, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                }
                                break;
                            case 6:
                                if (pFrom.Symbol.Y - pTo.Symbol.Y > SIZE / 2 || pFrom.Symbol.Y - pTo.Symbol.Y < -(SIZE / 2))
                                {
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2 + 3, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2 - 3, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                }
                                else
                                {
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2 + 3, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2 - 3, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                }
                                break;
                            case 7:
                                if (pFrom.Symbol.Y - pTo.Symbol.Y > SIZE / 2 || pFrom.Symbol.Y - pTo.Symbol.Y < -(SIZE / 2))
                                {
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2 + 3, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    // Only the second of the two offset lines gets the arrowhead.
                                    // The first is drawn before the cap is set, so it stays plain.
                                    whitePen.CustomEndCap = bigArrow;
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2 - 3, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    whitePen.EndCap = LineCap.NoAnchor;
                                }
                                else
                                {
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2 + 3, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    whitePen.CustomEndCap = bigArrow;
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2 - 3, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    whitePen.EndCap = LineCap.NoAnchor;
                                }
                                break;
                            case 8:
                                if (pFrom.Symbol.Y - pTo.Symbol.Y > SIZE / 2 || pFrom.Symbol.Y - pTo.Symbol.Y < -(SIZE / 2))
                                {
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2 + 5, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2 - 5, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                }
                                else
                                {
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2 + 5, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2 - 5, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                }
                                break;
                            case 9:
                                g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                break;
                            case 10:
                                if (pFrom.Symbol.Y - pTo.Symbol.Y > SIZE / 2 || pFrom.Symbol.Y - pTo.Symbol.Y < -(SIZE / 2))
                                {
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2 + 3, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    whitePen.CustomEndCap = bigArrow;
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2 - 3, pFrom.Symbol.Y + SIZE / 2, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    whitePen.EndCap = LineCap.NoAnchor;
                                }
                                else
                                {
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2 + 3, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    whitePen.CustomEndCap = bigArrow;
                                    g.DrawLine(whitePen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE / 2 - 3, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE / 2);
                                    whitePen.EndCap = LineCap.NoAnchor;
                                }
                                break;
                        }
                    }
                }
                // This is the only repaint request in these three methods. It runs once after the
                // loop, not once per relation.
                pictureBox1.Invalidate();
            }
        }

        /// <summary>
        /// Draws the structural lines of every entry in relations onto pictureBox1's bitmap in a
        /// single pass, without invalidating the control. Symbol.X/Y are used as the top-left
        /// corner of a SIZE-wide box: X + SIZE / 2 is the horizontal centre, Y is the top edge and
        /// Y + SIZE is the bottom edge. A person in several relations has their stubs repainted
        /// once per relation, which only redraws the same pixels.
        /// </summary>
        private void drawRelations()
        {
            if (pictureBox1.Image == null)
            {
                Bitmap bmp = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);

                pictureBox1.Image = bmp;
            }

            using (Graphics g = Graphics.FromImage(pictureBox1.Image))
            {
                for (int r = 0; r < relations.Count; r++)
                {
                    Relation relation = (Relation)relations[r];

                    if (relation != null)
                    {
                        Person pFrom = relation.PersonFrom;
                        Person pTo = relation.PersonTo;
                        int type = relation.Type;

                        // The stub below the symbol reaches down to Y + SIZE + 20, the exact
                        // height of the Type 4 bar. It is drawn only for people with at least one
                        // partner.
                        if (pFrom.getPartnerNum() > 0)
                            g.DrawLine(pen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE + 20);

                        if (pTo.getPartnerNum() > 0)
                            g.DrawLine(pen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20);

                        // The stub above the symbol ends at Y - 18, just under the Type 1 bar at Y
                        // - 20. It is drawn when the person has any sibling or parent.
                        if (pFrom.getSiblingNum() > 0 || pFrom.getParentNum() > 0)
                        {
                            switch (pFrom.ChildVar)
                            {
                                case 0:
                                    g.DrawLine(pen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y - 18);
                                    break;
                                case 1:
                                    g.DrawLine(dashedPen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y - 18);
                                    break;
                                case 2:
                                    g.DrawLine(dashedPen, pFrom.Symbol.X + SIZE / 2 + 3, pFrom.Symbol.Y, pFrom.Symbol.X + SIZE / 2 + 3, pFrom.Symbol.Y - 18);
                                    g.DrawLine(pen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y - 18);
                                    break;
                            }
                        }
                        if (pTo.getSiblingNum() > 0 || pTo.getParentNum() > 0)
                        {
                            switch (pTo.ChildVar)
                            {
                                case 0:
                                    g.DrawLine(pen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y - 18);
                                    break;
                                case 1:
                                    g.DrawLine(dashedPen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y - 18);
                                    break;
                                case 2:
                                    g.DrawLine(dashedPen, pTo.Symbol.X + SIZE / 2 + 3, pTo.Symbol.Y, pTo.Symbol.X + SIZE / 2 + 3, pTo.Symbol.Y - 18);
                                    g.DrawLine(pen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y - 18);
                                    break;
                            }
                        }
                        // This repeats the first stub draw above with the same condition and
                        // coordinates, so it paints the same pixels again.
                        if (pFrom.getPartnerNum() > 0)
                            g.DrawLine(pen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y + SIZE + 20);

                        if (pTo.getPartnerNum() > 0)
                            g.DrawLine(pen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20);

                        switch (type)
                        {
                            case 1:
                                // The bar uses pFrom's centre X but pTo's Y for both ends. If the
                                // two symbols sit at different heights, the bar follows pTo's
                                // level, not pFrom's.
                                g.DrawLine(pen, pFrom.Symbol.X + SIZE / 2, pTo.Symbol.Y - 20, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y - 20);
                                switch (relation.Var)
                                {
                                    case 1:

                                        // With SIZE 40, pFrom.X 200 and pTo.X 100, pFrom's
                                        // diagonal runs from (220, Y) to (210, Y - 20) and pTo's
                                        // from (120, Y) to (130, Y - 20). The two lean towards
                                        // each other whichever person is on the right. Var 0 or
                                        // any other value draws only the bar.
                                        if (pFrom.Symbol.X > pTo.Symbol.X)
                                        {
                                            g.DrawLine(pen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y, pFrom.Symbol.X + SIZE / 2 - 10, pFrom.Symbol.Y - 20);
                                            g.DrawLine(pen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y, pTo.Symbol.X + SIZE / 2 + 10, pTo.Symbol.Y - 20);
                                        }
                                        else
                                        {
                                            g.DrawLine(pen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y, pFrom.Symbol.X + SIZE / 2 + 10, pFrom.Symbol.Y - 20);
                                            g.DrawLine(pen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y, pTo.Symbol.X + SIZE / 2 - 10, pTo.Symbol.Y - 20);
                                        }
                                        break;

                                    case 2:
                                        if (pFrom.Symbol.X > pTo.Symbol.X)
                                        {
                                            g.DrawLine(pen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y, pFrom.Symbol.X + SIZE / 2 - 10, pFrom.Symbol.Y - 20);
                                            g.DrawLine(pen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y, pTo.Symbol.X + SIZE / 2 + 10, pTo.Symbol.Y - 20);
                                        }
                                        else
                                        {
                                            g.DrawLine(pen, pFrom.Symbol.X + SIZE / 2, pFrom.Symbol.Y, pFrom.Symbol.X + SIZE / 2 + 10, pFrom.Symbol.Y - 20);
                                            g.DrawLine(pen, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y, pTo.Symbol.X + SIZE / 2 - 10, pTo.Symbol.Y - 20);
                                        }
                                        // Var 2 crosses each diagonal with a 10-pixel horizontal
                                        // tick 17 pixels above the symbol tops, centred on the
                                        // symbol's centre line.
                                        g.DrawLine(pen, pFrom.Symbol.X + SIZE / 2 + 5, pFrom.Symbol.Y - 17, pFrom.Symbol.X + SIZE / 2 - 5, pFrom.Symbol.Y - 17);
                                        g.DrawLine(pen, pTo.Symbol.X + SIZE / 2 - 5, pTo.Symbol.Y - 17, pTo.Symbol.X + SIZE / 2 + 5, pTo.Symbol.Y - 17);

                                        break;
                                }
                                break;
                            case 2:
                                // Type 2 links pFrom's right edge to pTo's left edge with a bar at
                                // pTo.Y - 27. The bar rises 13 pixels at pFrom's end to pTo.Y - 40
                                // and drops 13 pixels at pTo's end to pTo.Y - 14, so the two ends
                                // point in opposite directions.
                                g.DrawLine(pen, pFrom.Symbol.X + SIZE, pTo.Symbol.Y - 27, pTo.Symbol.X, pTo.Symbol.Y - 27);
                                g.DrawLine(pen, pFrom.Symbol.X + SIZE, pTo.Symbol.Y - 27, pFrom.Symbol.X + SIZE, pTo.Symbol.Y - 40);
                                g.DrawLine(pen, pTo.Symbol.X, pTo.Symbol.Y - 27, pTo.Symbol.X, pTo.Symbol.Y - 14);
                                break;

                            case 3:
                                // Type 3 is the mirror below the symbols: a bar at pTo.Y + SIZE +
                                // 25 from pFrom's left edge to pTo's right edge. It drops 13
                                // pixels at pFrom's end and rises 13 pixels at pTo's end, with
                                // every Y again taken from pTo.
                                g.DrawLine(pen, pFrom.Symbol.X, pTo.Symbol.Y + SIZE + 25, pTo.Symbol.X + SIZE, pTo.Symbol.Y + SIZE + 25);
                                g.DrawLine(pen, pFrom.Symbol.X, pTo.Symbol.Y + SIZE + 25, pFrom.Symbol.X, pTo.Symbol.Y + SIZE + 38);
                                g.DrawLine(pen, pTo.Symbol.X + SIZE, pTo.Symbol.Y + SIZE + 25, pTo.Symbol.X + SIZE, pTo.Symbol.Y + SIZE + 12);
                                break;

                            case 4:
                                // Type 4 joins the two bottom stubs with a bar at pTo.Y + SIZE +
                                // 20. Var changes only the pen or the marks added near pTo's end,
                                // and a Var outside 0 to 4 draws nothing for this relation.
                                switch (relation.Var)
                                {
                                    case 0:
                                        g.DrawLine(pen, pFrom.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20);
                                        break;
                                    case 1:
                                        // Var 1 is the only Type 4 variant drawn with dashedPen.
                                        // The erase pass still clears it with a solid whitePen
                                        // line.
                                        g.DrawLine(dashedPen, pFrom.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20);
                                        break;
                                    case 2:
                                        g.DrawLine(pen, pFrom.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20);
                                        // Var 2 adds one short slash across the bar, 18 to 22
                                        // pixels right of pTo's centre. Vars 3 and 4 use two
                                        // slashes at 15 to 21 and 22 to 28 instead.
                                        g.DrawLine(pen, pTo.Symbol.X + SIZE / 2 + 18, pTo.Symbol.Y + SIZE + 25, pTo.Symbol.X + SIZE / 2 + 22, pTo.Symbol.Y + SIZE + 15);
                                        break;
                                    case 3:
                                        g.DrawLine(pen, pFrom.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20);
                                        g.DrawLine(pen, pTo.Symbol.X + SIZE / 2 + 15, pTo.Symbol.Y + SIZE + 25, pTo.Symbol.X + SIZE / 2 + 21, pTo.Symbol.Y + SIZE + 15);
                                        g.DrawLine(pen, pTo.Symbol.X + SIZE / 2 + 22, pTo.Symbol.Y + SIZE + 25, pTo.Symbol.X + SIZE / 2 + 28, pTo.Symbol.Y + SIZE + 15);
                                        break;
                                    case 4:
                                        g.DrawLine(pen, pFrom.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20, pTo.Symbol.X + SIZE / 2, pTo.Symbol.Y + SIZE + 20);
                                        g.DrawLine(pen, pTo.Symbol.X + SIZE / 2 + 15, pTo.Symbol.Y + SIZE + 25, pTo.Symbol.X + SIZE / 2 + 21, pTo.Symbol.Y + SIZE + 15);
                                        g.DrawLine(pen, pTo.Symbol.X + SIZE / 2 + 22, pTo.Symbol.Y + SIZE + 25, pTo.Symbol.X + SIZE / 2 + 28, pTo.Symbol.Y + SIZE + 15);
                                        // This crossing stroke, from the top-left of the first
                                        // slash to the bottom-right of the second, is all that
                                        // separates Var 4 from Var 3.
                                        g.DrawLine(pen, pTo.Symbol.X + SIZE / 2 + 15, pTo.Symbol.Y + SIZE + 15, pTo.Symbol.X + SIZE / 2 + 28, pTo.Symbol.Y + SIZE + 25);
                                        break;
                                }
                                break;
                        }
                    }
                }
            }
        }
    }
}
