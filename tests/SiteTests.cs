using System.Net;
using System.Text.RegularExpressions;
using Xunit;

public class SiteTests : IClassFixture<Site>
{
    readonly Site Site;

    public SiteTests(Site Site) => this.Site = Site;

    static List<string> All(string Html, string Pattern) =>
        Regex.Matches(Html, Pattern).Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToList();

    [Fact]
    public void HomeShowsNewestTipAndSpecialties()
    {
        string Home = Site.Get("Default.aspx");
        Assert.Contains("<span id=\"lbData\">10/01/2030</span>", Home);
        Assert.Contains("Linha um da dica 9", Home);
        Assert.Equal(new[] { "Todas", "Clínica Geral", "Endodontia", "Implante", "Ortodontia", "Periodontia" },
            All(Home.Split("id=\"fEspecialidade\"")[1].Split("</select>")[0], "<option[^>]*>([^<]*)</option>"));

        Assert.Contains("<a id=\"lbLink\" href=\"Dica.aspx?Id=12\">", Home);
    }

    [Fact]
    public void MenuOpensTheStaticPages()
    {
        List<string> Menu = All(Site.Get("Default.aspx"), "<li><a href=\"([^\"]+)\">");
        Assert.Contains("Institucional.aspx", Menu);
        Assert.Contains("Brasil.aspx", Menu);
        Assert.Contains("<h1>Institucional</h1>", Site.Get("Institucional.aspx"));
        Assert.Contains("<h1>Brasil</h1>", Site.Get("Brasil.aspx"));
    }
}
