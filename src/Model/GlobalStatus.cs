using System.IO;
using Newtonsoft.Json.Linq;
using ObbeLia.Helper;

namespace ObbeLia.Model
{
    /// <summary>
    /// Named entries shared by the whole program, read once from DB/GlobalStatus.json; with no
    /// file there are no entries.
    /// </summary>
    public static class GlobalStatus
    {
        private static JObject _items;

        private static JObject Items
        {
            get
            {
                if (_items == null)
                {
                    var path = Path.Combine(DirectoryHelper.DbDirectory, "GlobalStatus.json");
                    _items = File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject();
                }
                return _items;
            }
        }

        public static bool Contains(string key) => Items.ContainsKey(key);

        public static T GetItem<T>(string key) => Items[key].ToObject<T>();
    }
}
