/*
 * Declares handler signatures for offline setup changes and partial range events.
 */
namespace peldadex.Events
{
    // Delegtes for Events
    public delegate void OfflineSetupChangedEvent(object sender, OfflineSetupChangedEventArgs e);
    public delegate void PartialRangeEvent(object sender, PartialRangeEventArgs e);
}
