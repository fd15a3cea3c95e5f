namespace De.Lantavo.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// Common attributes of all scanning device.
    /// </summary>
    public static class LantavoTarget
    {
        /// <summary>
        /// The property name of the property <see cref="ILantavoTarget.Id"/>.
        /// </summary>
        public const string IdPropertyName = "Id";

        /// <summary>
        /// The property name of the property <see cref="ILantavoTarget.DisplayName"/>.
        /// </summary>
        public const string DisplayNamePropertyName = "DisplayName";

        /// <summary>
        /// The property name of the property <see cref="ILantavoTarget.Description"/>.
        /// </summary>
        public const string DescriptionPropertyName = "Description";

        /// <summary>
        /// The property name of the property <see cref="ILantavoTarget.IsAvailable"/>.
        /// </summary>
        public const string IsAvailablePropertyName = "IsAvailable";

        /// <summary>
        /// The property name of the property <see cref="ILantavoTarget.IsPaused"/>.
        /// </summary>
        public const string IsPausedPropertyName = "IsPaused";

        /// <summary>
        /// The property name of the property <see cref="ILantavoTarget.IsInConfiguration"/>.
        /// </summary>
        public const string IsInConfigurationPropertyName = "IsInConfiguration";

        /// <summary>
        /// A comparer for comparing (scanning) targets by their ID.
        /// </summary>        
        public static readonly IEqualityComparer<ILantavoTarget> IdComparer = new LantavoTransformationComparer<ILantavoTarget, long>(t => t.Id);
    }
}
