/*
 * A WPF user control with PlayerName and PlayerScore string dependency properties owned by
 * PlayerWindow, both null until a caller sets them, with wrappers that forward to GetValue and
 * SetValue.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace Jeopardy
{
    /// <summary>
    /// Interaction logic for PlayerWindow.xaml
    /// </summary>
    public partial class PlayerWindow : UserControl
    {
        public static readonly DependencyProperty PlayerNameProperty = DependencyProperty.Register("PlayerName", typeof(String), typeof(PlayerWindow), new UIPropertyMetadata(null));

        public String PlayerName
        {
            get { return (String)GetValue(PlayerNameProperty); }
            set { SetValue(PlayerNameProperty, value); }
        }

        /// <summary>
        /// The score is typed as String, unlike Player.Score's int, so a caller must convert it
        /// before setting, for example 300 to "300".
        /// </summary>
        public static readonly DependencyProperty PlayerScoreProperty = DependencyProperty.Register("PlayerScore", typeof(String), typeof(PlayerWindow), new UIPropertyMetadata(null));

        public String PlayerScore
        {
            get { return (String)GetValue(PlayerScoreProperty); }
            set { SetValue(PlayerScoreProperty, value); }
        }
        public PlayerWindow()
        {
            InitializeComponent();
        }
    }
}
