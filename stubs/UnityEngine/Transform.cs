// Stand-in for the Unity engine (UnityEngine): Transform and RectTransform. A transform keeps its local
// position, rotation and scale; the world values are composed through the parents as Unity's matrices do.
// RectTransform keeps its anchors and size as plain values; with no layout pass, its anchored position is
// its local position (as if the anchors sat on the parent's pivot).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Vector3 _localPosition;
        internal Quaternion _localRotation = Quaternion.identity;
        internal Vector3 _localScale = Vector3.one;
        internal Transform _parent;
        internal readonly List<Transform> _children = new List<Transform>();

        internal Transform()
        {
        }

        public Vector3 localPosition
        {
            get { return _localPosition; }
            set { _localPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return _localRotation; }
            set { _localRotation = value.Normalized(); }
        }

        public Vector3 localScale
        {
            get { return _localScale; }
            set { _localScale = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return _localRotation.eulerAngles; }
            set { _localRotation = Quaternion.Euler(value); }
        }

        public Vector3 position
        {
            get { return _parent is null ? _localPosition : _parent.TransformPoint(_localPosition); }
            set { _localPosition = _parent is null ? value : _parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return _parent is null ? _localRotation : _parent.rotation * _localRotation; }
            set
            {
                Quaternion q = _parent is null ? value : Quaternion.Inverse(_parent.rotation) * value;
                _localRotation = q.Normalized();
            }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        /// <summary>
        /// Multiplies the ancestors' local scales component by component and ignores their
        /// rotations. Unity derives lossyScale from the world matrix, so the two differ under a
        /// rotated parent with non-uniform scale.
        /// </summary>
        public Vector3 lossyScale
        {
            get { return _parent is null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale); }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value, true); }
        }

        public int childCount
        {
            get { return _children.Count; }
        }

        /// <summary>
        /// An index outside the children gives the List's ArgumentOutOfRangeException in this stub,
        /// whereas Unity throws a UnityException for a child out of bounds.
        /// </summary>
        public Transform GetChild(int index)
        {
            return _children[index];
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (ReferenceEquals(parent, _parent) || _destroyed) {
                return;
            }
            for (Transform p = parent; !(p is null); p = p._parent) {
                if (ReferenceEquals(p, this)) {
                    Console.Error.WriteLine("Setting the parent of '" + name + "' would create a cycle; ignored.");
                    return;
                }
            }
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            Vector3 worldScale = lossyScale;
            if (!(_parent is null)) {
                _parent._children.Remove(this);
            }
            _parent = parent;
            if (!(parent is null)) {
                parent._children.Add(this);
            }
            if (worldPositionStays) {
                rotation = worldRotation;
                _localScale = parent is null ? worldScale : Vector3.DivideScale(worldScale, parent.lossyScale);
                position = worldPosition;
            }
            if (!(_gameObject is null)) {
                Engine.RefreshActive(_gameObject);
            }
        }

        // a child by name, or a path of names separated by '/'; inactive children are found too
        public Transform Find(string n)
        {
            if (n is null) {
                return null;
            }
            return FindPath(n.Split('/'), 0);
        }

        private Transform FindPath(string[] parts, int index)
        {
            if (index == parts.Length) {
                return this;
            }
            foreach (Transform child in _children) {
                if (child.name == parts[index]) {
                    Transform found = child.FindPath(parts, index + 1);
                    if (!(found is null)) {
                        return found;
                    }
                }
            }
            return null;
        }

        public Vector3 TransformPoint(Vector3 position)
        {
            Vector3 p = _localPosition + _localRotation * Vector3.Scale(_localScale, position);
            return _parent is null ? p : _parent.TransformPoint(p);
        }

        /// <summary>
        /// This is internal in this stub, so game code cannot call it, while Unity's Transform
        /// exposes InverseTransformPoint as public.
        /// </summary>
        internal Vector3 InverseTransformPoint(Vector3 position)
        {
            Vector3 p = _parent is null ? position : _parent.InverseTransformPoint(position);
            return Vector3.DivideScale(Quaternion.Inverse(_localRotation) * (p - _localPosition), _localScale);
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            return rotation * direction;
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 direction = worldPosition - position;
            if (direction.sqrMagnitude < 1e-10f) {
                return;
            }
            rotation = Quaternion.LookRotation(direction, Vector3.up);
        }

        // rotates by Euler angles about the object's own axes (Space.Self)
        public void Rotate(Vector3 eulers)
        {
            localRotation = _localRotation * Quaternion.Euler(eulers);
        }

        internal override void CopyFrom(Component source, Cloner map)
        {
            base.CopyFrom(source, map);
            var t = (Transform)source;
            _localPosition = t._localPosition;
            _localRotation = t._localRotation;
            _localScale = t._localScale;
        }
    }

    public sealed class RectTransform : Transform
    {
        private Vector2 _anchorMin = new Vector2(0.5f, 0.5f);
        private Vector2 _anchorMax = new Vector2(0.5f, 0.5f);
        private Vector2 _sizeDelta = new Vector2(100f, 100f);

        internal RectTransform()
        {
        }

        public Vector2 anchorMin
        {
            get { return _anchorMin; }
            set { _anchorMin = value; }
        }

        public Vector2 anchorMax
        {
            get { return _anchorMax; }
            set { _anchorMax = value; }
        }

        public Vector2 sizeDelta
        {
            get { return _sizeDelta; }
            set { _sizeDelta = value; }
        }

        public Vector2 anchoredPosition
        {
            get { return new Vector2(_localPosition.x, _localPosition.y); }
            set { _localPosition = new Vector3(value.x, value.y, _localPosition.z); }
        }

        public Vector3 anchoredPosition3D
        {
            get { return _localPosition; }
            set { _localPosition = value; }
        }

        internal override void CopyFrom(Component source, Cloner map)
        {
            base.CopyFrom(source, map);
            if (source is RectTransform r) {
                _anchorMin = r._anchorMin;
                _anchorMax = r._anchorMax;
                _sizeDelta = r._sizeDelta;
            }
        }
    }
}
