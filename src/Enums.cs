/*
 * Values that the install-info readers return or take: MVC version levels, framework levels, and
 * the platforms that can be checked for install or licence.
 */
namespace Syncfusion.Install.Utils
{
    public enum MVCVersion { None, One, Two, Three }

    public enum FrameworkVersion { None, Two, ThreeFive, Four }

    public enum PlatformsName
    {
        ASP, MVC, ASPClassic, MVCClassic, JavaScript, WindowsPhone, WinRT, WPF, Windows, Silverlight,
        LightSwitchHTML, LightSwitchSilverlight, UniversalWindows, Android, Xamarin, FileFormats, PHP, ASPNETCORE
    }
}
