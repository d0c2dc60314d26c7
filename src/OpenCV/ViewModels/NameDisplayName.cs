namespace OpenCV.ViewModels
{
    //https://stackoverflow.com/questions/9749679/wpf-how-to-bind-a-combobox-and-display-and-value



    /// <summary>
    /// ViewModel to represent a key/value pair
    /// </summary>
    public sealed class NameDisplayName
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NameDisplayName"/> class.
        /// </summary>
        /// <param name="name">The machine-readable name.</param>
        /// <param name="displayName">The human-readable name</param>
        public NameDisplayName(string name, string displayName)
        {
            // Both values are set once here and exposed read-only, so an instance never changes
            // after creation.
            this.Name = name;
            this.DisplayName = displayName;
        }

        /// <summary>
        /// Gets the human-readable name
        /// </summary>
        public string DisplayName { get; }

        /// <summary>
        /// Gets the machine-readable name.
        /// </summary>
        public string Name { get; }
    }
}
