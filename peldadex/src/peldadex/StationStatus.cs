/*
 * Station states kept as static int fields, numbered from Off at 0 to On at 3.
 */
namespace peldadex
{
    public static class StationStatus
    {
        public static int Off = 0;
        public static int Ready = 1;
        public static int TryConnect = 2;
        public static int On = 3;
    }
}
