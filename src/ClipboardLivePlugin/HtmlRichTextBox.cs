using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace ClipboardLivePlugin
{
    public class HtmlRichTextBox : RichTextBox
    {
        /// <summary>
        /// The box's content as HTML: escaped text, line breaks as &lt;br /&gt;, and each run of the same
        /// font and colour in a span of its face, size and colour, with &lt;b&gt;, &lt;i&gt; and &lt;u&gt; inside.
        /// </summary>
        /// <param name="wrapInHtmlPage">Put the content in &lt;html&gt;&lt;body&gt;; false gives the bare content.</param>
        /// <param name="keepFormatting">Mark up the runs; false gives only the escaped text with its breaks.</param>
        public string GetHTML(bool wrapInHtmlPage, bool keepFormatting)
        {
            string text = Text;
            StringBuilder html = new StringBuilder();
            int start = 0;
            while (start < text.Length)
            {
                // Font and colour can only be read through the selection, so this moves the box's
                // selection and leaves it on the last character examined.
                Select(start, 1);
                Font font = SelectionFont;
                Color color = SelectionColor;
                // Without formatting, one run covers the whole text and the loop below never runs.
                int end = keepFormatting ? start + 1 : text.Length;
                for (; end < text.Length; end++)
                {
                    Select(end, 1);
                    // Colours are compared by ARGB because Color.Equals also compares names, so a
                    // named red and the same ARGB red would split a run.
                    if (!SelectionFont.Equals(font) || SelectionColor.ToArgb() != color.ToArgb())
                        break;
                }

                // "&" is replaced first so the entities added after it are not escaped again.
                string run = text.Substring(start, end - start).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\n", "<br />");
                if (keepFormatting)
                {
                    if (font.Underline) run = "<u>" + run + "</u>";
                    if (font.Italic) run = "<i>" + run + "</i>";
                    // Bold ends up outermost and underline innermost.
                    if (font.Bold) run = "<b>" + run + "</b>";
                    // The invariant culture keeps a point in sizes such as 10.5pt.
                    run = string.Format(CultureInfo.InvariantCulture, "<span style=\"font-family:{0};font-size:{1}pt;color:#{2:X2}{3:X2}{4:X2}\">{5}</span>",
                        font.Name, font.SizeInPoints, color.R, color.G, color.B, run);
                }
                html.Append(run);
                start = end;
            }
            return wrapInHtmlPage ? "<html><body>" + html + "</body></html>" : html.ToString();
        }
    }
}
