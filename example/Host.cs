using StandIn;
using UnityEngine;

// The host's hands (the example's and the tests'): a tap on an object through a camera, an IMGUI
// tap, a steady gaze.
public static class Host
{
	// A button collider with the given name, placed where the scripts' rays will find it.
	public static GameObject Button(string name)
	{
		var button = GameObject.Find(name) ?? Scene.Object(name, typeof(BoxCollider));
		if (button.GetComponent<Collider>() == null) button.AddComponent<BoxCollider>();
		return button;
	}

	// Presses and releases the mouse on the object, placed in front of the main camera.
	public static void Click(GameObject target)
	{
		var cam = Camera.main.transform;
		var collider = target.GetComponent<Collider>();
		collider.enabled = true;
		target.transform.position = cam.position + cam.forward * 3;
		Tap(target, Camera.main);
		collider.enabled = false;
	}

	// Presses and releases the mouse where the camera sees the object.
	public static void Tap(GameObject target, Camera camera)
	{
		Input.Press(camera.WorldToScreenPoint(target.transform.position));
		Loop.Frame();
		Input.Release();
		Loop.Frame();
	}
	public static void Click(string name) { Click(Button(name)); }

	// Taps an IMGUI point (GUI y counts from the top of the screen).
	public static void Tap(float x, float guiY)
	{
		Input.Press(new Vector3(x, Screen.height - guiY, 0));
		Loop.Frame();
		Input.Release();
		Loop.Frame();
	}

	// Holds the object in the VR ray for the given seconds.
	public static void Gaze(string name, float seconds)
	{
		var button = Button(name);
		button.GetComponent<Collider>().enabled = true;
		button.transform.position = new Vector3(0, 0, 5);
		Loop.Run(seconds);
		button.GetComponent<Collider>().enabled = false;
	}
}
