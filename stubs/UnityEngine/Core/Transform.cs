// Stand-in for UnityEngine.Transform: the hierarchy with local and world position, rotation and scale.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public partial class Transform : IEnumerable
	{
		internal Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localPositionValue = new Vector3(0f, 0f, 0f);
		Quaternion localRotationValue = new Quaternion(0f, 0f, 0f, 1f);
		Vector3 localScaleValue = new Vector3(1f, 1f, 1f);

		public Vector3 localPosition
		{
			get { return localPositionValue; }
			set { localPositionValue = value; }
		}

		public Quaternion localRotation
		{
			get { return localRotationValue; }
			set { localRotationValue = value; }
		}

		public Vector3 localScale
		{
			get { return localScaleValue; }
			set { localScaleValue = value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotationValue.eulerAngles; }
			set { localRotationValue = Quaternion.Euler(value); }
		}

		public Vector3 position
		{
			get { return parentValue is null ? localPositionValue : parentValue.localToWorldMatrix.MultiplyPoint3x4(localPositionValue); }
			set { localPositionValue = parentValue is null ? value : parentValue.worldToLocalMatrix.MultiplyPoint3x4(value); }
		}

		public Quaternion rotation
		{
			get { return parentValue is null ? localRotationValue : parentValue.rotation * localRotationValue; }
			set { localRotationValue = parentValue is null ? value : Quaternion.Inverse(parentValue.rotation) * value; }
		}

		public Vector3 lossyScale => parentValue is null ? localScaleValue : Vector3.Scale(parentValue.lossyScale, localScaleValue);

		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				Matrix4x4 local = Matrix4x4.TRS(localPositionValue, localRotationValue, localScaleValue);
				return parentValue is null ? local : parentValue.localToWorldMatrix * local;
			}
		}

		public Matrix4x4 worldToLocalMatrix => localToWorldMatrix.inverse;

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public Vector3 right
		{
			get { return rotation * Vector3.right; }
			set { rotation = Quaternion.FromToRotation(Vector3.right, value); }
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
			set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
		}

		public Transform parent
		{
			get { return parentValue; }
			set { SetParent(value, true); }
		}

		public int childCount => children.Count;

		public Transform GetChild(int index)
		{
			// Out-of-range indexes throw ArgumentOutOfRangeException here, where Unity throws
			// UnityException with the same message.
			if (index < 0 || index >= children.Count)
				throw new ArgumentOutOfRangeException(nameof(index), "Transform child out of bounds");
			return children[index];
		}

		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

		public Transform Find(string n)
		{
			Transform current = this;
			foreach (string part in n.Split('/'))
			{
				if (part.Length == 0)
					continue;
				current = current.children.Find(c => c.gameObjectValue.nameValue == part);
				if (current is null)
					return null;
			}
			return current;
		}

		public void SetParent(Transform p) => SetParent(p, true);

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (ReferenceEquals(parent, parentValue))
				return;
			for (Transform t = parent; !(t is null); t = t.parentValue)
			{
				if (ReferenceEquals(t, this))
				{
					Debug.LogError("Cannot make a transform a child of itself or of its own children.");
					return;
				}
			}
			Vector3 worldPosition = position, scale = lossyScale;
			Quaternion worldRotation = rotation;
			Link(parent);
			if (worldPositionStays)
			{
				position = worldPosition;
				rotation = worldRotation;
				if (!(parent is null))
				{
					Vector3 ps = parent.lossyScale;
					scale = new Vector3(ps.x != 0f ? scale.x / ps.x : 0f, ps.y != 0f ? scale.y / ps.y : 0f, ps.z != 0f ? scale.z / ps.z : 0f);
				}
				localScaleValue = scale;
			}
			Engine.SyncTree(gameObjectValue);
		}

		internal void Link(Transform parent)
		{
			parentValue?.children.Remove(this);
			parentValue = parent;
			if (!(parent is null))
			{
				parent.children.Add(this);
				gameObjectValue.SetScene(parent.gameObjectValue.scene);
			}
		}

		internal void CopyLocal(Transform other)
		{
			localPositionValue = other.localPositionValue;
			localRotationValue = other.localRotationValue;
			localScaleValue = other.localScaleValue;
		}

		public Vector3 TransformPoint(Vector3 position) => localToWorldMatrix.MultiplyPoint3x4(position);

		public Vector3 InverseTransformPoint(Vector3 position) => worldToLocalMatrix.MultiplyPoint3x4(position);

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		public Vector3 InverseTransformDirection(Vector3 direction) => Quaternion.Inverse(rotation) * direction;

		public void Translate(Vector3 translation) => position = position + TransformDirection(translation);

		public void Rotate(float xAngle, float yAngle, float zAngle) => localRotationValue = localRotationValue * Quaternion.Euler(xAngle, yAngle, zAngle);

		public void Rotate(Vector3 axis, float angle) => localRotationValue = localRotationValue * AngleAxis(angle, axis);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Transform target) => LookAt(target.position);

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction.sqrMagnitude > 1e-10f)
				rotation = Quaternion.LookRotation(direction, Vector3.up);
		}

		static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			float length = axis.magnitude;
			if (length < 1e-6f)
				return new Quaternion(0f, 0f, 0f, 1f);
			float half = angle * (MathF.PI / 180f) * 0.5f, s = MathF.Sin(half) / length;
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, MathF.Cos(half));
		}
	}
}
