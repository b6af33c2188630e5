/*
 * Each test writes XML to a new temp file through Use, which points the shared static
 * XMLParser.FilePath at it, and then checks what the reading classes return. InstallInfoTests also
 * cover the assembly-name helpers, which need no file. EssentialStudioTests set their file in the
 * constructor, which xUnit runs before each test.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Syncfusion.Install.Utils;
using Xunit;

// XMLParser.FilePath is shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InstallInfoLibrary.Tests
{
    public class InstallInfoTests
    {
        /// <summary>
        /// GetTempFileName gives each call a new empty file. FilePath is switched only after the
        /// content is written, so no read sees the empty file.
        /// </summary>
        internal static void Use(string xml)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, xml);
            XMLParser.FilePath = path;
        }

        [Fact]
        public void AndroidToolsAreReadFromTheFile()
        {
            // The empty JDK element is expected to read as not installed, just as a missing one
            // would.
            Use("<InstallInfo><AndroidStudio><AndroidStudio>C:\\Android</AndroidStudio><JDK></JDK></AndroidStudio></InstallInfo>");
            Assert.Equal("C:\\Android", Android.AndroidStudio);
            Assert.True(Android.IsAndroidStudioInstalled);
            Assert.False(Android.IsJDKInstalled);
        }

        [Fact]
        public void MissingOrBrokenFileGivesEmptyText()
        {
            // A GUID name in the temp folder names no existing file, so Load throws,
            // GetXmlFileDocument returns null and XMLParses gives "" instead of an exception.
            XMLParser.FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            Assert.Equal("", new XMLParser().XMLParses("AndroidStudio", "JDK"));
            // Unclosed elements make parsing fail, which takes the same null path and yields "".
            Use("<InstallInfo><AndroidStudio>");
            Assert.Equal("", Android.AndroidStudio);
        }

        [Fact]
        public void HighestAndMinimumMVCVersionsAndPaths()
        {
            // MVC2 is present but empty, so it is skipped: the highest is Three and the minimum is
            // One, each paired with its own path.
            Use("<InstallInfo><ASPMVC><MVC1>C:\\MVC1</MVC1><MVC2></MVC2><MVC3>C:\\MVC3</MVC3></ASPMVC></InstallInfo>");
            Assert.Equal(MVCVersion.Three, ASPMVC.GetHighestVersionOfASPMVCInstalled());
            Assert.Equal(MVCVersion.One, ASPMVC.GetMinimumVersionOfASPMVCInstalled());
            Assert.Equal("C:\\MVC3", ASPMVC.GetHighestVersionOfASPMVCInstalledPath());
            Assert.Equal("C:\\MVC1", ASPMVC.GetMinimumVersionOfASPMVCInstalledPath());
            Assert.True(ASPMVC.IsMVCInstalled);
        }

        [Fact]
        public void NoMVCAndMVC6FollowsVS2015()
        {
            // With MVC1 alone and VS2015 empty, both MVC6 and IsMVCInstalled are expected to be
            // false, unlike the MVC1 to MVC3 case above.
            Use("<InstallInfo><ASPMVC><MVC1>C:\\MVC1</MVC1></ASPMVC><IDE><VS2015></VS2015></IDE></InstallInfo>");
            Assert.False(ASPMVC.IsMVC6Installed);
            Assert.False(ASPMVC.IsMVCInstalled);
            // With no ASPMVC element the version and path read as None and "", yet a VS2015 path
            // makes both MVC6 and IsMVCInstalled true.
            Use("<InstallInfo><IDE><VS2015>C:\\VS2015</VS2015></IDE></InstallInfo>");
            Assert.Equal(MVCVersion.None, ASPMVC.GetHighestVersionOfASPMVCInstalled());
            Assert.Equal("", ASPMVC.GetMinimumVersionOfASPMVCInstalledPath());
            Assert.True(ASPMVC.IsMVC6Installed);
            Assert.True(ASPMVC.IsMVCInstalled);
        }

        [Fact]
        public void BrowserPaths()
        {
            // Only Chrome is listed, so Firefox, which has no element, reads as "" and not
            // installed.
            Use("<InstallInfo><Browsers><Chrome>C:\\Chrome</Chrome></Browsers></InstallInfo>");
            Assert.Equal("C:\\Chrome", Browsers.GoogleChrome);
            Assert.True(Browsers.IsGoogleChromeInsatlled);
            Assert.Equal("", Browsers.Firefox);
            Assert.False(Browsers.IsFirefoxInsatlled);
        }

        [Fact]
        public void FullySpecifiedAssemblyNames()
        {
            // In the expected strings, Syncfusion.Core carries a different token from the other
            // names, a name ending in .Resources gets Culture=en-US, and the Gecko renderer base
            // gets x86 while the rest get MSIL.
            Assert.Equal("Syncfusion.Core,Version=1.0.0.0,Culture=neutral,PublicKeyToken=632609b4d040f6b4,Custom=null,processorArchitecture=MSIL",
                AssemblyUtils.GetFullySpecifiedAssemblyName("Syncfusion.Core", "1.0.0.0", true));
            Assert.Equal("Grid.Resources,Version=1.0.0.0,Culture=en-US,PublicKeyToken=3d67ed1f87d44c89,Custom=null,processorArchitecture=MSIL",
                AssemblyUtils.GetFullySpecifiedAssemblyName("Grid.Resources", "1.0.0.0", true));
            Assert.Equal("Syncfusion.GeckoHTMLRenderer.Base,Version=1.0.0.0,Culture=neutral,PublicKeyToken=3d67ed1f87d44c89,Custom=null,processorArchitecture=x86",
                AssemblyUtils.GetFullySpecifiedAssemblyName("Syncfusion.GeckoHTMLRenderer.Base", "1.0.0.0"));
            Assert.Equal("Grid,Version=1.0.0.0,Culture=neutral,PublicKeyToken=3d67ed1f87d44c89,Custom=null,processorArchitecture=MSIL",
                AssemblyUtils.GetFullySpecifiedAssemblyName("Grid", "1.0.0.0"));
        }

        [Fact]
        public void AssemblyNameAndFrameworkVersion()
        {
            // Only the trailing .dll is removed; the inner dot stays.
            Assert.Equal("Grid.Base", AssemblyUtils.GetAssemblyNameWithoutExtension("Grid.Base.dll"));
            // The minor part is joined with the framework string and a zero: minor 1 with 40 gives
            // 1400, and minor 2 with 35 gives 2350. The other parts pass through unchanged.
            Assert.Equal("13.1400.0.30", AssemblyUtils.FrameworkAssemblyVersion("40", "13.1.0.30"));
            Assert.Equal("9.2350.0.1", AssemblyUtils.FrameworkAssemblyVersion("35", "9.2.0.1"));
        }
    }

    public class EssentialStudioTests
    {
        // EssentialStudio reads the file once, in its static constructor: every test points at
        // this file before it touches the class.
        public EssentialStudioTests()
        {
            InstallInfoTests.Use("<InstallInfo><MinimalInstall>True</MinimalInstall><EssentialStudios>" +
                "<EssentialStudio1 Version=\"1.0.0.0\"><InstalledPath>C:\\Studio1</InstalledPath><SamplePath>C:\\Samples1</SamplePath>" +
                "<Keys><Key>K1</Key><Key>K2</Key></Keys><InstalledPlatforms>Windows,WPF</InstalledPlatforms></EssentialStudio1>" +
                "<EssentialStudio2 Version=\"2.0.0.0\"><InstalledPath>C:\\Studio2</InstalledPath><SamplePath>C:\\Samples2</SamplePath>" +
                "<Keys><Key>K3</Key></Keys><InstalledPlatforms>PHP</InstalledPlatforms></EssentialStudio2>" +
                "</EssentialStudios></InstallInfo>");
        }

        [Fact]
        public void CurrentVersionIsTheEntryOfTheAssemblyVersion()
        {
            Assert.Equal("1.0.0.0", EssentialStudio.CurrentVersion.VersionNumber);
            Assert.Equal("C:\\Studio1", EssentialStudio.CurrentVersion.StudioPath);
            Assert.Equal("C:\\Samples1", EssentialStudio.CurrentVersion.SamplesPath);
            Assert.Equal("Windows,WPF", EssentialStudio.CurrentVersion.InstallPlatform);
            Assert.Equal(new[] { "1.0.0.0", "2.0.0.0" }, EssentialStudio.Versions.ConvertAll(v => v.VersionNumber));
            Assert.Equal("C:\\Studio2", EssentialStudio.Versions[1].StudioPath);
        }

        [Fact]
        public void EachVersionHoldsItsOwnKeys()
        {
            // Key has more slots than keys, with null after the last one. Each version keeps only
            // its own keys, so K3 never shows up in the first.
            Assert.Equal(new[] { "K1", "K2", null }, EssentialStudio.CurrentVersion.Key.Take(3));
            Assert.Equal(new[] { "K1", "K2", null }, EssentialStudio.Versions[0].Key.Take(3));
            Assert.Equal(new[] { "K3", null }, EssentialStudio.Versions[1].Key.Take(2));
        }

        [Fact]
        public void MinimalInstall()
        {
            // True reads as a minimal install and no does not. The second call sees the new file,
            // so this check rereads the file each time.
            Assert.True(EssentialStudio.IsMinimalInstall());
            InstallInfoTests.Use("<InstallInfo><MinimalInstall>no</MinimalInstall></InstallInfo>");
            Assert.False(EssentialStudio.IsMinimalInstall());
        }

        [Fact]
        public void CurrentTargetFrameworkVersion()
        {
            // With no CurrentTargetFrameworkVersion element the result is None; 4.5.1 maps to
            // Four, 3.5 to ThreeFive and 4.8 to Two.
            Assert.Equal(FrameworkVersion.None, EssentialStudio.GetCurrentTargetFrameworkVersion());
            InstallInfoTests.Use("<InstallInfo><CurrentTargetFrameworkVersion>4.5.1</CurrentTargetFrameworkVersion></InstallInfo>");
            Assert.Equal(FrameworkVersion.Four, EssentialStudio.GetCurrentTargetFrameworkVersion());
            InstallInfoTests.Use("<InstallInfo><CurrentTargetFrameworkVersion>3.5</CurrentTargetFrameworkVersion></InstallInfo>");
            Assert.Equal(FrameworkVersion.ThreeFive, EssentialStudio.GetCurrentTargetFrameworkVersion());
            InstallInfoTests.Use("<InstallInfo><CurrentTargetFrameworkVersion>4.8</CurrentTargetFrameworkVersion></InstallInfo>");
            Assert.Equal(FrameworkVersion.Two, EssentialStudio.GetCurrentTargetFrameworkVersion());
        }

        [Fact]
        public void PlatformInstalledForTheCurrentVersion()
        {
            Assert.True(EssentialStudio.IsPlatformInstalled(PlatformsName.WPF));
            Assert.False(EssentialStudio.IsPlatformInstalled(PlatformsName.PHP));
            // With the file gone the cached CurrentVersion still lists WPF, yet the answer is
            // false, so this check also reads the file.
            XMLParser.FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            Assert.False(EssentialStudio.IsPlatformInstalled(PlatformsName.WPF));
        }

        [Fact]
        public void StandInLicensingRefusesPlainAndPrefixedKeys()
        {
            Assert.False(EssentialStudio.IsLicensed(PlatformsName.Windows));
            string[] keys = EssentialStudio.CurrentVersion.Key;
            // A key made of MX followed by Base64 text is also refused. The original array is put
            // back afterwards because CurrentVersion is shared static state.
            EssentialStudio.CurrentVersion.Key = new[] { "MX" + Convert.ToBase64String(Encoding.ASCII.GetBytes("K1")), null };
            Assert.False(EssentialStudio.IsLicensed(PlatformsName.FileFormats));
            EssentialStudio.CurrentVersion.Key = keys;
        }
    }
}
