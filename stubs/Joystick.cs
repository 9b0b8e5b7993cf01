// Stand-in for the engine's standard on-screen touch stick script: fields only; the host presses it
// by setting tapCount and position.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	public int tapCount;
	public Vector2 position;
}
