// Stands in for OpenSim: the script engine's base class and the region that runs the script.
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using OpenSim.Region.ScriptEngine.Shared;
using static OpenSim.Region.ScriptEngine.Shared.LSL_Types;

namespace OpenSim.Region.ScriptEngine.XEngine.ScriptBase
{
    public record Listen(XEngineScriptBase Script, int Channel, string Name, string Key, string Message);

    public record Texture(int Face, string Name, Vector3 Repeats, Vector3 Offsets, double Rotation);

    public class Scene
    {
        // Each key and its owner's key; an avatar is its own owner.
        public Dictionary<string, string> Owners = new();

        public List<Listen> Listens = new();

        // The speaker's key is its name too; each listen that fits gets the event, called by its name.
        public void Say(string speaker, int channel, string message)
        {
            foreach (Listen listen in Listens)
            {
                if (listen.Channel == channel && (listen.Name == "" || listen.Name == speaker) && (listen.Key == "00000000-0000-0000-0000-000000000000" || listen.Key == speaker) && (listen.Message == "" || listen.Message == message))
                {
                    ((dynamic)listen.Script).default_event_listen(new LSLInteger(channel), new LSLString(speaker), new LSLString(speaker), new LSLString(message));
                }
            }
        }
    }

    public class XEngineScriptBase
    {
        private WaitHandle coopSleepHandle;

        public Scene Scene;

        // The key of the script's object, and the texture set on each of its links.
        public string Key;

        public Dictionary<int, Texture> Links = new();

        public XEngineScriptBase(WaitHandle coopSleepHandle) => this.coopSleepHandle = coopSleepHandle;

        public void opensim_reserved_CheckForCoopTermination()
        {
            if (coopSleepHandle.WaitOne(0))
            {
                throw new System.OperationCanceledException();
            }
        }

        public void llListen(int channel, string name, string id, string msg) => Scene.Listens.Add(new Listen(this, channel, name, id, msg));

        public list llGetObjectDetails(string id, list details) => new list(details.Data.Where(detail => (int)detail == 6 && Scene.Owners.ContainsKey(id)).Select(detail => (object)Scene.Owners[id]).ToArray());

        public LSLString llGetOwner() => Scene.Owners[Key];

        public void llSetLinkPrimitiveParamsFast(int link, list rules)
        {
            object[] items = rules.Data;
            for (int i = 0; i < items.Length; i += 2)
            {
                if ((int)items[i] == 34)
                {
                    link = (int)items[i + 1];
                }
                else if ((int)items[i] == 17)
                {
                    Links[link] = new Texture((int)items[i + 1], items[i + 2].ToString(), (Vector3)items[i + 3], (Vector3)items[i + 4], (int)items[i + 5]);
                    i += 4;
                }
            }
        }
    }
}
