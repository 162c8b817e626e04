/*
 * Reads the site's pages over HTTP and checks their HTML against the rows loaded from the test
 * data script. The pages covered are the home highlights, content pages with and without a given
 * item, search, the RSS feed, the site map, polls, images and the environment page. The checks
 * match fragments of the markup, so changes to spacing, casing or attribute order in the pages
 * break them.
 */
using System.Net;
using System.Xml.Linq;
using Xunit;

[Collection("Site")]
public class PaginasTests
{
    private readonly Site site;

    public PaginasTests(Site site)
    {
        this.site = site;
    }

    [Fact]
    public async Task AmbienteMostraMaquinaECaminho()
    {
        string html = await site.Ler("ambiente.aspx");

        // Expects the machine name followed by a line break, and the physical path of the page
        // inside the copied site folder.
        Assert.Contains(Environment.MachineName + "<br />", html);
        Assert.Contains(Path.Combine(site.Pasta, "site", "ambiente.aspx"), html);
    }

    [Fact]
    public async Task InicioMostraOsCincoDestaques()
    {
        string html = await site.Ler("Default.aspx");

        Assert.Contains("Notícias</h6>", html);
        Assert.Contains("Nova resolução publicada</h3>", html);
        // Link casing differs between the first highlight and the rest (idMenu versus IdMenu), and
        // the assertions match each exactly.
        Assert.Contains("conteudo.aspx?idMenu=2&idConteudo=3", html);
        Assert.Contains("<span class=\"titulo\">Semana da Nutrição</span>", html);
        Assert.Contains("conteudo.aspx?IdMenu=2&idConteudo=4", html);
        Assert.Contains("<span class=\"titulo\">Quem somos</span>", html);
        Assert.Contains("conteudo.aspx?IdMenu=1&idConteudo=1", html);
        Assert.Contains("<span class=\"titulo\">Histórico</span>", html);
        Assert.Contains("conteudo.aspx?IdMenu=1&idConteudo=2", html);
        Assert.Contains("<strong>Diretoria</strong>", html);
        Assert.Contains("conteudo.aspx?IdMenu=3&idConteudo=5", html);
    }

    [Fact]
    public async Task ImagemEnviaOsBytesOuRedireciona()
    {
        // Cliente does not follow redirects, so the 302 responses below are seen as they are.
        HttpResponseMessage resposta = await site.Cliente.GetAsync("imagem.aspx?id=1");
        Assert.Equal("image/png", resposta.Content.Headers.ContentType.MediaType);
        // sqlite3 prints text, so the blob is read as hex and decoded for a byte-by-byte
        // comparison with the response body.
        Assert.Equal(Convert.FromHexString(site.Sql("SELECT hex(Imagem) FROM Imagens WHERE ID = 1")), await resposta.Content.ReadAsByteArrayAsync());

        // An unknown id and a missing id must both redirect to the placeholder image.
        foreach (string pagina in new[] { "imagem.aspx?id=99", "imagem.aspx" })
        {
            resposta = await site.Cliente.GetAsync(pagina);
            Assert.Equal(HttpStatusCode.Found, resposta.StatusCode);
            Assert.EndsWith("i/semimagem.gif", resposta.Headers.Location.ToString());
        }
    }

    [Fact]
    public async Task ConteudoMostraPrincipalNoticiaELista()
    {
        // With only IDMenu, the page shows the menu's main content.
        string html = await site.Ler("conteudo.aspx?IDMenu=1");
        Assert.Contains("<h3>Quem somos</h3><p>Conselho que orienta", html);

        html = await site.Ler("conteudo.aspx?IDMenu=2&IDConteudo=3");
        Assert.Contains("<h3>Nova resolução publicada</h3><p><b>20/11/2026</b></p>", html);
        Assert.Contains("Fonte: Agência Exemplo", html);

        html = await site.Ler("conteudo.aspx?IDMenu=1&IDConteudo=2");
        Assert.Contains("<h3>Histórico</h3><p>Fundado em 1978.</p>", html);

        html = await site.Ler("conteudo.aspx?IDMenu=2");
        // InRange(nova, 0, antiga) passes only when the newer item is found and comes before the
        // older one, as with nova 120 and antiga 480. It fails if either fragment is missing,
        // since IndexOf then returns -1.
        int nova = html.IndexOf("01/12/2026</font> - <a href=\"conteudo.aspx?IDMenu=2&IDConteudo=4\"");
        int antiga = html.IndexOf("20/11/2026</font> - <a href=\"conteudo.aspx?IDMenu=2&IDConteudo=3\"");
        Assert.InRange(nova, 0, antiga);
    }

    [Fact]
    public async Task ConteudoSemMenuOuSemConteudo()
    {
        // Without IDMenu no menu is found, while menu 5 gets the no-content message instead.
        Assert.Contains("<p>Menu não encontrado!</p>", await site.Ler("conteudo.aspx"));
        Assert.Contains("<p>Nenhum conteúdo encontrado!</p>", await site.Ler("conteudo.aspx?IDMenu=5"));
    }

    [Fact]
    public async Task BuscaPorTituloPorTextoESemResultado()
    {
        // "Semana" matches a title, and the other news item must not appear in the results.
        string html = await site.Ler("busca.aspx?q=Semana");
        Assert.Contains("01/12/2026 - <b>Notícias</b><br /><a href=\"conteudo.aspx?IDMenu=2&IDConteudo=4\"", html);
        Assert.DoesNotContain("IDConteudo=3", html);

        // "rotulagem" is not in the title, so this item is found through its body text.
        html = await site.Ler("busca.aspx?q=rotulagem");
        Assert.Contains("<a href=\"conteudo.aspx?IDMenu=2&IDConteudo=3\" alt=\"Nova resolução publicada\">", html);

        Assert.Contains("<p>Nenhum conteúdo encontrado.</p>", await site.Ler("busca.aspx?q=inexistente"));
    }

    [Fact]
    public async Task RSSListaTodosOsConteudosDoMaisNovo()
    {
        // The feed must parse as XML, with items from all menus ordered newest first.
        XDocument rss = XDocument.Parse(await site.Ler("RSS.aspx"));

        Assert.Equal(new[] { "Semana da Nutrição", "Nova resolução publicada", "Histórico", "Quem somos", "Membros da diretoria" },
            rss.Descendants("item").Select(i => i.Element("title").Value));
        // The second item's date must be in RFC 1123 form, as RSSHelper writes it.
        Assert.Equal("Fri, 20 Nov 2026 10:30:00 GMT", rss.Descendants("pubDate").ElementAt(1).Value);
    }

    [Fact]
    public async Task MapaAninhaSubmenusEUsaURL()
    {
        string html = await site.Ler("mapa.aspx");

        // A submenu is rendered as a nested list inside its parent's list item.
        Assert.Contains(">Institucional</a><ul class=\"mapa\"><li class=\"mapa\"><a href=\"conteudo.aspx?IDMenu=3\" title=\"Diretoria\" >Diretoria</a></li></ul></li>", html);
        // A menu with a URL links there in a new window instead of to a content page.
        Assert.Contains("<a href=\"http://www.portal.example/revista\" title=\"Revista\" target=\"_blank\">Revista</a>", html);
    }

    [Fact]
    public async Task EnqueteMostraVotosEOutrasEnquetes()
    {
        // With no id, the page shows the main poll and links to the other polls.
        string html = await site.Ler("enquete.aspx");
        Assert.Contains("<h3>Qual tema você quer ver no portal?</h3>", html);
        Assert.Contains("<b>Alimentação escolar</b> - 6 voto(s)<br /><table width=\"75%\"", html);
        // Percentages use a comma decimal separator, and 25,00% is 2 of the 8 votes.
        Assert.Contains("<td>25,00%</td>", html);
        Assert.Contains("Total de votos: <b>8</b>", html);
        Assert.Contains("Veja também .:</b></p>", html);
        Assert.Contains("<a href=\"enquete.aspx?id=2\">01/10/2026 - Você leu a nova resolução?</a>", html);

        html = await site.Ler("enquete.aspx?id=2");
        Assert.Contains("<h3>Você leu a nova resolução?</h3>", html);
        Assert.Contains("Total de votos: <b>4</b>", html);

        Assert.Contains("<p>Nenhuma enquete encontrada.</p>", await site.Ler("enquete.aspx?id=99"));
    }
}
