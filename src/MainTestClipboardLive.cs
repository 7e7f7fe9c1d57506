/*
 * Each button handler reads the current clipboard, converts one of its formats into another, and
 * writes the result back as plain text, replacing what was there. The handlers share no state.
 * Each starts from an empty result string and calls Clipboard.SetText only when a conversion
 * produced something, so a clipboard lacking the needed format, or yielding an empty result, is
 * left as it was. RTF goes through an HtmlRichTextBox, HTML through CLHtmlFragment.FromClipboard
 * with a FragmentType choosing the output, and bitmaps are saved as JPEG files through ImageClass.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ClipboardLivePlugin;

namespace TestClipboard
{
    public partial class MainTestClipboardLive : Form
    {
        public MainTestClipboardLive()
        {
            InitializeComponent();
        }

        private void Bitmap2LocalButton_Click(object sender, EventArgs e)
        {
            string sToClipboard = string.Empty;
            IDataObject iData = Clipboard.GetDataObject();
            if (iData.GetDataPresent(DataFormats.Bitmap))
            {
                Bitmap img = (Bitmap)iData.GetData(DataFormats.Bitmap);
                ImageClass imageClass = new ImageClass();
                string sPath = imageClass.GetTempJpegPath();

                // If a file already exists at the temp path, the handler returns at once, so
                // nothing is saved and the clipboard keeps the bitmap.
                if (File.Exists(sPath))
                    return;

                imageClass.saveBitmapAsJpeg(sPath, img, 100);
                // The clipboard receives an img tag pointing at the saved JPEG on disk, not the
                // image data itself.
                sToClipboard = @"<img src=""" + sPath + @""" />";
            }
            if (sToClipboard != string.Empty)
                Clipboard.SetText(sToClipboard);
        }




        private void Rtf2HtmlButton_Click(object sender, EventArgs e)
        {
            string sToClipboard = string.Empty;
            IDataObject iData = Clipboard.GetDataObject();

            // RTF is converted only when no HTML format is also present, so a source that offers
            // both leaves the clipboard unchanged.
            if (iData.GetDataPresent(DataFormats.Rtf) && !iData.GetDataPresent(DataFormats.Html))
            {
                string rtfText = (string)iData.GetData(DataFormats.Rtf);

                HtmlRichTextBox htmlRichTextBox = new HtmlRichTextBox();
                // Assigning the RTF to the control parses it, and the control's content is then
                // read back as HTML.
                htmlRichTextBox.Rtf = rtfText;
                sToClipboard = htmlRichTextBox.GetHTML(true, true);
            }
            if (sToClipboard != string.Empty)
                Clipboard.SetText(sToClipboard);
        }

        private void Rtf2TextButton_Click(object sender, EventArgs e)
        {
            string sToClipboard = string.Empty;
            IDataObject iData = Clipboard.GetDataObject();

            if (iData.GetDataPresent(DataFormats.Rtf) && !iData.GetDataPresent(DataFormats.Html))
            {
                string rtfText = (string)iData.GetData(DataFormats.Rtf);

                HtmlRichTextBox htmlRichTextBox = new HtmlRichTextBox();
                htmlRichTextBox.Rtf = rtfText;
                // Reading Text after loading the RTF gives the content with all formatting
                // dropped.
                sToClipboard = htmlRichTextBox.Text;
            }
            if (sToClipboard != string.Empty)
                Clipboard.SetText(sToClipboard);
        }



        private void Html2FragmentButton_Click(object sender, EventArgs e)
        {
            string sToClipboard = string.Empty;
            IDataObject iData = Clipboard.GetDataObject();
            if (iData.GetDataPresent(DataFormats.Html))
            {
                // FromClipboard reads the clipboard again on its own, so the presence check above
                // only decides whether it is called.
                var cf = CLHtmlFragment.FromClipboard();
                sToClipboard = cf.SpecialFragment(FragmentType.WithImagesAsHttp);
            }
            if (sToClipboard != string.Empty)
                Clipboard.SetText(sToClipboard);
        }

        private void HTML2FragmentLocalButton_Click(object sender, EventArgs e)
        {
            string sToClipboard = string.Empty;
            IDataObject iData = Clipboard.GetDataObject();
            if (iData.GetDataPresent(DataFormats.Html))
            {
                var cf = CLHtmlFragment.FromClipboard();
                // Unlike the Http variant, the fragment's images are referred to by local paths.
                sToClipboard = cf.SpecialFragment(FragmentType.WithImagesAsLocalPath);
            }
            if (sToClipboard != string.Empty)
                Clipboard.SetText(sToClipboard);
        }


        private void Html2TextButton_Click(object sender, EventArgs e)
        {
            string sToClipboard = string.Empty;
            IDataObject iData = Clipboard.GetDataObject();
            if (iData.GetDataPresent(DataFormats.Html))
            {
                var cf = CLHtmlFragment.FromClipboard();
                sToClipboard = cf.SpecialFragment(FragmentType.TagsTripped);
            }
            if (sToClipboard != string.Empty)
                Clipboard.SetText(sToClipboard);
        }



        private void TextButton_Click(object sender, EventArgs e)
        {
            string sToClipboard = string.Empty;

            IDataObject iData = Clipboard.GetDataObject();

            // Depending on the clipboard's current data format we can process the data differently.
            if (iData.GetDataPresent(DataFormats.Text) || iData.GetDataPresent(DataFormats.StringFormat) || iData.GetDataPresent(DataFormats.CommaSeparatedValue))
            {
                // Setting this text back replaces every other format on the clipboard, leaving
                // only the plain text.
                sToClipboard = iData.GetData(DataFormats.Text).ToString();
            }
            if (sToClipboard != string.Empty)
                Clipboard.SetText(sToClipboard);
        }
    }
}
