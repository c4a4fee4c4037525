// Replaces the maker's serial-port library GALROTRA.Ports.Serial (served by no registry): only the
// members the program calls. The ports listed here are the ones GALROTRA.Beast.Protocol.Protocol
// can open, i.e. the stand-in measuring unit.
using System;

namespace GALROTRA.Ports.Serial
{
    public class COMPortInfo
    {
        public string COMName { get; set; }
        public string DeviceID { get; set; }
        public string AliasName { get; set; }
    }

    public static class Log
    {
        public static string C_DB_FILE_PATH = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
    }
}
