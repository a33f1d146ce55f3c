/*
 * Round-trips board data through XmlSerializer and a temporary file, checking that Category and
 * Clue fields survive for a six-by-five round board and a one-clue final round.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Jeopardy;
using Xunit;

public class RoundFileTests
{
    // Written as EditorWindow writes a round file, read back as GameWindow and the editor read it.
    private static T SaveAndLoad<T>(T data)
    {
        string file = Path.GetTempFileName();
        XmlSerializer xs = new XmlSerializer(typeof(T));
        using (TextWriter w = new StreamWriter(file))
            xs.Serialize(w, data);
        using (Stream s = File.OpenRead(file))
            return (T)xs.Deserialize(XmlReader.Create(s, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }));
    }

    [Fact]
    public void RoundAndFinalRoundReadBackAsSaved()
    {
        // Round 2 doubles each value, so row 3 gives $1200 and row 5 gives $2000.
        int round = 2;
        Category[] categories = new Category[6];
        for (int column = 0; column < 6; column++)
        {
            categories[column] = new Category { Text = "Category " + column, Clues = new Clue[5] };
            // Rows run 1 to 5 so they feed the value formula, and each is stored at index row - 1.
            for (int row = 1; row < 6; row++)
            {
                categories[column].Clues[row - 1] = new Clue
                {
                    Text = "Clue " + column + row,
                    Answer = "Answer " + column + row,
                    DailyDouble = column == 4 && row == 3,
                    Value = "$" + ((row * 200) * round)
                };
            }
        }

        Category[] board = SaveAndLoad(categories);

        Assert.Equal(6, board.Length);
        Assert.Equal("Category 4", board[4].Text);
        Assert.Equal(5, board[4].Clues.Length);
        // Index 2 is row 3, the only Daily Double.
        Assert.Equal("Clue 43", board[4].Clues[2].Text);
        Assert.Equal("Answer 43", board[4].Clues[2].Answer);
        Assert.Equal("$1200", board[4].Clues[2].Value);
        Assert.True(board[4].Clues[2].DailyDouble);
        Assert.False(board[4].Clues[1].DailyDouble);
        Assert.Equal("$2000", board[0].Clues[4].Value);

        // Only Text and Answer are set, checking that a clue with no Value or DailyDouble still
        // reads back.
        Category final = SaveAndLoad(new Category
        {
            Text = "Final",
            Clues = new[] { new Clue { Text = "Final clue", Answer = "Final answer" } }
        });

        Assert.Equal("Final", final.Text);
        Assert.Single(final.Clues);
        Assert.Equal("Final clue", final.Clues[0].Text);
        Assert.Equal("Final answer", final.Clues[0].Answer);
    }
}
