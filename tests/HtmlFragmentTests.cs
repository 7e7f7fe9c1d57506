/*
 * Before each test, sets up a local HTTP server that serves generated PNGs, plus a CF_HTML
 * clipboard entry whose fragment holds three images; each test then presses one HTML button. The
 * server answers /docs/a.png with a 3x2 picture, /docs/gone.png with 404 and any other path with a
 * 5x4 picture, so an image's size shows which URL was fetched. Dispose closes the server after
 * each test.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

public class HtmlFragmentTests : IDisposable
{
    readonly HttpListener server = new HttpListener();
    readonly string site;

    public HtmlFragmentTests()
    {
        // Port 0 lets the system choose a free port, which is read and then released so
        // HttpListener can take it.
        TcpListener freePort = new TcpListener(IPAddress.Loopback, 0);
        freePort.Start();
        site = "http://127.0.0.1:" + ((IPEndPoint)freePort.LocalEndpoint).Port + "/";
        freePort.Stop();
        server.Prefixes.Add(site);
        server.Start();
        Task.Run(() =>
        {
            while (server.IsListening)
            {
                HttpListenerContext context = server.GetContext();
                Size size = context.Request.Url.AbsolutePath == "/docs/a.png" ? new Size(3, 2) : new Size(5, 4);
                if (context.Request.Url.AbsolutePath == "/docs/gone.png")
                    context.Response.StatusCode = 404;
                else
                    using (Bitmap png = new Bitmap(size.Width, size.Height))
                        png.Save(context.Response.OutputStream, ImageFormat.Png);
                context.Response.Close();
            }
        });

        // a.png resolves to /docs/a.png, /img/b.png stays at the site root, and gone.png gets a
        // 404, so in local mode it keeps its http link.
        string fragment = "Tom &amp; Jerry <img src=\"a.png\"> <img alt=\"b\" src=\"/img/b.png\" /> <img src=\"gone.png\">";
        string header = "Version:0.9\r\nStartHTML:{0:D10}\r\nEndHTML:{1:D10}\r\nStartFragment:{2:D10}\r\nEndFragment:{3:D10}\r\nSourceURL:" + site + "docs/page.html\r\n";
        // ü and ß take two bytes each in UTF-8, so byte offsets run ahead of character offsets
        // here. This checks that FromClipboard cuts by bytes.
        string before = "<html><body>Grüße aus Köln <!--StartFragment-->";
        // D10 pads every number to ten digits, so the header is the same length with zeros as with
        // the real offsets, and StartHTML is that length.
        int startHtml = Encoding.UTF8.GetByteCount(string.Format(header, 0, 0, 0, 0));
        int startFragment = startHtml + Encoding.UTF8.GetByteCount(before);
        int endFragment = startFragment + Encoding.UTF8.GetByteCount(fragment);
        string after = "<!--EndFragment--> Ende</body></html>";
        // after is plain ASCII, so its character count equals its byte count.
        string cfHtml = string.Format(header, startHtml, endFragment + after.Length, startFragment, endFragment) + before + fragment + after;
        Clipboard.SetDataObject(new DataObject(DataFormats.Html, cfHtml));
    }

    public void Dispose()
    {
        server.Close();
    }

    [Fact]
    public void ImagesAsHttpAreAbsoluteOnTheSourceSite()
    {
        ButtonTests.Click("Html2FragmentButton");
        // Text and entities stay as they were; only the src values change.
        Assert.Equal("Tom &amp; Jerry <img src=\"" + site + "docs/a.png\"> <img alt=\"b\" src=\"" + site + "img/b.png\" /> <img src=\"" + site + "docs/gone.png\">", Clipboard.GetText());
    }

    [Fact]
    public void ImagesSavedLocallyAreJpegsOfTheServedPictures()
    {
        ButtonTests.Click("HTML2FragmentLocalButton");
        MatchCollection sources = Regex.Matches(Clipboard.GetText(), "src=\"([^\"]+)\"");
        Assert.Equal(3, sources.Count);
        // The third image got a 404, so its link stays absolute http while the first two become
        // local paths.
        Assert.Equal(site + "docs/gone.png", sources[2].Groups[1].Value);
        using (Bitmap a = new Bitmap(sources[0].Groups[1].Value))
        using (Bitmap b = new Bitmap(sources[1].Groups[1].Value))
        {
            Assert.Equal(ImageFormat.Jpeg.Guid, a.RawFormat.Guid);
            // The sizes 3x2 and 5x4 show that each local JPEG came from its own URL.
            Assert.Equal(new Size(3, 2), a.Size);
            Assert.Equal(new Size(5, 4), b.Size);
        }
    }

    [Fact]
    public void Html2TextGivesTheFragmentsTextAlone()
    {
        ButtonTests.Click("Html2TextButton");
        // Tags vanish and &amp; decodes to &. The spaces between the three images remain, leaving
        // three trailing spaces.
        Assert.Equal("Tom & Jerry   ", Clipboard.GetText());
    }
}
