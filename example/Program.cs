/*
 * Builds the race level, then plays a fixed script of stick presses, key taps, trigger and
 * collision messages and timed waits. After each step it prints one line of HUD text, camera
 * distance and opponent speeds, and it ends with a summary line.
 */
using System;
using UnityEngine;

// Plays the race level as a player would, through the stand-in host, and prints what the HUD shows.
public static class Program
{
	static racelevel level;

	static void Show(string step)
	{
		Console.WriteLine("{0,-34} speed {1,-7} health {2,-5} power-up {3,-10} message \"{4}\" camera {5} opponents {6:F1} / {7:F1}",
			step, level.kmphgui.guiText.text, level.healthgui.guiText.text, level.powerupname.guiText.text,
			level.guimessage.guiText.text, level.kamera.GetComponent<SmoothFollow>().distance,
			level.ellenfelek[0].speed, level.ellenfelek[1].speed);
	}

	public static void Main()
	{
		level = racelevel.Build();
		// One frame before any input lets every behaviour run Awake and Start.
		level.Frame();
		Show("on the start line");
		level.gaz.tapCount = 1;
		level.irany.tapCount = 1;
		level.irany.position = new Vector2(0.5f, 0);
		level.Seconds(3);
		Show("gas held and steering right, 3 s");
		level.irany.tapCount = 0;
		// Holding the key across exactly one Frame makes it read as held for that frame only.
		Input.held.Add("c");
		level.Frame();
		Input.held.Remove("c");
		Show("\"c\" pressed");
		level.pickup.SendMessage("OnTriggerEnter", level.player.GetComponent<Collider>());
		level.Seconds(1.5f);
		Show("repair pickup touched");
		Input.held.Add("f");
		level.Frame();
		Input.held.Remove("f");
		level.Seconds(0.5f);
		Show("\"f\" pressed");
		// The hit is sent to both cars, as a real contact would reach each side.
		level.player.SendMessage("OnCollisionEnter", new Collision(level.ellenfelek[0].gameObject));
		level.ellenfelek[0].SendMessage("OnCollisionEnter", new Collision(level.player));
		level.Seconds(3);
		Show("hit by ellenfel1, 3 s later");
		level.ellenfelek[0].SendMessage("OnTriggerEnter", level.finish.GetComponent<Collider>());
		level.player.SendMessage("OnTriggerEnter", level.finish.GetComponent<Collider>());
		level.Seconds(1.5f);
		Show("finish crossed");
		// GUI.labels holds the button labels drawn by the last frame's OnGUI.
		Console.WriteLine("result: {0}, \"{1}\", HUD shown: {2}, opponents' average speed {3} / {4}, buttons: {5}",
			level.place.guiTexture.texture.name, level.outof.guiText.text.Replace("\n", " /"),
			GameObject.Find("guicontrols") != null, level.ellenfelek[0].atlagspeed, level.ellenfelek[1].atlagspeed,
			string.Join(", ", GUI.labels));
	}
}
