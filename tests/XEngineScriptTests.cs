/*
 * Tests the script in the stub region: each test starts a fresh script, which registers its
 * listen, then speaks on channel 171801 and checks the textures set on its links.
 */
using System.Linq;
using System.Threading;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using Xunit;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;

namespace SecondLife.Tests
{
    public class XEngineScriptTests
    {
        private Scene scene = new Scene { Owners = { ["script"] = "owner", ["hud"] = "owner", ["sign"] = "stranger" } };

        private XEngineScript Start()
        {
            XEngineScript script = new XEngineScript(new ManualResetEvent(false)) { Scene = scene, Key = "script" };
            script.default_event_state_entry();
            return script;
        }

        [Fact]
        public void OwnersObjectSetsTextureOnLinks21To29()
        {
            XEngineScript script = Start();
            // The listen filters on the channel only, so every speaker there reaches the script.
            Assert.Equal(new Listen(script, 171801, "", "00000000-0000-0000-0000-000000000000", ""), Assert.Single(scene.Listens));
            scene.Say("hud", 171801, "wood");
            Assert.Equal(Enumerable.Range(21, 9), script.Links.Keys);
            Assert.All(script.Links.Values, texture => Assert.Equal(new Texture(-1, "wood", new Vector3(1, 1, 0), new Vector3(0, 0, 0), 0), texture));
        }

        [Theory]
        [InlineData("sign")]
        [InlineData("nobody")]
        public void OtherSpeakersChangeNothing(string speaker)
        {
            XEngineScript script = Start();
            // "nobody" has no entry in Owners, so the stub's llGetObjectDetails returns an empty
            // list for it.
            scene.Say(speaker, 171801, "wood");
            Assert.Empty(script.Links);
        }
    }
}
