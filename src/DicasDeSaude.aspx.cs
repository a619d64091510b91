/*
 * Builds a paged carousel of at most the 80 newest tips. Every 8 tips share one li, and each page
 * gets a numbered selector link. The first link is pre-marked Selected.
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

public partial class DicasDeSaude : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadList();
    }

    public void LoadList()
    {
        try
        {
            ulDicas.InnerHtml = "<li>";
            // OrderBy then Reverse puts the newest Data first, and Take(80) caps the list at ten
            // pages of eight.
            List<Dicas> DicasList = Dicas.Select(null).OrderBy(x => x.Data).Reverse().Take(80).ToList();
            divSelectors.InnerHtml = @"<a class='Selected'>1</a>";
            for(int i=0; i<DicasList.Count; i++)
            {
                Dicas Dica = DicasList[i];

                // Fires at i = 8, 16, …: it closes the current li, opens the next one and adds a
                // selector numbered i/8+1, so i = 8 adds page 2.
                if (i > 0 && i % 8 == 0)
                {
                    ulDicas.InnerHtml += "</li><li>";
                    divSelectors.InnerHtml += @"<a>" + ((i / 8) + 1) + "</a>";
                }

                ulDicas.InnerHtml += @"<div class='Dica' onclick=""location='Dica.aspx?Id=" + Dica.IdDica.ToString() + @"';""><div><h2>" + Dica.Titulo + "</h2></div><span>" + Dica.Texto + "</span><a>+</a></div>";
            }
            // Closes the last page and appends one empty trailing li.
            ulDicas.InnerHtml += @"</li><li></li>";
        }
        catch
        {
            ALVATIA.Common.ShowAlertMessage(this.Page, @"Desculpe, ocorreu um erro ao tentar listar as nossas Dicas. Tente novamente mais tarde. Obrigado!");
        }
    }
}
