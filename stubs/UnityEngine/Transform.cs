// Stand-in for the Unity engine (UnityEngine): Transform (hierarchy, local and world position, rotation and scale)
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space
	{
		World = 0,
		Self = 1
	}

	public class Transform : Component, IEnumerable
	{
		internal Vector3 localPositionRaw = Vector3.zero;
		internal Quaternion localRotationRaw = Quaternion.identity;
		internal Vector3 localScaleRaw = Vector3.one;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		internal Transform() { }

		// ---- Hierarchy ----

		// Setting the parent keeps the world position, rotation and scale (as Unity does).
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (value == (object)parentTransform) return;
				for (Transform t = value; t != null; t = t.parentTransform)
					if (t == (object)this)
					{
						Debug.LogError("Can't set the parent of '" + name + "' to one of its children.");
						return;
					}
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				Vector3 worldScale = lossyScale;
				SetParentRaw(value);
				position = worldPosition;
				rotation = worldRotation;
				Vector3 parentScale = parentTransform != null ? parentTransform.lossyScale : Vector3.one;
				localScaleRaw = new Vector3(Div(worldScale.x, parentScale.x), Div(worldScale.y, parentScale.y), Div(worldScale.z, parentScale.z));
			}
		}

		internal void SetParentRaw(Transform value)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null) value.children.Add(this);
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.parentTransform != null) t = t.parentTransform;
				return t;
			}
		}

		public int childCount { get { return children.Count; } }

		// A child by name, or a path "a/b" of names down the hierarchy (inactive children included).
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform found = null;
				foreach (Transform child in t.children)
					if (child.gameObject.name == part) { found = child; break; }
				if (found == null) return null;
				t = found;
			}
			return t;
		}

		/// <summary>
		/// Enumerates a copy of the child list taken when enumeration starts, so children added,
		/// removed or reparented inside a foreach don't change that loop. Unity's own enumerator
		/// reads the live children by index, where such changes shift or skip children.
		/// </summary>
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		// ---- Local values ----

		public Vector3 localPosition { get { return localPositionRaw; } set { localPositionRaw = value; } }
		public Quaternion localRotation { get { return localRotationRaw; } set { localRotationRaw = Quaternion.Normalized(value); } }
		public Vector3 localScale { get { return localScaleRaw; } set { localScaleRaw = value; } }
		public Vector3 localEulerAngles { get { return localRotationRaw.eulerAngles; } set { localRotationRaw = Quaternion.Euler(value); } }

		// ---- World values ----

		public Vector3 position
		{
			get { return parentTransform == null ? localPositionRaw : parentTransform.TransformPoint(localPositionRaw); }
			set { localPositionRaw = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotationRaw : parentTransform.rotation * localRotationRaw; }
			set
			{
				Quaternion q = Quaternion.Normalized(value);
				localRotationRaw = parentTransform == null ? q : Quaternion.Normalized(Quaternion.Inverse(parentTransform.rotation) * q);
			}
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		/// <summary>
		/// World scale is the component-wise product of local scales up the chain, ignoring
		/// rotations between levels. Unity's lossyScale takes those rotations into account, so the
		/// two agree only when scales are uniform or the axes line up. The parent setter's rescale
		/// shares this simplification.
		/// </summary>
		public Vector3 lossyScale
		{
			get { return parentTransform == null ? localScaleRaw : Vector3.Scale(parentTransform.lossyScale, localScaleRaw); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }
		public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }

		// ---- Conversions ----

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 inParent = localPositionRaw + localRotationRaw * Vector3.Scale(localScaleRaw, p);
			return parentTransform == null ? inParent : parentTransform.TransformPoint(inParent);
		}

		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 inParent = parentTransform == null ? p : parentTransform.InverseTransformPoint(p);
			Vector3 v = Quaternion.Inverse(localRotationRaw) * (inParent - localPositionRaw);
			return new Vector3(Div(v.x, localScaleRaw.x), Div(v.y, localScaleRaw.y), Div(v.z, localScaleRaw.z));
		}

		public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public Vector3 TransformDirection(float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }
		public Vector3 InverseTransformDirection(Vector3 direction) { return Quaternion.Inverse(rotation) * direction; }
		public Vector3 InverseTransformDirection(float x, float y, float z) { return InverseTransformDirection(new Vector3(x, y, z)); }

		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

		// ---- Moves ----

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }

		public void Translate(Vector3 translation, Space relativeTo)
		{
			if (relativeTo == Space.World) position += translation;
			else position += TransformDirection(translation);
		}

		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
		public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }

		public void Translate(Vector3 translation, Transform relativeTo)
		{
			if (relativeTo != null) position += relativeTo.TransformDirection(translation);
			else position += translation;
		}

		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles, Space.Self); }

		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulerAngles);
			if (relativeTo == Space.Self) localRotation = localRotationRaw * q;
			else rotation = q * rotation;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self); }
		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) { Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo); }

		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }

		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			if (relativeTo == Space.Self) localRotation = localRotationRaw * Quaternion.AngleAxis(angle, axis);
			else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
		}

		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
		public void LookAt(Transform target, Vector3 worldUp) { LookAt(target.position, worldUp); }
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 direction = worldPosition - position;
			if (direction.sqrMagnitude < 1E-10f) return;
			rotation = Quaternion.LookRotation(direction, worldUp);
		}
	}
}
