// Stand-in for the engine's Transform: position, rotation and scale, with local values read and
// written against the parent. Plain: children are not carried along when their parent moves.
namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		private Quaternion turn = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		public Transform parent;

		// Kept as a unit rotation, as the engine keeps it, whatever components are written.
		public Quaternion rotation
		{
			get { return turn; }
			set { turn = Quaternion.Normalize(value); }
		}

		public Vector3 localPosition
		{
			get { return parent ? Quaternion.Inverse(parent.rotation) * (position - parent.position) : position; }
			set { position = parent ? parent.position + parent.rotation * value : value; }
		}

		public Quaternion localRotation
		{
			get { return parent ? Quaternion.Inverse(parent.rotation) * rotation : rotation; }
			set { rotation = parent ? parent.rotation * value : value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 up { get { return rotation * Vector3.up; } }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}
	}
}
