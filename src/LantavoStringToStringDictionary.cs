using System.Collections.Generic;
using System.Runtime.Serialization;
namespace De.Lantavo.Common
{
    /// <summary>
    /// A string to string dictionary that can be serialized without starting to mess with keys of xml elements by the xml serializer.
    /// </summary>
    /// <remarks>
    /// See http://msdn.microsoft.com/en-us/library/ms731072.aspx#Restrictions for details on what changed. We want the Item element to be serialized as a key itself and not as a child because the keys are unknown at compile time and thus can result in ":" and other restricted characters in the serialized element name.
    /// </remarks>
    [CollectionDataContractAttribute(ItemName = "Item")]
    public class LantavoStringToStringDictionary : Dictionary<string, string>
    {
    }
}
