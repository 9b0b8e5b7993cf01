using UnityEngine;

// Contacts as the physics would send them, and what the level holds.
static class play
{
	public static void Hit(Component target, string tag)
	{
		target.SendMessage("OnCollisionEnter", new Collision(racelevel.obj(tag + "thing", tag)));
	}

	public static void Touch(Component target, string tag)
	{
		target.SendMessage("OnTriggerEnter", racelevel.obj(tag + "thing", tag).AddComponent<Collider>());
	}

	public static int Count(string name)
	{
		return Host.scene.FindAll(o => o && o.name == name).Count;
	}

	public static void Press(string key)
	{
		Input.held.Add(key);
		Host.Frame();
		Input.held.Remove(key);
	}
}
