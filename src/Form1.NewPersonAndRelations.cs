/*
 * Adds a person from the new-person panel, places their symbol next to the chosen relative and
 * links the two, and maintains the shared relations and emotionalRelations lists, whose slot
 * positions persons refer to. btnNewSave_Click drives the flow: checkRelation turns the combo text
 * into a type code and checkVar into a variant, adjustPos supplies the position, collisionHandle
 * then nudges it, and addNewRelation stores the result. Both storage methods fill the first null
 * slot before appending, so an existing relation's index never changes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Genogram2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Moves a new symbol so it does not overlap another. Hits are tested at the candidate's
        /// centre. A sibling pushes the existing symbol one and a half SIZE to the right, recursing
        /// so that a chain of symbols shifts along. Children shift the candidate to the right and
        /// parents to the left. Setting i to -1 restarts the scan from the first symbol after a
        /// hit, since a move can cause a new overlap; type 0 moves nothing, so its scan goes on.
        /// </summary>
        private int collisionHandle(int x, int y, String name, int type)
        {
            for (int i = 0; i < symbols.Count; i++)
            {
                Symbol temp = (Symbol)symbols[i];
                if (temp != null)
                {
                    // For example, with SIZE 40 and a candidate at (100, 200), the test point is
                    // (120, 220). Each move is 40 + 20 = 60 pixels, because SIZE / 2 is integer
                    // division.
                    if (temp.IsHit((x + (SIZE / 2)), (y + (SIZE / 2))))
                    {
                        if (type == 1) // SIBLING
                        {
                            // The recursive call first clears the spot 60 pixels further right, so
                            // the hit symbol moved there doesn't land on a third one. The x that
                            // call returns is not used.
                            collisionHandle(x + SIZE + (SIZE / 2), y, name, type);
                            temp.X = x + SIZE + (SIZE / 2);
                            reDrawPerson(temp.Person);
                        }
                        else if (type == 2) // CHILD
                        {
                            // Here the candidate moves instead of the other symbol, and the
                            // returned x carries the shift back to the caller.
                            x = x + SIZE + (SIZE / 2);
                        }
                        else if (type == 3) // PARENT
                        {
                            x = x - SIZE - (SIZE / 2);
                        }
                        else if (type == 4) // PARTNER
                        {
                            // checkRelationType also returns true when the two share no relation
                            // at all, so an unrelated symbol in the way is pushed left as well.
                            if (checkRelationType(1, name, temp.Person.getName())) // CHECK FOR SIBLING TO MAKE PARTNER NEXT TO
                            {
                                collisionHandle(x - SIZE - (SIZE / 2), y, name, type);
                                temp.X = x - SIZE - (SIZE / 2);
                                reDrawPerson(temp.Person);
                            }
                            else if (checkRelationName(name, temp.Person.getName())) // PARTNER IS NEXT TO SIMILAR
                            {
                                
                            }
                            else // NOT A PARTNER SO MOVE
                            {
                                collisionHandle(x - SIZE - (SIZE / 2), y, name, type);
                                temp.X = x - SIZE - (SIZE / 2);
                                reDrawPerson(temp.Person);
                            }
                        }
                        // After the loop's i++, the scan restarts at index 0. For siblings and
                        // partners x stays the same, because the other symbol moved instead.
                        if (type != 0)
                        {
                            i = -1;
                        }
                    }
                }
            }

            // Only x is returned; y is never changed here.
            return x;
        }

        private bool checkRelationType(int type, String name, String person)
        {
            bool found = false;
            bool result = true;

            // Stops at the first relation linking the pair whose Type differs from type and
            // returns false. If there is no such relation, including when the pair shares no
            // relation, the result is true.
            for (int i = 0; i < relations.Count && !found; i++)
            {
                Relation r = (Relation)relations[i];
                if (r != null)
                {
                    if (r.hasExactName(name, person))
                    {
                        if (r.Type != type)
                        {
                            result = false;
                            found = true;
                        }
                    }
                }
            }
            return result;
        }

        //CHECKS IF THEY CONTAIN HAVE THE SAME NAME. RETURNS TRUE IF NOT BETWEEN
        private bool checkRelationName(String name, String person)
        {
            bool found = false;
            bool result = true;

            // Returns false as soon as any relation mentions either name, and true only when
            // neither name appears in any stored relation.
            for (int i = 0; i < relations.Count && !found; i++)
            {
                Relation r = (Relation)relations[i];
                if (r != null)
                {
                    if (r.hasName(name) || r.hasName(person))
                    {
                        result = false;
                        found = true;
                    }
                }
            }
            return result;
        }


        private void btnNewSave_Click(object sender, EventArgs e)
        {
            int type = 0;
            // The picture box may have no image yet, so a blank bitmap of its size is created for
            // Graphics.FromImage to draw on.
            if (pictureBox1.Image == null)
            {
                Bitmap xbmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                pictureBox1.Image = xbmp;
            }

            using (Graphics g = Graphics.FromImage(pictureBox1.Image))
            {

                int x = 0, y = 0;
                bool found = false;
                Person p1 = null;
                clearPicture();
                // An index person starts at the fixed point (500, 400) and gets no relation.
                // Otherwise the anchor p1 is the first person whose name equals the related-to
                // text.
                if (cbNewIndex.Checked)
                {
                    x = 500;
                    y = 400;
                }
                else
                {
                    for (int i = 0; i < people.Count && !found; i++)
                    {
                        p1 = (Person)people[i];
                        if (p1 != null)
                        {
                            if (cbNewRelatedTo.Text.Equals(p1.getName()))
                            {
                                type = checkRelation(cbNewRelationType.Text);
                                // adjustPos gets axis 0 for x and 1 for y. Only x is then passed
                                // through collisionHandle, with the anchor's name and the relation
                                // type code.
                                x = adjustPos(p1.Symbol.X, cbNewRelationType.Text, 0, p1);
                                y = adjustPos(p1.Symbol.Y, cbNewRelationType.Text, 1, p1);
                                x = collisionHandle(x, y, p1.getName(), type);
                                found = true;
                            }
                        }
                    }
                }
                // If no person matched, x, y and type all stay 0. The person is placed at the
                // origin with no relation, and the checks below for x and y at 0 call
                // shiftPeopleRight and shiftPeopleDown.
                Rectangle rectangle = new Rectangle(x, y, SIZE, SIZE);
                Symbol tempSymbol = new Symbol(x, y, SIZE);
                int birthYear = 0;
                // A blank and a non-numeric birth year both leave 0, because TryParse writes 0
                // when it fails.
                if (txtNewBirthYear.Text != "")
                {
                    int.TryParse(txtNewBirthYear.Text, out birthYear);
                }
                Person tempPerson = new Person(cbNewGender.Text, txtNewFirstName.Text, txtNewLastName.Text, birthYear, cbNewLiving.Checked, getSaveConditions(cbNewGender.Text, clbNewCond), tempSymbol, txtAddNotes.Text);
                hasIndex = cbNewIndex.Checked;
                tempSymbol.Person = tempPerson;
                // The person must be added before the switch below, because addNewRelation records
                // the relation's slot index in tempPerson.
                addNewPerson(tempPerson, tempSymbol);
                int termType = 0;
                switch (type)
                {
                    case 1:
                        termType = checkVar(type, cbNewSibTwin.Text);
                        addNewRelation(new Relation(type, p1, tempPerson, termType));
                        // A new sibling also becomes a sibling of each of p1's existing siblings,
                        // with variant 0 (not twins). Entries in p1.Relations are indexes into relations,
                        // which is why addNewRelation reuses free slots instead of compacting the
                        // list.
                        ArrayList tempRel = p1.Relations;
                        for (int i = 0; i < tempRel.Count; i++)
                        {
                            // The addNewRelation call above already put its own index into
                            // p1.Relations, so this loop also sees the relation between p1 and the
                            // new sibling. The hasName test skips that one, and any other relation
                            // that already involves the new person.
                            Relation r2 = (Relation)relations[(int)tempRel[i]];
                            if (r2.Type == 1)
                            {
                                Person p2 = r2.getPersonNot(p1);
                                if (!r2.hasName(tempPerson.getName()))
                                {
                                    addNewRelation(new Relation(r2.Type, tempPerson, p2, 0));
                                }
                            }
                        }
                        break;
                    case 2:
                        termType = checkVar(type, cbNewChildParent.Text);
                        addNewRelation(new Relation(type, p1, tempPerson, termType));
                        tempPerson.ChildVar = termType;
                        break;
                    case 3:
                        termType = checkVar(type, cbNewChildParent.Text);
                        addNewRelation(new Relation(type, p1, tempPerson, termType));
                        // Here p1 is PersonFrom, so the anchor is the child and takes the variant.
                        p1.ChildVar = termType;
                        break;
                    case 4:
                        termType = checkVar(type, cbNewPartnerType.Text);
                        addNewRelation(new Relation(type, p1, tempPerson, termType));
                        break;

                }
                // hasIndex was copied from the checkbox above, so only a person added with it
                // ticked is marked.
                if (hasIndex)
                {
                    tempPerson.setIndex(true);
                }
                int deathYear;
                // The death year is set only for a person who is not living, and only when it
                // parses; otherwise the Person keeps whatever its constructor gave it.
                if (!tempPerson.getIsAlive() && int.TryParse(txtNewDeathYear.Text, out deathYear))
                {
                    tempPerson.DeathYear = deathYear;
                }

                // Everything is redrawn after the clearPicture call above, with people first and
                // the relation lines after them.
                drawAllPeople();
                drawRelations();
                drawEmotionalRelations();

                //GROW IMAGE
                if (!(x < pictureBox1.Image.Width))
                {
                    // This runs when x is at or past the image width. Only the symbol's top-left
                    // corner is tested, not its far edge.
                    growRight();
                }
                if (!(y < pictureBox1.Image.Height))
                {
                    growDown();
                }
                // An x of 0 or less, as when no anchor matched, first shifts all people right and
                // then widens the image; y is handled the same way below.
                if (!(x > 0))
                {
                    shiftPeopleRight();
                    growRight();
                }
                if (!(y > 0))
                {
                    shiftPeopleDown();
                    growDown();
                }
                
            }
            // The related-to list is refilled so the new person can be chosen as the anchor for
            // the next one.
            cbNewRelatedTo.Items.Clear();
            for (int i = 0; i < people.Count; i++)
            {
                Person p = (Person)people[i];
                if (p != null)
                {
                    cbNewRelatedTo.Items.Add(p.getName());
                }
            }
            clearNew();
            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Maps the relation combo text to the type codes that Relation and collisionHandle use.
        /// Any other text gives 0, which adds no relation and moves nothing.
        /// </summary>
        private int checkRelation(String relation)
        {
            int type = 0;
            if (relation.Equals("Sibling"))
            {
                type = 1;
            }
            else if (relation.Equals("Child"))
            {
                type = 2;
            }
            else if (relation.Equals("Parent"))
            {
                type = 3;
            }
            else if (relation.Equals("Partner"))
            {
                type = 4;
            }
            return type;
        }
        /// <summary>
        /// The edit panel sets its type combo's SelectedIndex directly from a relation's Type, so
        /// stored codes have to match that list's item positions.
        /// </summary>
        private int checkEmotionalRelationType(String type)
        {
            int res = 0;
            if (type.Equals("Distant"))
            {
                res = 1;
            }
            else if (type.Equals("Close"))
            {
                res = 2;
            }
            else if (type.Equals("Close-Hostile"))
            {
                res = 3;
            }
            else if (type.Equals("Focused On"))
            {
                res = 4;
            }
            else if (type.Equals("Fused"))
            {
                res = 5;
            }
            else if (type.Equals("Hostile"))
            {
                res = 6;
            }
            else if (type.Equals("Hostile Directed"))
            {
                res = 7;
            }
            else if (type.Equals("Fused Hostile"))
            {
                res = 8;
            }
            else if (type.Equals("Cutoff"))
            {
                res = 9;
            }
            else if (type.Equals("Abuse (Physical or Sexual)"))
            {
                res = 10;
            }
            
            return res;
        }

        /// <summary>
        /// The codes depend on the relation type, and Child and Parent share one mapping. Text that
        /// matches nothing gives 0, and so does any type outside 1 to 4.
        /// </summary>
        private int checkVar(int type, String var)
        {
            int res = 0;
            switch (type)
            {
                case 1:
                    if (var.Equals("Fraternal Twins"))
                    {
                        res = 1;
                    }
                    else if (var.Equals("Identical Twins"))
                    {
                        res = 2;
                    }
                    break;
                case 2:
                    if (var.Equals("Foster"))
                    {
                        res = 1;
                    }
                    else if (var.Equals("Adopted"))
                    {
                        res = 2;
                    }
                    break;
                case 3:
                    if (var.Equals("Foster"))
                    {
                        res = 1;
                    }
                    else if (var.Equals("Adopted"))
                    {
                        res = 2;
                    }
                    break;
                case 4:
                    if (var.Equals("Living Together or Affair"))
                    {
                        res = 1;
                    }
                    else if (var.Equals("Marital Separation"))
                    {
                        res = 2;
                    }
                    else if (var.Equals("Divorce"))
                    {
                        res = 3;
                    }
                    else if (var.Equals("Back together after Divorce"))
                    {
                        res = 4;
                    }
                    break;                  
            }
            return res;
        }

        private void addNewRelation(Relation tempRelation)
        {
            bool found = false;
            int index = 0;
            for (int i = 0; i < relations.Count && !found; i++)
            {
                if (relations[i] == null)
                {
                    index = i;
                    found = true;
                }
            }
            if (!found)
            {
                relations.Add(tempRelation);
                index = relations.Count - 1;
            }
            else
            {
                relations[index] = tempRelation;
            }
            // Each person records the role it plays. For a type 2 (Child) relation in slot 5,
            // PersonFrom gets (5, 3) as the parent and PersonTo gets (5, 2) as the child. Type 3
            // is the mirror case, and every other type gives both sides the same code.
            if (tempRelation.Type == 2)
            {
                tempRelation.PersonFrom.addRelation(index, 3);
                tempRelation.PersonTo.addRelation(index, tempRelation.Type);
            }
            else if (tempRelation.Type == 3)
            {
                tempRelation.PersonFrom.addRelation(index, 2);
                tempRelation.PersonTo.addRelation(index, tempRelation.Type);
            }
            else
            {
                tempRelation.PersonFrom.addRelation(index, tempRelation.Type);
                tempRelation.PersonTo.addRelation(index, tempRelation.Type);
            }
        }

        private void addNewEmotionalRelation(Relation tempRelation)
        {
            bool found = false;
            int index = 0;
            // Slots are reused as in addNewRelation, but no person is told the index.
            for (int i = 0; i < emotionalRelations.Count && !found; i++)
            {
                if (emotionalRelations[i] == null)
                {
                    index = i;
                    found = true;
                }
            }
            if (!found)
            {
                emotionalRelations.Add(tempRelation);
                index = emotionalRelations.Count - 1;
            }
            else
            {
                emotionalRelations[index] = tempRelation;
            }
        }
    }
}
