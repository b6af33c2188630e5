/*
 * Treats VS2015 as installed only when IDE/VS2015 has text; a missing file, a missing element or
 * empty text all give false.
 */
namespace Syncfusion.Install.Utils
{
    public static class IDE
    {
        static string tagName = "IDE";

        public static bool IsVS2015Installed
        {
            get
            {
                if (new XMLParser().XMLParses(tagName, "VS2015") == "")
                    return false;
                else
                    return true;
            }
        }
    }
}
