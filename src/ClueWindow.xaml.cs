/*
 * A WPF user control holding a clue's text, its answer and a daily-double flag as dependency
 * properties owned by ClueWindow. The two strings default to null and the flag to false, so a
 * control that was never filled reads as a non-daily-double clue with no text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Jeopardy
{
    /// <summary>
    /// Interaction logic for ClueWindow.xaml
    /// </summary>
    public partial class ClueWindow : UserControl
    {
        public static readonly DependencyProperty ClueTextProperty = DependencyProperty.Register("ClueText", typeof(String), typeof(ClueWindow), new UIPropertyMetadata(null));

        public String ClueText
        {
            get { return (String)GetValue(ClueTextProperty); }
            set { SetValue(ClueTextProperty, value); }
        }

        public static readonly DependencyProperty AnswerTextProperty = DependencyProperty.Register("AnswerText", typeof(String), typeof(ClueWindow), new UIPropertyMetadata(null));

        public String AnswerText
        {
            get { return (String)GetValue(AnswerTextProperty); }
            set { SetValue(AnswerTextProperty, value); }
        }

        /// <summary>
        /// The metadata default must be a bool, false here, because WPF rejects a default whose
        /// type does not match the registered value type.
        /// </summary>
        public static readonly DependencyProperty DailyDoubleProperty = DependencyProperty.Register("DailyDouble", typeof(bool), typeof(ClueWindow), new UIPropertyMetadata(false));

        public bool DailyDouble
        {
            // The cast unboxes the stored object and cannot fail, since registration fixes the
            // type to bool.
            get { return (bool)GetValue(DailyDoubleProperty); }
            set { SetValue(DailyDoubleProperty, value); }
        }

        public ClueWindow()
        {
            InitializeComponent();
        }

        private void clueWindow_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
