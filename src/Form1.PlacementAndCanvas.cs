/*
 * Manages where genogram people go and the bitmap they are drawn on. People and their symbols live
 * in two index-aligned lists whose null slots are refilled before anything is appended. Whenever a
 * symbol's corner falls outside the bitmap, reDrawPerson shifts every person and enlarges the
 * image, and each grow method then repaints people, relations and emotional relations onto a fresh
 * blank bitmap. The two remove methods redraw each relation with whitePen at the positions kept in
 * LastX and LastY, and adjustPos and getSaveConditions turn relation types and list choices into
 * numbers.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Genogram2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Stores a person and its symbol at the same index in people and symbols, so both lists
        /// must stay the same length. The first null slot in people is reused, which keeps the
        /// indices of everyone else unchanged. The lists grow only when no slot is free.
        /// </summary>
        private void addNewPerson(Person person, Symbol sym)
        {
            bool created = false;
            // A slot is found only through people; symbols[i] is overwritten on the assumption
            // that the two lists line up.
            for (int i = 0; i < people.Count; i++)
            {
                if (people[i] == null)
                {
                    symbols[i] = sym;
                    people[i] = person;
                    created = true;
                    break;
                }
            }
            // No null slot was found, so both lists are appended together to keep the indices
            // matched.
            if (!created)
            {
                symbols.Add(sym);
                people.Add(person);
            }
        }

        /// <summary>
        /// Turns the checked rows of a CheckedListBox into numeric codes, in ascending order of the
        /// checked indices. Rows 0 to 4 depend on gender: the four male strings give the odd codes
        /// 1, 3, 5, 7, 9, and any other string gives the even codes 2, 4, 6, 8, 10. Rows from 5 up
        /// give index + 5 whatever the gender, so row 7 gives 12. The gender comparison is exact
        /// and case-sensitive, and gender must not be null.
        /// </summary>
        private ArrayList getSaveConditions(string gender, CheckedListBox clb)
        {
            ArrayList returnSet = new ArrayList();
            foreach (int index in clb.CheckedIndices)
            {
                if (index < 5)
                {
                    // Only these four exact strings count as male here; any other value, including
                    // an empty string, takes the even-code branch.
                    if (gender.Equals("Male") || gender.Equals("Transgender Male") || gender.Equals("Bisexual Male") || gender.Equals("Gay Male"))
                    {


                        switch (index)
                        {
                            case 0:
                                returnSet.Add(1);
                                break;
                            case 1:
                                returnSet.Add(3);
                                break;
                            case 2:
                                returnSet.Add(5);
                                break;
                            case 3:
                                returnSet.Add(7);
                                break;
                            case 4:
                                returnSet.Add(9);
                                break;
                        }
                    }
                    else
                    {
                        switch (index)
                        {
                            case 0:
                                returnSet.Add(2);
                                break;
                            case 1:
                                returnSet.Add(4);
                                break;
                            case 2:
                                returnSet.Add(6);
                                break;
                            case 3:
                                returnSet.Add(8);
                                break;
                            case 4:
                                returnSet.Add(10);
                                break;
                        }
                    }
                }
                else
                {
                    // Rows past the gender-paired block get one fixed code each, shifted by 5: row
                    // 6 gives 11 and row 9 gives 14.
                    returnSet.Add(index + 5);
                }
            }
            return returnSet;
        }

        /// <summary>
        /// Offsets a coordinate val from a related person's position by the relation type named in
        /// type. Axis 0 and axis 1 each have their own offset table. An unknown type or axis
        /// returns val unchanged, and so does "Sibling" on axis 1. Offsets use integer division of
        /// SIZE, so if SIZE were 40, SIZE + SIZE / 2 would be 60.
        /// </summary>
        private int adjustPos(int val, string type, int axis, Person person)
        {
            int returnValue = val;
            switch(axis)
            {
                case 0:
                    if(type.Equals("Sibling"))
                    {
                        // A sibling is placed one and a half symbol widths further on, plus a 2 px
                        // gap.
                        returnValue = val + SIZE + SIZE / 2 + 2;
                    }
                    else if(type.Equals("Parent"))
                    {
                        // The first two children need only a 5 px nudge. From the third on, the
                        // value moves back a full step of SIZE + SIZE / 2.
                        if(person.getChildIndex() < 2)
                        {
                            returnValue = val - 5;
                        }
                        else
                        {
                            returnValue = val - (SIZE + SIZE / 2);
                        }
                    }
                    else if(type.Equals("Child"))
                    {
                        if(person.getSiblingIndex() < 2)
                        {
                            returnValue = val + 5;
                        }
                        else
                        {
                            returnValue = val + SIZE + SIZE / 2;
                        }
                    }
                    else if(type.Equals("Partner"))
                    {
                        // Each extra partner moves one step further back. With getPartnerNum() at
                        // 0 the offset is one step, and at 2 it is three steps.
                        returnValue = val - (SIZE + SIZE / 2) * (person.getPartnerNum() + 1);
                    }
                    break;
                case 1:
                    if (type.Equals("Parent"))
                    {
                        // On axis 1, a parent sits two symbol sizes plus 5 px before val and a
                        // child the same distance after it.
                        returnValue = val - 5 - SIZE * 2;
                    }
                    else if (type.Equals("Child"))
                    {
                        returnValue = val + 5 + SIZE * 2;
                    }
                    else if (type.Equals("Partner"))
                    {
                        // Partners sit 3 px apart on axis 1. Only when getPartnerIndex() is above
                        // 1 does a further 3 px per partner count get added.
                        returnValue = val + 3;
                        if (person.getPartnerIndex() > 1)
                        {
                            returnValue = returnValue + 3 * person.getPartnerNum();
                        }
                    }
                    break;
            }
            return returnValue;
        }

        //same as below but not for half
        private void growRight()
        {
            // If there is no image yet, a blank one the size of the control is made, so the image
            // width can be read below.
            if (pictureBox1.Image == null)
            {
                Bitmap newImage = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                pictureBox1.Image = newImage;
            }
            // The new size comes from the current image, not the control. Each call therefore
            // adds exactly 200 px to whatever width the image had. The box sizes itself to its
            // image (SizeMode AutoSize), so the new bitmap is made at the new size.
            Size size = new Size(pictureBox1.Image.Width + 200, pictureBox1.Image.Height);
            pictureBox1.Size = size;
            pictureBox1.Image = new Bitmap(size.Width, size.Height);
            // The Graphics is taken from the new image, so the fill lands on the enlarged canvas.
            using (Graphics g = Graphics.FromImage(pictureBox1.Image))
            using (SolidBrush brush = new SolidBrush(backgroundColor))
            {
                g.FillRectangle(brush, new Rectangle(0, 0, pictureBox1.Image.Width, pictureBox1.Image.Height));
                // The new bitmap starts empty, so the background fill comes first and then people,
                // relations and emotional relations are redrawn on top. drawAllPeople can call
                // back into growRight when a person is still out of bounds, and each such call
                // adds another 200 px.
                drawAllPeople();
                drawRelations();
                drawEmotionalRelations();
                pictureBox1.Invalidate();
            }
        }


        /// <summary>
        /// Works like growRight, but widens the image by 100 px. reDrawPerson pairs it with
        /// shiftPeopleRightHalf, which also uses 100 px.
        /// </summary>
        private void growRightHalf()
        {
            if (pictureBox1.Image == null)
            {
                Bitmap newImage = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                pictureBox1.Image = newImage;
            }
            Size size = new Size(pictureBox1.Image.Width + 100, pictureBox1.Image.Height);
            pictureBox1.Size = size;
            pictureBox1.Image = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(pictureBox1.Image))
            using (SolidBrush brush = new SolidBrush(backgroundColor))
            {
                g.FillRectangle(brush, new Rectangle(0, 0, pictureBox1.Image.Width, pictureBox1.Image.Height));
                drawAllPeople();
                drawRelations();
                drawEmotionalRelations();
                pictureBox1.Invalidate();
            }
        }

        /// <summary>
        /// Works like growRight, but adds 200 px to the height, which matches the 200 px that
        /// shiftPeopleDown moves everyone by.
        /// </summary>
        private void growDown()
        {
            if (pictureBox1.Image == null)
            {
                Bitmap newImage = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                pictureBox1.Image = newImage;
            }
            Size size = new Size(pictureBox1.Image.Width, pictureBox1.Image.Height + 200);
            pictureBox1.Size = size;
            // Replacing the image throws away everything drawn so far. The full redraw below is
            // the only thing that puts content back.
            pictureBox1.Image = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(pictureBox1.Image))
            using (SolidBrush brush = new SolidBrush(backgroundColor))
            {
                g.FillRectangle(brush, new Rectangle(0, 0, pictureBox1.Image.Width, pictureBox1.Image.Height));
                drawAllPeople();
                drawRelations();
                drawEmotionalRelations();
                //show active image
                pictureBox1.Invalidate();
            }
        }

        /// <summary>
        /// Moves every stored person's symbol down by the same 200 px that growDown adds. Null
        /// slots left in people are skipped.
        /// </summary>
        private void shiftPeopleDown()
        {
            for (int i = 0; i < people.Count; i++)
            {
                Person per = (Person)people[i];
                if (per != null)
                {
                    // This changes only the current position. LastX and LastY, which the remove
                    // methods draw at, are left as they are.
                    per.Symbol.Y += 200;
                }
            }
        }

        /// <summary>
        /// Moves every person right by 200 px. It is meant to be followed by growRight, which adds
        /// the same width, so the layout gets new room on the left.
        /// </summary>
        private void shiftPeopleRight()
        {
            for (int i = 0; i < people.Count; i++)
            {
                Person per = (Person)people[i];
                if (per != null)
                {
                    per.Symbol.X += 200;
                }
            }
        }

        /// <summary>
        /// Moves every person right by 100 px, to match the 100 px added by growRightHalf.
        /// </summary>
        private void shiftPeopleRightHalf()
        {
            for (int i = 0; i < people.Count; i++)
            {
                Person per = (Person)people[i];
                if (per != null)
                {
                    per.Symbol.X += 100;
                }
            }
        }

        /// <summary>
        /// Repaints only the person symbols. Relations are drawn separately by the grow methods, so
        /// calling this alone leaves relation lines as they were.
        /// </summary>
        private void drawAllPeople()
        {
            for (int i = 0; i < people.Count; i++)
            {
                if (people[i] != null)
                {
                    reDrawPerson((Person)people[i]);
                }
            }
        }

        /// <summary>
        /// Draws one person and first makes sure the canvas has room for that person's symbol. Only
        /// the top-left corner is tested against the image bounds. The four checks are independent,
        /// so a corner that is out on two sides triggers two rounds of growth.
        /// </summary>
        private void reDrawPerson(Person person)
        {
            if(pictureBox1.Image == null)
            {
                Bitmap newImage = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                pictureBox1.Image = newImage;
            }
            using (Graphics g = Graphics.FromImage(pictureBox1.Image))
            {
                Rectangle person1 = new Rectangle(person.Symbol.X, person.Symbol.Y, SIZE, SIZE);
                // A corner past the right or bottom edge only enlarges the canvas, because the
                // existing coordinates are still valid.
                if (person.Symbol.X >= pictureBox1.Image.Width)
                {
                    growRight();
                }
                if (person.Symbol.Y >= pictureBox1.Image.Height)
                {
                    growDown();
                }
                // A corner at or left of x = 0 cannot be fixed by growing alone. Everyone is moved
                // 200 px right first, and then the width grows by 200 px so the right-hand margin
                // keeps its size. For example, X = -10 becomes 190.
                if (person.Symbol.X <= 0)
                {
                    shiftPeopleRight();
                    growRight();
                }
                // Going over the top moves everyone 200 px down and also 100 px right, and the
                // canvas grows by the same amounts. The shifts must run before the grows, because
                // each grow redraws people at their current coordinates.
                if (person.Symbol.Y <= 0)
                {
                    shiftPeopleDown();
                    shiftPeopleRightHalf();
                    growDown();
                    growRightHalf();
                }
                drawPerson(person1, g, person);


            }
            //show active image
            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Redraws every relation's lines with whitePen at the positions held in LastX and LastY,
        /// rather than the current X and Y. Null entries in relations are skipped, but each
        /// relation's PersonFrom and PersonTo are used without a check. The connector geometry
        /// depends on relation.Type (1 to 4) and, for types 1 and 4, on relation.Var. Unlike
        /// removeEmotionalRelations, this method does not invalidate the control.
        /// </summary>
        private void removeRelations()
        {
            if (pictureBox1.Image == null)
            {
                Bitmap newImage = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                pictureBox1.Image = newImage;
            }
            using (Graphics g = Graphics.FromImage(pictureBox1.Image))
            {
                for (int i = 0; i < relations.Count; i++)
                {
                    Relation relation = (Relation)relations[i];
                    if (relation != null)
                    {
                        Person start = relation.PersonFrom;
                        Person end = relation.PersonTo;
                        int type = relation.Type;

                        // A person with no partner gets the 20 px drop line below the symbol's
                        // bottom edge, from y + SIZE to y + SIZE + 20, at the horizontal centre.
                        if (start.getPartnerNum() < 1)
                        {
                            g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2, start.Symbol.LastY + SIZE,
                            start.Symbol.LastX + SIZE / 2, start.Symbol.LastY + SIZE + 20);
                        }

                        if (end.getPartnerNum() < 1)
                        {
                            g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2, end.Symbol.LastY + SIZE,
                            end.Symbol.LastX + SIZE / 2, end.Symbol.LastY + SIZE + 20);
                        }

                        if (start.getSiblingNum() < 1 || start.getParentNum() < 1)
                        {
                            switch (start.ChildVar)
                            {
                                case 0:
                                    g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2, start.Symbol.LastY, start.Symbol.LastX + SIZE / 2,
                                        start.Symbol.LastY - 18);
                                    break;
                                case 1:
                                    g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2, start.Symbol.LastY, start.Symbol.LastX + SIZE / 2,
                                        start.Symbol.LastY - 18);
                                    break;
                                case 2:
                                    g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2 + 3, start.Symbol.LastY, start.Symbol.LastX + SIZE / 2 + 3,
                                        start.Symbol.LastY - 18);
                                    g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2, start.Symbol.LastY, start.Symbol.LastX + SIZE / 2,
                                        start.Symbol.LastY - 18);
                                    break;
                            }
                        }

                        if (end.getSiblingNum() < 1 || end.getParentNum() < 1)
                        {
                            switch (end.ChildVar)
                            {
                                case 0:
                                    g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2, end.Symbol.LastY, end.Symbol.LastX + SIZE / 2,
                                        end.Symbol.LastY - 18);
                                    break;
                                case 1:
                                    g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2, end.Symbol.LastY, end.Symbol.LastX + SIZE / 2,
                                        end.Symbol.LastY - 18);
                                    break;
                                case 2:
                                    g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2 + 3, end.Symbol.LastY, end.Symbol.LastX + SIZE / 2 + 3,
                                        end.Symbol.LastY - 18);
                                    g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2, end.Symbol.LastY, end.Symbol.LastX + SIZE / 2,
                                        end.Symbol.LastY - 18);
                                    break;
                            }
                        }

                        // This covers the same drop line as above for partnerless people, and also
                        // for people with no children.
                        if (start.getPartnerNum() < 1 || start.getChildNum() < 1)
                        {
                            g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2, start.Symbol.LastY + SIZE, start.Symbol.LastX + SIZE / 2,
                                start.Symbol.LastY + SIZE + 20);
                        }

                        if (end.getPartnerNum() < 1 || end.getChildNum() < 1)
                        {
                            g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2, end.Symbol.LastY + SIZE, end.Symbol.LastX + SIZE / 2,
                                end.Symbol.LastY + SIZE + 20);
                        }

                        // Type 1 joins the two centres with a bar 20 px above the end symbol's
                        // top. Var 1 adds slanted legs from each symbol top. The legs lean toward
                        // each other, with the direction taken from which symbol is further right.
                        switch (type)
                        {
                            case 1:
                                g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2, end.Symbol.LastY - 20, end.Symbol.LastX + SIZE / 2,
                                    end.Symbol.LastY - 20);
                                switch (relation.Var)
                                {
                                    case 1:
                                        if (start.Symbol.LastX > end.Symbol.LastX)
                                        {
                                            g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2, start.Symbol.LastY, start.Symbol.LastX + SIZE / 2 - 10,
                                                start.Symbol.LastY - 20);
                                            g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2, end.Symbol.LastY, end.Symbol.LastX + SIZE / 2 + 10,
                                                end.Symbol.LastY - 20);
                                        }
                                        else
                                        {
                                            g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2, start.Symbol.LastY, start.Symbol.LastX + SIZE / 2 + 10,
                                                start.Symbol.LastY - 20);
                                            g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2, end.Symbol.LastY, end.Symbol.LastX + SIZE / 2 - 10,
                                                end.Symbol.LastY - 20);
                                        }
                                        break;
                                    // Var 2 draws the same slanted legs and then adds a 10 px
                                    // crossbar 17 px above each symbol's top.
                                    case 2:
                                        if (start.Symbol.LastX > end.Symbol.LastX)
                                        {
                                            g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2, start.Symbol.LastY, start.Symbol.LastX + SIZE / 2 - 10,
                                                start.Symbol.LastY - 20);
                                            g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2, end.Symbol.LastY, end.Symbol.LastX + SIZE / 2 + 10,
                                                end.Symbol.LastY - 20);
                                        }
                                        else
                                        {
                                            g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2, start.Symbol.LastY, start.Symbol.LastX + SIZE / 2 + 10,
                                                start.Symbol.LastY - 20);
                                            g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2, end.Symbol.LastY, end.Symbol.LastX + SIZE / 2 - 10,
                                                end.Symbol.LastY - 20);
                                        }
                                        g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2 + 5, start.Symbol.LastY - 17, start.Symbol.LastX + SIZE / 2 - 5
                                            , start.Symbol.LastY - 17);
                                        g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2 - 5, end.Symbol.LastY - 17, end.Symbol.LastX + SIZE / 2 + 5
                                            , end.Symbol.LastY - 17);
                                        break;
                                }
                                break;
                            // Type 2 draws a bar 27 px above the end symbol, from start's right
                            // edge to end's left edge, with a tick up to 40 px at start and one
                            // down to 14 px at end.
                            case 2:
                                g.DrawLine(whitePen, start.Symbol.LastX + SIZE, end.Symbol.LastY - 27, end.Symbol.LastX, end.Symbol.LastY - 27);
                                g.DrawLine(whitePen, start.Symbol.LastX + SIZE, end.Symbol.LastY - 27, start.Symbol.LastX + SIZE, end.Symbol.LastY - 40);
                                g.DrawLine(whitePen, end.Symbol.LastX, end.Symbol.LastY - 27, end.Symbol.LastX, end.Symbol.LastY - 14);
                                break;
                            // Type 3 draws a bar SIZE + 25 below the end symbol's top, from
                            // start's left edge to end's centre, with a tick down at start and one
                            // up at end's right edge.
                            case 3:
                                g.DrawLine(whitePen, start.Symbol.LastX, end.Symbol.LastY + SIZE + 25, end.Symbol.LastX + SIZE / 2, end.Symbol.LastY + SIZE + 25);
                                g.DrawLine(whitePen, start.Symbol.LastX, end.Symbol.LastY + SIZE + 25, start.Symbol.LastX, end.Symbol.LastY + SIZE + 38);
                                g.DrawLine(whitePen, end.Symbol.LastX + SIZE, end.Symbol.LastY + SIZE + 25, end.Symbol.LastX + SIZE, end.Symbol.LastY + SIZE + 12);
                                break;
                            // Type 4 draws a bar SIZE + 20 below the end symbol's top between the
                            // two centres. Var 0 and 1 stop there. Var 2 adds one slash right of
                            // end's centre, Var 3 adds two slashes, and Var 4 adds the two slashes
                            // plus a line crossing them.
                            case 4:
                                switch (relation.Var)
                                {
                                    case 0:
                                        g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2, end.Symbol.LastY + SIZE + 20, end.Symbol.LastX + SIZE / 2,
                                            end.Symbol.LastY + SIZE + 20);
                                        break;
                                    case 1:
                                        g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2, end.Symbol.LastY + SIZE + 20, end.Symbol.LastX + SIZE / 2,
                                            end.Symbol.LastY + SIZE + 20);
                                        break;
                                    case 2:
                                        g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2, end.Symbol.LastY + SIZE + 20, end.Symbol.LastX + SIZE / 2,
                                            end.Symbol.LastY + SIZE + 20);
                                        g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2 + 18, end.Symbol.LastY + SIZE + 25,
                                            end.Symbol.LastX + SIZE / 2 + 22, end.Symbol.LastY + SIZE + 15);
                                        break;
                                    case 3:
                                        g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2, end.Symbol.LastY + SIZE + 20, end.Symbol.LastX + SIZE / 2,
                                            end.Symbol.LastY + SIZE + 20);
                                        g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2 + 15, end.Symbol.LastY + SIZE + 25,
                                            end.Symbol.LastX + SIZE / 2 + 21, end.Symbol.LastY + SIZE + 15);
                                        g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2 + 22, end.Symbol.LastY + SIZE + 25,
                                            end.Symbol.LastX + SIZE / 2 + 28, end.Symbol.LastY + SIZE + 15);
                                        break;
                                    case 4:
                                        g.DrawLine(whitePen, start.Symbol.LastX + SIZE / 2, end.Symbol.LastY + SIZE + 20, end.Symbol.LastX + SIZE / 2,
                                            end.Symbol.LastY + SIZE + 20);
                                        g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2 + 15, end.Symbol.LastY + SIZE + 25,
                                            end.Symbol.LastX + SIZE / 2 + 21, end.Symbol.LastY + SIZE + 15);
                                        g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2 + 22, end.Symbol.LastY + SIZE + 25,
                                            end.Symbol.LastX + SIZE / 2 + 28, end.Symbol.LastY + SIZE + 15);
                                        g.DrawLine(whitePen, end.Symbol.LastX + SIZE / 2 + 15, end.Symbol.LastY + SIZE + 15,
                                            end.Symbol.LastX + SIZE / 2 + 28, end.Symbol.LastY + SIZE + 25);
                                        break;
                                }
                                break;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Redraws every emotional relation with whitePen as lines converging on the end symbol's
        /// centre. The positions come from LastX and LastY. The Type value picks how many lines are
        /// drawn and whether an arrow cap is used, and types without a case draw nothing. The
        /// control is invalidated once, after the whole list is done.
        /// </summary>
        private void removeEmotionalRelations()
        {
            if (pictureBox1.Image == null)
            {
                Bitmap newImage = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                pictureBox1.Image = newImage;
            }
            using (Graphics g = Graphics.FromImage(pictureBox1.Image))
            {
                for (int i = 0; i < emotionalRelations.Count; i++)
                {
                    Relation emotionalRelation = (Relation)emotionalRelations[i];
                    if (emotionalRelation != null)
                    {
                        Person start = emotionalRelation.PersonFrom;
                        Person end = emotionalRelation.PersonTo;
                        // The lines run from centre to centre, so each end is offset by half a
                        // symbol from the stored top-left corner.
                        int startX = start.Symbol.LastX + SIZE / 2;
                        int startY = start.Symbol.LastY + SIZE / 2;
                        int endX = end.Symbol.LastX + SIZE / 2;
                        int endY = end.Symbol.LastY + SIZE / 2;
                        // A pair counts as vertical when their tops differ by more than SIZE / 2
                        // in either direction. Parallel lines are then spread sideways at the
                        // start point, and otherwise up and down, so the lines fan apart across
                        // the line's direction.
                        bool vertical = start.Symbol.LastY - end.Symbol.LastY > SIZE / 2 || start.Symbol.LastY - end.Symbol.LastY < -(SIZE / 2);
                        switch (emotionalRelation.Type)
                        {
                            case 0:
                            case 1:
                            case 9:
                                g.DrawLine(whitePen, startX, startY, endX, endY);
                                break;
                            // Types 2 and 6 draw two lines whose start points are 3 px either side
                            // of the centre, meeting at the end centre.
                            case 2:
                            case 6:
                                if (vertical)
                                {
                                    g.DrawLine(whitePen, startX + 3, startY, endX, endY);
                                    g.DrawLine(whitePen, startX - 3, startY, endX, endY);
                                }
                                else
                                {
                                    g.DrawLine(whitePen, startX, startY + 3, endX, endY);
                                    g.DrawLine(whitePen, startX, startY - 3, endX, endY);
                                }
                                break;
                            // Types 3, 5 and 8 draw three lines: one through the centre and two
                            // starting 5 px either side.
                            case 3:
                            case 5:
                            case 8:
                                if (vertical)
                                {
                                    g.DrawLine(whitePen, startX, startY, endX, endY);
                                    g.DrawLine(whitePen, startX + 5, startY, endX, endY);
                                    g.DrawLine(whitePen, startX - 5, startY, endX, endY);
                                }
                                else
                                {
                                    g.DrawLine(whitePen, startX, startY, endX, endY);
                                    g.DrawLine(whitePen, startX, startY + 5, endX, endY);
                                    g.DrawLine(whitePen, startX, startY - 5, endX, endY);
                                }
                                break;
                            // whitePen is shared with every other drawing, so the arrow cap is set
                            // just before this line and EndCap is reset right after it. Without
                            // the reset, later lines drawn with whitePen would inherit the arrow.
                            case 4:
                                whitePen.CustomEndCap = bigArrow;
                                g.DrawLine(whitePen, startX, startY, endX, endY);
                                whitePen.EndCap = LineCap.NoAnchor;
                                break;
                            case 7:
                            case 10:
                                if (vertical)
                                {
                                    g.DrawLine(whitePen, startX + 3, startY, endX, endY);
                                    whitePen.CustomEndCap = bigArrow;
                                    g.DrawLine(whitePen, startX - 3, startY, endX, endY);
                                    whitePen.EndCap = LineCap.NoAnchor;
                                }
                                else
                                {
                                    g.DrawLine(whitePen, startX, startY + 3, endX, endY);
                                    whitePen.CustomEndCap = bigArrow;
                                    g.DrawLine(whitePen, startX, startY - 3, endX, endY);
                                    whitePen.EndCap = LineCap.NoAnchor;
                                }
                                break;
                        }
                    }
                }
                pictureBox1.Invalidate();
            }
        }
    }
}
