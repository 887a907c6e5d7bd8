/*
 * Serves sprites from a list of id and sprite pairs edited on an asset, searched in list order on
 * every call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Common
{
    // Sprites by id (icons, skin portraits); null for an unknown id.
    [CreateAssetMenu(menuName = "Config/Sprite Dictionary")]
    public class SpriteDictionary : ScriptableObject
    {
        [Serializable]
        public class Entry
        {
            public string id;
            public Sprite sprite;
        }

        public List<Entry> sprites = new List<Entry>();

        public Sprite GetById(string id)
        {
            // Linear search on each call; with a duplicate id the first entry wins.
            Entry entry = sprites.Find(e => e.id == id);
            return entry != null ? entry.sprite : null;
        }
    }
}
