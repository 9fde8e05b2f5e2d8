// Stand-in for SoftKeyYT88, the driver of the YT88 USB licence dongle, which cannot be had
// here and whose dongle is not attached. Every call answers NoKey ("no key found") and leaves
// its out-values as they were, so the program never sees a key. lstrlenA counts ANSI bytes
// as the Windows function does, in the system's default encoding.
using System.Text;

namespace SoftKeyYT88Helper
{
    public class SoftKeyYT88
    {
        // The stand-in's own non-zero code for "no dongle found".
        public const int NoKey = -1;

        public int FindPort(int start, ref string OutKeyPath)
        {
            return NoKey;
        }

        public int YRead(ref byte indata, int address, string HKey, string LKey, string Path)
        {
            return NoKey;
        }

        public int YReadString(ref string outstring, short Address, int len, string HKey, string LKey, string Path)
        {
            return NoKey;
        }

        public int YWriteString(string InString, int Address, string HKey, string LKey, string Path)
        {
            return NoKey;
        }

        public int YWrite(byte indata, int address, string HKey, string LKey, string Path)
        {
            return NoKey;
        }

        public int GetID(ref int id_1, ref int id_2, string InPath)
        {
            return NoKey;
        }

        public int GetProduceDate(ref string OutDate, string InPath)
        {
            return NoKey;
        }

        public static int lstrlenA(string InString)
        {
            if (InString == null)
            {
                return 0;
            }
            return Encoding.Default.GetByteCount(InString);
        }
    }
}
