/*
 * Shows one health tip, picked by the Id query value, as HTML paragraphs. If anything fails, such
 * as a missing or non-numeric Id, the visitor is sent to the tip list.
 */
using System;
using System.Web.UI;
using ALVATIA;

public partial class Dica : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            Dicas Dica = Dicas.SelectById(int.Parse(Request["Id"]));

            lbTitulo.InnerHtml = Dica.Titulo;

            // Each newline becomes a paragraph break, so "a\nb" becomes "<p>a</p><p>b</p>".
            string Texto = "<p>" + Dica.Texto + "</p>";
            while (Texto.IndexOf("\n") >= 0)
                Texto = Texto.Replace("\n", "</p><p>");

            lbTexto.InnerHtml = Texto;
        }
        catch
        {
            Response.Redirect("~/DicasDeSaude.aspx");
        }
    }
}
