using System;

namespace peldadex
{
    /// <summary>
    /// Arguments of DriveDetectorEventHandler: the drive that arrived or was removed.
    /// </summary>
    public class DriveDetectorEventArgs : EventArgs
    {
        public string Drive;
    }
}
