/*
 * Builds a throwaway copy of the site for tests and drives it over HTTP. The constructor prepares
 * the copy and its database, launches the server and waits for it to answer. Get and Post then
 * share one HttpClient, Mails reads the mail log in the scratch folder, and Dispose stops the
 * server and deletes that folder.
 */
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// Serves a scratch copy of src/, with the schema's rows and the tests' own (Data.sql), through ./start on port 8090, with mail on port 8092.
/// </summary>
public sealed class Site : IDisposable
{
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "PlanoDental-" + Guid.NewGuid().ToString("N"));
    public readonly HttpClient Http = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8090/"), Timeout = TimeSpan.FromMinutes(3) };
    readonly Process Server;

    public Site()
    {
        string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
        Run("cp", "-r", Path.Combine(Root, "src"), Folder);
        // Deletes any copied database and mail log, so the database is rebuilt from scratch and
        // Mails sees only this run's messages.
        Run("rm", "-f", Folder + "/App_Data/PlanoDental.db", Folder + "/App_Data/mail.log");
        Run("sed", "-i", "s/port=\"2525\"/port=\"8092\"/", Folder + "/Web.config");
        // Runs the schema before the test rows, so Data.sql can rely on its tables.
        Run("sqlite3", Folder + "/App_Data/PlanoDental.db", ".read " + Folder + "/App_Data/PlanoDental.sql", ".read " + Root + "/tests/Data.sql");
        ProcessStartInfo Info = new ProcessStartInfo(Path.Combine(Root, "start"), Folder);
        Info.Environment["PORT"] = "8090";
        Server = Process.Start(Info);
        // Retries once a second; until the three-minute limit, failures are swallowed, and after
        // it the exception leaves the constructor.
        for (DateTime Limite = DateTime.Now.AddMinutes(3); ; Thread.Sleep(1000))
            try { Get("Default.aspx"); break; }
            catch when (DateTime.Now < Limite) { }
    }

    static void Run(string Program, params string[] Args)
    {
        using Process P = Process.Start(Program, Args);
        P.WaitForExit();
        if (P.ExitCode != 0) throw new Exception(Program + " failed");
    }

    public string Get(string Url) => Http.GetStringAsync(Url).Result;

    /// <summary>Opens the page, then posts its form back with the hidden fields and the given controls' values.</summary>
    public string Post(string Page, params (string Control, string Value)[] Fields)
    {
        // Collects hidden inputs such as view state, matching only attributes in the order type,
        // name, id, value.
        Dictionary<string, string> Form = Regex.Matches(Get(Page), "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        // Adds the container prefix, so ("txtNome", "abc") posts as ctl00$Conteudo$txtNome=abc.
        foreach ((string Control, string Value) in Fields)
            Form["ctl00$Conteudo$" + Control] = Value;
        return Http.PostAsync(Page, new FormUrlEncodedContent(Form)).Result.Content.ReadAsStringAsync().Result;
    }

    /// <summary>The messages that aiosmtpd printed, each with its encoded subject and base64 body decoded.</summary>
    public List<string> Mails() => File.ReadAllText(Folder + "/App_Data/mail.log").Split("---------- MESSAGE FOLLOWS ----------").Skip(1).Select(Mail =>
    {
        // Splits at the first blank line into headers and the base64 body, with the end marker
        // removed first.
        string[] Parts = Mail.Replace("------------ END MESSAGE ------------", "").Split("\n\n", 2);
        // Q-encoding: "Ol=C3=A1_mundo" becomes "Ol%C3%A1 mundo", then "Olá mundo".
        return Regex.Replace(Parts[0], @"=\?utf-8\?Q\?(.*?)\?=", m => Uri.UnescapeDataString(m.Groups[1].Value.Replace('=', '%').Replace('_', ' ')))
            + "\n\n" + Encoding.UTF8.GetString(Convert.FromBase64String(Parts[1]));
    }).ToList();

    public void Dispose()
    {
        // Kills the whole process tree, so processes started by start also stop.
        Server.Kill(true);
        Directory.Delete(Folder, true);
    }
}
