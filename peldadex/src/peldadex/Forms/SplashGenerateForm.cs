namespace peldadex
{
    /// <summary>
    /// Shown by Station while a report or CSV file is generated.
    /// </summary>
    public class SplashGenerateForm : SplashConnectForm
    {
        public SplashGenerateForm() : base("Generating...")
        {
        }
    }
}
