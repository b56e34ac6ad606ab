// The start: loads the Main scene, runs its first frame, then runs the commands read from standard input.
using UnityEngine;

Scenes.Register();
Engine.Launch("Main");
string line;
while (!Engine.HasQuit && (line = System.Console.ReadLine()) != null)
{
	System.Console.WriteLine("> " + line);
	Commands.Run(line);
}
if (!Engine.HasQuit)
	Commands.Run("quit");
