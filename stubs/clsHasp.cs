// Stand-in for the maker's HASP licence-dongle wrapper (DratazoControlSystem.clsHasp), which can't be
// had here. There is no dongle on this machine: Read always answers "no key" (null), so the licence
// stays Lite. It never answers a key and never returns a licence byte.
namespace DratazoControlSystem
{
    public class clsHasp
    {
        /// <summary>Reads the dongle's memory; null when no key is present (always, here).</summary>
        public byte[] Read(int offset, int length)
        {
            return null;
        }

        /// <summary>ID of the connected key; there is none.</summary>
        public string GetHaspID()
        {
            return "Disconnected";
        }
    }
}
