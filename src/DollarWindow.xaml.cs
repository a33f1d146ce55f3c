/*
 * A WPF user control carrying a clue's value, text, answer and daily-double flag as four
 * dependency properties owned by DollarWindow. Each property matches a Clue field in type: Value
 * goes to ClueValue, Text to ClueText, Answer to AnswerText and DailyDouble to DailyDouble. The
 * strings default to null and the flag to false. The wrappers only forward to GetValue and
 * SetValue.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Jeopardy
{
    /// <summary>
    /// Interaction logic for DollarWindow.xaml
    /// </summary>
    public partial class DollarWindow : UserControl
    {
        /// <summary>
        /// Typed as String like Clue.Value, so whatever text is set is stored as given, with no
        /// parsing or formatting.
        /// </summary>
        public static readonly DependencyProperty ClueValueProperty = DependencyProperty.Register("ClueValue", typeof(String), typeof(DollarWindow), new UIPropertyMetadata(null));

        public String ClueValue
        {
            get { return (String)GetValue(ClueValueProperty); }
            set { SetValue(ClueValueProperty, value); }
        }

        public static readonly DependencyProperty ClueTextProperty = DependencyProperty.Register("ClueText", typeof(String), typeof(DollarWindow), new UIPropertyMetadata(null));

        public String ClueText
        {
            get { return (String)GetValue(ClueTextProperty); }
            set { SetValue(ClueTextProperty, value); }
        }

        public static readonly DependencyProperty AnswerTextProperty = DependencyProperty.Register("AnswerText", typeof(String), typeof(DollarWindow), new UIPropertyMetadata(null));

        public String AnswerText
        {
            get { return (String)GetValue(AnswerTextProperty); }
            set { SetValue(AnswerTextProperty, value); }
        }

        /// <summary>
        /// The false default is the same as a new Clue's DailyDouble field.
        /// </summary>
        public static readonly DependencyProperty DailyDoubleProperty = DependencyProperty.Register("DailyDouble", typeof(bool), typeof(DollarWindow), new UIPropertyMetadata(false));

        public bool DailyDouble
        {
            get { return (bool)GetValue(DailyDoubleProperty); }
            set { SetValue(DailyDoubleProperty, value); }
        }
        public DollarWindow()
        {
            InitializeComponent();
        }
    }
}
