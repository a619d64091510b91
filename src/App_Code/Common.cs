using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using Mono.Data.Sqlite;

namespace ALVATIA
{
    public static class Common
    {
        /// <summary>
        /// Runs a query on the site's database; Values[i] is the parameter @p{i}, null as NULL.
        /// </summary>
        public static DataTable Select(string Sql, params object[] Values)
        {
            using (SqliteConnection Conexao = new SqliteConnection(ConfigurationManager.ConnectionStrings["PlanoDental"].ConnectionString))
            using (SqliteCommand Comando = new SqliteCommand(Sql, Conexao))
            {
                for (int i = 0; i < Values.Length; i++)
                    Comando.Parameters.AddWithValue("@p" + i, Values[i] ?? DBNull.Value);

                DataTable Tabela = new DataTable();
                new SqliteDataAdapter(Comando).Fill(Tabela);
                return Tabela;
            }
        }

        public static string Capitalize(string Texto)
        {
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Texto.ToLower());
        }

        public static void ShowAlertMessage(Page Page, string Mensagem)
        {
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "alertMessage", "alert(" + HttpUtility.JavaScriptStringEncode(Mensagem, true) + ");", true);
        }

        public static string ReplaceAll(this string Texto, string De, string Para)
        {
            return Texto.Replace(De, Para);
        }

        public static class Email
        {
            /// <summary>
            /// Sends an HTML message from the visitor to Para through the SMTP server that Web.config names;
            /// a failure, a malformed address included, throws to the caller.
            /// </summary>
            public static void SendMail(string Nome, string Email, string Para, string Assunto, string Corpo)
            {
                using (MailMessage Mensagem = new MailMessage(new MailAddress(Email, Nome), new MailAddress(Para)))
                using (SmtpClient Smtp = new SmtpClient())
                {
                    Mensagem.Subject = Assunto;
                    Mensagem.Body = Corpo;
                    Mensagem.IsBodyHtml = true;
                    Smtp.Send(Mensagem);
                }
            }
        }
    }
}
