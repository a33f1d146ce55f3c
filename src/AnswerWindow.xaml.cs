/*
 * A WPF window holding one string dependency property, AnswerText, whose value lives in the
 * property system and is null until a caller sets it.
 */
using System;
using System.Windows;
using System.Windows.Media.Effects;

namespace Jeopardy
{
    /// <summary>
    /// Interaction logic for AnswerWindow.xaml
    /// </summary>
    public partial class AnswerWindow : Window
    {
        /// <summary>
        /// The wrapper below uses this same registered name, so code and bindings share one value.
        /// </summary>
        public static readonly DependencyProperty AnswerTextProperty = DependencyProperty.Register("AnswerText", typeof(String), typeof(AnswerWindow), new UIPropertyMetadata(null));

        public String AnswerText
        {
            get { return (String)GetValue(AnswerTextProperty); }
            set { SetValue(AnswerTextProperty, value); }
        }

        public AnswerWindow()
        {
            InitializeComponent();
        }

        public void answerWindow_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
