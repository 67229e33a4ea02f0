// The start: does the host's part for the title screen. It builds the scene from the game's own
// scripts, answers as the portal page would, presses K and prints what the game showed.
using System;
using UnityEngine;

var title = new GameObject("MyUnityObject");
title.AddComponent<entrer>();
var portal = new GameObject("KongAPI");
portal.AddComponent<KongAPI>();
Engine.Frame();
portal.SendMessage("OnKongregateAPILoaded", "1|Guest|token");
Engine.Frame();
Console.WriteLine("shown: " + string.Join(" | ", GUI.shown));
Input.SetKey("k", true);
Engine.Frame();
foreach (string request in Application.pageRequests) Console.WriteLine("page: " + request);
Console.WriteLine("signed in: " + KongAPI.userId + " " + KongAPI.username);
Console.WriteLine("level: " + Application.loadedLevelName);
