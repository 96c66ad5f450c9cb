/*
 * Holds a single registry whose schedule file store and current config item live in static fields,
 * so every caller shares them. Initialize must run before the load, save or set methods, since
 * they use the store it creates. LoadCurrentItem caches the loaded item, and SaveCurrentItem later
 * deletes that item's stored file by ID and clears the cache.
 */
using Mailmerge4Act.Plugin.Classes.ScheduleSend;
using ScheduleData;

namespace MergeContext
{
    internal sealed class ScheduleConfigRegistry
    {
        private static string storeName;
        private static string storeKey;
        private static ScheduleFileStore store;
        private static readonly ScheduleConfigRegistry instance;
        private static ScheduleConfigItem currentItem;

        internal static ScheduleConfigRegistry GetInstance()
        {
            return instance;
        }

        private ScheduleConfigRegistry()
        {
        }

        internal void Initialize(string name, string key)
        {
            storeName = name;
            storeKey = key;
            store = new ScheduleFileStore(storeName, storeKey);
        }

        /// <summary>
        /// Does nothing unless an item was loaded; the item's ID selects which stored file is
        /// deleted.
        /// </summary>
        internal void SaveCurrentItem()
        {
            if (currentItem == null) return;
            store.PrepareFile(currentItem.ID.ToString());
            store.DeleteStoredFile();
            currentItem = null;
        }

        internal ScheduleConfigItem LoadCurrentItem()
        {
            currentItem = store.LoadConfigItem();
            return currentItem;
        }

        internal ScheduleConfigItem GetCurrentItem()
        {
            return currentItem;
        }

        public void SetConfigItem(ScheduleConfigItem item)
        {
            store.SaveConfigItem(item);
        }

        static ScheduleConfigRegistry()
        {
            instance = new ScheduleConfigRegistry();
            currentItem = null;
        }
    }
}
