/*
 * A window for adjusting one player's score. The combo box lists player indexes 0 through
 * players.Count - 1, and each button adds or subtracts the amount typed in the number box, then
 * calls update_scores on the GameWindow.
 */
using System.Windows;

namespace Jeopardy
{
    /// <summary>
    /// Interaction logic for PlayerCalc.xaml
    /// </summary>
    public partial class PlayerCalc : Window
    {
        public int pInt;
        public GameWindow gw;
        public string score_s;
        public int score_i;
        
        public PlayerCalc(GameWindow gw)
        {
            InitializeComponent();
            pInt = 0;
            this.gw = gw;
            for (int i = 0; i < gw.players.Count; i++)
                comboBox1.Items.Add(i);
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            score_s = number.Text;
            // If the combo text is empty or not a number, TryParse sets pInt to 0, so player 0 is
            // changed. For example, choosing 1 and typing "200" raises player 1's score by 200.
            int.TryParse(comboBox1.Text, out pInt);
            int.TryParse(score_s, out score_i);
            gw.players[pInt].Score = gw.players[pInt].Score + score_i;
            gw.update_scores();
        }

        private void minus_button_Click(object sender, RoutedEventArgs e)
        {
            score_s = number.Text;
            int.TryParse(score_s, out score_i);
            int.TryParse(comboBox1.Text, out pInt);

            gw.players[pInt].Score = gw.players[pInt].Score - score_i;
            gw.update_scores();
        }
    }
}
