/*
 * End-to-end tests that fetch or post pages through a shared Site fixture, then check the returned
 * HTML and the mails the site sent. All picks group 1 of each regex match so assertions compare
 * plain text. Each mail test records Site.Mails().Count first and looks only at later entries,
 * because one fixture serves every test in the class.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

public class SiteTests : IClassFixture<Site>
{
    readonly Site Site;

    public SiteTests(Site Site) => this.Site = Site;

    /// <summary>
    /// Returns capture group 1 of each match in page order, HTML-decoded, so entity-encoded text
    /// compares equal to its plain form.
    /// </summary>
    static List<string> All(string Html, string Pattern) =>
        Regex.Matches(Html, Pattern).Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToList();

    [Fact]
    public void HomeShowsNewestTipAndSpecialties()
    {
        string Home = Site.Get("Default.aspx");
        Assert.Contains("<span id=\"lbData\">10/01/2030</span>", Home);
        Assert.Contains("Linha um da dica 9", Home);
        // Only the options of the fEspecialidade select are read, from that id up to the first
        // </select>; "Todas" must come first, followed by the specialties in this order.
        Assert.Equal(new[] { "Todas", "Clínica Geral", "Endodontia", "Implante", "Ortodontia", "Periodontia" },
            All(Home.Split("id=\"fEspecialidade\"")[1].Split("</select>")[0], "<option[^>]*>([^<]*)</option>"));

        // Follows the one lbLink on the home page; Single fails if the page has no such link or
        // several.
        string Dica = Site.Get(All(Home, "id=\"lbLink\" href=\"([^\"]+)\"").Single());
        Assert.Contains("<h1 id=\"lbTitulo\">Dica 9</h1>", Dica);
        // Each line of the tip text must appear as its own paragraph.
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
        // Calls the client directly so the response's RequestMessage can be checked; a non-numeric
        // id and an unknown id must both end with 200 on the tips list.
        HttpResponseMessage Resposta = Site.Http.GetAsync(Url).Result;
        Assert.Equal(HttpStatusCode.OK, Resposta.StatusCode);
        Assert.EndsWith("/DicasDeSaude.aspx", Resposta.RequestMessage.RequestUri.AbsolutePath);
    }

    [Fact]
    public void TipsListNewestFirstInSlidesOfEight()
    {
        string Lista = Site.Get("DicasDeSaude.aspx");
        // The slides are split at the boundary between list items. With nine tips, the first slide
        // holds the eight newest and the second slide holds the oldest.
        string[] Slides = Lista.Split("id=\"ulDicas\">")[1].Split("</li><li>");
        Assert.Equal(new[] { "Dica 9", "Dica 8", "Dica 7", "Dica 6", "Dica 5", "Dica 4", "Dica 3", "Dica 2" }, All(Slides[0], "<h2>([^<]*)</h2>"));
        // Dica 1 links to Id=4, so titles and ids do not follow the same order.
        Assert.StartsWith("<div class='Dica' onclick=\"location='Dica.aspx?Id=4';\"><div><h2>Dica 1</h2>", Slides[1]);
        Assert.Contains("<div id=\"divSelectors\"><a class='Selected'>1</a><a>2</a></div>", Lista);
    }

    /// <summary>
    /// Dentist names are the h2 texts after divDentistas, in page order.
    /// </summary>
    static List<string> Dentistas(string Html) => All(Html.Split("id=\"divDentistas\">")[1], "<h2>([^<]*)</h2>");

    [Fact]
    public void SearchFromQueryStringBySpecialty()
    {
        // Blank Nome and space-only Cidade must act as absent filters, so only the specialty
        // narrows the result. The chosen option keeps its lowercase value.
        string Resultado = Site.Get("EncontreSeuDentista.aspx?Nome=&Cidade=%20&Especialidade=periodontia");
        Assert.Equal(new[] { "Bruno Teste", "Zeca Teste" }, Dentistas(Resultado));
        Assert.Contains("<option selected=\"selected\" value=\"periodontia\">", Resultado);
        Assert.Contains("implante, periodontia", Resultado);
        Assert.Contains("<img src='Images/Dentistas/0.jpg'", Resultado);
    }

    [Fact]
    public void SearchAgainByCityAndName()
    {
        // This postback filters by name and city together, and both must hold.
        Assert.Equal(new[] { "Dora Teste", "Zeca Teste" },
            Dentistas(Site.Post("EncontreSeuDentista.aspx", ("fNome", "Teste"), ("fCidade", "Rio de Janeiro"), ("fBusca1", "Buscar"))));
    }

    [Fact]
    public void SearchThatMatchesNobody()
    {
        Assert.Contains("Nenhum Dentista foi encontrado", Site.Get("EncontreSeuDentista.aspx?Nome=Ninguem"));
    }

    [Fact]
    public void ContactFormMailsTheSubjectsAddress()
    {
        // Mails are counted before posting so that only the new mail is inspected.
        int Antes = Site.Mails().Count;
        string Resposta = Site.Post("FaleConosco.aspx", ("fAssunto", "financeiro@planodental.example"), ("fNome", "João Silva"),
            ("fCarteirinha", "12345"), ("fEmail", "joao@example.com"), ("fTelefone", "(11) 5555-0000"), ("fMsg", "Minha fatura"), ("fEnviar", "Enviar"));
        string Mail = Site.Mails().Skip(Antes).Single();
        Assert.Contains("To: financeiro@planodental.example", Mail);
        Assert.Contains("Subject: Financeiro (via site)", Mail);
        Assert.Contains("<joao@example.com>", Mail);
        Assert.Contains("Nº Carteirinha: 12345<br>", Mail);
        Assert.Contains("Mensagem: Minha fatura<br>", Mail);
        Assert.Contains("alert('Obrigado pela sua mensagem! Em breve entraremos em contato.');", Resposta);
        // The visitor's name must not be echoed in the page after sending.
        Assert.DoesNotContain("João", Resposta);
    }

    [Fact]
    public void ContactFormWithoutPhoneSendsNothing()
    {
        int Antes = Site.Mails().Count;
        // Without fTelefone the page reports failure and no mail is added.
        string Resposta = Site.Post("FaleConosco.aspx", ("fNome", "João"), ("fEmail", "joao@example.com"), ("fMsg", "Oi"), ("fEnviar", "Enviar"));
        Assert.Contains("alert('Desculpe, não foi possível enviar sua mensagem", Resposta);
        Assert.Equal(Antes, Site.Mails().Count);
    }

    /// <summary>
    /// A person-plan form without CPF; tests append fields to it.
    /// </summary>
    static readonly (string, string)[] PF = { ("fPF_Nome", "Maria"), ("fPF_Email", "maria@example.com"), ("fPF_Celular", "9"), ("fPF_Mae", "Ana"), ("fPF_Endereco", "Rua A"), ("fPF_Enviar", "Enviar") };

    [Fact]
    public void PlanRequestsReachCadastro()
    {
        int Antes = Site.Mails().Count;
        // Both plan forms go to the cadastro address. The person request is posted first and the
        // company request second, which is the order Mails[0] and Mails[1] rely on.
        Assert.Contains("alert('Mensagem enviada com sucesso. Obrigado!');", Site.Post("Planos.aspx", PF.Append(("fPF_CPF", "123.456.789-00")).ToArray()));
        Assert.Contains("alert('Mensagem enviada com sucesso. Obrigado!');", Site.Post("Planos.aspx", ("fPJ_Nome", "Empresa"), ("fPJ_Email", "rh@example.com"),
            ("fPJ_Telefone", "1"), ("fPJ_Celular", "9"), ("fPJ_CNPJ", "00.000.000/0001-00"), ("fPJ_Funcionarios", "40"), ("fPJ_Endereco", "Rua B"),
            ("fPJ_Dependentes", "Sim"), ("fPJ_Enviar", "Enviar")));
        List<string> Mails = Site.Mails().Skip(Antes).ToList();
        Assert.All(Mails, m => Assert.Contains("To: cadastro@planodental.example", m));
        Assert.Contains("Subject: Contratação Pessoa Física (via site)", Mails[0]);
        Assert.Contains("CPF: 123.456.789-00<br>", Mails[0]);
        Assert.Contains("Subject: Orçamento Pessoa Jurídica (via site)", Mails[1]);
        Assert.Contains("Dependentes: Sim<br>", Mails[1]);
    }

    [Fact]
    public void PlanRequestWithoutCpfOrWithBadEmail()
    {
        int Antes = Site.Mails().Count;
        // Missing CPF brings the required-fields alert, and a one-digit CPF with email "maria"
        // brings the send-error alert. Both alerts are followed by PF(this, true), and neither
        // adds a mail.
        Assert.Contains("alert('Por favor informe os campos obrigatórios (marcados com *)!'); PF(this, true);", Site.Post("Planos.aspx", PF));
        Assert.Contains("alert('Desculpe, ocorreu um erro ao tentar enviar sua mensagem. Tente novamente mais tarde. Obrigado!'); PF(this, true);",
            Site.Post("Planos.aspx", PF.Append(("fPF_CPF", "1")).Append(("fPF_Email", "maria")).ToArray()));
        Assert.Equal(Antes, Site.Mails().Count);
    }
}
