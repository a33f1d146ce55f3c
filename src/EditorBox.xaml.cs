/*
 * A WPF user control exposing Text, Answer and DailyDouble dependency properties owned by
 * EditorBox, matching Clue's Text, Answer and DailyDouble in name and type. The strings start null
 * and the flag false. Each wrapper only forwards to GetValue and SetValue.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;


namespace Jeopardy
{
    /// <summary>
    /// Interaction logic for EditorBox.xaml
    /// </summary>

    public partial class EditorBox : UserControl
    {
        /// <summary>
        /// Binding paths use the registered name "Text", so it must stay the same as the wrapper's
        /// name.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(String), typeof(EditorBox), new UIPropertyMetadata(null));
        
        public String Text
        {
            get { return (String)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly DependencyProperty AnswerProperty = DependencyProperty.Register("Answer", typeof(String), typeof(EditorBox), new UIPropertyMetadata(null));

        public String Answer
        {
            get { return (String)GetValue(AnswerProperty); }
            set { SetValue(AnswerProperty, value); }
        }

        /// <summary>
        /// Because the type is bool, the default must be a boolean value, false here; null would
        /// fail registration.
        /// </summary>
        public static readonly DependencyProperty DailyDoubleProperty = DependencyProperty.Register("DailyDouble", typeof(bool), typeof(EditorBox), new UIPropertyMetadata(false));

        public bool DailyDouble
        {
            get { return (bool)GetValue(DailyDoubleProperty); }
            set { SetValue(DailyDoubleProperty, value); }
        }

        public EditorBox()
        {
            InitializeComponent();
        }
    }
}
