namespace De.Lantavo.Common.Model
{
    using System.Collections.Generic;

    /// <summary>
    /// OpenApi unit.
    /// </summary>
    public class LantavoOpenApiUnitInfo : ILantavoLocalizedDisplayNameReadOnly
    {
        /// <summary>
        /// The available unit informations.
        /// </summary>
        public static readonly IEnumerable<LantavoOpenApiUnitInfo> UnitInfos = new List<LantavoOpenApiUnitInfo>()
        {
            new LantavoOpenApiUnitInfo(0, LantavoUnitSystem.Metric, "1 Linear Meters", "_EditorString_OpenApiUnit0"),
            new LantavoOpenApiUnitInfo(1, LantavoUnitSystem.Metric, "0.1 Linear Meters", "_EditorString_OpenApiUnit1"),
            new LantavoOpenApiUnitInfo(2, LantavoUnitSystem.Metric, "1 Sq. Metres", "_EditorString_OpenApiUnit2"),
            new LantavoOpenApiUnitInfo(3, LantavoUnitSystem.Metric, "0.1 Sq. Metres", "_EditorString_OpenApiUnit3"),
            new LantavoOpenApiUnitInfo(4, LantavoUnitSystem.Metric, "Size Count", "_EditorString_OpenApiUnit4"),
            new LantavoOpenApiUnitInfo(8, LantavoUnitSystem.Imperial, "Linear Feet", "_EditorString_OpenApiUnit8"),
            new LantavoOpenApiUnitInfo(9, LantavoUnitSystem.Imperial, "1 Sq. Feet", "_EditorString_OpenApiUnit9"),
        };

        /// <summary>
        /// Gets the unit number.
        /// </summary>
        public long Unit { get; private set; }

        /// <summary>
        /// Gets the unit system.
        /// </summary>
        public LantavoUnitSystem UnitSystem { get; private set; }

        /// <summary>
        /// Gets the account string.
        /// </summary>
        public string AccountingLogString { get; private set; }

        /// <summary>
        /// Gets the unit name.
        /// </summary>
        public string DisplayName { get; private set; }

        /// <summary>
        /// Gets the resx key for the unit name.
        /// </summary>
        public string LocalizationKey { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoOpenApiUnitInfo"/> class.
        /// </summary>
        /// <param name="unit">the unit.</param>
        /// <param name="unitSystem">the unit system name.</param>
        /// <param name="accountingLog">the accounting log string.</param>
        /// <param name="localizationKey">the resx key of the localization.</param>
        public LantavoOpenApiUnitInfo(long unit, LantavoUnitSystem unitSystem, string accountingLog, string localizationKey)
        {
            this.Unit = unit;
            this.UnitSystem = unitSystem;
            this.AccountingLogString = accountingLog;
            this.DisplayName = accountingLog;
            this.LocalizationKey = localizationKey;
        }

        /// <summary>
        /// Gets the unit information based on the unit number.
        /// </summary>
        /// <param name="unit">the unit.</param>
        /// <returns>the unit information.</returns>
        public static LantavoOpenApiUnitInfo GetUnitInfo(long unit)
        {
            return UnitInfos.SingleOrFirstOrDefault(u => u != null && u.Unit == unit, u => LantavoTracer.TraceThisCannotHappen("More than one UnitInfo has {0}.", u.GetMemberNameAndValue(x => x.Unit)))
                ?? new LantavoOpenApiUnitInfo(unit, LantavoUnitSystem.Unknown, "Unknown unit", "_EditorString_OpenApiUnitUnknown");
        }
    }
}
