/*
 * Home page. On every request it fills the featured-tip date, text and link from the first tip
 * Dicas.Select(null) returns. On first load it also builds the specialty dropdown the same way the
 * dentist search page does.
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
using ALVATIA;

public partial class _Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Takes index 0 as returned, with no sorting here. With no tips the indexer throws, and
        // this handler has no catch.
        Dicas Dica = Dicas.Select(null)[0];
        lbData.InnerHtml = Dica.Data.ToShortDateString();
        lbTexto.InnerHtml = Dica.Texto;
        lbLink.NavigateUrl = "Dica.aspx?Id=" + Dica.IdDica.ToString();

        // Options get trimmed, distinct, sorted values with capitalized labels. A leading "Todas"
        // item carries a single-space value.
        if (!IsPostBack)
        {
            List<string> lista = new List<string>();
            foreach (Dentistas Dentista in Dentistas.Select(null, null, null))
                foreach (string Especialidade in Dentista.Especialidade.Split(';'))
                    lista.Add(Especialidade.Trim());

            fEspecialidade.Items.Clear();
            fEspecialidade.Items.Add(new ListItem("Todas", " "));
            foreach (string Especialidade in lista.Distinct().OrderBy(x => x).ToList())
                fEspecialidade.Items.Add(new ListItem(ALVATIA.Common.Capitalize(Especialidade), Especialidade));
        }
    }
}
