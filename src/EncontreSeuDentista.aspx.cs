/*
 * Dentist search page. On first load it builds the specialty dropdown from every dentist's
 * semicolon-separated specialties. It then presets the name, city and specialty filters from the
 * query string and runs one search. LoadList has an event-handler signature and reads the current
 * filter controls, so the same method serves both the initial load and later searches. Both search
 * buttons also get a client-side loading indicator.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.IO;
using ALVATIA;

public partial class EncontreSeuDentista : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            List<string> lista = new List<string>();
            // Collects each specialty of each dentist, trimmed. "a; b" and "b" give a, b and b,
            // and the duplicates are removed below.
            foreach (Dentistas Dentista in Dentistas.Select(null, null, null))
                foreach (string Especialidade in Dentista.Especialidade.Split(';'))
                    lista.Add(Especialidade.Trim());

            fEspecialidade.Items.Clear();
            // "Todas" carries a single space as its value, and that space is passed unchanged to
            // Dentistas.Select when chosen.
            fEspecialidade.Items.Add(new ListItem("Todas", " "));
            // The value keeps the trimmed text, so it matches what is stored and what the query
            // string carries; only the label is capitalized.
            foreach (string Especialidade in lista.Distinct().OrderBy(x => x).ToList())
                fEspecialidade.Items.Add(new ListItem(ALVATIA.Common.Capitalize(Especialidade), Especialidade));

            // A missing or unknown Cidade or Especialidade finds no item, so that filter selects none
            // and falls back to "Todas"; the others still apply.
            fNome.Text = Request.QueryString["Nome"];
            fCidade.SelectedIndex = fCidade.Items.IndexOf(fCidade.Items.FindByValue(Request.QueryString["Cidade"]));

            fEspecialidade.SelectedIndex = fEspecialidade.Items.IndexOf(fEspecialidade.Items.FindByValue(Request.QueryString["Especialidade"]));

            LoadList(fBusca1, null);
        }

        // Registered on every request. Clicking either button replaces the .Meio element's content
        // with a loading image before the postback returns.
        fBusca1.Attributes.Add("onclick", "$('.Meio').html(\"<span><img src='Images/circleloading.gif' /></span>\");");
        fBusca2.Attributes.Add("onclick", "$('.Meio').html(\"<span><img src='Images/circleloading.gif' /></span>\");");
    }

    /// <summary>
    /// Renders one card per matching dentist, ordered by Nome. The avatar uses
    /// Images/Dentistas/{IdDentista}.jpg when that file exists on disk, otherwise 0.jpg.
    /// </summary>
    public void LoadList(object sender, EventArgs e)
    {
        try
        {
            // Cleared first so the emptiness check below can tell that no dentist matched.
            divDentistas.InnerHtml = "";
            // Any exception replaces whatever HTML was built so far with an error message.
            foreach (Dentistas Dentista in Dentistas.Select(fNome.Text, fEspecialidade.SelectedValue, fCidade.SelectedValue).OrderBy(x => x.Nome).ToList())
                divDentistas.InnerHtml += @"
<div class='Dentista'>
        <div class='Avatar'>
        <img src='Images/Dentistas/" + (File.Exists(Server.MapPath("~/Images/Dentistas/" + Dentista.IdDentista.ToString() + ".jpg")) ? Dentista.IdDentista.ToString() : "0") + @".jpg'
minw='88' minh='117' />
        </div>
        <span class='NomeComplemento'>
        <h2>" + Dentista.Nome+@"</h2>
        " + Dentista.Especialidade.ReplaceAll(";", ", ")+@"
        </span>
        <div class='Contato'>
            <p><img src='Images/casa.png' />" + Dentista.Endereco + @"<br /></p>
            <p><img src='Images/tele.png' /> <b>" + Dentista.Telefone + @"</b></p>
       </div>
       <div class='Mapa'>
           <img src='Images/marcador.png' />
           <a href='" + Dentista.Mapa + @"' target='_blank'>Encontre<br />
           no mapa</a>
       </div>
    </div>
";

            // Still empty only when the query returned no rows, since each card adds markup.
            if (string.IsNullOrEmpty(divDentistas.InnerHtml))
                divDentistas.InnerHtml = "<span>Nenhum Dentista foi encontrado. Tente novamente com outros parâmetros.</span>";
        }
        catch
        {
            divDentistas.InnerHtml = "<span>Desculpe, ocorreu um erro ao tentar buscar os Dentistas. Tente novamente mais tarde. Obrigado!</span>";
        }
    }
}
