// Does the engine's part for the startup scene: its two objects, then the clock past 60 s.
using UnityEngine;

var startup = new GameObject("Controller");
startup.AddComponent<AudioSource>();
startup.AddComponent<Controller>();
new GameObject("RefreshAds").AddComponent<RefreshAds>();
Time.Advance(61);
