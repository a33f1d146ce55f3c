/*
 * A plain data holder pairing a category's text with its array of Clue objects; both stay null
 * until assigned.
 */
using System;

namespace Jeopardy
{
    public class Category
    {
        private String text;
        private Clue[] clues;
        public String Text
        {
            get { return text; }
            set { text = value; }
        }
        public Clue[] Clues
        {
            get { return clues; }
            set { clues = value; }
        }
    }
}
