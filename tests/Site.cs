/*
 * Sets up a test fixture shared by every class in the "Site" collection. It copies the site into a
 * temporary folder, builds the SQLite database from the schema and test data scripts, and starts
 * the web server on a free port along with a local SMTP sink that saves mail to a folder. It then
 * waits until the site answers. Tests use Ler and Enviar for pages and forms and Sql to inspect
 * the database, and Dispose stops both processes and deletes the folder.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

[CollectionDefinition("Site")]
public class SiteCollection : ICollectionFixture<Site>
{
}

public class Site : IDisposable
{
    #region Propriedades

    /// <summary>
    /// Created once per fixture with a "portal" prefix, and the site, its database and the mail
    /// folder all live under it.
    /// </summary>
    public string Pasta { get; } = Directory.CreateTempSubdirectory("portal").FullName;
    public string Correio => Path.Combine(Pasta, "Correio");
    public HttpClient Cliente { get; }

    private readonly Process servidor;
    private readonly Process smtp;

    #endregion

    public Site()
    {
        string raiz = AppContext.BaseDirectory;
        // Walks up from the test output folder to the first folder that holds start.sh.
        while (!File.Exists(Path.Combine(raiz, "start.sh")))
        {
            raiz = Path.GetDirectoryName(raiz);
        }

        string origem = Path.Combine(raiz, "src", "_SRC", "CFNCONTEUDO.COM");
        foreach (string arquivo in Directory.GetFiles(origem, "*", SearchOption.AllDirectories))
        {
            string relativo = Path.GetRelativePath(origem, arquivo);
            // Bin and App_Data are skipped, and App_Data is recreated empty below so the database
            // is built fresh.
            if (!relativo.StartsWith("Bin") && !relativo.StartsWith("App_Data"))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Pasta, "site", relativo)));
                File.Copy(arquivo, Path.Combine(Pasta, "site", relativo));
            }
        }
        Directory.CreateDirectory(Path.Combine(Pasta, "site", "App_Data"));
        // The sqlite3 ".read" command runs each script against portal.db and creates the file if
        // needed; the schema must run before the data.
        Sql(".read " + Path.Combine(raiz, "src", "PubliteNET", "schema.sql"));
        Sql(".read " + Path.Combine(raiz, "tests", "data.sql"));

        // Binding to port 0 lets the operating system pick a free port, which is then released for
        // the server to take.
        TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
        livre.Start();
        int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
        livre.Stop();

        servidor = Process.Start("bash", new[] { Path.Combine(raiz, "start.sh"), porta.ToString(), Path.Combine(Pasta, "site") });
        // The SMTP sink listens on port 25 and stores each message under Correio in a mailbox
        // folder layout.
        smtp = Process.Start("/usr/bin/python3", new[] { "-m", "aiosmtpd", "-n", "-l", "127.0.0.1:25", "-c", "aiosmtpd.handlers.Mailbox", Correio });
        Cliente = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri("http://127.0.0.1:" + porta + "/") };

        // Polls up to 180 times, one second apart. Connection failures surface as
        // AggregateException from .Result and are ignored, and the loop ends without error if the
        // site never answers.
        for (int tentativa = 0; tentativa < 180; tentativa++)
        {
            try
            {
                if (Cliente.GetAsync("ambiente.aspx").Result.IsSuccessStatusCode)
                {
                    break;
                }
            }
            catch (AggregateException)
            {
            }
            Thread.Sleep(1000);
        }
    }

    #region Métodos

    public string Sql(string comando)
    {
        // sqlite3's default output puts one row per line with '|' between columns, and Trim drops
        // the final newline.
        Process sqlite = Process.Start(new ProcessStartInfo("sqlite3", new[] { Path.Combine(Pasta, "site", "App_Data", "portal.db"), comando }) { RedirectStandardOutput = true });
        string saida = sqlite.StandardOutput.ReadToEnd();
        sqlite.WaitForExit();
        return saida.Trim();
    }

    public Task<string> Ler(string pagina)
    {
        return Cliente.GetStringAsync(pagina);
    }

    public async Task<string> Enviar(string pagina, Dictionary<string, string> campos)
    {
        // A WebForms postback needs the hidden __VIEWSTATE and __EVENTVALIDATION values from a
        // fresh GET of the same page.
        string html = await Ler(pagina);
        foreach (string oculto in new[] { "__VIEWSTATE", "__EVENTVALIDATION" })
        {
            // The values are HTML-decoded because they come from attribute text, and the caller's
            // dictionary is changed in place.
            campos[oculto] = WebUtility.HtmlDecode(Regex.Match(html, "id=\"" + oculto + "\" value=\"([^\"]*)\"").Groups[1].Value);
        }
        // An image button click is posted as its name with .x and .y click coordinates.
        campos["ibtnEnviar.x"] = "5";
        campos["ibtnEnviar.y"] = "5";
        HttpResponseMessage resposta = await Cliente.PostAsync(pagina, new FormUrlEncodedContent(campos));
        // Returns the text passed to the page's window.alert call, or an empty string if no such
        // call appears.
        return Regex.Match(await resposta.Content.ReadAsStringAsync(), @"window\.alert\('([^']*)'\)").Groups[1].Value;
    }

    public void Dispose()
    {
        // kill sends its default termination signal to the bash process started for start.sh.
        Process.Start("kill", servidor.Id.ToString()).WaitForExit();
        servidor.WaitForExit();
        smtp.Kill();
        smtp.WaitForExit();
        Directory.Delete(Pasta, true);
    }

    #endregion
}
