// Engine stand-in for Unity's Transform: local position, rotation and scale under a parent, and
// the world values derived from them. Not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Vector3 localPositionValue;
		internal Quaternion localRotationValue = Quaternion.identity;
		internal Vector3 localScaleValue = Vector3.one;
		Transform parentValue;
		readonly List<Transform> children = new List<Transform>();

		internal IEnumerable<Transform> Children() { return children.ToArray(); }

		public Transform parent
		{
			get { return parentValue; }
			set
			{
				Vector3 p = position; Quaternion r = rotation;
				bool was = gameObject.activeInHierarchy;
				if (parentValue != null) parentValue.children.Remove(this);
				parentValue = value;
				if (value != null) value.children.Add(this);
				// Only the world position and rotation are restored after a reparent; localScale
				// is left as it is, so the world scale can change, unlike Unity's parent setter,
				// which also adjusts the local scale.
				position = p; rotation = r;
				if (was != gameObject.activeInHierarchy) StandIn.Loop.ActiveChanged(gameObject, !was);
			}
		}

		public Vector3 localPosition { get { return localPositionValue; } set { localPositionValue = value; } }
		public Quaternion localRotation { get { return localRotationValue; } set { localRotationValue = value; } }
		public Vector3 localScale { get { return localScaleValue; } set { localScaleValue = value; } }

		internal Vector3 lossyScale
		{
			get { return parentValue == null ? localScaleValue : Vector3.Scale(parentValue.lossyScale, localScaleValue); }
		}
		public Vector3 position
		{
			get { return parentValue == null ? localPositionValue : parentValue.TransformPoint(localPositionValue); }
			set { localPositionValue = parentValue == null ? value : parentValue.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentValue == null ? localRotationValue : parentValue.rotation * localRotationValue; }
			set { localRotationValue = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		internal Vector3 up { get { return rotation * Vector3.up; } }

		internal Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		internal Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale, l = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(l.x / s.x, l.y / s.y, l.z / s.z);
		}

		// Local axes, as Unity's default Space.Self.
		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void Rotate(float xAngle, float yAngle, float zAngle) { localRotationValue = localRotationValue * Quaternion.Euler(xAngle, yAngle, zAngle); }
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude > 1e-5f) rotation = Quaternion.LookRotation(d);
		}
	}
}
