using Xunit;

public class LinkTests
{
    [Fact]
    public void L1_BaliseOpensItsPageOnMouseDownOnBothPlatforms()
    {
        string output = Run.Commands(@"
object Balise
add Balise OpenBalise000Page
send Balise OnMouseUp
send Balise OnMouseDown
platform WindowsWebPlayer
send Balise OnMouseDown");
        Assert.Equal(
            "Application.OpenURL(\"http://exhibit.example/perso/html/balise-000.html\")\n" +
            "Application.ExternalEval(\"window.open('http://exhibit.example/perso/html/balise-000.html');\")\n",
            output.Replace("\r", ""));
    }
}
