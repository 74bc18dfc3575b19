// Stands in for OpenSim: the LSL types that the script uses.
namespace OpenSim.Region.ScriptEngine.Shared
{
    public class LSL_Types
    {
        public struct LSLInteger
        {
            public int value;

            public LSLInteger(int i) => value = i;

            public static implicit operator int(LSLInteger i) => i.value;
        }

        public struct LSLString
        {
            public string m_string;

            public LSLString(string s) => m_string = s;

            public static implicit operator string(LSLString s) => s.m_string;

            public static implicit operator LSLString(string s) => new LSLString(s);

            public override string ToString() => m_string;
        }

        public class list
        {
            public object[] Data;

            public list(params object[] items) => Data = items;

            // As LSL casts a list to a string: its items' strings joined.
            public static explicit operator LSLString(list l) => new LSLString(string.Concat(l.Data));
        }

        public record struct Vector3(double x, double y, double z);
    }
}

namespace OpenSim.Region.ScriptEngine.Shared.ScriptBase
{
}
