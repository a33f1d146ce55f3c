/*
 * A user control for one board column that shows a category title and a bindable set of clues. It
 * turns a double-click on a clue element into a bubbling ClueSelected routed event. The clicked
 * element travels as the event's source, so a single handler higher in the tree can serve every
 * strip.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections;

namespace Jeopardy
{
    /// <summary>
    /// Interaction logic for CategoryStrip.xaml
    /// </summary>
    public partial class CategoryStrip : UserControl
    {
        #region Events
        public delegate void ClueSelectedEventHandler(object sender, RoutedEventArgs e);

        /// <summary>
        /// Bubble routing carries the event up through the strip's ancestors, so one handler on a
        /// containing element receives it from all strips.
        /// </summary>
        public static readonly RoutedEvent ClueSelectedEvent = EventManager.RegisterRoutedEvent("ClueSelected", RoutingStrategy.Bubble, typeof(ClueSelectedEventHandler), typeof(CategoryStrip));
        /// <summary>
        /// The CLR event wrapper forwards += and -= to AddHandler and RemoveHandler, so subscribers
        /// are stored with the routed event rather than in a delegate field.
        /// </summary>
        public event ClueSelectedEventHandler ClueSelected
        {
            add { AddHandler(ClueSelectedEvent, value); }
            remove { RemoveHandler(ClueSelectedEvent, value); }
        }
        #endregion

        #region Dependency Properties
        public static readonly DependencyProperty CategoryTextProperty = DependencyProperty.Register("CategoryText", typeof(string), typeof(CategoryStrip), new UIPropertyMetadata(null));
        public string CategoryText
        {
            get { return (string)GetValue(CategoryTextProperty); }
            set { SetValue(CategoryTextProperty, value); }
        }

        /// <summary>
        /// Typed as IEnumerable so that any collection, such as a Category's Clue array, can be
        /// bound to it; the default is null.
        /// </summary>
        public static readonly DependencyProperty CluesProperty = DependencyProperty.Register("Clues", typeof(IEnumerable), typeof(CategoryStrip), new UIPropertyMetadata(null));
        public IEnumerable Clues
        {
            get { return (IEnumerable)GetValue(CluesProperty); }
            set { SetValue(CluesProperty, value); }
        }
        #endregion
        #region Constructor
        public CategoryStrip()
        {
            InitializeComponent();
        }
        #endregion

        #region Form Events
        /// <summary>
        /// The sender becomes the event's OriginalSource, and GameWindow.CategoryStrip_ClueSelected
        /// casts that to DollarWindow.
        /// </summary>
        private void ClueWindow_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(ClueSelectedEvent, sender));
        }
        #endregion
    }
}
