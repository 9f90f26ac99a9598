namespace VelbeTia
{
    /// <summary>
    /// Family names of the typefaces the captions use. A family name carries no weight, so each
    /// member names only its typeface. Where a typeface is not installed, Font falls back to a
    /// default one.
    /// </summary>
    internal static class Fonts
    {
        public const string TimesNewRomanBold = "Times New Roman";

        public const string TahomaBold = "Tahoma";

        public const string TahomaRegular = "Tahoma";
    }
}
