namespace Initialization.Model
{
    /// <summary>
    /// Defines the PlatformSetting class.
    /// </summary>
    public class PlatformSetting
    {
        /// <summary>
        /// Gets or sets the Locale.
        /// </summary>
        public string Locale { get; set; }
    }
}
