/*
 * Defines the serializable map from weekday to power-up/down entry, with its own data-contract
 * names for the collection and its items.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    #region LantavoPowerUpDownDictionary

    [CollectionDataContract(Name = "PowerUpDownDictionary", ItemName = "Item")]
    public class LantavoPowerUpDownDictionary : Dictionary<DayOfWeek, LantavoPowerUpDownEntry>
    {
    }

    #endregion
}
