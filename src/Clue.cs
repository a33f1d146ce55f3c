/*
 * A data holder for one clue: its value kept as a string, its text, its answer, and a daily-double
 * flag that starts false.
 */
using System;

namespace Jeopardy
{
    public class Clue
    {
        private String value, text;
        private bool dailydouble;
        private String answer;

        public String Value
        {
            get { return value; }
            // The field needs this. because the setter's implicit parameter, also named value,
            // hides it.
            set { this.value = value; }
        }

        public String Text
        {
            get { return text; }
            set { text = value; }
        }

        public bool DailyDouble
        {
            get { return dailydouble; }
            set { dailydouble = value; }
        }

        public String Answer
        {
            get { return answer; }
            set { answer = value; }
        }
    }
}
