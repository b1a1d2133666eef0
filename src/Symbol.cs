using System;
using System.Linq;
using System.Drawing;

namespace Genogram2
{
    //Class that holds the position of the symbol on the Panel
    class Symbol
    {
        /// <summary>
        /// The top-left corner of a square of side size on the panel.
        /// </summary>
        private int x;
        private int y;
        private int lastX;
        private int lastY;

        private int size; //size of the symbol

        //person that this symbol holds
        private Person person;

        //set the x, and y of the symbol and the size as well
        public Symbol(int x, int y, int size)
        {
            this.x = x;
            this.y = y;
            this.size = size;
            this.lastX = x;
            this.lastY = y;
        }

        //Access memebers of this class
        public int X
        {
            get { return this.x; }

            // Each set keeps the previous value in lastX, so the old position stays available
            // after a move.
            set
            {
                this.lastX = this.x;
                this.x = value;
            }
        }

        public int Y
        {
            get { return this.y; }

            set
            {
                this.lastY = this.y;
                this.y = value;
            }
        }

        public int LastX
        {
            get { return this.lastX; }
            set { this.lastX = value; }
        }

        public int LastY
        {
            get { return this.lastY; }
            set { this.lastY = value; }
        }

        public int Size
        {
            get { return this.size; }
            set { this.size = value; }
        }

        public Person Person
        {
            get{ return this.person; }
            set { this.person = value; }
        }

        public Boolean IsHit(int x, int y)
        {
            // Rectangle.Contains excludes the right and bottom edges, so a symbol at (10,10) of
            // size 20 hits from 10 to 29.
            Rectangle rect = new Rectangle(this.x, this.y, this.size, this.size);
            return rect.Contains(x, y);
        }

        public String toString()
        {
            return "(" + this.x + "," + this.y + ")";
        }
    }
}
