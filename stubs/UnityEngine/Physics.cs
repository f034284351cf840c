// Stand-in for the Unity engine (UnityEngine): colliders for trigger contacts. There is no rigid-body physics:
// each frame the frame loop compares the world boxes of the active enabled colliders and sends
// OnTriggerEnter(Collider other) on a new overlap (every collider of the game is used as a trigger).
namespace UnityEngine
{
    public class Collider : Component
    {
        private bool _enabled = true;
        private bool _isTrigger;

        public bool enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public bool isTrigger
        {
            get { return _isTrigger; }
            set { _isTrigger = value; }
        }

        // the axis-aligned box the collider covers in the world
        internal virtual void GetWorldBox(out Vector3 min, out Vector3 max)
        {
            min = max = transform.position;
        }

        internal override void OnEngineCreated()
        {
            Engine.s_colliders.Add(this);
        }

        internal override void CopyFrom(Component source, Cloner map)
        {
            base.CopyFrom(source, map);
            var c = (Collider)source;
            _enabled = c._enabled;
            _isTrigger = c._isTrigger;
        }
    }

    public sealed class BoxCollider : Collider
    {
        private Vector3 _center = Vector3.zero;
        private Vector3 _size = Vector3.one;

        public Vector3 center
        {
            get { return _center; }
            set { _center = value; }
        }

        public Vector3 size
        {
            get { return _size; }
            set { _size = value; }
        }

        // the box at the object's position, its centre and size scaled by the object's world scale;
        // the rotation is left out (the box stays axis-aligned)
        internal override void GetWorldBox(out Vector3 min, out Vector3 max)
        {
            Vector3 scale = transform.lossyScale;
            Vector3 c = transform.position + Vector3.Scale(_center, scale);
            Vector3 half = Vector3.Scale(_size, scale) * 0.5f;
            half = new Vector3(System.Math.Abs(half.x), System.Math.Abs(half.y), System.Math.Abs(half.z));
            min = c - half;
            max = c + half;
        }

        internal override void CopyFrom(Component source, Cloner map)
        {
            base.CopyFrom(source, map);
            var b = (BoxCollider)source;
            _center = b._center;
            _size = b._size;
        }
    }
}
