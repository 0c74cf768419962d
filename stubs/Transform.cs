// Stand-in for UnityEngine.Transform: position and rotation, local to an optional parent (no scale).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform up;
        public Vector3 localPosition;
        internal Quaternion localRotation = Quaternion.identity;

        /// <summary>
        /// Setting it keeps the world position and rotation, as Unity does.
        /// </summary>
        public Transform parent
        {
            get { return up; }
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                SetParent(value);
                position = p;
                rotation = r;
            }
        }

        /// <summary>
        /// Unlike Unity's public SetParent, which by default keeps the world pose, this one keeps
        /// localPosition and localRotation, so the world pose follows the new parent; the parent
        /// setter saves and restores it around the call.
        /// </summary>
        internal void SetParent(Transform p)
        {
            if (up != null)
            {
                up.children.Remove(this);
            }
            up = p;
            if (p != null)
            {
                p.children.Add(this);
            }
        }

        public Vector3 position
        {
            // Unlike Unity, parent scale plays no part here, because the stub has no scale.
            get { return up == null ? localPosition : up.position + up.rotation * localPosition; }
            set { localPosition = up == null ? value : Quaternion.Inverse(up.rotation) * (value - up.position); }
        }

        public Quaternion rotation
        {
            get { return up == null ? localRotation : up.rotation * localRotation; }
            set { localRotation = up == null ? value : Quaternion.Inverse(up.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        /// <summary>
        /// Moves in the object's own space.
        /// </summary>
        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z));
        }

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        /// <summary>
        /// Turns about the object's own axes.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void LookAt(Transform target)
        {
            rotation = Quaternion.LookRotation(target.position - position, new Vector3(0f, 1f, 0f));
        }
    }
}
