// SmartFox 2X client replacement (stand-in written from the game's calls): ISFSArray / SFSArray,
// the ordered typed list that replies carry (players, scores).
using System.Collections.Generic;

namespace Sfs2X.Entities.Data
{
    public interface ISFSArray
    {
        void AddSFSObject(ISFSObject val);
        object GetElementAt(int index);
        ISFSObject GetSFSObject(int index);
        int Size();
    }

    public class SFSArray : ISFSArray
    {
        private readonly List<object> elements = new List<object>();

        public static SFSArray NewInstance()
        {
            return new SFSArray();
        }

        public void AddSFSObject(ISFSObject val)
        {
            elements.Add(val);
        }

        public object GetElementAt(int index)
        {
            return elements[index];
        }

        public ISFSObject GetSFSObject(int index)
        {
            return (ISFSObject)elements[index];
        }

        public int Size()
        {
            return elements.Count;
        }

        internal SFSArray Copy()
        {
            SFSArray copy = new SFSArray();
            foreach (object element in elements)
            {
                copy.elements.Add(SFSObject.CopyValue(element));
            }
            return copy;
        }
    }
}
