/*
 * Sign-up page with two forms: PF for an individual and PJ for a company quote. Each handler
 * checks its required fields, mails an HTML-encoded summary with a fixed recipient and subject,
 * clears the inputs and shows a success alert. When required fields are missing or an exception
 * occurs, it alerts and then calls the client-side function of the same name as PF(this, true) or
 * PJ(this, true). Both handlers share the same script keys, which is fine because only one runs
 * per postback.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Planos : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    public void PF(object sender, EventArgs e)
    {
        try
        {
            // Required are Nome, Email, Celular, CPF, Mae and Endereco; Telefone, Pai and
            // Dependentes may be empty.
            if (!string.IsNullOrEmpty(fPF_Nome.Text) && !string.IsNullOrEmpty(fPF_Email.Text) && !string.IsNullOrEmpty(fPF_Celular.Text) &&
                !string.IsNullOrEmpty(fPF_CPF.Text) && !string.IsNullOrEmpty(fPF_Mae.Text) && !string.IsNullOrEmpty(fPF_Endereco.Text))
            {
                string Body = @"
Nome: " + HttpUtility.HtmlEncode(fPF_Nome.Text) + @"<br>
Celular: " + HttpUtility.HtmlEncode(fPF_Celular.Text) + @"<br>
Telefone: " + HttpUtility.HtmlEncode(fPF_Telefone.Text) + @"<br>
Email: " + HttpUtility.HtmlEncode(fPF_Email.Text) + @"<br>
CPF: " + HttpUtility.HtmlEncode(fPF_CPF.Text) + @"<br>
Mâe: " + HttpUtility.HtmlEncode(fPF_Mae.Text) + @"<br>
Pai: " + HttpUtility.HtmlEncode(fPF_Pai.Text) + @"<br>
Endereço: " + HttpUtility.HtmlEncode(fPF_Endereco.Text) + @"<br>
Dependentes: " + HttpUtility.HtmlEncode(fPF_Dependentes.Text) + @"<br>
";
                // The visitor's name and email are passed along with the fixed recipient and
                // subject.
                ALVATIA.Common.Email.SendMail(fPF_Nome.Text, fPF_Email.Text, "cadastro@planodental.example", "Contratação Pessoa Física (via site)", Body);
                // Reached only after SendMail returns; a throwing send jumps to the catch and the
                // typed values stay.
                fPF_Celular.Text = fPF_CPF.Text = fPF_Dependentes.Text = fPF_Email.Text = fPF_Endereco.Text = fPF_Mae.Text = fPF_Nome.Text = fPF_Pai.Text = fPF_Telefone.Text = "";

                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "successEnviar", "alert('Mensagem enviada com sucesso. Obrigado!');", true);
            }
            else
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "error2Enviar", "alert('Por favor informe os campos obrigatórios (marcados com *)!'); PF(this, true);", true);
        }
        catch (Exception)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "errorEnviar", "alert('Desculpe, ocorreu um erro ao tentar enviar sua mensagem. Tente novamente mais tarde. Obrigado!'); PF(this, true);", true);
        }
    }

    public void PJ(object sender, EventArgs e)
    {
        try
        {
            // Required are Nome, Email, Telefone, Celular, CNPJ, Funcionarios and Endereco;
            // Dependentes is a list selection and is not checked.
            if (!string.IsNullOrEmpty(fPJ_Nome.Text) && !string.IsNullOrEmpty(fPJ_Email.Text) && !string.IsNullOrEmpty(fPJ_Telefone.Text) &&
                !string.IsNullOrEmpty(fPJ_Celular.Text) && !string.IsNullOrEmpty(fPJ_CNPJ.Text) && !string.IsNullOrEmpty(fPJ_Funcionarios.Text) &&
                !string.IsNullOrEmpty(fPJ_Endereco.Text))
            {
                // Dependentes is read from SelectedValue, not from a text box.
                string Body = @"
Nome: " + HttpUtility.HtmlEncode(fPJ_Nome.Text) + @"<br>
Celular: " + HttpUtility.HtmlEncode(fPJ_Celular.Text) + @"<br>
Telefone: " + HttpUtility.HtmlEncode(fPJ_Telefone.Text) + @"<br>
Email: " + HttpUtility.HtmlEncode(fPJ_Email.Text) + @"<br>
CNPJ: " + HttpUtility.HtmlEncode(fPJ_CNPJ.Text) + @"<br>
Endereço: " + HttpUtility.HtmlEncode(fPJ_Endereco.Text) + @"<br>
Funcionários: " + HttpUtility.HtmlEncode(fPJ_Funcionarios.Text) + @"<br>
Dependentes: " + HttpUtility.HtmlEncode(fPJ_Dependentes.SelectedValue) + @"<br>
";
                ALVATIA.Common.Email.SendMail(fPJ_Nome.Text, fPJ_Email.Text, "cadastro@planodental.example", "Orçamento Pessoa Jurídica (via site)", Body);
                // fPJ_Dependentes is a list control, so it is not reset with the text fields.
                fPJ_Celular.Text = fPJ_CNPJ.Text = fPJ_Email.Text = fPJ_Endereco.Text = fPJ_Nome.Text = fPJ_Funcionarios.Text = fPJ_Telefone.Text = "";

                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "successEnviar", "alert('Mensagem enviada com sucesso. Obrigado!');", true);
            }
            else
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "error2Enviar", "alert('Por favor informe os campos obrigatórios (marcados com *)!'); PJ(this, true);", true);
        }
        catch (Exception)
        {
            // The catch also covers a failing SendMail, and the client call reopens the PJ flow
            // with the input kept.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "errorEnviar", "alert('Desculpe, ocorreu um erro ao tentar enviar sua mensagem. Tente novamente mais tarde. Obrigado!'); PJ(this, true);", true);
        }
    }
}
