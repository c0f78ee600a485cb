namespace Initialization.Model
{
    /// <summary>
    /// Defines the LocalizeInfo class.
    /// </summary>
    public class LocalizeInfo
    {
        /// <summary>
        /// Gets or sets the Comment.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets the FontName.
        /// </summary>
        public string FontName { get; set; }

        /// <summary>
        /// Gets or sets the FontSize.
        /// </summary>
        public int FontSize { get; set; }

        /// <summary>
        /// Gets or sets the Key.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the Link.
        /// </summary>
        public string Link { get; set; }

        /// <summary>
        /// Gets or sets the MaxNumber.
        /// </summary>
        public int MaxNumber { get; set; }

        /// <summary>
        /// Gets or sets the Value.
        /// </summary>
        public string Value { get; set; }
    }
}
