// SmartFox 2X client replacement (stand-in written from the game's calls): ConfigData (Sfs2X.Util),
// LogLevel (Sfs2X.Logging) and the Sfs2X.Exceptions namespace, which the game only imports.
namespace Sfs2X.Util
{
    public class ConfigData
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public string Zone { get; set; }
    }
}

namespace Sfs2X.Logging
{
    public enum LogLevel
    {
        DEBUG,
        INFO,
        WARN,
        ERROR
    }
}

namespace Sfs2X.Exceptions
{
    // Present so the namespace exists; nothing raises it.
    public class SFSError : System.Exception
    {
        public SFSError(string message) : base(message)
        {
        }
    }
}
