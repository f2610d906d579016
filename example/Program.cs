// The start: plays the Unity engine's part for each scene in turn and prints what the screen would
// show after each step: the script's labels, values and active objects, then timeScale, the level
// asked for, the ads shown, whether quitting was asked and the link handed on.
using System;
using System.Linq;
using StartApp;
using UnityEngine;
using UnityEngine.UI;

// 1. Map 1: the bus crosses pickup 1 without stopping, then drives its route.
var map1 = Host.Map<YolcuAlmaa>();
Host.Stop(map1, map1.AlinanDurak1, 5);
Show("AlinanDurak1 at speed 5", map1);
Drive(map1, "AlinanDurak1", "BirakilanDurak1", "OyunaDevam", "AlinanDurak2", "BirakilanDurak2", "OyunaDevam",
    "AlinanDurak3", "AlinanDurak4", "BirakilanDurak3", "Map1Tamamlandi");

// 2. The menu with map 1's coins: not enough for the mountain map.
var menu = Menu();
menu.DagKilidi();
Show("DagKilidi", menu);

// 3. Map 2, with the "2." tags.
var map2 = Host.Map<YolcuAlma2>("2.");
Drive(map2, "AlinanDurak1", "BirakilanDurak1", "OyunaDevam", "AlinanDurak2", "BirakilanDurak2", "OyunaDevam",
    "AlinanDurak3", "BirakilanDurak3", "Map1Tamamlandi");

// 4. The menu again: the mountain map is bought, and its lock stays hidden.
menu = Menu();
menu.DagKilidi();
Show("DagKilidi", menu);
menu.gameObject.SendMessage("Update");
Show("Update", menu);

// 5. A touch button held over frames of 0.02 s, then released.
var button = new GameObject("Gas").AddComponent<NGUIController>();
button.gameObject.SendMessage("Start");
Time.deltaTime = 0.02f;
foreach (var pressed in new[] { true, false })
{
    button.gameObject.SendMessage("OnPress", pressed);
    for (int frame = 1; frame <= 10; frame++)
    {
        button.gameObject.SendMessage("Update");
        if (frame % 5 == 0)
        {
            Show($"OnPress({pressed}), frame {frame}", button);
        }
    }
}

// 6. The back key: the first press shows the ready ad, the second quits.
var back = new GameObject("StartAppBackPlugin").AddComponent<StartAppBackPlugin>();
back.gameObject.SendMessage("Start");
Host.KeyUp(back.gameObject, KeyCode.Escape);
Show("Escape", back);
Host.KeyUp(back.gameObject, KeyCode.Escape);
Show("Escape", back);

// 7. The store link.
var reklam = new GameObject("Reklam").AddComponent<Reklam>();
reklam.ReklamOyun();
Show("ReklamOyun", reklam);

// 8. A path of three nodes, selected in the editor.
var path = new GameObject("Path");
path.AddComponent<PathScript>();
for (int i = 1; i <= 3; i++)
{
    var node = new GameObject("Node" + i);
    node.transform.parent = path.transform;
    node.transform.position = new Vector3(i * 10, 0, i * i);
}
path.SendMessage("OnDrawGizmosSelected");
foreach (var line in Gizmos.lines)
{
    Console.WriteLine($"PathScript line {line.from} -> {line.to}, {line.color}");
}

// 9. Arrays joined into a string.
Console.WriteLine($"ToFormattedString: \"{new[] { 1, 2, 3 }.ToFormattedString(", ")}\", empty: \"{new int[0].ToFormattedString(", ")}\"");

DagKilit Menu()
{
    var scene = Host.Scene<DagKilit>(new GameObject("Menu"));
    scene.Loading.SetActive(false);
    return scene;
}

// Each step is a stop that the bus stops at (the mission's field of that name) or a panel button pressed.
void Drive(MonoBehaviour mission, params string[] steps)
{
    foreach (var step in steps)
    {
        if (mission.GetType().GetField(step)?.GetValue(mission) is GameObject stop)
        {
            Host.Stop(mission, stop);
        }
        else
        {
            mission.gameObject.SendMessage(step);
        }
        Show(step, mission);
    }
}

void Show(string step, MonoBehaviour script) =>
    Console.WriteLine($"{script.GetType().Name} {step}: " + string.Join(", ", script.GetType().GetFields()
        .Select(field => field.GetValue(script) switch
        {
            GameObject obj => obj.activeSelf ? obj.name : null,
            Text label => label.text,
            var value => $"{field.Name} {value}",
        }).Where(shown => shown != null))
        + $" | timeScale {Time.timeScale}, level {Application.loadedLevelName}, ads {StartAppWrapper.adsShown},"
        + $" quit {Application.quitRequested}, link {Application.openedURL}");
