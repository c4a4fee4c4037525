/*
 * Holds the values passed with the partial-range and offline-setup notifications as settable
 * properties filled in by the constructors. Neither class derives from EventArgs.
 */
namespace peldadex.Events
{
    public class PartialRangeEventArgs
    {
        public int PartialRange { get; set; }
        /// <summary>
        /// The value is stored unchanged, with no range check.
        /// </summary>
        public PartialRangeEventArgs(int partialRange)
        {
            PartialRange = partialRange;
        }

    }

    public class OfflineSetupChangedEventArgs
    {
        public int Filter { get; set; }
        public int AudioLimitMax { get; set; }
        public int AudioLimitMin { get; set; }

        public int vbtMax { get; set; }
        public int vbtMin { get; set; }

        public decimal targetVelocity { get; set; }

        public bool isVBTTrainig { get; set; }
        public int Loaded { get; set; }
        public int PartialPercent { get; set; }
        /// <summary>
        /// The parameter order differs from the property order: loadedIn and partialPercentIn come
        /// before isVBTTrainingIn, so positional callers must follow this signature.
        /// </summary>
        public OfflineSetupChangedEventArgs(int filterIn, int audioLimitMaxIn, int audioLimitMinIn, int vbtMaxIn, int vbtMinIn, decimal targetVelocityIn, int loadedIn, int partialPercentIn, bool isVBTTrainingIn)
        {
            this.Filter = filterIn;
            this.AudioLimitMax = audioLimitMaxIn;
            this.AudioLimitMin = audioLimitMinIn;
            this.vbtMax = vbtMaxIn;
            this.vbtMin = vbtMinIn;
            this.targetVelocity = targetVelocityIn;
            this.Loaded = loadedIn;
            this.isVBTTrainig = isVBTTrainingIn;
            this.PartialPercent= partialPercentIn;
        }

    }

}
