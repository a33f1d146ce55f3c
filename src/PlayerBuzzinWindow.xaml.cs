/*
 * A panel that shows the player who has buzzed in, with name and score held in two string
 * dependency properties. GameWindow.displayPlayer creates it, sets both values with the score
 * already formatted as "$" plus the number, and places it at the canvas origin.
 */
using System.Windows;
using System.Windows.Controls;

namespace Jeopardy
{
    /// <summary>
    /// Interaction logic for PlayerBuzzinWindow.xaml
    /// </summary>
    public partial class PlayerBuzzinWindow : UserControl
    {

        #region Dependency Properties
        /// <summary>
        /// Defaults to null until the caller assigns a name.
        /// </summary>
        public static readonly DependencyProperty PlayerNameProperty = DependencyProperty.Register("PlayerName", typeof(string), typeof(PlayerBuzzinWindow), new UIPropertyMetadata(null));
        public string PlayerName
        {
            get { return (string)GetValue(PlayerNameProperty); }
            set { SetValue(PlayerNameProperty, value); }
        }

        /// <summary>
        /// Held as a string rather than a number, so the caller formats the score before setting
        /// it.
        /// </summary>
        public static readonly DependencyProperty PlayerScoreProperty = DependencyProperty.Register("PlayerScore", typeof(string), typeof(PlayerBuzzinWindow), new UIPropertyMetadata(null));
        public string PlayerScore
        {
            get { return (string)GetValue(PlayerScoreProperty); }
            set { SetValue(PlayerScoreProperty, value); }
        }
        #endregion

        #region Constructor

        public PlayerBuzzinWindow()
        {
            InitializeComponent();
        }
        #endregion
    }
}
