/*
 * Writes edits from the info panel back into the selected person, and rebuilds people, relations
 * and emotional relations from the '%'-separated lines of a saved diagram. openSaveFile calls the
 * load methods one line at a time, persons first, because a relation line names its two people and
 * getPerson can only resolve them once they exist. Each loaded person is added to the shared
 * collections and drawn at once. Relations are only registered; drawing them is left to the
 * caller.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Genogram2
{
    public partial class Form1 : Form
    {
        private void btnInfoSave_Click(object sender, EventArgs e)
        {
            // A pregnancy only takes new birth and death years, and only when the fields are
            // filled in; an empty or non-numeric field keeps the old value. For a regular person
            // such a field is stored as 0.
            int year;
            // A regular person takes every field from the panel. The related-to list is then
            // refilled from people, so the add-person panel shows a changed name, because persons
            // are matched by their getName text.
            if(!selectedPerson.getIsPregnancy())
            {
                selectedPerson.FirstName = txtInfoFName.Text;
                selectedPerson.LastName = txtInfoLName.Text;
                selectedPerson.Gender = cbInfoGender.Text;
                if (int.TryParse(txtInfoBirthYear.Text, out year))
                {
                    selectedPerson.BirthYear = year;
                }
                else
                {
                    selectedPerson.BirthYear = 0;
                }
                // The gender passed here is the one just stored above, not the person's previous
                // gender.
                selectedPerson.Conditions = getSaveConditions(selectedPerson.Gender, clbInfoCond);

                selectedPerson.setIsAlive(cbInfoLiving.Checked);
                selectedPerson.Notes = txtAddNotes.Text;

                // A living person's DeathYear is left as it was; the field is read only when the
                // person is not living.
                if (!cbInfoLiving.Checked)
                {
                    if (int.TryParse(txtInfoDeathYear.Text, out year))
                    {
                        selectedPerson.DeathYear = year;
                    }
                    else
                    {
                        selectedPerson.DeathYear = 0;
                    }
                }
                lblSelectedPerson.Text = selectedPerson.getName();
                cbNewRelatedTo.Items.Clear();
                for (int i = 0; i < people.Count; i++)
                {
                    Person p = (Person)people[i];
                    if (p != null)
                    {
                        cbNewRelatedTo.Items.Add(p.getName());
                    }
                }
            }
            else
            {
                if (int.TryParse(txtInfoBirthYear.Text, out year))
                {
                    selectedPerson.BirthYear = year;
                }
                if (!cbInfoLiving.Checked)
                {
                    if (int.TryParse(txtInfoDeathYear.Text, out year))
                    {
                        selectedPerson.DeathYear = year;
                    }
                }
            }
            // Both branches end by redrawing the person, so the canvas matches the saved values.
            reDrawPerson(selectedPerson);
        }

        //PERSON IN STRING
        private void addPersonFromString(String line)
        {

            // Split the line into its '%' separated fields.
            string[] words = line.Split('%');
            // Fields 2 and 3 are the symbol's x and y. The symbol is built first because every
            // Person constructor below takes it, and it is linked back to the person further down.
            Symbol tempSymbol = new Symbol(Convert.ToInt32(words[2]), Convert.ToInt32(words[3]), SIZE);
            Person tempPerson = null;
            switch (Convert.ToInt32(words[0]))
            {
                case 0:
                    // Kinds 0 and 1 differ by the death-year field in 8 (kind 1, not living). The
                    // record has one extra field when conditions are present, a comma-separated
                    // list of integers: 9 fields with none and 10 with some for kind 0, 10 and 11
                    // for kind 1.
                    if (words.Length == 9)
                    {
                        // As in the add-person call, fields 4 to 7 are gender, first name, last
                        // name and birth year, and field 8 is the notes. For example, the
                        // condition field "3,12" becomes the list {3, 12}; a non-numeric entry
                        // makes Convert.ToInt32 throw.
                        tempPerson = new Person(words[4], words[5], words[6], Convert.ToInt32(words[7]), true, new ArrayList(), tempSymbol, words[8]);
                    }
                    else
                    {
                        string[] conds = words[9].Split(',');
                        ArrayList tempCond = new ArrayList();
                        for (int j = 0; j < conds.Length; j++)
                        {
                            tempCond.Add(Convert.ToInt32(conds[j]));
                        }
                        tempPerson = new Person(words[4], words[5], words[6], Convert.ToInt32(words[7]), true, tempCond, tempSymbol, words[8]);
                    }
                    
                    break;
                case 1:
                    if (words.Length == 10)
                    {
                        // The extra integer in field 8 moves the notes to field 9.
                        tempPerson = new Person(words[4], words[5], words[6], Convert.ToInt32(words[7]), false, Convert.ToInt32(words[8]), new ArrayList(), tempSymbol, words[9]);
                    }
                    else
                    {
                        string[] conds = words[10].Split(',');
                        ArrayList tempCond = new ArrayList();
                        for (int j = 0; j < conds.Length; j++)
                        {
                            tempCond.Add(Convert.ToInt32(conds[j]));
                        }
                        tempPerson = new Person(words[4], words[5], words[6], Convert.ToInt32(words[7]), false, Convert.ToInt32(words[8]), tempCond, tempSymbol, words[9]);
                    }
                    break;
                case 2:
                    // Kinds 2 and 3 also pass field 1 to their constructors, and every kind reads
                    // field 1 again below as the index flag.
                    tempPerson = new Person(words[4], Convert.ToInt32(words[5]), Convert.ToInt32(words[6]), words[1], words[7], tempSymbol, words[8]);
                    break;
                case 3:
                    tempPerson = new Person(words[4], Convert.ToInt32(words[5]), words[1], words[6], tempSymbol, words[7]);
                    break;
            }
            // Only the exact text "True" marks the index person. It also sets hasIndex and
            // disables the index checkbox, so the add-person panel can't mark another one.
            if (words[1].Equals("True"))
            {
                tempPerson.setIndex(true);
                hasIndex = true;
                cbNewIndex.Checked = false;
                cbNewIndex.Enabled = false;
            }
            tempSymbol.Person = tempPerson;
            // The person is registered before it is drawn, in the same order as when a person is
            // added by hand.
            addNewPerson(tempPerson, tempSymbol);
            reDrawPerson(tempPerson);
        }

        private void addRelationFromString(String line)
        {
            string[] words = line.Split('%');
            // The fields are, in order: the relation type, the two person names resolved by
            // getPerson, the variant, and a final text field.
            Relation relation = new Relation(Convert.ToInt32(words[0]), getPerson(words[1]), getPerson(words[2]), Convert.ToInt32(words[3]), words[4]);
            // As when the relation is added by hand, the child takes the variant, which its stub
            // is drawn by: for type 2 the child is PersonTo, for type 3 PersonFrom.
            if (relation.Type == 2)
            {
                relation.PersonTo.ChildVar = relation.Var;
            }
            else if (relation.Type == 3)
            {
                relation.PersonFrom.ChildVar = relation.Var;
            }
            // addNewRelation puts the relation in the first free slot and records that slot's
            // index in both persons.
            addNewRelation(relation);
        }

        private void addEmotionalRelationFromString(String line)
        {
            string[] words = line.Split('%');
            // Emotional relations use the same line layout, but they change no person's ChildVar
            // and are stored through addNewEmotionalRelation.
            addNewEmotionalRelation(new Relation(Convert.ToInt32(words[0]), getPerson(words[1]), getPerson(words[2]), Convert.ToInt32(words[3]), words[4]));
        }
    }
}
