using System;
using System.Collections;

namespace Belmetra
{
    /// <summary>
    /// The search history and the favourites: a list of SearchInfo, newest first, with a
    /// position for back and forward. Saved to and loaded from a file.
    /// </summary>
    [Serializable]
    public class SearchKeyList
    {
        const int MaxKeys = 100;
        ArrayList _keys = new ArrayList();
        int _position = 0;

        public ArrayList Keys
        {
            get { return _keys; }
        }

        /// <summary>Puts the search in front and drops an earlier entry of the same search.</summary>
        public void AddKey(SearchInfo si)
        {
            if (si == null) return;
            for (int i = _keys.Count - 1; i >= 0; i--)
            {
                SearchInfo k = (SearchInfo)_keys[i];
                if (k.GetSearchString() == si.GetSearchString() && k.Name == si.Name) _keys.RemoveAt(i);
            }
            _keys.Insert(0, si);
            if (_keys.Count > MaxKeys) _keys.RemoveRange(MaxKeys, _keys.Count - MaxKeys);
            _position = 0;
        }

        public bool HasPrev() { return _position + 1 < _keys.Count; }
        public bool HasNext() { return _position > 0 && _position < _keys.Count; }

        /// <summary>The search before the current one, or null.</summary>
        public SearchInfo GetPrevKey()
        {
            if (!HasPrev()) return null;
            _position++;
            return (SearchInfo)_keys[_position];
        }

        public SearchInfo GetNextKey()
        {
            if (!HasNext()) return null;
            _position--;
            return (SearchInfo)_keys[_position];
        }

        public void Clear()
        {
            _keys.Clear();
            _position = 0;
        }

        /// <summary>The texts for the search box, without duplicates.</summary>
        public string[] GetStringArray()
        {
            ArrayList list = new ArrayList();
            foreach (SearchInfo si in _keys)
                if (si.ShowSearchfield && si.Searchtext.Trim() != "" && !list.Contains(si.Searchtext)) list.Add(si.Searchtext);
            return (string[])list.ToArray(typeof(string));
        }

        public SearchKeyList Copy()
        {
            SearchKeyList c = new SearchKeyList();
            foreach (SearchInfo si in _keys) c._keys.Add(si.Copy());
            return c;
        }

        /// <summary>The favourite whose short key or name is the text, or null.</summary>
        public SearchInfo GetFavorite(string text)
        {
            if (text == null || text.Trim() == "") return null;
            foreach (SearchInfo si in _keys)
                if (string.Equals(si.ShortKey, text.Trim(), StringComparison.OrdinalIgnoreCase) || string.Equals(si.Name, text.Trim(), StringComparison.OrdinalIgnoreCase))
                    return si;
            return null;
        }

        public void SaveToFile(string path)
        {
            Support.SaveBinary(this, path);
        }

        /// <summary>An empty list when the file is missing or unreadable.</summary>
        public static SearchKeyList LoadFromFile(string path)
        {
            return Support.LoadBinary<SearchKeyList>(path);
        }
    }
}
