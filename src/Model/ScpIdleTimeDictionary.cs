namespace De.Lantavo.Common.Model
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Ordering is irrelevant, each value belongs to an enum value
    /// </summary>
    [CollectionDataContract(Name = "PowerSaveIdleDictionary", ItemName = "Item")]
    public class ScpIdleTimeDictionary : Dictionary<ScpPrinterPowerState, ScpIdleTimeEntry> 
    {
    }
}
