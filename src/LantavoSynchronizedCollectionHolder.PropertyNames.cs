/*
 * Property name constants for SourceItems, Items and SelectedItem, so every caller uses one shared
 * spelling.
 */
namespace De.Lantavo.Common
{
    public static class LantavoSynchronizedCollectionHolder
    {
        public const string SourceItemsPropertyName = "SourceItems";
        public const string ItemsPropertyName = "Items";
        public const string SelectedItemPropertyName = "SelectedItem";
    }
}
