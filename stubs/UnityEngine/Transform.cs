// Stand-in for the Unity engine's Transform: local position, rotation and scale; world values follow
// the parent chain.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Stores local position, rotation and scale and derives world values up the parent chain;
	/// setting parent relinks the children lists and rewrites the local values so the world pose
	/// stays.
	/// </summary>
	public enum Space { World, Self }

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal Quaternion localRotation = Quaternion.identity;
		[System.NonSerialized] Transform parentT;
		[System.NonSerialized] internal readonly List<Transform> children = new List<Transform>();

		internal Transform Root() => parentT == null ? this : parentT.Root();

		internal Vector3 lossyScale => parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale);

		public Vector3 position
		{
			get => parentT == null ? localPosition : parentT.position + parentT.rotation * Vector3.Scale(parentT.lossyScale, localPosition);
			set
			{
				if (parentT == null) { localPosition = value; return; }
				Vector3 s = parentT.lossyScale, p = Quaternion.Inverse(parentT.rotation) * (value - parentT.position);
				localPosition = new Vector3(s.x == 0 ? 0 : p.x / s.x, s.y == 0 ? 0 : p.y / s.y, s.z == 0 ? 0 : p.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get => parentT == null ? localRotation : parentT.rotation * localRotation;
			set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
		}

		// Setting the parent keeps the world position and rotation.
		public Transform parent
		{
			get => parentT;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentT?.children.Remove(this);
				parentT = value;
				if (value != null)
				{
					value.children.Add(this);
					if (value.gameObject.inScene != gameObject.inScene) Engine.SetInScene(gameObject, value.gameObject.inScene);
				}
				position = p;
				rotation = r;
			}
		}

		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;

		public Matrix4x4 localToWorldMatrix => Matrix4x4.TRS(position, rotation, lossyScale);

		public void Translate(Vector3 translation, Space relativeTo = Space.Self)
		{
			position = position + (relativeTo == Space.Self ? rotation * translation : translation);
		}

		public void Translate(float x, float y, float z, Space relativeTo = Space.Self) => Translate(new Vector3(x, y, z), relativeTo);

		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self) => Turn(Quaternion.Euler(eulers.x, eulers.y, eulers.z), relativeTo);

		public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));

		public void Rotate(Vector3 axis, float angle, Space relativeTo = Space.Self) => Turn(Quaternion.AngleAxis(angle, axis), relativeTo);

		void Turn(Quaternion q, Space relativeTo)
		{
			if (relativeTo == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}

		public void LookAt(Transform target)
		{
			if (target != null) LookAt(target.position);
		}

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude > 0) rotation = Quaternion.LookRotation(d);
		}

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		/// <summary>
		/// Only direct children are matched by exact name in this stub, whereas Unity's FindChild
		/// also follows a slash-separated path.
		/// </summary>
		public Transform FindChild(string name)
		{
			foreach (Transform c in children)
				if (c.gameObject.name == name) return c;
			return null;
		}
	}
}
