using System;
using System.Reflection;
using MAssist;
using UnityEngine;

// Does Unity's part: creates MAssistMain, calls Awake, then OnGUI for two frames.
Application.isPlaying = true;
MAssistMain main = new MAssistMain();
Call(main, "Awake");

MLog.Log("Game", "Game started");
MLog.Log("Network", "Connection lost", MLogLevel.ERROR);
main.viewer.commandScrollView.itemList.Add(new MCommandItem("Respawn", new Player()));

// The command list measures its height on the first frame.
for (int frame = 0; frame < 2; frame++)
{
    GUILayout.drawn.Clear();
    Call(main, "OnGUI");
}
Console.WriteLine(string.Join(Environment.NewLine, GUILayout.drawn));

static void Call(MAssistMain main, string name)
{
    typeof(MAssistMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);
}

class Player
{
    void Respawn()
    {
        MLog.Log("Game", "Player respawned");
    }
}
