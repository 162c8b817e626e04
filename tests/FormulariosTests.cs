/*
 * Posts the registration and contact forms through Site.Enviar and checks both the alert each
 * returns and the effect behind it: rows in the Clientes table or a message in the test mail
 * folder.
 */
using Xunit;

[Collection("Site")]
public class FormulariosTests
{
    private readonly Site site;

    public FormulariosTests(Site site)
    {
        this.site = site;
    }

    /// <summary>
    /// Builds the registration form fields keyed by control ID. Only the name varies, so a second
    /// call with a new name and the same e-mail tests duplicate detection.
    /// </summary>
    private static Dictionary<string, string> Cadastro(string nome)
    {
        return new Dictionary<string, string>
        {
            ["txtNome"] = nome,
            ["txtEmail"] = "ana@exemplo.com",
            ["fddlTiposClientes"] = "2",
            ["txtTelefone"] = "81 5555-0000",
            ["txtRegistroProfissional"] = "12345",
            ["ddlCRN"] = "CRN-6",
        };
    }

    private static Dictionary<string, string> Mensagem(string assunto)
    {
        return new Dictionary<string, string>
        {
            ["txtNome"] = "Ana Souza",
            ["txtEmail"] = "ana@exemplo.com",
            ["txtAssunto"] = assunto,
            ["txtProfissao"] = "Nutricionista",
            ["txtCidadeEstado"] = "Recife/PE",
            ["ddlDestino"] = "fiscalizacao@portal.example",
            ["txtMensagem"] = "Como me registrar",
        };
    }

    [Fact]
    public async Task CadastreIncluiORecusaRepetidoESemNome()
    {
        // The option text is HTML-encoded in the page, which is why the expected string uses
        // character references.
        Assert.Contains("<option value=\"2\">T&#233;cnico em Nutri&#231;&#227;o e Diet&#233;tica</option>", await site.Ler("cadastre.aspx"));

        Assert.Equal("Informe o Nome!", await site.Enviar("cadastre.aspx", Cadastro("")));
        // sqlite3 prints nothing for an empty table, so "" shows that the rejected form inserted
        // no row.
        Assert.Equal("", site.Sql("SELECT * FROM Clientes"));

        Assert.Equal("Cadastro efetuado com sucesso!", await site.Enviar("cadastre.aspx", Cadastro("Ana Souza")));
        // sqlite3 separates columns with '|'. The row holds every submitted field, and the first
        // and last values come from columns that the form does not fill.
        Assert.Equal("1|2|Ana Souza|ana@exemplo.com|81 5555-0000|12345|CRN-6|1", site.Sql("SELECT * FROM Clientes"));

        Assert.Equal("E-mail já cadastrado!", await site.Enviar("cadastre.aspx", Cadastro("Outra Ana")));
        Assert.Equal("1", site.Sql("SELECT count(*) FROM Clientes"));
    }

    [Fact]
    public async Task FaleEnviaAMensagemOuPedeOAssunto()
    {
        // "new" is the subfolder where the mailbox handler stores delivered messages.
        string caixa = Path.Combine(site.Correio, "new");

        Assert.Equal("Informe o Assunto!", await site.Enviar("fale.aspx", Mensagem("")));
        // Passes whether the folder was never created or is empty.
        Assert.False(Directory.Exists(caixa) && Directory.GetFiles(caixa).Length > 0);

        Assert.Equal("Mensagem enviada com sucesso!", await site.Enviar("fale.aspx", Mensagem("Registro")));
        string mensagem = File.ReadAllText(Assert.Single(Directory.GetFiles(caixa)));
        Assert.Contains("To: fiscalizacao@portal.example", mensagem);
        Assert.Contains("Subject: [FALE CONOSCO] - Registro", mensagem);
        foreach (string campo in new[] { "Ana Souza", "Nutricionista", "Recife/PE", "Como me registrar" })
        {
            // Each field must appear in its own table cell of the message body.
            Assert.Contains("<td>" + campo + "</td>", mensagem);
        }
    }
}
