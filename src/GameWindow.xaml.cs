/*
 * Runs the game board. It reads player names at construction, then on load binds an empty board,
 * draws four score panels and opens the answer and PlayerCalc windows. Host keys drive play: F9
 * and the system key fill the board from the round files, F11 shows the final category, F1–F4 buzz
 * a player in, Space awards the clue value and Return deducts it. Choosing a tile records
 * pointsAtRisk and current_dw and overlays a clue. A non-null answerWindow.AnswerText marks a clue
 * as open for buzzing. The handlers share AnsweringPlayer (−1 for nobody), failedPlayers and
 * stored indexes into GameCanvas.Children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Serialization;
using System.IO;
using System.Media;
using System.Xml;
using System.Xml.Linq;

namespace Jeopardy
{
    /// <summary>
    /// Interaction logic for GameWindow.xaml
    /// </summary>
    public partial class GameWindow : Window
    {
        #region Fields
        /// <summary>
        /// A single instance that is reused. Every key press unhooks fj_MouseDoubleClick and
        /// removes the window, and F11 hooks it and adds it again, so this code attaches at most
        /// one handler.
        /// </summary>
        CategoryWindow finalWindow = new CategoryWindow();
        /// <summary>
        /// Filled by LoadPlayers in file order. Positions 0 to 3 are indexed directly throughout,
        /// so at least four players are needed.
        /// </summary>
        public List<Player> players = new List<Player>();
        /// <summary>
        /// The parsed value of the chosen tile, added to the answering player's score on Space and
        /// subtracted on Return.
        /// </summary>
        public int pointsAtRisk;
        /// <summary>
        /// −1 means nobody has buzzed in; any other value is an index into players.
        /// </summary>
        public int AnsweringPlayer;
        /// <summary>
        /// These indexes into GameCanvas.Children are taken at the moment each window is added.
        /// Space removes the windows by these indexes, so they point at the right child only while
        /// no earlier child has been removed since.
        /// </summary>
        public int playerWindowIdx;
        public int clueWindowIdx;
        /// <summary>
        /// Players who may not buzz on the current clue. The list is cleared when a clue is closed
        /// or answered correctly.
        /// </summary>
        public List<Player> failedPlayers = new List<Player>();
        public ClueWindow current_cw;
        public DollarWindow current_dw;
        public AnswerWindow answerWindow;
        public PlayerCalc calc;
        /// <summary>
        /// The child index of the first score panel. The other three were added right after it, so
        /// update_scores reaches them at +1, +2 and +3.
        /// </summary>
        public int pw0int;
        #endregion

        #region Constructor
        public GameWindow()
        {
            InitializeComponent();
            
            // Called in the constructor so that players is filled before Window_Loaded runs
            // DrawPlayerWindows, which reads players[0] to players[3].
            LoadPlayers("players.xml");
        }
        #endregion

        #region Form Events

        #region Window
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ClearBoard();
            DrawPlayerWindows();
            
            answerWindow = new AnswerWindow();
            answerWindow.Show();
            // PlayerCalc receives this window and can therefore reach its public players and
            // update_scores.
            calc = new PlayerCalc(this);
            calc.Show();
        }

        private void DrawPlayerWindows()
        {
            AnsweringPlayer = -1;

            PlayerWindow tw0 = new PlayerWindow();
            PlayerWindow tw1 = new PlayerWindow();
            PlayerWindow tw2 = new PlayerWindow();
            PlayerWindow tw3 = new PlayerWindow();

            tw0.PlayerName = players[0].Name;
            tw1.PlayerName = players[1].Name;
            tw2.PlayerName = players[2].Name;
            tw3.PlayerName = players[3].Name;

            GameCanvas.Children.Add(tw0);
            // Taken immediately after the first panel is added, so the index points to tw0.
            pw0int = GameCanvas.Children.Count - 1;
            GameCanvas.Children.Add(tw1);
            GameCanvas.Children.Add(tw2);
            GameCanvas.Children.Add(tw3);

            // The four panels stack in one column at x = 1024, 192 units apart: y = 0, 192, 384
            // and 576.
            tw0.SetValue(Canvas.LeftProperty, 1024.0);
            tw0.SetValue(Canvas.TopProperty, 0.0);
            tw1.SetValue(Canvas.LeftProperty, 1024.0);
            tw1.SetValue(Canvas.TopProperty, 192.0);
            tw2.SetValue(Canvas.LeftProperty, 1024.0);
            tw2.SetValue(Canvas.TopProperty, 384.0);
            tw3.SetValue(Canvas.LeftProperty, 1024.0);
            tw3.SetValue(Canvas.TopProperty, 576.0);
            update_scores();
        }

        /// <summary>
        /// This relies on the four panels staying contiguous children from pw0int onward. Removing
        /// a child that sits before them would shift every index.
        /// </summary>
        public void update_scores()
        {
            (GameCanvas.Children[pw0int] as PlayerWindow).ScoreTB.Text = ("$" + players[0].Score);
            (GameCanvas.Children[pw0int+1] as PlayerWindow).ScoreTB.Text = ("$" + players[1].Score);
            (GameCanvas.Children[pw0int+2] as PlayerWindow).ScoreTB.Text = ("$" + players[2].Score);
            (GameCanvas.Children[pw0int+3] as PlayerWindow).ScoreTB.Text = ("$" + players[3].Score);
        }

       
        /// <summary>
        /// Binds six categories of five blank clues, so the strips show an empty board until a
        /// round file is loaded.
        /// </summary>
        private void ClearBoard()
        {
            Category[] categories = new Category[6];
            
            for (int i = 0; i < 6; i++)
            {
                Category category = new Category();
                category.Clues = new Clue[5];
                for(int x = 1; x < 6; x++)
                {
                    category.Clues[x-1] = new Clue();
                }

                categories[i] = category;
            }

            Categories.DataContext = categories;
        }
        #endregion

        #region Category Strip
        private void CategoryStrip_ClueSelected(object sender, RoutedEventArgs e)
        {
            // The cursor stays hidden while the tile is handled and is set back to the arrow at
            // the end.
            Mouse.OverrideCursor = Cursors.None;

            DollarWindow DW = (DollarWindow)e.OriginalSource;
            current_dw = DW;

            // The value is expected to look like "$400". Dropping the first character leaves
            // "400", which parses to 400. An empty value (a played or blank tile) is kept as is.
            // If the rest does not parse, TryParse sets pointsAtRisk to 0.
            string pAtRt = DW.Value.Text;
            if (!String.IsNullOrEmpty(pAtRt))
                pAtRt = pAtRt.Substring(1);
            Int32.TryParse(pAtRt, out pointsAtRisk);

            // For a daily double, an ImageWindow covers the tile, and the clue appears only after
            // the host double-clicks it. answerWindow.AnswerText is not set in this branch.
            if (DW.DailyDouble)
            {
                // The tile's top-left corner, mapped into the main window's coordinates, becomes
                // the overlay's Canvas.Left and Canvas.Top, placing it directly over the tile.
                Point p = DW.TransformToAncestor(Application.Current.MainWindow).Transform(new Point(0, 0));
                ImageWindow iw = new ImageWindow();
                iw.MouseDoubleClick += new MouseButtonEventHandler(iw_MouseDoubleClick);
                iw.Width = DW.ActualWidth;
                iw.Height = DW.ActualHeight;
                iw.SetValue(Canvas.LeftProperty, p.X);
                iw.SetValue(Canvas.TopProperty, p.Y);
                iw.ClueText = DW.ClueText;
                iw.AnswerText = DW.AnswerText;

                GameCanvas.Children.Add(iw);

                System.Media.SoundPlayer DD = new System.Media.SoundPlayer("Sounds\\dailydouble.wav");
                DD.Play();
            }
            else
            {
                DisplayClueWindow(DW, DW.ClueText, DW.AnswerText);
                // DisplayClueWindow has just appended the ClueWindow, so the last child is that
                // window.
                current_cw = GameCanvas.Children[GameCanvas.Children.Count - 1] as ClueWindow;
                answerWindow.AnswerText = current_cw.AnswerText;
            }
            // The tile's ClueValue is cleared only after its value has been read into
            // pointsAtRisk.
            DW.ClueValue = string.Empty;
            Mouse.OverrideCursor = Cursors.Arrow;
        }
        
        
        /// <summary>
        /// Sizes a ClueWindow to the given control, puts it at the control's position and records
        /// its child index in clueWindowIdx. Normal clues, daily doubles and the final clue all use
        /// it.
        /// </summary>
        private void DisplayClueWindow(UserControl dw, string clueText, string answerText)
        {
            //point where the clue selected is...
            Point p = dw.TransformToAncestor(Application.Current.MainWindow).Transform(new Point(0, 0));
            ClueWindow cw = new ClueWindow();
            cw.MouseDoubleClick += new MouseButtonEventHandler(cw_MouseDoubleClick);
            cw.Width = dw.ActualWidth;
            cw.Height = dw.ActualHeight;
            cw.SetValue(Canvas.LeftProperty, p.X);
            cw.SetValue(Canvas.TopProperty, p.Y);
            cw.ClueText = clueText;
            cw.AnswerText = answerText;

            GameCanvas.Children.Add(cw);

            clueWindowIdx = GameCanvas.Children.Count - 1;
        }
        #endregion
        
        #region Daily Double
        /// <summary>
        /// The clue window takes over the image window's position and size. The image window is
        /// removed afterward, and the answer is sent to answerWindow.
        /// </summary>
        void iw_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ImageWindow iw = sender as ImageWindow;
            DisplayClueWindow(iw, iw.ClueText, iw.AnswerText);
            
            //Dirty fix: Add all players to failedPlayers list, meaning they cannot click in again
            failedPlayers.Add(players[0]);
            failedPlayers.Add(players[1]);
            failedPlayers.Add(players[2]);
            failedPlayers.Add(players[3]);
            

            current_cw = GameCanvas.Children[GameCanvas.Children.Count - 1] as ClueWindow;
            answerWindow.AnswerText = current_cw.AnswerText;

            GameCanvas.Children.Remove((UIElement)sender);
        }
        #endregion

        #region Clue Window
        /// <summary>
        /// Closing a clue resets the buzz state, setting AnsweringPlayer back to −1 and AnswerText
        /// to null, so F1–F4 are ignored until the next clue opens.
        /// </summary>
        private void cw_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Arrow;
            failedPlayers.Clear();
            answerWindow.AnswerText = null;
            AnsweringPlayer = -1;
            System.Media.SoundPlayer TU = new System.Media.SoundPlayer("Sounds\\Timesup.wav");
            TU.Play();
            GameCanvas.Children.Remove((UIElement)sender);
        }
        #endregion

        #region Player Window
        /// <summary>
        /// Dismisses the buzz-in panel without changing any score. failedPlayers is left as is, so
        /// that player can buzz again.
        /// </summary>
        private void PlayerWindowDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Arrow;
            AnsweringPlayer = -1;
            GameCanvas.Children.Remove((UIElement)sender);
        }
        #endregion

        #region Final Jeopardy
        /// <summary>
        /// The final category window is replaced by a clue window of the same 1024 × 768 size, and
        /// the answer goes to answerWindow.
        /// </summary>
        private void fj_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            
            CategoryWindow cw = sender as CategoryWindow;
            DisplayClueWindow(cw, cw.ClueText, cw.ClueAns);

            //Dirty fix: Add all players to failedPlayers list, meaning they cannot click in again
            failedPlayers.Add(players[0]);
            failedPlayers.Add(players[1]);
            failedPlayers.Add(players[2]);
            failedPlayers.Add(players[3]);

            answerWindow.AnswerText = cw.ClueAns;
            GameCanvas.Children.Remove((UIElement)sender);
        }
        #endregion

        #region Game Window
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // These two steps run for every key, so any key press, including F1–F4, takes down a
            // final category that has not yet been clicked.
            finalWindow.MouseDoubleClick -= fj_MouseDoubleClick;
            GameCanvas.Children.Remove(finalWindow);
            switch (e.Key)
            {
                case Key.Tab:
                    // A new editor window opens on each Tab press.
                    EditorWindow w = new EditorWindow();
                    w.Show();
                    break;
                case Key.F9:
                    RefreshBoard("round1.xml");
                    break;
                // WPF reports F10 and Alt key combinations as Key.System, and any of these loads
                // round 2.
                case Key.System:
                    RefreshBoard("round2.xml");
                    break;
                case Key.F11:
                    //final jeopardy
                    ClearBoard();
                    Mouse.OverrideCursor = Cursors.None;
                    Category fj = LoadFinalJeopady("round3.xml");
                    // A null result means round3.xml is missing. The cursor is restored and
                    // nothing is shown.
                    if (fj == null)
                    {
                        Mouse.OverrideCursor = Cursors.Arrow;
                        break;
                    }
                    finalWindow.MouseDoubleClick += new MouseButtonEventHandler(fj_MouseDoubleClick);

                    finalWindow.Width = 1024.0;
                    finalWindow.Height = 768.0;
                    finalWindow.CategoryText = fj.Text;
                    // Only the first clue of the final category is used.
                    finalWindow.ClueText = fj.Clues[0].Text;
                    finalWindow.ClueAns = fj.Clues[0].Answer;
                    GameCanvas.Children.Add(finalWindow);
                    break;
                case Key.F12:
                    System.Media.SoundPlayer t = new System.Media.SoundPlayer("Sounds\\think.wav");
                    t.Play();
                    break;
                case Key.F1:
                    // A buzz counts only when three things hold: the player has not already failed
                    // this clue, a clue is open (AnswerText is non-null) and nobody else is
                    // answering.
                    if (!failedPlayers.Contains(players[0]) && answerWindow.AnswerText != null && AnsweringPlayer == -1) displayPlayer(0);
                    break;
                case Key.F2:
                    if (!failedPlayers.Contains(players[1]) && answerWindow.AnswerText != null && AnsweringPlayer == -1) displayPlayer(1);
                    break;
                case Key.F3:
                    if (!failedPlayers.Contains(players[2]) && answerWindow.AnswerText != null && AnsweringPlayer == -1) displayPlayer(2);
                    break;
                case Key.F4:
                    if (!failedPlayers.Contains(players[3]) && answerWindow.AnswerText != null && AnsweringPlayer == -1) displayPlayer(3);
                    break;
                case Key.Space:
                    // A correct answer adds the points, removes the buzz panel and then the clue
                    // window, resets buzz state and removes the chosen tile. The panel was added
                    // after the clue window and so has the higher index. Removing it first leaves
                    // clueWindowIdx valid: for example, with the clue at 10 and the panel at 11,
                    // removing 11 still leaves the clue at 10.
                    if (AnsweringPlayer != -1)
                    {
                        players[AnsweringPlayer].Score += pointsAtRisk;

                        update_scores();
                        
                        GameCanvas.Children.Remove(GameCanvas.Children[playerWindowIdx]);

                        GameCanvas.Children.Remove(GameCanvas.Children[clueWindowIdx]);
                        AnsweringPlayer = -1;
                        answerWindow.AnswerText = null;
                        failedPlayers.Clear();

                        GameCanvas.Children.Remove(current_dw);
                    }
                    break;
                case Key.Return:
                    // A wrong answer subtracts the points, for example $200 − $400 = −$200. It
                    // removes only the buzz panel and bars the player from this clue, while the
                    // clue stays open for the others.
                    if (AnsweringPlayer != -1)
                    {
                        System.Media.SoundPlayer t2 = new System.Media.SoundPlayer("Sounds\\wrong.wav");
                        t2.Play();
                        players[AnsweringPlayer].Score -= pointsAtRisk;

                        update_scores();

                        GameCanvas.Children.Remove(GameCanvas.Children[playerWindowIdx]);
                        failedPlayers.Add(players[AnsweringPlayer]);
                        AnsweringPlayer = -1;

                    }
                    break;
            }
        }

        /// <summary>
        /// Shows a buzz-in panel at the canvas origin for player pInt and records its child index
        /// for later removal on Space or Return.
        /// </summary>
        public void displayPlayer(int pInt)
        {
            System.Media.SoundPlayer BZ = new System.Media.SoundPlayer("Sounds\\buzzin.wav");
            BZ.Play();
            AnsweringPlayer = pInt;
            Player p = players[pInt];
            PlayerBuzzinWindow pw = new PlayerBuzzinWindow();
            pw.SetValue(Canvas.LeftProperty, 0.0);
            pw.SetValue(Canvas.TopProperty, 0.0);
            pw.PlayerName = p.Name;
            pw.PlayerScore = "$" + p.Score.ToString();
            GameCanvas.Children.Add(pw);
            playerWindowIdx = GameCanvas.Children.Count - 1;
            pw.MouseDoubleClick += new MouseButtonEventHandler(PlayerWindowDoubleClick);
        }
        #endregion

        #endregion

        #region Persistance
        /// <summary>
        /// The board is cleared first, so a missing file leaves a blank board. The fill sound plays
        /// only when data was actually loaded.
        /// </summary>
        private void RefreshBoard(string file)
        {
            ClearBoard();
            
            XmlSerializer xs = new XmlSerializer(typeof(Category[]));

            if (!File.Exists(file))
                return;

            Category[] data;
            using (Stream s = File.OpenRead(file))
                data = (Category[])xs.Deserialize(XmlReader.Create(s, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }));

            SoundPlayer SP = new SoundPlayer("Sounds\\fill.wav");
            SP.Play();

            Categories.DataContext = data;
        }

        /// <summary>
        /// Each Player element anywhere in the document becomes a Player from its Name child, in
        /// document order. The first four become the F1–F4 players. A Player with no Name child
        /// throws when its Value is read.
        /// </summary>
        private void LoadPlayers(string file)
        {
            XDocument xd;
            using (XmlReader xr = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
                xd = XDocument.Load(xr);
            var players =
                    from item in xd.Descendants("Player")
                    select new
                    {
                        name = item.Element("Name").Value
                    };
            foreach (var v in players)
            {
                this.players.Add(new Player(v.name));
            }
        }

        /// <summary>
        /// Returns null when the file does not exist, and the caller checks for that.
        /// </summary>
        private Category LoadFinalJeopady(string file)
        {
            XmlSerializer xs = new XmlSerializer(typeof(Category));

            if (!File.Exists(file))
                return null;

            Category data;
            using (Stream s = File.OpenRead(file))
                data = (Category)xs.Deserialize(XmlReader.Create(s, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }));

            return data;
        }
        #endregion

        #region Form Movement
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {

            // Allow the window to be dragged around by left mouse button.
            if (e.ClickCount == 1 && e.ChangedButton == MouseButton.Left)
                DragMove();
        }
        #endregion
    }
}
