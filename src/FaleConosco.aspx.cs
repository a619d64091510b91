/*
 * Contact form page. Every load registers a startup call to InitFaleConosco. Enviar mails the
 * HTML-encoded fields when name, email, message and phone are all filled. In every case it ends
 * with one alert holding either the thank-you or the failure text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class FaleConosco : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "initingFaleConosco", "InitFaleConosco();", true);
    }

    public void Enviar(object sender, EventArgs e)
    {
        // Starts as the failure text, so both missing required fields and an exception while
        // sending show it.
        string Mensagem = "Desculpe, não foi possível enviar sua mensagem neste momento. Por favor tente novamente mais tarde.";

        try
        {
            if (!string.IsNullOrEmpty(fNome.Text) && !string.IsNullOrEmpty(fEmail.Text) && !string.IsNullOrEmpty(fMsg.Text) && !string.IsNullOrEmpty(fTelefone.Text))
            {
                string Body = @"
                Nome: " + HttpUtility.HtmlEncode(fNome.Text) + @"<br>
                Nº Carteirinha: " + HttpUtility.HtmlEncode(fCarteirinha.Text) + @"<br>
                Email: " + HttpUtility.HtmlEncode(fEmail.Text) + @"<br>
                Telefone: " + HttpUtility.HtmlEncode(fTelefone.Text) + @"<br>
                Mensagem: " + HttpUtility.HtmlEncode(fMsg.Text) + @"<br>
                ";
                // fCarteirinha is optional and goes into the body even when empty; the subject is
                // the chosen item's text plus " (via site)".
                ALVATIA.Common.Email.SendMail(fNome.Text, fEmail.Text, fAssunto.SelectedValue, fAssunto.SelectedItem.Text + " (via site)", Body);
                Mensagem = "Obrigado pela sua mensagem! Em breve entraremos em contato.";
                // The fields are cleared only after SendMail returns, so a failed send keeps what
                // the user typed.
                fNome.Text = "";
                fEmail.Text = "";
                fTelefone.Text = "";
                fMsg.Text = "";
                fCarteirinha.Text = "";
            }
        }
        catch { }

        // The message is built from fixed texts only, so no user input reaches this script.
        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "endingEnviar", "alert('"+Mensagem+"');", true);
    }
}
