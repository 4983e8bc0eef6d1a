// The opening scene holds the object "globalvars" with the globalvars component; the engine wakes
// it and runs frames. The log (first-run registration, LoadLevel launch1) is printed as it comes.
using UnityEngine;

new GameObject("globalvars").AddComponent<globalvars>();
EngineHost.Run(2);
System.Console.WriteLine($"scene {Application.loadedLevelName}, user_id {PlayerPrefs.GetInt("user_id")}");
