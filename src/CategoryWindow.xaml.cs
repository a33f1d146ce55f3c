/*
 * A WPF user control exposing three string dependency properties, ClueText, ClueAns and
 * CategoryText, each registered with CategoryWindow as owner and a null default. Callers set them
 * after construction, and the CLR properties only forward to GetValue and SetValue, so both paths
 * read and write the same stored value.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Jeopardy
{
    /// <summary>
    /// Interaction logic for CategoryWindow.xaml
    /// </summary>
    public partial class CategoryWindow : UserControl
    {
        /// <summary>
        /// Names need only be unique per owner type, so other controls can register "ClueText" too
        /// without a clash.
        /// </summary>
        public static readonly DependencyProperty ClueTextProperty = DependencyProperty.Register("ClueText", typeof(String), typeof(CategoryWindow), new UIPropertyMetadata(null));

        public String ClueText
        {
            get { return (String)GetValue(ClueTextProperty); }
            set { SetValue(ClueTextProperty, value); }
        }

        public static readonly DependencyProperty ClueAnsProperty = DependencyProperty.Register("ClueAns", typeof(String), typeof(CategoryWindow), new UIPropertyMetadata(null));

        public String ClueAns
        {
            get { return (String)GetValue(ClueAnsProperty); }
            set { SetValue(ClueAnsProperty, value); }
        }

        public static readonly DependencyProperty CategoryTextProperty = DependencyProperty.Register("CategoryText", typeof(String), typeof(CategoryWindow), new UIPropertyMetadata(null));

        public String CategoryText
        {
            get { return (String)GetValue(CategoryTextProperty); }
            set { SetValue(CategoryTextProperty, value); }
        }

        public CategoryWindow()
        {
            InitializeComponent();
        }
    }
}
