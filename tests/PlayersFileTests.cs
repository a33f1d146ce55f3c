/*
 * Checks that the shipped players.xml, loaded with DTDs forbidden, yields at least four non-empty
 * Player names in document order.
 */
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Xunit;

public class PlayersFileTests
{
    [Fact]
    public void ShippedPlayersFileNamesFourPlayers()
    {
        // Read as GameWindow.LoadPlayers reads it; DrawPlayerWindows needs players[0] to players[3].
        XDocument xd;
        using (XmlReader xr = XmlReader.Create("players.xml", new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
            xd = XDocument.Load(xr);
        // A Player without a Name child throws here, failing the test.
        string[] names = (from item in xd.Descendants("Player") select item.Element("Name").Value).ToArray();

        Assert.True(names.Length >= 4);
        Assert.All(names, name => Assert.False(string.IsNullOrEmpty(name)));
    }
}
