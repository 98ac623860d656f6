namespace UpdaterInstaller.Common
{
    /// <summary>
    /// Stores CLI context flags shared across the application.
    /// </summary>
    public static class CliContext
    {
        /// <summary>
        /// True when the application runs in command-line mode.
        /// </summary>
        public static bool IsCliMode { get; set; }
    }
}
