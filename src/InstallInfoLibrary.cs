/*
 * Reads installation details through XMLParser and exposes them as static properties and helper
 * methods. Android, ASPMVC and Browsers each fix a section tag and turn every entry into a path
 * string plus an installed flag that is true when the text is not empty. AssemblyUtils only builds
 * strong-name strings and versioned assembly numbers, without reading anything. EssentialStudio's
 * static constructor reads the document once into Versions and CurrentVersion, and IsLicensed
 * later decodes CurrentVersion's keys. IsPlatformInstalled, IsMinimalInstall and
 * GetCurrentTargetFrameworkVersion read the document again on each call and write to the class's
 * shared static fields.
 */
using System;
using System.Xml;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using Syncfusion.Core.Licensing;

namespace Syncfusion.Install.Utils
{
    /// <summary>
    /// Reads the AndroidStudio section; every property read builds a new XMLParser, and this class
    /// keeps no result between calls.
    /// </summary>
    public static class Android
    {
        /// <summary>
        /// Section name passed as the first argument of each lookup; the second argument picks the
        /// entry inside it.
        /// </summary>
        static string tagName = "AndroidStudio";
        public static string AndroidStudio
        {
            get
            {
                // Returns the entry's text as given, which is the path the flag below tests for
                // emptiness.
                return new XMLParser().XMLParses(tagName, "AndroidStudio");
            }
        }

        public static string JDK
        {
            get
            {
                return new XMLParser().XMLParses(tagName, "JDK");
            }
        }

        public static bool IsAndroidStudioInstalled
        {
            get 
            {
                // True for any returned text other than the empty string, so an entry holding only
                // whitespace still counts as installed.
                if (new XMLParser().XMLParses(tagName, "AndroidStudio") == "")
                    return false;
                else
                    return true;
            }
        }

        public static bool IsJDKInstalled
        {
            get
            {
                // Same test as IsAndroidStudioInstalled, applied to the JDK entry.
                if (new XMLParser().XMLParses(tagName, "JDK") == "")
                    return false;
                else
                    return true;
            }
        }
    }
    /// <summary>
    /// Reads the ASPMVC section; the path properties return each entry's raw text, and the Is
    /// properties treat a non-empty entry as installed.
    /// </summary>
    public static class ASPMVC
    {
        /// <summary>
        /// Section name shared by every lookup in this class.
        /// </summary>
        static string tagName = "ASPMVC";

        ///<summary>
        ///Finds the highest version of ASP.NET MVC which is installed 
        ///</summary>
        ///<remarks>if only MVC1 is installed MVCVersion.One is returned
        ///        if MVC2 is installed then even though MVC1 is installed MVCVersion.Two is returned</remarks>
        public static MVCVersion GetHighestVersionOfASPMVCInstalled()
        {
            // Checks from newest to oldest and stops at the first hit. For example, with MVC1 and
            // MVC2 entries present and MVC3 empty, IsMVC3Installed is false and IsMVC2Installed is
            // true, so Two is returned. Only the MVC1, MVC2 and MVC3 entries are consulted here.
            if (IsMVC3Installed)
                return MVCVersion.Three;
            else if (IsMVC2Installed)
                return MVCVersion.Two;
            else if (IsMVC1Installed)
                return MVCVersion.One;
            else
                return MVCVersion.None;
        }

        ///<summary>
        ///Finds the minimum version of ASP.NET MVC which is installed 
        ///</summary>
        ///<remarks>if only MVC1 is installed MVCVersion.One is returned
        ///        if MVC2 is installed then even though MVC2 is installed MVCVersion.One i.e. MVC1 will be returned</remarks> 
        public static MVCVersion GetMinimumVersionOfASPMVCInstalled()
        {
            // Same three checks in ascending order. With MVC1 and MVC2 entries present this
            // returns One; with only MVC3 present it falls through to Three.
            if (IsMVC1Installed)
                return MVCVersion.One;
            else if (IsMVC2Installed)
                return MVCVersion.Two;
            else if (IsMVC3Installed)
                return MVCVersion.Three;
            else
                return MVCVersion.None;
        }

        ///<summary>
        /// Finds the highest version of ASP.NET MVC which is installed and returns the installed path
        /// </summary>
        ///<remarks>
        /// returns path of highest version of MVC installed
        /// if only MVC1 is installed MVC1 path is returned
        /// if MVC2 is installed then even though MVC1 is installed MVC2 is path is returned         
        /// </remarks>
        public static string GetHighestVersionOfASPMVCInstalledPath()
        {
            // Maps the version picked above to its entry text; when no entry is present the
            // version is None and the result is the empty string.
            return GetASPMVCPath(GetHighestVersionOfASPMVCInstalled());
        }

        ///<summary>
        /// Finds the minimum version of ASP.NET MVC which is installed and returns the installed path
        /// </summary>
        ///<remarks>
        /// returns path of minimum version of MVC installed
        /// if only MVC1 is installed MVC1 path is returned
        /// if MVC2 is installed then even though MVC2 is installed MVC1 is path is returned 
        /// </remarks>      
        public static string GetMinimumVersionOfASPMVCInstalledPath()
        {
            // Same as the highest-version path, but it maps the version chosen by
            // GetMinimumVersionOfASPMVCInstalled.
            return GetASPMVCPath(GetMinimumVersionOfASPMVCInstalled());
        }

        ///<summary>
        /// Returns ASP.NET MVC installed path
        /// </summary>
        public static string GetASPMVCPath(MVCVersion version)
        {
            // MVCVersion.None, and any enum value without a case here, falls to the default branch
            // and yields string.Empty.
            switch (version)
            {
                case MVCVersion.Three:
                    return MVC3;
                case MVCVersion.Two:                    
                    return MVC2;
                case MVCVersion.One:                    
                    return MVC1;                    
                default:
                    return string.Empty;
            }
        }

        #region GetVersions
        /// <summary>
        /// Raw text of the MVC1 entry; IsMVC1Installed reads the same entry.
        /// </summary>
        public static string MVC1
        {
            get
            {
                return new XMLParser().XMLParses(tagName, "MVC1");
            }
        }

        public static string MVC2
        {
            get
            {
                return new XMLParser().XMLParses(tagName, "MVC2");
            }
        }

        /// <summary>
        /// The VS2008 and VS2010 variants are separate entries; the highest and minimum helpers
        /// never look at them.
        /// </summary>
        public static string MVC2VS2008
        {
            get
            {
                return new XMLParser().XMLParses(tagName, "MVC2VS2008");
            }
        }

        public static string MVC2VS2010
        {
            get
            {
                return new XMLParser().XMLParses(tagName, "MVC2VS2010");
            }
        }

        public static string MVC3
        {
            get
            {
                return new XMLParser().XMLParses(tagName, "MVC3");
            }
        }

        public static string MVC3VS2010
        {
            get
            {
                return new XMLParser().XMLParses(tagName, "MVC3VS2010");
            }
        }
        #endregion
        #region IsInstalled

        public static bool IsMVC1Installed
        {
            get 
            {
                // Same emptiness test used by every Is property in this class; only the entry name
                // changes.
                if (new XMLParser().XMLParses(tagName, "MVC1") == "")
                    return false;
                else
                    return true;
            }
        }

        public static bool IsMVC2Installed
        {
            get 
            {
                if (new XMLParser().XMLParses(tagName, "MVC2") == "")
                    return false;
                else
                    return true;
            }
        }

        public static bool IsMVC2VS2008Installed
        {
            get
            {
                if (new XMLParser().XMLParses(tagName, "MVC2VS2008") == "")
                    return false;
                else
                    return true;
            }
        }

        public static bool IsMVC2VS2010Installed
        {
            get 
            {
                if (new XMLParser().XMLParses(tagName, "MVC2VS2010") == "")
                    return false;
                else
                    return true;
            }
        }

        public static bool IsMVC3Installed
        {
            get
            {
                if (new XMLParser().XMLParses(tagName, "MVC3") == "")
                    return false;
                else
                    return true;
            }
        }

        public static bool IsMVC4Installed
        {
            get
            {
                if (new XMLParser().XMLParses(tagName, "MVC4") == "")
                    return false;
                else
                    return true;
            }
        }

        public static bool IsMVC5Installed
        {
            get
            {
                if (new XMLParser().XMLParses(tagName, "MVC5") == "")
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Does not read the ASPMVC section at all; the result is whatever IDE.IsVS2015Installed
        /// reports.
        /// </summary>
        public static bool IsMVC6Installed
        {
            get
            {
                if (IDE.IsVS2015Installed)
                    return true;
                else
                    return false;
            }
        }

        public static bool IsMVC3VS2010Installed
        {
            get 
            {
                if (new XMLParser().XMLParses(tagName, "MVC3VS2010") == "")
                    return false;
                else
                    return true;
            }
        }

        ///<summary>
        /// Property to check is any version of MVC is installed 
        /// </summary>
        /// <remarks>This property returns true if at least one version of MVC is installed</remarks>
        public static bool IsMVCInstalled
        {
            get
            {
                // Evaluates MVC2, MVC3, MVC4, MVC5 and then MVC6 left to right and stops at the
                // first true. The last check goes through the IDE lookup rather than an entry.
                if (IsMVC2Installed || IsMVC3Installed || IsMVC4Installed || IsMVC5Installed || IsMVC6Installed)
                    return true;
                else
                    return false;
            }
        }
        #endregion
    }

    /// <summary>
    /// String helpers for assembly names and version numbers; nothing here reads the installation
    /// data.
    /// </summary>
    public class AssemblyUtils
    {
        /// <summary>
        /// Token inserted into every strong name built below except the one for the core assembly
        /// name.
        /// </summary>
        public static string SyncfusionPublicKeyToken { get { return ("3d67ed1f87d44c89"); } }
        /// <summary>
        /// Token used only when the assembly name is syncfusion.core, compared case-insensitively.
        /// </summary>
        public static string SyncfusionCorePublicKeyToken { get { return ("632609b4d040f6b4"); } }

        public static string GetFullySpecifiedAssemblyName(string assemblyName, string version, bool isResources)
        {
            string assemblyFullName = string.Empty;
            // Branch order matters: the core-name check comes before isResources, so a resources
            // request for that name still gets Culture=neutral and the core token. For name A and
            // version 13.1400.0.21, the default branch yields
            // "A,Version=13.1400.0.21,Culture=neutral,PublicKeyToken=<token>,Custom=null,processorArchitecture=MSIL".
            if (assemblyName.ToLower().Equals("syncfusion.core"))
            {
                assemblyFullName = string.Format("{0},Version={1},Culture=neutral,PublicKeyToken={2},Custom=null,processorArchitecture=MSIL", assemblyName, version, AssemblyUtils.SyncfusionCorePublicKeyToken);
            }
            else if (isResources)
            {
                // Resource assemblies get the fixed culture en-US. Format index {3} is placed
                // before {2}, so the culture argument comes last in the argument list.
                assemblyFullName = string.Format("{0},Version={1},Culture={3},PublicKeyToken={2},Custom=null,processorArchitecture=MSIL", assemblyName, version, AssemblyUtils.SyncfusionPublicKeyToken, "en-US");
            }
            else if (assemblyName.ToLower().Equals("syncfusion.geckohtmlrenderer.base"))
            {
                // Only this name gets processorArchitecture=x86; every other branch uses MSIL.
                assemblyFullName = string.Format("{0},Version={1},Culture=neutral,PublicKeyToken={2},Custom=null,processorArchitecture=x86", assemblyName, version, AssemblyUtils.SyncfusionPublicKeyToken);
            }
            else
            {
                assemblyFullName = string.Format("{0},Version={1},Culture=neutral,PublicKeyToken={2},Custom=null,processorArchitecture=MSIL", assemblyName, version, AssemblyUtils.SyncfusionPublicKeyToken);
            }
            return assemblyFullName;
        }

        public static string GetFullySpecifiedAssemblyName(string assemblyName, string version)
        {
            // Convenience overload that always builds a non-resource name.
            return GetFullySpecifiedAssemblyName(assemblyName, version, false);
        }

        public static string GetAssemblyNameWithoutExtension(string assemblyName)
        {
            // Removes the first ".dll" found, so "A.B.dll" becomes "A.B". The search is
            // case-sensitive, and a name without ".dll" makes IndexOf return -1, which causes
            // Remove to throw ArgumentOutOfRangeException.
            return assemblyName.Remove(assemblyName.IndexOf(".dll"), 4);
        }

        public static string FrameworkAssemblyVersion(string frameworkVersion, string studioVersion)
        {
            string assemblyExtension = string.Empty;
            if (frameworkVersion.Equals("20"))
                assemblyExtension = "200";
            else if (frameworkVersion.Equals("35"))
                assemblyExtension = "350";
            else if (frameworkVersion.Equals("40"))
                assemblyExtension = "400";
            else if (frameworkVersion.Equals("45"))
                assemblyExtension = "450";
            else if (frameworkVersion.Equals("451"))
                assemblyExtension = "451";
            else if (frameworkVersion.Equals("46"))
                assemblyExtension = "460";
            if (studioVersion[2] == '.')
                return studioVersion.Substring(0, 4) + assemblyExtension + studioVersion.Substring(4);
            else
                return studioVersion.Substring(0, 3) + assemblyExtension + studioVersion.Substring(3);
        }
    }

    /// <summary>
    /// Reads the Browsers section. Property names and entry names differ for two browsers:
    /// InternetExplorer reads "IE" and GoogleChrome reads "Chrome".
    /// </summary>
    public static class Browsers
    {
        static string tagName = "Browsers";
        public static string InternetExplorer
        {
            //To get the IE version path
            get
            {
                return new XMLParser().XMLParses(tagName, "IE");
            }
        }

        public static string Firefox
        {
            //To get the firefox version path
            get
            {
                return new XMLParser().XMLParses(tagName, "Firefox");
            }
        }
        public static string Opera
        {
            //To get the opera version path
            get
            {
                return new XMLParser().XMLParses(tagName, "Opera");
            }
        }
        public static string Safari
        {
            //To get the safari version path
            get
            {
                return new XMLParser().XMLParses(tagName, "Safari");
            }
        }
        public static string GoogleChrome
        {
            //To get the chrome version path
            get
            {
                return new XMLParser().XMLParses(tagName, "Chrome");
            }
        }


        public static bool IsInternetExplorerInsatlled
        {

            get
            {
                // Installed means the IE entry returned non-empty text; the other Insatlled
                // properties apply the same test to their own entries.
                if (new XMLParser().XMLParses(tagName, "IE") == "")
                    return false;
                else
                    return true;

            }
        }

        public static bool IsFirefoxInsatlled
        {

            get
            {
                if (new XMLParser().XMLParses(tagName, "Firefox") == "")
                    return false;
                else
                    return true;

            }
        }

        public static bool IsOperaInsatlled
        {

            get
            {
                if (new XMLParser().XMLParses(tagName, "Opera") == "")
                    return false;
                else
                    return true;

            }
        }


        public static bool IsSafariInsatlled
        {

            get
            {
                if (new XMLParser().XMLParses(tagName, "Safari") == "")
                    return false;
                else
                    return true;

            }
        }


        public static bool IsGoogleChromeInsatlled
        {

            get
            {
                if (new XMLParser().XMLParses(tagName, "Chrome") == "")
                    return false;
                else
                    return true;

            }
        }
    }

    /// <summary>
    /// Holds the version data read once by the static constructor, plus lookups that query the
    /// document again on each call. The class's static fields are shared scratch state for all of
    /// these methods.
    /// </summary>
    public static class EssentialStudio
    {
        #region Member Variables
        /// <summary>
        /// The executing assembly's version as text; parsed entries match only when their Version
        /// attribute equals this string exactly.
        /// </summary>
        private static string currentVersion = null;
        /// <summary>
        /// Parsing scratch fields; after each pass they keep the values of the last entry
        /// processed, and GetCurrentVersion starts from them.
        /// </summary>
        private static string versionInstalled = null;
        private static string installPaths = null;
        private static string samplePaths = null;
        private static string installPlatforms = null;
        /// <summary>
        /// Capacity of 1000 key slots per version. GetAllVersions and GetCurrentVersion replace
        /// this array with a new one of the same length, and IsLicensed walks up to 1000 indexes of
        /// it.
        /// </summary>
        private static string[] key = new string[1000];
        /// <summary>
        /// Result of the most recent IsLicensed call, which also returns it.
        /// </summary>
        private static bool licenseKey = false;

        /// <summary>
        /// Both public fields are set once in the static constructor and then read by IsLicensed
        /// and by callers.
        /// </summary>
        public static Version CurrentVersion = null;
        public static List<Version> Versions = null;

        /// <summary>
        /// Matched with StartsWith against child element names, so any element whose name begins
        /// with EssentialStudio counts. IsMinimalInstall and GetCurrentTargetFrameworkVersion
        /// assign other values to this shared field.
        /// </summary>
        private static string tagName = "EssentialStudio";
        private static string attribName = "Version";
        #endregion

        #region Constructors
        /// <summary>
        /// The order matters here. GetCurrentVersion falls back on the static fields that
        /// GetAllVersions left behind.
        /// </summary>
        static EssentialStudio()
        {
            // Four-part version text such as "13.1400.0.21", compared as a string against each
            // entry's Version attribute.
            currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Versions = GetAllVersions();
            CurrentVersion = GetCurrentVersion();
        }
        #endregion

        #region PublicIsMethods

        /// <summary>
        /// Gets whether the current version of installed Essential Studio is Minimal.
        /// </summary>
        /// <returns>Returns false if it was not minimal, true if it was minimal.</returns>
        public static bool IsMinimalInstall()
        {
            // Reassigns the shared tagName field. The static constructor has already finished by
            // the time any public method runs.
            tagName = "MinimalInstall";
            string minimalInstall = new XMLParser().XMLParses(tagName, "");

            // Case-insensitive match on "true"; any other text returns false.
            if (minimalInstall.ToLower().Equals("true"))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Check whether specific Platform is Installed or not.
        /// </summary>
        /// <param name="platform">Platforms name</param>
        /// <returns>Return true when Platforms is Insalled</returns>

        public static bool IsPlatformInstalled(PlatformsName platform)
        {
            XmlNodeList nodeList;
            XmlNodeReader xmlReader;
            // Without a document there is nothing to search, so the platform is reported as not
            // installed.
            XmlDocument doc = new XMLParser().GetXmlFileDocument();
            if (doc == null)
                return false;
            nodeList = doc.SelectNodes("//EssentialStudios");

            foreach (XmlNode xmlNode in nodeList)
            {
                foreach (XmlNode xmlChildNode in xmlNode.ChildNodes)
                {
                    currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    // Uses the literal prefix rather than tagName, so the reassignments made by
                    // other methods do not affect this search.
                    if (xmlChildNode.Name.StartsWith("EssentialStudio"))
                    {
                        xmlReader = new XmlNodeReader(xmlChildNode);
                        xmlReader.Read();
                        versionInstalled = xmlReader.GetAttribute(attribName);
                        xmlReader.Close();
                       
                        // Only the entry whose Version attribute equals the executing assembly's
                        // version supplies InstalledPlatforms; if several entries match, the last
                        // one wins.
                        if(versionInstalled.Equals(currentVersion))
                        {
                            foreach (XmlNode childNode in xmlChildNode.ChildNodes)
                            {
                                XmlElement element = (XmlElement)childNode;                                
                                if (element.Name.Equals("InstalledPlatforms"))
                                {
                                     installPlatforms = element.InnerText;

                                }
                            }
                        }
                    }
                }
            }
            //To get Platform Name
            string Platform = GetPlatformName(platform);
            // If no entry matched on the first call, installPlatforms may still be null, and Split
            // would throw.
            //To split Installed Platform Name
            string[] splitPlatforms = installPlatforms.Split(',');
            
            // The comparison is exact, case-sensitive and untrimmed. So "WPF,Windows" matches
            // Windows, but in "WPF, Windows" the second part is " Windows", which does not match.
            foreach (string installedplatform in splitPlatforms)
            {
                if (installedplatform.Equals(Platform))
                {
                    return true;
                }
            }
            return false;
        }

        public static FrameworkVersion GetCurrentTargetFrameworkVersion()
        {
            // Reassigns the shared tagName before the lookup, as IsMinimalInstall does.
            tagName = "CurrentTargetFrameworkVersion";
            string currentTargetFrameworkVersion = new XMLParser().XMLParses(tagName, "");

            // Null or whitespace gives None. "4.6", "4.5.1", "4.5" and "4.0" all map to Four, and
            // "3.5" maps to ThreeFive. Any other non-empty text, such as "2.0" or "4.7", falls to
            // Two.
            if (currentTargetFrameworkVersion == null || currentTargetFrameworkVersion.Trim() == string.Empty)
                return FrameworkVersion.None;
            else if (currentTargetFrameworkVersion.Equals("4.6"))
                return FrameworkVersion.Four;
            else if (currentTargetFrameworkVersion.Equals("4.5.1"))
                return FrameworkVersion.Four;
            else if (currentTargetFrameworkVersion.Equals("4.5"))
                return FrameworkVersion.Four;
            else if (currentTargetFrameworkVersion.Equals("4.0"))
                return FrameworkVersion.Four;
            else if (currentTargetFrameworkVersion.Equals("3.5"))
                return FrameworkVersion.ThreeFive;
            else return FrameworkVersion.Two;
        }

        #endregion

        #region PrivateMethods
        /// <summary>
        /// Builds the Version for the executing assembly's entry. If no entry matches, or the
        /// document is missing, it returns a Version made from the field values GetAllVersions left
        /// behind, paired with a fresh, empty key array.
        /// </summary>
        private static Version GetCurrentVersion()
        {
            // The current version gets a key array of its own, filled from index 0.
            key = new string[key.Length];
            int keyIndex = 0;         
            XmlNodeList nodeList; XmlNodeReader xmlReader;
            // This default value is what the method returns when no entry's Version attribute
            // equals currentVersion.
            Version version = new Version(versionInstalled, installPaths, samplePaths, key, installPlatforms);
            XmlDocument doc = new XMLParser().GetXmlFileDocument();
            if (doc == null)
                return version;
            nodeList = doc.SelectNodes("//EssentialStudios");
            foreach (XmlNode xmlNode in nodeList)
            {
                foreach (XmlNode xmlChildNode in xmlNode.ChildNodes)
                {
                    currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    // Matches children by prefix, using the shared tagName, which still holds
                    // EssentialStudio when the constructor runs.
                    if (xmlChildNode.Name.StartsWith(tagName))
                    {
                        xmlReader = new XmlNodeReader(xmlChildNode);
                        xmlReader.Read();
                        versionInstalled = xmlReader.GetAttribute(attribName);
                        xmlReader.Close();
                        //For matching the current version
                        if (versionInstalled.Equals(currentVersion))
                        {
                            foreach (XmlNode childNode in xmlChildNode.ChildNodes)
                            {
                                XmlElement element = (XmlElement)childNode;
                                // InstalledPath and SamplePath overwrite the shared fields, so
                                // their later values replace any left by GetAllVersions.
                                if (element.Name.Equals("InstalledPath"))
                                {
                                    installPaths = element.InnerText;                                    
                                }
                                if (element.Name.Equals("SamplePath"))
                                {
                                    samplePaths = element.InnerText;
                                }

                                // Each child of Keys is cast to XmlElement, and its text is stored
                                // at the next free slot. Keys from all matching entries go into
                                // this one array, and more than 1000 of them overflow it.
                                if (element.Name.Equals("Keys"))
                                {
                                    foreach (XmlNode keyNode in childNode.ChildNodes)
                                    {
                                        element = (XmlElement)keyNode;
                                        key[keyIndex] = element.InnerText;
                                        keyIndex++;
                                    }
                                }

                                if (element.Name.Equals("InstalledPlatforms"))
                                {
                                    installPlatforms = element.InnerText;
                                    
                                }
                            }
                            //The current version object.
                           version = new Version(versionInstalled, installPaths, samplePaths, key, installPlatforms);
                        }                        
                    }
                }
            }
            return version;           
        }

        /// <summary>
        /// Creates one Version for each child of every EssentialStudios element whose name starts
        /// with tagName, in document order. It returns an empty list when the document is missing.
        /// </summary>
        private static List<Version> GetAllVersions()
        {
            // Each version gets a key array of its own, filled from index 0.
            int keyIndex = 0;            
            XmlNodeList nodeList; XmlNodeReader xmlReader;
            List<Version> versions = new List<Version>();
            XmlDocument doc = new XMLParser().GetXmlFileDocument();

            if (doc == null)
                return versions;

            nodeList = doc.SelectNodes("//EssentialStudios");
            foreach (XmlNode xmlNode in nodeList)
            {
                foreach (XmlNode xmlChildNode in xmlNode.ChildNodes)
                {
                    // The prefix match lets several version entries sit side by side under one
                    // EssentialStudios node.
                    if (xmlChildNode.Name.StartsWith(tagName))
                    {
                        key = new string[key.Length];
                        keyIndex = 0;
                        //To get the version number
                        xmlReader = new XmlNodeReader(xmlChildNode);
                        xmlReader.Read();
                        // GetAttribute returns null when the Version attribute is absent, and that
                        // null becomes the entry's VersionNumber.
                        versionInstalled = xmlReader.GetAttribute(attribName);
                        xmlReader.Close();
                        //To get the childNodes value
                        foreach (XmlNode childNode in xmlChildNode.ChildNodes)
                        {
                            // The cast assumes every child is an element; a text or comment node
                            // here would throw InvalidCastException.
                            XmlElement element = (XmlElement)childNode;
                            if (element.Name.Equals("InstalledPath"))
                            {
                                installPaths = element.InnerText;
                                
                            }
                            if (element.Name.Equals("SamplePath"))
                            {
                                samplePaths = element.InnerText;
                               
                            }


                            // Key texts fill slots 0, 1, 2 and so on of this entry's own array; a
                            // 1001st key would throw IndexOutOfRangeException.
                            if (element.Name.Equals("Keys"))
                            {
                                foreach (XmlNode keyNode in childNode.ChildNodes)
                                {
                                    element = (XmlElement)keyNode;
                                    key[keyIndex] = element.InnerText;
                                    keyIndex++;
                                }
                            }
                            if (element.Name.Equals("InstalledPlatforms"))
                            {
                                installPlatforms = element.InnerText;
                                

                            }
                        }
                        // Path, sample and platform values come from the shared fields, so an
                        // entry missing one of those elements gets the value last written by an
                        // earlier entry.
                        versions.Add(new Version(versionInstalled, installPaths, samplePaths, key, installPlatforms));
                       
                    }
                }
            }
            return versions;
        }
        #endregion

        #region Classes

        /// <summary>
        /// Plain holder for one installed version's data. The constructor stores the key array
        /// reference it receives, and IsLicensed reads keys through it.
        /// </summary>
        public class Version
        {
            #region Member Variables
            /// <summary>
            /// The default array of ten slots is replaced by whatever array the constructor passes
            /// in.
            /// </summary>
            string[] keys = new string[10];
            string versionNumber;
            string studioPath;
            string samplesPath;
            string installPlatform;
            #endregion

            #region PublicProperties
            public string VersionNumber { get { return versionNumber; } set { versionNumber = value; } }
            public string StudioPath { get { return studioPath; } set { studioPath = value; } }
            public string SamplesPath { get { return samplesPath; } set { samplesPath = value; } }
            /// <summary>
            /// Returns the array itself, not a copy, so changes made through it are seen by every
            /// holder of the reference.
            /// </summary>
            public string[] Key { get { return keys; } set { keys = value; } }
            public string InstallPlatform { get { return installPlatform; } set { installPlatform = value; } }
            #endregion

            #region Constructors

            public Version(string version, string installPath, string samplePath, string[] key, string installPlatform)
            {
                VersionNumber = version;
                StudioPath = installPath;
                SamplesPath = samplePath;
                Key = key;
                InstallPlatform = installPlatform;
            }
            #endregion
        }
        #endregion

        #region Licenses Methods
         /// <summary>
         /// Display names used in InstalledPlatforms lists; any enum value without a case returns
         /// null.
         /// </summary>
         public static string GetPlatformName(PlatformsName platform)
        {
            switch (platform)
            {
                case PlatformsName.ASP:
                    return "ASP.NET";
                case PlatformsName.MVC:
                    return "ASP.NET MVC";
                case PlatformsName.ASPClassic:
                    return "ASP.NET (Classic)";
                case PlatformsName.MVCClassic:
                    return "ASP.NET MVC (Classic)";
                case PlatformsName.JavaScript:
                    return "JavaScript";
                case PlatformsName.WindowsPhone:
                    return "Windows Phone";
                case PlatformsName.WinRT:
                    return "WinRT";
                case PlatformsName.WPF:
                    return "WPF";
                case PlatformsName.Windows:
                    return "Windows";
                case PlatformsName.Silverlight:
                    return "Silverlight";
                case PlatformsName.LightSwitchHTML:
                    return "LightSwitch HTML";
                case PlatformsName.LightSwitchSilverlight:
                    return "LightSwitch Silverlight";
                case PlatformsName.UniversalWindows:
                    return "Universal Windows";
                case PlatformsName.Android:
                    return "Android";
                case PlatformsName.Xamarin:
                    return "Xamarin";
                case PlatformsName.FileFormats:
                    return "FileFormats";
                case PlatformsName.PHP:
                    return "PHP";
                case PlatformsName.ASPNETCORE:
                    return "ASP.NET Core";
                default:
                    return null;
            }
        }

        #region Licensing
        /// <summary>
        /// Check whether Essential Studio specific Platform component is licensed or not.
        /// </summary>
        /// <returns>true if the license key is valid.</returns>
        public static bool IsLicensed(PlatformsName platform)
        {
            // Maps the enum name to the lower-case product word searched for in key text. MVC and
            // MVCClassic become aspnetmvc, ASP and ASPClassic become aspnet, and both LightSwitch
            // values become lightswitch. For platforms not listed, platformName stays empty, so
            // the later Contains check reduces to the bare "syncfusion essential " prefix.
            string platformName = string.Empty;
            if (platform.ToString().ToLower().Equals("mvc") || platform.ToString().ToLower().Equals("mvcclassic"))
                platformName = "aspnetmvc";
            else if (platform.ToString().ToLower().Equals("asp") || platform.ToString().ToLower().Equals("aspclassic"))
                platformName = "aspnet";
            else if (platform.ToString().ToLower().Equals("lightswitchhtml") || platform.ToString().ToLower().Equals("lightswitchsilverlight"))
                platformName = "lightswitch";
            else if (platform.ToString().ToLower().Equals("windows"))
                platformName = "windowsforms";
            else if (platform.ToString().ToLower().Equals("windowsphone") || platform.ToString().ToLower().Equals("javascript") || platform.ToString().ToLower().Equals("silverlight") || platform.ToString().ToLower().Equals("wpf") || platform.ToString().ToLower().Equals("winrt"))
                platformName =platform.ToString().ToLower();

            UInt64 valueType;
            UnlockKeyInfo unlock;
            string[] unlockKeys = new string[1000];
            string listOfLicensedPlatform = string.Empty;
            bool isPresent = false;
            // Walks CurrentVersion.Key in order, and the first null slot ends the walk with false.
            // Since keys are packed from index 0, this covers every stored key, up to 1000.
            for (int index = 0; index < 1000; index++)
            {
                if (CurrentVersion.Key[index] != null)
                {
                    unlockKeys[index] = CurrentVersion.Key[index];
                    // Keys starting with M, U, S or E lose their first two characters, and the
                    // rest is Base64-decoded into ASCII text before parsing. Other keys are parsed
                    // as stored. Bad Base64 throws FormatException.
                    if (unlockKeys[index].StartsWith("M") || unlockKeys[index].StartsWith("U") || unlockKeys[index].StartsWith("S") || unlockKeys[index].StartsWith("E"))
                    {
                        string partialKey = string.Empty;
                        partialKey = unlockKeys[index].Remove(0, 2);
                        byte[] decryptKeyStr = System.Convert.FromBase64String(partialKey);
                        unlockKeys[index] = System.Text.Encoding.ASCII.GetString(decryptKeyStr);
                    }
                    unlock = new UnlockKeyInfo(unlockKeys[index]);
                    // The licensed-product text is taken from UnlockKeyInfo.ToString and examined
                    // in lower case. Keys whose text mentions an evaluation expiry date are never
                    // marked present.
                    listOfLicensedPlatform = unlock.ToString();
                    if (!listOfLicensedPlatform.ToLower().Contains("evaluation expiry date"))
                    {
                        // Text naming fileformats counts as a match for every platform. For
                        // aspnet, a trailing space is required: "syncfusion essential aspnet "
                        // matches an ASP.NET key but not text reading "syncfusion essential
                        // aspnetmvc".
                        if (listOfLicensedPlatform.ToLower().Contains("fileformats"))
                            isPresent = true;
                        else if (platformName.ToLower().Equals("aspnet"))
                        {
                            if (listOfLicensedPlatform.ToLower().Contains("syncfusion essential " + platformName.ToLower() + " "))
                                isPresent = true;
                        }
                        else if (listOfLicensedPlatform.ToLower().Contains("syncfusion essential " + platformName.ToLower()))
                            isPresent = true;
                       
                    }
                    if (isPresent)
                    {
                        // A present key counts only when the Type read through unlock.kc is 0,
                        // which makes the method return true. Any other value moves on to the next
                        // key.
                        valueType = unlock.kc.Type;
                        if (valueType != 0)
                            continue;
                        else
                        {
                            licenseKey = true;
                            break;
                        }
                    }
                    else
                        licenseKey = false;
                    
                }
                else
                {
                    // The first empty slot means no more keys, so the walk stops here and the
                    // result is false.
                    licenseKey = false;
                    break;
                }
            }
            return licenseKey;
        }
        #endregion

        #endregion
    }
}
