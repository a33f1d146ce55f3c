/*
 * An editor for the round files, built on a 6×6 grid of EditorBox cells addressed as [column,
 * row]. Each column is a category: row 0 holds its title and rows 1 to 5 hold its five clues. The
 * regular rounds are stored as a serialized Category array of six categories in round1.xml and
 * round2.xml. The final round is stored as a single Category with one clue in round3.xml, using
 * only column 0. The grid is filled in Window_Loaded, so every load and save relies on that having
 * run.
 */
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Jeopardy
{
    /// <summary>
    /// Interaction logic for EditorWindow.xaml
    /// </summary>
    public partial class EditorWindow : Window
    {
        #region Fields
        /// <summary>
        /// The cells are indexed [column, row], with column as the category and row 0 as its title.
        /// The entries stay null until Window_Loaded creates the boxes.
        /// </summary>
        private EditorBox[,] _boxes = new EditorBox[6, 6];
        #endregion

        #region Constructor
        public EditorWindow()
        {
            InitializeComponent();
        }
        #endregion

        #region Form Events
        #region window
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The same column and row values set the attached Grid position and the _boxes index,
            // so the grid layout and the array addressing always match.
            for (int column = 0; column < 6; column++)
            {
                for (int row = 0; row < 6; row++)
                {
                    EditorBox box = new EditorBox();
                    box.SetValue(Grid.RowProperty, row);
                    box.SetValue(Grid.ColumnProperty, column);

                    EditorGrid.Children.Add(box);
                    _boxes[column, row] = box;
                }
            }
        }
        #endregion
        
        #region controls
        private void LoadData(string file)
        {
            XmlSerializer xs = new XmlSerializer(typeof(Category[]));

            // A missing file returns before anything is read, and the cells keep their current
            // contents.
            if (!File.Exists(file))
                return;

            Category[] data;
            using (StreamReader sr = new StreamReader(@file))
                data = (Category[])xs.Deserialize(XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }));
           
            // The file must hold at least six categories, each with at least five clues, or the
            // indexing throws. Row r reads clue r−1, so row 1 maps to clue 0.
            for (int column = 0; column < 6; column++)
            {
                _boxes[column, 0].Text = data[column].Text;
                for (int row = 1; row < 6; row++)
                {
                    _boxes[column, row].Text = data[column].Clues[row - 1].Text;
                    _boxes[column, row].Answer = data[column].Clues[row - 1].Answer;
                    _boxes[column, row].DailyDouble = data[column].Clues[row - 1].DailyDouble;
                }
            }
        }

        /// <summary>
        /// The round argument scales the dollar values written for each clue. The values come from
        /// the row position, not from any cell.
        /// </summary>
        private void SaveData(string file, int round)
        {
            Category[] categories = new Category[6];
            for (int column = 0; column < 6; column++)
            {
                Category ca = new Category();
                ca.Clues = new Clue[5];
                ca.Text = _boxes[column, 0].Text;
                for (int row = 1; row < 6; row++)
                {
                    ca.Clues[row - 1] = new Clue();
                    ca.Clues[row - 1].Text = _boxes[column, row].Text;
                    ca.Clues[row - 1].DailyDouble = _boxes[column, row].DailyDouble;
                    // For example, row 3 in round 2 gives 3 × 200 × 2 = 1200, stored as "$1200".
                    // Round 1 runs from $200 to $1000 and round 2 from $400 to $2000. LoadData
                    // never reads Value back; it is recomputed on every save.
                    ca.Clues[row - 1].Value = "$" + ((row*200)*round);
                    ca.Clues[row - 1].Answer = _boxes[column, row].Answer;
                }

                categories[column] = ca;
            }
            
            XmlSerializer xs = new XmlSerializer(typeof(Category[]));

            // A StreamWriter on a path replaces any existing file. The relative name resolves
            // against the current working directory.
            TextWriter w = new StreamWriter(@file);
            xs.Serialize(w, categories);

            w.Close();
            MessageBox.Show("Saved");
        }

        /// <summary>
        /// Only cells [0,0] (the title) and [0,1] (the clue and answer) are filled, and every other
        /// cell is left as it was. The file must contain at least one clue.
        /// </summary>
        private void LoadFinalJeopardy(string file)
        {
            XmlSerializer xs = new XmlSerializer(typeof(Category));

            if (!File.Exists(file))
                return;

            Category data;
            using (StreamReader sr = new StreamReader(@file))
                data = (Category)xs.Deserialize(XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }));

            _boxes[0, 0].Text = data.Text;
            _boxes[0, 1].Text = data.Clues[0].Text;
            _boxes[0, 1].Answer = data.Clues[0].Answer;

        }

        /// <summary>
        /// The single Clue gets text and answer only, so its Value and DailyDouble keep their
        /// defaults in the file.
        /// </summary>
        private void SaveFinalJeopardy(string file)
        {
            Category ca = new Category();
            ca.Clues = new Clue[1];
            ca.Text = _boxes[0, 0].Text;
            ca.Clues[0] = new Clue();
            ca.Clues[0].Text = _boxes[0, 1].Text;
            ca.Clues[0].Answer = _boxes[0, 1].Answer;


            XmlSerializer xs = new XmlSerializer(typeof(Category));

            TextWriter w = new StreamWriter(@file);
            xs.Serialize(w, ca);

            w.Close();
            MessageBox.Show("Saved");
        }

        /// <summary>
        /// Each button pairs a fixed file name with a round number. The same names are what
        /// GameWindow reads on F9, the system key and F11.
        /// </summary>
        private void Load1_Click(object sender, RoutedEventArgs e)
        {
            LoadData("round1.xml");
        }
        private void Load2_Click(object sender, RoutedEventArgs e)
        {
            LoadData("round2.xml");
        }
        private void Save1_Click(object sender, RoutedEventArgs e)
        {
            SaveData("round1.xml", 1);
        }
        private void Save2_Click(object sender, RoutedEventArgs e)
        {
            SaveData("round2.xml", 2);
        }

        private void Load3_Click(object sender, RoutedEventArgs e)
        {
            LoadFinalJeopardy("round3.xml");
        }

        private void Save3_Click(object sender, RoutedEventArgs e)
        {
            SaveFinalJeopardy("round3.xml");
        }

        #endregion
        #endregion
    }
}
