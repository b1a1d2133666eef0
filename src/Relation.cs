using System;

namespace Genogram2
{
    /// <summary>
    /// Links two people by their object references; the saved form refers to them only by full
    /// name.
    /// </summary>
    class Relation
    {
        private int type, var;

        private Person personFrom;
        private Person personTo;

        private String notes = "No Notes";

        //Original constructor
        public Relation(int type, Person personFrom, Person personTo, int var)
        {
            this.type = type;
            this.personFrom = personFrom;
            this.personTo = personTo;
            this.var = var;
        }

        //Additional constructor to add notes
        public Relation(int type, Person personFrom, Person personTo, int var, String notes)
        {
            this.type = type;
            this.personFrom = personFrom;
            this.personTo = personTo;
            this.var = var;
            this.notes = notes;
        }

        public int Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public int Var
        {
            get { return this.var; }
            set { this.var = value; }
        }

        public Person PersonFrom
        {
            get { return this.personFrom; }
            set { this.personFrom = value; }
        }

        public Person PersonTo
        {
            get { return this.personTo; }
            set { this.personTo = value; }
        }

        public String Notes
        {
            get { return this.notes; }
            set { this.notes = value; }
        }

        //get the person's who is's not input person
        public Person getPersonNot(Person person)
        {
            // Matches by full name, so two people with the same name cannot be told apart; any
            // person not named as personTo gets personTo back.
            if (person.getName().Equals(this.personTo.getName()))
                return personFrom;

            return personTo;
        }

        //return the firstName + lastName of the 2 people in the relationship
        public String getName()
        {
            return this.personFrom.getName() + " and " + this.personTo.getName();
        }

        //get true if the input is the full name of either of the 2 people,
        //otherwise get false
        public Boolean hasName(String name)
        {
            Boolean check = false;

            if (name.Equals(this.personFrom.getName()) || name.Equals(this.personTo.getName()))
                check = true;

            return check;
        }

        //return true if the 2 name inputs equal the 2 person's name in any order
        public Boolean hasExactName(String name1, String name2)
        {
            // The early match on name1 stops the else branch, so when both people share a name
            // only the from-to order is checked.
            if (name1.Equals(this.personFrom.getName()))
            {
                if (name2.Equals(this.personTo.getName()))
                    return true;
            }

            else if (name1.Equals(this.personTo.getName()))
            {
                if (name2.Equals(this.personFrom.getName()))
                    return true;
            }
            return false;
        }

        //convert the type and 2 people in relation into string
        public String toString()
        {
            // Person does not override ToString, so this prints the type names rather than the
            // people.
            return this.type + "," + this.personFrom + "," + this.personTo;
        }

        //convert relation information into string format for saving
        public String saveString()
        {
            // A null note would throw here; only an empty note is replaced, and the replacement
            // stays in the field.
            if (this.notes.Equals(""))
            {
                this.notes = "No Notes";
            }

            //format is  type%fromPerson%toPerson%variation%notes
            return this.type + "%" + this.personFrom.getName() + "%" + this.personTo.getName() + 
                "%" + this.var + "%" + this.notes + Environment.NewLine;
        }
    }
}
