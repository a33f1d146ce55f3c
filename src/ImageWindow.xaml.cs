/*
 * A WPF user control holding a clue's text and answer as two string dependency properties owned by
 * ImageWindow, both null until set.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Jeopardy
{
    /// <summary>
    /// Interaction logic for ImageWindow.xaml
    /// </summary>
    public partial class ImageWindow : UserControl
    {
        public static readonly DependencyProperty ClueTextProperty = DependencyProperty.Register("ClueText", typeof(String), typeof(ImageWindow), new UIPropertyMetadata(null));
        
        public String ClueText
        {
            get { return (String)GetValue(ClueTextProperty); }
            set { SetValue(ClueTextProperty, value); }
        }

        /// <summary>
        /// Setting the value through the wrapper or through SetValue directly writes the same
        /// stored value, and WPF raises change notification either way.
        /// </summary>
        public static readonly DependencyProperty AnswerTextProperty = DependencyProperty.Register("AnswerText", typeof(String), typeof(ImageWindow), new UIPropertyMetadata(null));
        
        public String AnswerText
        {
            get { return (String)GetValue(AnswerTextProperty); }
            set { SetValue(AnswerTextProperty, value); }
        }

        public ImageWindow()
        {
            InitializeComponent();
        }
    }
}
