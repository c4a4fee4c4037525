using System;

namespace peldadex
{
    // Delegate for drive detection events
    public delegate void DriveDetectorEventHandler(object sender, DriveDetectorEventArgs e);
}
