/*
 * Selects which form CLHtmlFragment.SpecialFragment returns.
 */
namespace ClipboardLivePlugin
{
    public enum FragmentType
    {
        WithImagesAsHttp,
        WithImagesAsLocalPath,
        TagsTripped
    }
}
