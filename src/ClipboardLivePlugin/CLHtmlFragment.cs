/*
 * Pulls the fragment and its source URL out of the clipboard's CF_HTML text and hands the fragment
 * back in one of three forms. FromClipboard cuts the fragment using the byte offsets in the
 * header. SpecialFragment then does one of two things. It can strip the tags and decode entities.
 * Otherwise it rewrites each img src to an absolute URL resolved against the source URL, or to the
 * path of a downloaded copy saved as a JPEG through ImageClass.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ClipboardLivePlugin
{
    /// <summary>
    /// The fragment and source URL of the clipboard's CF_HTML (DataFormats.Html).
    /// </summary>
    public class CLHtmlFragment
    {
        private string fragment;
        private string sourceUrl;

        /// <summary>
        /// Reads the CF_HTML header; its StartFragment and EndFragment offsets count bytes of the UTF-8 text.
        /// Gives null when the clipboard holds no HTML.
        /// </summary>
        public static CLHtmlFragment FromClipboard()
        {
            string cfHtml = (string)Clipboard.GetData(DataFormats.Html);
            if (cfHtml == null)
                return null;
            // The offsets count UTF-8 bytes, so the cut is made on the byte array. With a two-byte
            // ü ahead of the fragment, a character index would land one place too far.
            byte[] bytes = Encoding.UTF8.GetBytes(cfHtml);
            int startFragment = int.Parse(Regex.Match(cfHtml, @"StartFragment:(\d+)").Groups[1].Value);
            int endFragment = int.Parse(Regex.Match(cfHtml, @"EndFragment:(\d+)").Groups[1].Value);
            return new CLHtmlFragment
            {
                fragment = Encoding.UTF8.GetString(bytes, startFragment, endFragment - startFragment),
                sourceUrl = Regex.Match(cfHtml, @"SourceURL:(\S+)").Groups[1].Value
            };
        }

        public string SpecialFragment(FragmentType type)
        {
            if (type == FragmentType.TagsTripped)
                return WebUtility.HtmlDecode(Regex.Replace(fragment, "<[^>]*>", string.Empty));

            Uri baseUri;
            // baseUri stays null when sourceUrl is not an absolute URI.
            Uri.TryCreate(sourceUrl, UriKind.Absolute, out baseUri);
            return Regex.Replace(fragment, @"(<img\b[^>]*?\ssrc\s*=\s*[""']?)([^""'\s>]+)", match =>
            {
                Uri imageUri;
                if (!Uri.TryCreate(baseUri, match.Groups[2].Value, out imageUri))
                    return match.Value;
                string src = imageUri.AbsoluteUri;
                if (type == FragmentType.WithImagesAsLocalPath)
                {
                    try
                    {
                        src = SaveImageLocally(src);
                    }
                    catch (Exception)
                    {
                        // An image that can't be fetched or read as a bitmap keeps its http link.
                    }
                }
                return match.Groups[1].Value + src;
            }, RegexOptions.IgnoreCase);
        }

        private static string SaveImageLocally(string url)
        {
            // The image is downloaded whole into memory and decoded as a bitmap. Any format that
            // Bitmap can read is then written out again as a full-quality JPEG in a new temporary
            // file, and that file's path replaces the link.
            using (WebClient webClient = new WebClient())
            using (Bitmap img = new Bitmap(new MemoryStream(webClient.DownloadData(url))))
            {
                ImageClass imageClass = new ImageClass();
                string sPath = imageClass.GetTempJpegPath();
                imageClass.saveBitmapAsJpeg(sPath, img, 100);
                return sPath;
            }
        }
    }
}
