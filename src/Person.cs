/*
 * Holds one genogram entry, which is either a person or a pregnancy outcome, together with its
 * years, notes, condition codes, relation ids and the Symbol that places it on the panel. Four
 * relation counters start at 1. addRelation and removeRelation move them according to a relType
 * code, and the get...Num methods report them as counts by subtracting 1. toString turns the entry
 * into one '%'-separated save line. Its leading code (0 alive, 1 dead, 2 ended pregnancy, 3
 * healthy pregnancy) decides which fields follow.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Genogram2
{
    class Person
    {
        /// <summary>
        /// These counters start at 1, so each holds its count plus one. For example, two
        /// addRelation calls with relType 1 leave siblingIndex at 3, and getSiblingNum then returns
        /// 2.
        /// </summary>
        private int siblingIndex = 1;
        private int parentIndex = 1;
        private int childIndex = 1;
        private int partnerIndex = 1;
        
        /// <summary>
        /// Only ChildVar reads or writes this value; nothing in this class uses it in any
        /// calculation.
        /// </summary>
        private int childVar = 0;

        private String gender;
        private String firstName;
        private String lastName;
        private String notes;
        private String status;
        /// <summary>
        /// Set only by the pregnancy constructors. It is written as the last field of save codes 2
        /// and 3.
        /// </summary>
        private String parent;
        /// <summary>
        /// A birthYear of 0 makes getAge return 0. deathYear stays 0 unless a constructor that
        /// takes it, or the DeathYear setter, assigns it.
        /// </summary>
        private int birthYear, deathYear;
        private Boolean isAlive;

        private Boolean isPregnancy = false;
        /// <summary>
        /// Written as the second field of save codes 0 and 1, where it appears as "True" or
        /// "False".
        /// </summary>
        private Boolean isIndex = false;

        /// <summary>
        /// toString reads Symbol.X and Symbol.Y, so a Symbol must be set before saving.
        /// </summary>
        private Symbol sym;

        /// <summary>
        /// Holds int condition codes. Each constructor that takes a list stores the caller's
        /// reference in place of this new one, so later changes made through either reference are
        /// seen by both.
        /// </summary>
        private ArrayList conditions = new ArrayList();

        /// <summary>
        /// Holds int relation ids. Its length is separate from the four counters, which move only
        /// by relType.
        /// </summary>
        private ArrayList relations = new ArrayList();

        /// <summary>
        /// This form sets no death year or notes, so deathYear stays 0 and Notes reads "No Notes"
        /// until one is set.
        /// </summary>
        public Person (String gender, String firstName, String lastName, 
            int birthYear, Boolean isAlive, ArrayList conditions, Symbol sym)
        {
            this.gender = gender;
            this.firstName = firstName;
            this.lastName = lastName;
            this.birthYear = birthYear;
            this.isAlive = isAlive;
            this.conditions = conditions;
            this.sym = sym;
        }

        public Person (String gender, String firstName, String lastName, 
            int birthYear, Boolean isAlive, int deathYear, ArrayList conditions, Symbol sym)
        {
            this.gender = gender;
            this.firstName = firstName;
            this.lastName = lastName;
            this.birthYear = birthYear;
            this.isAlive = isAlive;
            this.deathYear = deathYear;
            this.conditions = conditions;
            this.sym = sym;
        }

        public Person(String gender, String firstName, String lastName,
            int birthYear, Boolean isAlive, ArrayList conditions, Symbol sym, String notes)
        {
            this.gender = gender;
            this.firstName = firstName;
            this.lastName = lastName;
            this.birthYear = birthYear;
            this.isAlive = isAlive;
            this.conditions = conditions;
            this.sym = sym;
            this.notes = notes;
        }

        public Person(String gender, String firstName, String lastName,
            int birthYear, Boolean isAlive, int deathYear, ArrayList conditions, Symbol sym, String notes)
        {
            this.gender = gender;
            this.firstName = firstName;
            this.lastName = lastName;
            this.birthYear = birthYear;
            this.isAlive = isAlive;
            this.deathYear = deathYear;
            this.conditions = conditions;
            this.sym = sym;
            this.notes = notes;
        }

        /*For the pregnancy there will be two constructors for the possible life events 
         * that can occur during the pregancy*/

        //constructor for a miscarriage or abortion
        public Person(String gender, int pregYear, int deathYear, String status, String notes, Symbol sym, String parent)
        {
            // A pregnancy has no name of its own. getName therefore yields the parent's name, a
            // space, and then gender and status joined with no space between them.
            this.FirstName = parent;
            this.LastName = gender + status;
            this.gender = gender;
            this.birthYear = pregYear;
            this.deathYear = deathYear;
            this.sym = sym;
            this.status = status;
            this.notes = notes;
            this.isPregnancy = true;
            // The pregnancy year is kept in birthYear, so getAge returns deathYear minus the
            // pregnancy year.
            this.isAlive = false;
            this.parent = parent;
        }

        //constructor for a stillbirth or healthy baby or disabled child
        public Person(String gender, int year, String status, String notes, Symbol sym, String parent)
        {
            // For a "Healthy" status no death year is set, so deathYear stays 0.
            this.FirstName = parent;
            this.LastName = gender + status;
            this.gender = gender;
            this.birthYear = year;
            this.status = status;
            this.notes = notes;
            this.sym = sym;
            this.isPregnancy = true;
            this.parent = parent;

            // status must not be null or this throws; "Healthy" is a living birth, and any other
            // status is treated as a death in the given year.
            if (this.status.Equals("Healthy"))
            {
                this.birthYear = year;
                this.isAlive = true;
            }

            else
            {
                this.deathYear = year;
                this.isAlive = false;
            }
        }

        //Getters and Setters

        public String Gender
        {
            get { return this.gender; }
            set { this.gender = value; }
        }

        public String FirstName
        {
            get { return this.firstName; }
            set { this.firstName = value; }
        }

        public String LastName
        {
            get { return this.lastName; }
            set { this.lastName = value; }
        }

        public int BirthYear
        {
            get { return this.birthYear; }
            set { this.birthYear = value; }
        }

        public int DeathYear
        {
            get { return this.deathYear; }
            set { this.deathYear = value; }
        }

        public ArrayList Conditions
        {
            get { return this.conditions; }
            set { this.conditions = value; }
        }

        public ArrayList Relations
        {
            get { return this.relations; }
            set { this.relations = value; }
        }

        public Symbol Symbol
        {
            get { return this.sym; }
            set { this.sym = value; }
        }

        public String Notes
        {
            get
            {
                // A null or empty note reads as "No Notes" without changing the field. toString,
                // unlike this getter, stores that text into the field.
                if (String.IsNullOrEmpty(this.notes))
                    return "No Notes";
                else
                    return this.notes;
            }
            set { this.notes = value; }
        }

        public int ChildVar
        {
            get { return this.childVar; }
            set { this.childVar = value; }
        }

        public String Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        //Methods
        public void setIsAlive(Boolean isAlive)
        {
            this.isAlive = isAlive;
        }

       public void setIndex(Boolean isIndex)
        {
            this.isIndex = isIndex;
        }

        //Increment and decrement indexes that are used for displaying information in the genogram
        public void incSiblingIndex()
        {
            this.siblingIndex++;
        }

        public void incChildIndex()
        {
            this.childIndex++;
        }

        public void incParentIndex()
        {
            this.parentIndex++;
        }

        public void incPartnerIndex()
        {
            this.partnerIndex++;
        }

        public void decSiblingIndex()
        {
            this.siblingIndex--;
        }

        public void decChildIndex()
        {
            this.childIndex--;
        }

        public void decParentIndex()
        {
            this.parentIndex--;
        }

        public void decPartnerIndex()
        {
            this.partnerIndex--;
        }

        //Getters for indexes
        public int getSiblingNum()
        {
            // Subtracts the 1 the counter starts at, giving the number of sibling relations added
            // minus the number removed.
            return this.siblingIndex - 1;
        }

        public int getChildNum()
        {
            return this.childIndex - 1;
        }

        public int getParentNum()
        {
            return this.parentIndex - 1;
        }

        public int getPartnerNum()
        {
            return this.partnerIndex - 1;
        }

        //get the person's firstname and lastname
        public String getName()
        {
            // Relation compares people by this joined string (getPersonNot, hasName, hasExactName)
            // and saves it, so two entries with the same first and last names cannot be told apart
            // there.
            return this.firstName + " " + this.lastName;
        }

        //Return true if person Is alive, otherwise false
        public Boolean getIsAlive()
        {
            return this.isAlive;
        }

        //Return true if person is pregnancy, otherwise false
        public Boolean getIsPregnancy()
        {
            return this.isPregnancy;
        }

        //find person's age
        public int getAge()
        {
            // The result is a difference of calendar years only. For example, a birth year of 1950
            // with a death year of 2000 gives 50, and a living person born in 1990 gets the
            // current year minus 1990.
            int age;

            //if person has birthyear, continue
            if (this.birthYear != 0)
            {
                //if they are alive, then take today's year - their birth year
                if (this.isAlive)
                {
                    age = DateTime.Today.Year - this.birthYear;
                    return age;
                }

                //else take their deathyear - their birth year
                else
                {
                    age = this.deathYear - this.birthYear;
                    return age;
                }
            }

            //returns 0 , otherwise
            return 0;
        }

        //Returns true if person is an index, else false
        public Boolean getIsIndex()
        {
            return this.isIndex;
        }

        //get sibling index
        public int getSiblingIndex()
        {
            return this.siblingIndex;
        }

        //get child index
        public int getChildIndex()
        {
            return this.childIndex;
        }

        //get parent index
        public int getParentIndex()
        {
            return this.parentIndex;
        }

        //get partner index
        public int getPartnerIndex()
        {
            return this.partnerIndex;
        }

        //Add condition
        public void addCondition(int condition)
        {
            // The int is boxed into the ArrayList; removeCondition later finds it by value.
            this.conditions.Add(condition);
        }

        //add relation and also increment the type of relation index
        public void addRelation(int relation, int relType)
        {
            // relType 1 is sibling, 2 parent, 3 child and 4 partner. Any other value stores the
            // relation without moving a counter.
            this.relations.Add(relation);

            switch (relType)
            {
                case 1:
                    this.incSiblingIndex();
                    break;
                case 2:
                    this.incParentIndex();
                    break;
                case 3:
                    this.incChildIndex();
                    break;
                case 4:
                    this.incPartnerIndex();
                    break;
            }
        }

        //Remove condition
        public void removeCondition(int condition)
        {
            // ArrayList.Remove compares by Equals, so a boxed int matches by value. Only the first
            // equal code is removed, and nothing happens if none is found.
            this.conditions.Remove(condition);
        }

        //remove relation and decreament the indexes
        public void removeRelation(int relation, int relType)
        {
            // The counter below is decremented even when no matching relation id was in the list.
            this.relations.Remove(relation);

            // relType picks the counter as in addRelation, so the code a relation was added with
            // takes it away again.
            switch (relType)
            {
                case 1:
                    this.decSiblingIndex();
                    break;
                case 2:
                    this.decParentIndex();
                    break;
                case 3:
                    this.decChildIndex();
                    break;
                case 4:
                    this.decPartnerIndex();
                    break;
            }
        }

        //return true if person has conditions
        public Boolean hasConditions()
        {
            if (this.conditions.Count == 0)
                return false;
            else
                return true;

        }

        //Convert data to string for saving
        public String toString()
        {
            //Format is ID%Index%X%Y%Gender%fName%LName%byear%dyear%Notes%Conditions

            String message = "";

            // The placeholder is written into the field itself, so later reads and saves see "No
            // Notes" as the stored note.
            if (String.IsNullOrEmpty(this.notes))
            {
                this.notes = "No Notes";
            }

            // The pregnancy test comes before the alive test, so a healthy pregnancy whose isAlive
            // is true is saved under code 3, never code 0.
            if (this.isPregnancy)
            {
                // Every pregnancy that ended holds a death year; healthy lines (code 3) have none,
                // so readers must expect one field fewer.
                if (!this.status.Equals("Healthy"))
                {
                    // Code 2 is a stillbirth, miscarriage or abortion:
                    // 2%status%X%Y%gender%birth%death%notes%parent.
                    message = "2%" + this.status + "%" + this.Symbol.X + "%" + this.Symbol.Y + "%" + this.gender
                      + "%" + this.birthYear + "%" + this.deathYear + "%" + this.notes + "%" + this.parent;
                }

                else
                {
                    // Code 3 layout: 3%status%X%Y%gender%birth%notes%parent, which has no death
                    // field.
                    message = "3%" + this.status + "%" + this.Symbol.X + "%" + this.Symbol.Y + "%" + this.gender
                      + "%" + this.birthYear + "%" + this.notes + "%" + this.parent;
                }
            }

            else
            {
                // Code 0 layout: 0%isIndex%X%Y%gender%first%last%birth%notes, followed by
                // %conditions only when the list is non-empty. A reader must therefore accept 9 or
                // 10 fields.
                if (this.isAlive)
                {
                    if (this.conditions.Count > 0)//person has condition 
                    {
                        message = "0%" +
                        this.isIndex + "%" + this.Symbol.X + "%" + this.Symbol.Y + "%" + this.gender
                        + "%" + this.firstName + "%" + this.lastName + "%" + this.birthYear + "%" + this.notes
                        + "%" + this.getConditions();
                    }

                    else
                    {
                        message = "0%" +
                        this.isIndex + "%" + this.Symbol.X + "%" + this.Symbol.Y + "%" + this.gender
                        + "%" + this.firstName + "%" + this.lastName + "%" + this.birthYear + "%" + this.notes;
                    }
                }
                else
                {
                    // Code 1 is code 0 with the death year inserted after the birth year, giving
                    // 10 or 11 fields depending on whether conditions exist.
                    if (this.conditions.Count > 0)//person has condition 
                    {
                        message = "1%" +
                        this.isIndex + "%" + this.Symbol.X + "%" + this.Symbol.Y + "%" + this.gender
                        + "%" + this.firstName + "%" + this.lastName + "%" + this.birthYear + "%"
                        + this.deathYear + "%" + this.notes + "%" + this.getConditions();
                    }

                    else
                    {
                        message = "1%" +
                        this.isIndex + "%" + this.Symbol.X + "%" + this.Symbol.Y + "%" + this.gender
                        + "%" + this.firstName + "%" + this.lastName + "%" + this.birthYear + "%"
                        + this.deathYear + "%" + this.notes;
                    }
                }
            }
            

            // Every record ends with Environment.NewLine, so records can be concatenated into a
            // file with one record per line.
            return message + Environment.NewLine;
        }

        //convert conditions to string, used in tostring method
        private String getConditions()
        {
            // Joins the codes with commas and no trailing separator; for example, codes 2, 5 and 7
            // become "2,5,7". An empty list yields "", but toString only calls this when the count
            // is above 0.
            String conditions = "";

            for (int i = 0; i < this.conditions.Count; i++)
            {
                if (i != 0)
                    conditions += ",";

                conditions += this.conditions[i];
            }

            return conditions;
        }
    }
}
