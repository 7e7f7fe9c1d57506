/*
 * Presses the test form's buttons against the real system clipboard and checks what each one
 * leaves there. Click opens a MainTestClipboardLive form, presses a named button and disposes the
 * form. PutOnClipboard fills the clipboard with plain text plus any given formats. Tests run one
 * at a time because they all share the single clipboard.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ClipboardLivePlugin;
using TestClipboard;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ButtonTests
{
    /// <summary>
    /// One Arial 10pt run holding characters that need escaping, then a bold group, an italic
    /// group, a red group (colour entry 1 is red 255) and a paragraph break before "second".
    /// </summary>
    const string Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}{\colortbl;\red255\green0\blue0;}\f0\fs20 a & b <c> {\b bold} {\i italic} {\cf1 red}\par second}";

    /// <summary>
    /// Internal so that HtmlFragmentTests can reuse it.
    /// </summary>
    internal static void Click(string buttonName)
    {
        using (MainTestClipboardLive form = new MainTestClipboardLive())
        {
            // PerformClick acts only on a button that can be selected, so the form is shown first.
            form.Show();
            ((Button)form.Controls[buttonName]).PerformClick();
        }
    }

    /// <summary>
    /// Takes pairs: each even position is a format and the next position is its data. The text
    /// "plain" is always added.
    /// </summary>
    static void PutOnClipboard(params string[] formatsAndData)
    {
        DataObject dataObject = new DataObject(DataFormats.Text, "plain");
        for (int i = 0; i < formatsAndData.Length; i += 2)
            dataObject.SetData(formatsAndData[i], formatsAndData[i + 1]);
        Clipboard.SetDataObject(dataObject);
    }

    [Fact]
    public void TextButtonPutsTheTextBackAsTextAlone()
    {
        PutOnClipboard(DataFormats.Html, "<b>x</b>");
        Click("TextButton");
        Assert.Equal("plain", Clipboard.GetText());
        // TextButton must keep only the text, so the HTML that was put alongside it has to be
        // gone.
        Assert.False(Clipboard.ContainsData(DataFormats.Html));
    }

    [Fact]
    public void ButtonsLeaveTheClipboardAloneWithoutTheirFormat()
    {
        // With text alone on the clipboard, FromClipboard gives null and Html2TextButton must
        // leave the text unchanged.
        Clipboard.SetText("only text");
        Assert.Null(CLHtmlFragment.FromClipboard());
        Click("Html2TextButton");
        Assert.Equal("only text", Clipboard.GetText());

        PutOnClipboard(DataFormats.Rtf, Rtf, DataFormats.Html, "<b>x</b>");
        Click("Rtf2HtmlButton");
        Click("Rtf2TextButton");
        // After both RTF buttons have run in turn, the clipboard must still carry HTML.
        Assert.True(Clipboard.ContainsData(DataFormats.Html));
    }

    [Fact]
    public void Rtf2HtmlMarksUpTheFormatting()
    {
        PutOnClipboard(DataFormats.Rtf, Rtf);
        Click("Rtf2HtmlButton");
        string html = Clipboard.GetText();
        // Escaping happens before any markup is added, so the text's &, < and > become entities
        // while the generated tags stay intact.
        Assert.Contains("a &amp; b &lt;c&gt; ", html);
        // Mono's RTF parser gives the space after a group that group's style.
        Assert.Matches("<b>bold ?</b>", html);
        Assert.Matches("<i>italic ?</i>", html);
        // Colour entry 1 (red 255, green 0, blue 0) comes out as #FF0000 through the X2 hex
        // formatting.
        Assert.Contains("color:#FF0000\">red</span>", html);
        // \par becomes a newline in the box, which turns into <br /> after the red run.
        Assert.Matches("red</span>.*<br />.*second", html);
    }

    [Fact]
    public void Rtf2TextGivesThePlainText()
    {
        PutOnClipboard(DataFormats.Rtf, Rtf);
        Click("Rtf2TextButton");
        // The RTF groups disappear and \par turns into a single \n.
        Assert.Equal("a & b <c> bold italic red\nsecond", Clipboard.GetText());
    }

    [Fact]
    public void ImageClassSavesTheBitmapAsJpegAtNewPaths()
    {
        ImageClass imageClass = new ImageClass();
        string sPath = imageClass.GetTempJpegPath();
        // Two calls give two different paths.
        Assert.NotEqual(sPath, imageClass.GetTempJpegPath());
        using (Bitmap img = new Bitmap(12, 8))
        {
            using (Graphics graphics = Graphics.FromImage(img))
                graphics.Clear(Color.Blue);
            imageClass.saveBitmapAsJpeg(sPath, img, 100);
        }
        using (Bitmap saved = new Bitmap(sPath))
        {
            Assert.Equal(ImageFormat.Jpeg.Guid, saved.RawFormat.Guid);
            Assert.Equal(new Size(12, 8), saved.Size);
            Color pixel = saved.GetPixel(5, 4);
            Assert.True(pixel.B > 230 && pixel.R < 25 && pixel.G < 25, pixel.ToString());
        }
    }
}
