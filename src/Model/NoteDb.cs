/*
 * Rebuilds a name-to-lines lookup of notes from a JSON list of NoteContent objects stored under
 * the "NOTE" key of GlobalStatus; Items stays empty until Load has run.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace ObbeLia.Model
{
    public class NoteDb
    {
        private Dictionary<string, List<string>> _dics;

        public Dictionary<string, List<string>> Items => _dics;

        public NoteDb()
        {
            _dics = new Dictionary<string, List<string>>();
        }

        public void Load()
        {
            // Clearing first means a missing key or an empty list leaves Items empty, and because
            // Items returns this same dictionary, references taken earlier see the reload.
            _dics.Clear();
            if (GlobalStatus.Contains("NOTE"))
            {
                var obj = JsonConvert.DeserializeObject<List<NoteContent>>(GlobalStatus.GetItem<string>("NOTE"));
                if (obj != null && obj.Any())
                {
                    foreach (var item in obj)
                    {
                        // When names repeat, the first entry wins and later ones are skipped.
                        if (!_dics.ContainsKey(item.Name))
                        {
                            _dics.Add(item.Name, item.Contents);
                        }
                    }
                }
            }
        }
    }

    public class NoteContent
    {
        public string Name { get; set; }
        public List<string> Contents { get; set; }

        public NoteContent()
        {
            Contents = new List<string>();
        }
    }
}
