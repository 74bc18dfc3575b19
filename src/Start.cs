using System;
using System.Threading;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;

// The region: the script's object and "hud", owned by the avatar "owner"; "sign", owned by "stranger".
Scene scene = new Scene { Owners = { ["script"] = "owner", ["owner"] = "owner", ["hud"] = "owner", ["stranger"] = "stranger", ["sign"] = "stranger" } };
SecondLife.XEngineScript script = new SecondLife.XEngineScript(new ManualResetEvent(false)) { Scene = scene, Key = "script" };
script.default_event_state_entry();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', 3);
    if (words.Length == 3 && int.TryParse(words[1], out int channel))
    {
        scene.Say(words[0], channel, words[2]);
    }
    foreach (var link in script.Links)
    {
        Console.WriteLine("link " + link.Key + ": " + link.Value);
    }
}
