/*
 * Listens on a fixed chat channel and, when the speaker's owner matches this script's owner,
 * applies the heard text as the texture on every face of links 21 through 29.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using list = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;

namespace SecondLife
{
    public class XEngineScript : XEngineScriptBase
    {
        private LSLInteger channel = new LSLInteger(171801);

        private LSLString message = new LSLString("");

        public XEngineScript(System.Threading.WaitHandle coopSleepHandle)
            : base(coopSleepHandle)
        {
        }

        /// <summary>
        /// Opens the listener once, when the default state is entered.
        /// </summary>
        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llListen((int)channel, new LSLString(""), "00000000-0000-0000-0000-000000000000", new LSLString(""));
        }

        /// <summary>
        /// The channel parameter hides the field of the same name, and the owner check below is the
        /// only filtering done here.
        /// </summary>
        public void default_event_listen(LSLInteger channel, LSLString name, LSLString id, LSLString message)
        {
            opensim_reserved_CheckForCoopTermination();
            // Detail 6 is OBJECT_OWNER, and casting the one-element result list to a string gives
            // the owner key to compare.
            LSLString speakerOwner = (LSLString)llGetObjectDetails(id, new list(6));
            LSLString owner = llGetOwner();
            if (owner == (string)speakerOwner)
            {
                // After link 21, each 34 (PRIM_LINK_TARGET) switches to the next link, and each 17
                // (PRIM_TEXTURE) sets all sides (-1) to the message with repeats 1,1, zero offset
                // and zero rotation, so one call covers links 21 to 29.
                llSetLinkPrimitiveParamsFast(21, new list(17, -1, message, new Vector3(1, 1, 0), new Vector3(0, 0, 0), 0, 34, 22, 17, -1, message, new Vector3(1, 1, 0), new Vector3(0, 0, 0), 0, 34, 23, 17, -1, message, new Vector3(1, 1, 0), new Vector3(0, 0, 0), 0, 34, 24, 17, -1, message, new Vector3(1, 1, 0), new Vector3(0, 0, 0), 0, 34, 25, 17, -1, message, new Vector3(1, 1, 0), new Vector3(0, 0, 0), 0, 34, 26, 17, -1, message, new Vector3(1, 1, 0), new Vector3(0, 0, 0), 0, 34, 27, 17, -1, message, new Vector3(1, 1, 0), new Vector3(0, 0, 0), 0, 34, 28, 17, -1, message, new Vector3(1, 1, 0), new Vector3(0, 0, 0), 0, 34, 29, 17, -1, message, new Vector3(1, 1, 0), new Vector3(0, 0, 0), 0));
            }
        }
    }
}
