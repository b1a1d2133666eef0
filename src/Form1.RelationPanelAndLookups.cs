/*
 * Adds and edits family relations from the relation info panel, looks up people, relations and
 * emotional relations by display name, and handles the zoom, opacity, panel-visibility, view-all
 * edit and dispose events of the form. The save handler is the core: it reads the panel's combos,
 * turns their text into a type and a variant, and adjusts each person's per-type counters before
 * it redraws. Whether the relation panel is adding or editing is carried by the visibility of
 * lblInfoRelationNameLabel. The add handler hides it and the save handler shows it again. The name
 * lookups walk the shared people, relations and emotionalRelations lists and skip null slots.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Genogram2
{
    public partial class Form1
    {
        /// <summary>
        /// Saves the relation panel in one of two modes: with the name label hidden it builds a new
        /// Relation from the two picked people, and with it shown it edits selectedRelation in
        /// place. Either way, the drawing is refreshed and the panel is reset afterward.
        /// </summary>
        private void btnInfoRelationSave_Click(object sender, EventArgs e)
        {
            // A new relation needs both people picked; until then nothing changes.
            if (!lblInfoRelationNameLabel.Visible && (getPerson(cbInfoRelationNewPersonFrom.Text) == null || getPerson(cbInfoRelationNewPersonTo.Text) == null))
            {
                return;
            }
            // Clear selected Relation
            removeRelationsCur();
            // The current emotional relations are removed here only when emotionalRelationOnOff is
            // set, while drawEmotionalRelations at the end runs in both cases.
            if (emotionalRelationOnOff)
            {
                removeEmotionalRelationsCur();
            }

            Person newPersonFrom, newPersonTo;

            // newType follows the case labels below, 1 to 4 for Sibling, Parent, Child and
            // Partner; any other value leaves newVar at 0.
            int newType;
            int newVar;
            string newNotes;

            // New relation
            // Check information
            if (!lblInfoRelationNameLabel.Visible)
            {
                // Find newPersonFrom
                newPersonFrom = getPerson(cbInfoRelationNewPersonFrom.Text);

                // Find newPersonTo
                newPersonTo = getPerson(cbInfoRelationNewPersonTo.Text);

                // Find type
                newType = checkRelation(cbInfoRelationType.Text);

                // Find var
                newVar = 0;
                newNotes = txtAddNotes.Text;
                switch (newType)
                {
                    // The variant comes from the combo that belongs to the type: twins for
                    // Sibling, biology for Parent and Child, and partner type for Partner.
                    case 1: // Sibling
                        newVar = checkVar(newType, cbInfoRelationTwins.Text);
                        break;
                    case 2: // Parent
                        newVar = checkVar(newType, cbInfoRelationBiology.Text);
                        // The biology variant is also stored on whichever person is the child, so
                        // a person holds a single ChildVar, and a later Parent or Child save for
                        // that person overwrites it.
                        newPersonTo.ChildVar = newVar; // To is child of from
                        break;
                    case 3: // Child
                        newVar = checkVar(newType, cbInfoRelationBiology.Text);
                        newPersonFrom.ChildVar = newVar; // From is child of to
                        break;
                    case 4: // Partner
                        newVar = checkVar(newType, cbInfoRelationPartnerType.Text);
                        break;
                }

                // Create new Relation
                addNewRelation(new Relation(newType, newPersonFrom, newPersonTo, newVar, newNotes));
            }

            // Change relation
            else
            {
                newType = checkRelation(cbInfoRelationType.Text);
                newVar = 0;
                // The old type is taken before the edit because selectedRelation.Type is
                // overwritten at the end of this branch, and the counters of the old type must be
                // undone first.
                int oldType = selectedRelation.Type;
                Person tempPerson = null;

                newNotes = txtAddNotes.Text;

                if (selectedRelation != null)
                {
                    // Undoing the old type's counters and then applying the new type's counters
                    // keeps each person's counts matched to their relations. For example, changing
                    // Parent to Partner lowers From's child count and To's parent count, then
                    // raises both partner counts.
                    switch (oldType)
                    {
                        case 1: // Sibling
                            selectedRelation.PersonFrom.decSiblingIndex();
                            selectedRelation.PersonTo.decSiblingIndex();
                            break;
                        case 2: // Parent
                            selectedRelation.PersonFrom.decChildIndex();
                            selectedRelation.PersonTo.decParentIndex();
                            break;
                        case 3: // Child
                            selectedRelation.PersonFrom.decParentIndex();
                            selectedRelation.PersonTo.decChildIndex();
                            break;
                        case 4: // Partner
                            selectedRelation.PersonFrom.decPartnerIndex();
                            selectedRelation.PersonTo.decPartnerIndex();
                            break;
                    }

                    // Notes are written before the type switch, so they are saved whatever the new
                    // type is.
                    selectedRelation.Notes = newNotes;

                    // Switch new type
                    switch (newType)
                    {
                        case 1: // Sibling
                            newVar = checkVar(newType, cbInfoRelationTwins.Text);
                            // NO FROM AND TO ON SIBLING TO LINK
                            tempPerson = selectedRelation.PersonFrom;
                            selectedRelation.PersonFrom = selectedRelation.PersonTo;
                            selectedRelation.PersonTo = tempPerson;

                            selectedRelation.PersonFrom.incSiblingIndex();
                            selectedRelation.PersonTo.incSiblingIndex();
                            break;
                        case 2: // Parent
                            newVar = checkVar(newType, cbInfoRelationBiology.Text);

                            // Parent means From is the parent and To is the child, so From gets the
                            // child counter, and To the parent counter and the ChildVar.
                            selectedRelation.PersonFrom.incChildIndex();
                            selectedRelation.PersonTo.incParentIndex();
                            selectedRelation.PersonTo.ChildVar = newVar; // To is child of from
                            break;
                        case 3: // Child
                            newVar = checkVar(newType, cbInfoRelationBiology.Text);

                            // Child is the reverse of Parent: From is the child, so From gets the
                            // parent counter and the ChildVar, and To the child counter.
                            selectedRelation.PersonFrom.incParentIndex();
                            selectedRelation.PersonTo.incChildIndex();
                            selectedRelation.PersonFrom.ChildVar = newVar; // From is child of to
                            break;
                        case 4: // Partner
                            newVar = checkVar(newType, cbInfoRelationPartnerType.Text);

                            // NO FROM AND TO ON PARTNER TO LINK
                            tempPerson = selectedRelation.PersonFrom;
                            selectedRelation.PersonFrom = selectedRelation.PersonTo;
                            selectedRelation.PersonTo = tempPerson;

                            selectedRelation.PersonFrom.incPartnerIndex();
                            selectedRelation.PersonTo.incPartnerIndex();
                            break;
                    }
                }

                // Type and Var are set last, after both counter switches have read the old and new
                // types.
                selectedRelation.Type = newType;
                selectedRelation.Var = newVar;
            }

            // After the redraw, the panel is put back in edit layout (name label and Remove shown,
            // person combos hidden), so the next time it opens it is in edit mode, and the view
            // returns to the info panel.
            drawRelations();
            drawEmotionalRelations();
            pictureBox1.Invalidate();
            clearInfoRelation();
            pnlInfo.Visible = true;
            cbInfoRelationNewPersonFrom.Visible = false;
            cbInfoRelationNewPersonTo.Visible = false;
            lblInfoRelationNameLabel.Visible = true;
            btnInfoRelationRemove.Visible = true;
            pnlInfoRelation.Visible = false;

            clearInfo();
        }

        // Change view to cbInfoRelations Selected
        private void btnInfoViewRelation_Click(object sender, EventArgs e)
        {
            // The placeholder text is skipped, so choosing it does not switch panels.
            if (cbInfoRelations.SelectedItem != null && cbInfoRelations.Text != "No Relation Selected")
            {
                pnlInfo.Visible = false;
                pnlInfoRelation.Visible = true;

                // Find relation with cbInfoRelatoins name index
                bool hasFound = false;
                Relation tempRelation;
                // The loop ends at the first relation whose name equals the combo text. If none
                // matches, the relation panel is still shown, but selectedRelation stays as it was
                // and nothing is displayed.
                for (int i = 0; (i < relations.Count) && !hasFound; i++)
                {
                    tempRelation = (Relation)relations[i];
                    if (tempRelation != null)
                    {
                        if (tempRelation.getName().Equals(cbInfoRelations.Text))
                        {
                            hasFound = true;
                            selectedRelation = tempRelation;
                            displayRelation(selectedRelation);
                        }
                    }
                }
            }
        }

        // Add relation
        private void btnInfoAddRelation_Click(object sender, EventArgs e)
        {
            // Hiding the name label switches the save handler into add mode; the close button
            // reads Cancel and Remove is hidden, since nothing exists yet to remove.
            pnlInfo.Visible = false;
            pnlInfoRelation.Visible = true;
            cbInfoRelationNewPersonFrom.Visible = true;
            cbInfoRelationNewPersonTo.Visible = true;
            lblInfoRelationNameLabel.Visible = false;
            btnInfoRelationClose.Text = "Cancel";
            btnInfoRelationRemove.Visible = false;

            Person tempPerson;
            // Only the From combo is filled here; the To combo is filled once a From person is
            // picked.
            for (int i = 0; i < people.Count; ++i)
            {
                tempPerson = (Person)people[i];
                if (tempPerson != null)
                {
                    cbInfoRelationNewPersonFrom.Items.Add(tempPerson.getName());
                }
            }
        }

        /// <summary>
        /// The To list is rebuilt on each From pick and leaves out the picked name, so the same
        /// entry cannot be chosen on both ends; the test compares names.
        /// </summary>
        private void cbInfoRelationNewPersonFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbInfoRelationNewPersonTo.Items.Clear();

            Person tempPerson;
            for (int i = 0; i < people.Count; ++i)
            {
                tempPerson = (Person)people[i];
                if (tempPerson != null)
                {
                    if (tempPerson.getName() != cbInfoRelationNewPersonFrom.Text)
                    {
                        cbInfoRelationNewPersonTo.Items.Add(tempPerson.getName());
                    }
                }
            }
        }

        /// <summary>
        /// Linear search by display name, and the first match wins. Null is returned when no
        /// person has that name.
        /// </summary>
        private Person getPerson(string name)
        {
            Person temp = null;
            bool hasFound = false;
            for (int i = 0; (i < people.Count) && !hasFound; i++)
            {
                temp = (Person)people[i];
                if (temp != null)
                {
                    if (name.Equals(temp.getName()))
                    {
                        hasFound = true;
                    }
                }
            }

            // temp still holds the last person inspected when no match is found, so the flag
            // decides whether it is returned.
            return hasFound ? temp : null;
        }

        /// <summary>
        /// When nothing matches, it returns the last relation in the list instead of null.
        /// </summary>
        private Relation getRelation(string name)
        {
            Relation temp = null;
            bool hasFound = false;
            for (int i = 0; (i < relations.Count) && !hasFound; i++)
            {
                temp = (Relation)relations[i];
                if (temp != null)
                {
                    if (name.Equals(temp.getName()))
                    {
                        hasFound = true;
                    }
                }
            }

            return temp;
        }

        /// <summary>
        /// Unlike getRelation, this returns null when no emotional relation has the name, because
        /// temp is set only on a match.
        /// </summary>
        private Relation getEmotionalRelation(string name)
        {
            Relation temp = null;
            bool hasFound = false;
            for (int i = 0; (i < emotionalRelations.Count) && !hasFound; i++)
            {
                Relation erel = (Relation)emotionalRelations[i];
                if (erel != null)
                {
                    if (erel.getName().Equals(name))
                    {
                        temp = erel;
                        hasFound = true;
                    }
                }
            }

            return temp;
        }

        private void btnDiName_Click(object sender, EventArgs e)
        {
            // Only the stored name changes here; nothing is redrawn.
            diagramName = txtDiName.Text;
        }

        /// <summary>
        /// The five zoom stops raise SIZE by 5 from 40 to 60 and FONT_SIZE from 6 to 8; stop 2, for
        /// example, gives 50 and 7. Any other value keeps the earlier sizes.
        /// </summary>
        private void tbZoom_ValueChanged(object sender, EventArgs e)
        {
            clearPicture();

            switch (tbZoom.Value)
            {
                case 0:
                    SIZE = 40;
                    FONT_SIZE = 6;
                    break;
                case 1:
                    SIZE = 45;
                    FONT_SIZE = 7;
                    break;
                case 2:
                    SIZE = 50;
                    FONT_SIZE = 7;
                    break;
                case 3:
                    SIZE = 55;
                    FONT_SIZE = 7;
                    break;
                case 4:
                    SIZE = 60;
                    FONT_SIZE = 8;
                    break;
            }

            // Everything is drawn again in layer order, people first and then relations and
            // emotional relations, onto the cleared picture before it is invalidated.
            drawAllPeople();
            drawRelations();
            drawEmotionalRelations();
            pictureBox1.Invalidate();
        }

        private void trackBarOpacity_ValueChanged(object sender, EventArgs e)
        {
            clearPicture();

            // The stops set the alpha to 51 times (stop + 1), so stop 2 gives 153, about 60
            // percent, and stop 4 gives 255, fully opaque.
            switch (trackBarOpacity.Value)
            {
                case 0:
                    OPACITY = 51;
                    break;
                case 1:
                    OPACITY = 102;
                    break;
                case 2:
                    OPACITY = 153;
                    break;
                case 3:
                    OPACITY = 204;
                    break;
                case 4:
                    OPACITY = 255;
                    break;
            }

            // Only the alpha of eColor changes and its red, green and blue stay; both pens are
            // then remade in that color.
            eColor = Color.FromArgb(OPACITY, eColor.R, eColor.G, eColor.B);
            // The old pens are disposed before being replaced, because a Pen holds a GDI+ resource
            // that must be released.
            ePen.Dispose();
            eDashedPen.Dispose();
            ePen = new Pen(eColor, 2);
            eDashedPen = new Pen(eColor, 2);
            // The dashed pen differs from ePen only in its dotted dash style.
            eDashedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            drawAllPeople();
            drawRelations();
            drawEmotionalRelations();
            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Whenever this fires it resets the cursor and empties txtAddNotes, so notes written there
        /// before a visibility change that raises it are lost.
        /// </summary>
        private void pnl_VisibleChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            txtAddNotes.Text = "";
            // pnlNone is shown only when none of the seven listed panels is visible.
            if (!pnlInfo.Visible && !pnlInfoRelation.Visible && !pnlNew.Visible && !pnlPrg.Visible && !pnlNewEmotionalRelation.Visible && !pnlEditEmotionalRelation.Visible && !pnlViewAll.Visible)
            {
                pnlNone.Visible = true;
            }
            else
            {
                pnlNone.Visible = false;
            }
        }

        private void btnViewAllEdit_Click(object sender, EventArgs e)
        {
            // Nothing is edited until an entry of the list is picked.
            if (lbViewAllList.SelectedItem == null)
            {
                return;
            }
            // 0 = Person
            // 1 = Relation
            // 2 = Emotional Relation
            switch (cbViewAllSelect.SelectedIndex)
            {
                case 0:
                    selectedPerson = getPerson((string)lbViewAllList.SelectedItem);
                    pnlViewAll.Visible = false;
                    pnlInfo.Visible = true;
                    // The panel is cleared first, as a click on the canvas does.
                    clearInfo();
                    // A pregnancy entry uses its own display instead of the normal person info.
                    if (selectedPerson.getIsPregnancy())
                    {
                        displayPrgInfo(selectedPerson);
                    }
                    else
                    {
                        displayInfo(selectedPerson);
                    }
                    break;
                case 1:
                    // getRelation gives the last relation when the name is not found, so some
                    // relation is always shown if the list has any.
                    selectedRelation = getRelation((string)lbViewAllList.SelectedItem);
                    pnlViewAll.Visible = false;
                    pnlInfoRelation.Visible = true;
                    displayRelation(selectedRelation);
                    break;
                case 2:
                    selectedEmotionalRelation = getEmotionalRelation((string)lbViewAllList.SelectedItem);
                    pnlViewAll.Visible = false;
                    pnlEditEmotionalRelation.Visible = true;
                    // The pick combo gets only the chosen relation, and selecting index 0 makes it
                    // the current one.
                    cbEditEmotionalRelationPick.Items.Clear();
                    cbEditEmotionalRelationPick.Items.Add(selectedEmotionalRelation.getName());
                    cbEditEmotionalRelationPick.SelectedIndex = 0;
                    lblEditEmotionalRelationPersonFromText.Text = selectedEmotionalRelation.PersonFrom.getName();
                    lblEditEmotionalRelationPersonToText.Text = selectedEmotionalRelation.PersonTo.getName();
                    // The relation's Type is used directly as the combo index, so the order of the
                    // type items must match the Type values.
                    cbEditEmotionalRelationType.SelectedIndex = selectedEmotionalRelation.Type;
                    // The notes are filled after the edit panel is shown, which puts them after
                    // the visibility change that empties the notes box.
                    txtAddNotes.Text = selectedEmotionalRelation.Notes;
                    break;
            }

            // Whatever was picked, the view-all tool is switched off: the label is emptied, mode
            // goes back to 0 and the list panel is hidden.
            lblSelectedTool.Text = "";
            toolStripButtonViewAll.BackColor = this.TransparencyKey;
            mode = 0;
            pnlViewAll.Visible = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit dispose, and the base form
            // is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
