// Stand-in for the Unity engine's Input: the host sets the keys, axes, mouse buttons and pointer;
// a key or button is "down" in the first frame it is held.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Alpha1, Escape, Return, Slash, Space, E, L, O, P, Q, U,
		Joystick1Button0, Joystick1Button1, Joystick1Button2, Joystick1Button3, Joystick1Button4,
		Joystick1Button5, Joystick1Button9, Joystick1Button10, Joystick1Button11,
	}

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), before = new HashSet<string>(), down = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Vector3 mousePosition { get; set; }
		public static bool multiTouchEnabled { get; set; }

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
		public static float GetAxisRaw(string axisName) => GetAxis(axisName);
		public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
		public static bool GetKey(string name) => GetKey(Key(name));
		public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString());
		public static bool GetKeyDown(string name) => GetKeyDown(Key(name));
		public static bool GetMouseButton(int button) => held.Contains("mouse" + button);
		public static bool GetMouseButtonDown(int button) => down.Contains("mouse" + button);

		static KeyCode Key(string name) => Enum.Parse<KeyCode>(name, true);

		// Host: hold or release a key, a mouse button, or set an axis.
		public static void SetKey(KeyCode key, bool isHeld) => Set(key.ToString(), isHeld);
		public static void SetMouseButton(int button, bool isHeld) => Set("mouse" + button, isHeld);
		public static void SetAxis(string axisName, float value) => axes[axisName] = value;

		internal static void Set(string name, bool isHeld)
		{
			if (isHeld) held.Add(name); else held.Remove(name);
		}

		internal static bool Held(string name) => held.Contains(name);
		internal static bool Down(string name) => down.Contains(name);

		internal static void NextFrame()
		{
			down.Clear();
			foreach (string k in held) if (!before.Contains(k)) down.Add(k);
			before.Clear();
			before.UnionWith(held);
		}

		// Host: releases every key, button and axis.
		public static void Reset()
		{
			held.Clear(); before.Clear(); down.Clear(); axes.Clear();
			mousePosition = Vector3.zero;
		}
	}
}
