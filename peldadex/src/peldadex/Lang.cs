namespace peldadex
{
    /// <summary>
    /// Fixed texts that do not come from the language file.
    /// </summary>
    public static class Lang
    {
        public const string C_PERSONAL_INFORMATION = "Personal information";
    }
}
