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

        string Dica = Site.Get(All(Home, "id=\"lbLink\" href=\"([^\"]+)\"").Single());
        Assert.Contains("<h1 id=\"lbTitulo\">Dica 9</h1>", Dica);
        Assert.Contains("<p>Linha um da dica 9</p><p>Linha dois</p>", Dica);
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

    [Theory]
    [InlineData("Dica.aspx?Id=abc")]
    [InlineData("Dica.aspx?Id=99999")]
    public void BadTipIdLandsOnTheList(string Url)
    {
        HttpResponseMessage Resposta = Site.Http.GetAsync(Url).Result;
        Assert.Equal(HttpStatusCode.OK, Resposta.StatusCode);
        Assert.EndsWith("/DicasDeSaude.aspx", Resposta.RequestMessage.RequestUri.AbsolutePath);
    }

    [Fact]
    public void TipsListNewestFirstInSlidesOfEight()
    {
        string Lista = Site.Get("DicasDeSaude.aspx");
        string[] Slides = Lista.Split("id=\"ulDicas\">")[1].Split("</li><li>");
        Assert.Equal(new[] { "Dica 9", "Dica 8", "Dica 7", "Dica 6", "Dica 5", "Dica 4", "Dica 3", "Dica 2" }, All(Slides[0], "<h2>([^<]*)</h2>"));
        Assert.StartsWith("<div class='Dica' onclick=\"location='Dica.aspx?Id=4';\"><div><h2>Dica 1</h2>", Slides[1]);
        Assert.Contains("<div id=\"divSelectors\"><a class='Selected'>1</a><a>2</a></div>", Lista);
    }

    static List<string> Dentistas(string Html) => All(Html.Split("id=\"divDentistas\">")[1], "<h2>([^<]*)</h2>");

    [Fact]
    public void SearchFromQueryStringBySpecialty()
    {
        string Resultado = Site.Get("EncontreSeuDentista.aspx?Nome=&Cidade=%20&Especialidade=periodontia");
        Assert.Equal(new[] { "Bruno Teste", "Zeca Teste" }, Dentistas(Resultado));
        Assert.Contains("<option selected=\"selected\" value=\"periodontia\">", Resultado);
        Assert.Contains("implante, periodontia", Resultado);
        Assert.Contains("<img src='Images/Dentistas/0.jpg'", Resultado);
    }

    [Fact]
    public void SearchAgainByCityAndName()
    {
        Assert.Equal(new[] { "Dora Teste", "Zeca Teste" },
            Dentistas(Site.Post("EncontreSeuDentista.aspx", ("fNome", "Teste"), ("fCidade", "Rio de Janeiro"), ("fBusca1", "Buscar"))));
    }

    [Fact]
    public void SearchThatMatchesNobody()
    {
        Assert.Contains("Nenhum Dentista foi encontrado", Site.Get("EncontreSeuDentista.aspx?Nome=Ninguem"));
    }
}
