// SmartFox 2X client replacement (stand-in written from the game's calls): ISFSObject / SFSObject,
// the typed key-value container that carries request and reply parameters. Keys keep the order in
// which they were first put. A getter on a missing key gives the type's default (null for strings
// and nested containers); a getter of another type than the one put throws InvalidCastException.
using System.Collections.Generic;

namespace Sfs2X.Entities.Data
{
    public interface ISFSObject
    {
        void PutBool(string key, bool val);
        void PutInt(string key, int val);
        void PutLong(string key, long val);
        void PutDouble(string key, double val);
        void PutUtfString(string key, string val);
        void PutSFSObject(string key, ISFSObject val);
        void PutSFSArray(string key, ISFSArray val);

        bool GetBool(string key);
        int GetInt(string key);
        long GetLong(string key);
        double GetDouble(string key);
        string GetUtfString(string key);
        ISFSObject GetSFSObject(string key);
        ISFSArray GetSFSArray(string key);

        bool ContainsKey(string key);
        string[] GetKeys();
        int Size();
    }

    public class SFSObject : ISFSObject
    {
        private readonly List<string> keys = new List<string>();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static SFSObject NewInstance()
        {
            return new SFSObject();
        }

        private void Put(string key, object val)
        {
            if (!values.ContainsKey(key))
            {
                keys.Add(key);
            }
            values[key] = val;
        }

        private T Get<T>(string key)
        {
            object val;
            if (key == null || !values.TryGetValue(key, out val) || val == null)
            {
                return default(T);
            }
            return (T)val;
        }

        public void PutBool(string key, bool val) { Put(key, val); }
        public void PutInt(string key, int val) { Put(key, val); }
        public void PutLong(string key, long val) { Put(key, val); }
        public void PutDouble(string key, double val) { Put(key, val); }
        public void PutUtfString(string key, string val) { Put(key, val); }
        public void PutSFSObject(string key, ISFSObject val) { Put(key, val); }
        public void PutSFSArray(string key, ISFSArray val) { Put(key, val); }

        public bool GetBool(string key) { return Get<bool>(key); }
        public int GetInt(string key) { return Get<int>(key); }
        public long GetLong(string key) { return Get<long>(key); }
        public double GetDouble(string key) { return Get<double>(key); }
        public string GetUtfString(string key) { return Get<string>(key); }
        public ISFSObject GetSFSObject(string key) { return Get<ISFSObject>(key); }
        public ISFSArray GetSFSArray(string key) { return Get<ISFSArray>(key); }

        public bool ContainsKey(string key)
        {
            return key != null && values.ContainsKey(key);
        }

        public string[] GetKeys()
        {
            return keys.ToArray();
        }

        public int Size()
        {
            return keys.Count;
        }

        // A deep copy: what crosses the wire between client and server is never shared.
        internal static object CopyValue(object val)
        {
            SFSObject obj = val as SFSObject;
            if (obj != null)
            {
                return obj.Copy();
            }
            SFSArray arr = val as SFSArray;
            if (arr != null)
            {
                return arr.Copy();
            }
            return val;
        }

        internal SFSObject Copy()
        {
            SFSObject copy = new SFSObject();
            foreach (string key in keys)
            {
                copy.Put(key, CopyValue(values[key]));
            }
            return copy;
        }
    }
}
