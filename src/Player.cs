/*
 * Holds one player's name, set by the constructor, and an int score that starts at zero and
 * changes only by direct assignment.
 */
using System;

namespace Jeopardy
{
    public class Player
    {
        private String name;
        private int score;

        public String Name
        {
            get { return name; }
            set { name = value; }
        }
        public int Score
        {
            get { return score; }
            set { score = value; }
        }

        public Player(String name)
        {
            Name = name;
        }
    }
}
