// Stand-in for the maker's licensing assembly, which no registry serves. It holds only what
// EssentialStudio.IsLicensed calls, and it recognises no key: the description names no platform
// and the key type is never zero, so every licence check fails.
using System;

namespace Syncfusion.Core.Licensing
{
    public class UnlockKeyInfo
    {
        public KeyCode kc = new KeyCode();

        public UnlockKeyInfo(string key)
        {
        }

        public override string ToString()
        {
            return "Unrecognised key";
        }
    }

    public class KeyCode
    {
        public UInt64 Type = 1;
    }
}
