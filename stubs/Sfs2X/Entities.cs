// SmartFox 2X client replacement (stand-in written from the game's calls): User and Room as the
// client sees them, with their variables (UserVariable / RoomVariable).
using System.Collections.Generic;
using Sfs2X.Entities.Variables;

namespace Sfs2X.Entities
{
    public class User
    {
        private readonly Dictionary<string, UserVariable> variables = new Dictionary<string, UserVariable>();

        public User(int id, string name, bool isItMe)
        {
            Id = id;
            Name = name;
            IsItMe = isItMe;
        }

        public int Id { get; private set; }

        public string Name { get; private set; }

        public bool IsItMe { get; private set; }

        // Null when the user has no variable of that name.
        public UserVariable GetVariable(string name)
        {
            UserVariable variable;
            return variables.TryGetValue(name, out variable) ? variable : null;
        }

        internal void SetVariable(UserVariable variable)
        {
            variables[variable.Name] = variable;
        }
    }

    public class Room
    {
        public Room(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; private set; }

        public string Name { get; private set; }

        // The stand-in's rooms have no variables.
        public RoomVariable GetVariable(string name)
        {
            return null;
        }
    }
}

namespace Sfs2X.Entities.Variables
{
    public class UserVariable
    {
        public UserVariable(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public object Value { get; private set; }

        public string GetStringValue()
        {
            return (string)Value;
        }
    }

    // Rooms here never carry variables, so a RoomVariable is never made; the type is what the game names.
    public class RoomVariable
    {
    }
}
