/*
 * Points the readers at the install-info file named by the first argument and prints one line per
 * finding: Android tools, the highest MVC version and its path, browser paths, MVC6 state, the
 * current version, WPF install and licence state, target framework, minimal install and a fully
 * specified assembly name.
 */
using System;
using Syncfusion.Install.Utils;

// Prints what an install-info file says: dotnet run --project example -- PATH
class Program
{
    static void Main(string[] args)
    {
        // This must be set before anything else, because EssentialStudio keeps what it read on
        // first use and a later change would not reach CurrentVersion. With no argument, args[0]
        // throws IndexOutOfRangeException.
        XMLParser.FilePath = args[0];
        Console.WriteLine("Android Studio: " + Android.AndroidStudio + ", JDK: " + Android.JDK);
        Console.WriteLine("Highest MVC: " + ASPMVC.GetHighestVersionOfASPMVCInstalled() + " at " + ASPMVC.GetHighestVersionOfASPMVCInstalledPath());
        Console.WriteLine("Browsers: IE " + Browsers.InternetExplorer + ", Firefox " + Browsers.Firefox + ", Opera " + Browsers.Opera + ", Safari " + Browsers.Safari + ", Chrome " + Browsers.GoogleChrome);
        Console.WriteLine("MVC6 (VS2015 installed): " + ASPMVC.IsMVC6Installed);
        Console.WriteLine("Current version: " + EssentialStudio.CurrentVersion.VersionNumber + " at " + EssentialStudio.CurrentVersion.StudioPath + ", platforms " + EssentialStudio.CurrentVersion.InstallPlatform);
        Console.WriteLine("WPF installed: " + EssentialStudio.IsPlatformInstalled(PlatformsName.WPF));
        Console.WriteLine("Target framework: " + EssentialStudio.GetCurrentTargetFrameworkVersion());
        Console.WriteLine("Minimal install: " + EssentialStudio.IsMinimalInstall());
        Console.WriteLine("WPF licensed: " + EssentialStudio.IsLicensed(PlatformsName.WPF));
        Console.WriteLine("Core assembly: " + AssemblyUtils.GetFullySpecifiedAssemblyName("Syncfusion.Core", EssentialStudio.CurrentVersion.VersionNumber));
    }
}
