// Stand-in for Unity's Transform and Vector3: plain, with no hierarchy; Translate moves along the
// world axes and the angles are kept as they are set. Not Unity itself.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up => new Vector3(0, 1, 0);
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);

        public void Rotate(Vector3 eulers) => Rotate(eulers, 1, Space.Self);

        public void Rotate(Vector3 axis, float angle, Space relativeTo) =>
            eulerAngles = new Vector3(eulerAngles.x + axis.x * angle, eulerAngles.y + axis.y * angle, eulerAngles.z + axis.z * angle);

        public void LookAt(Transform target)
        {
            float dx = target.position.x - position.x, dy = target.position.y - position.y, dz = target.position.z - position.z;
            eulerAngles = new Vector3((float)(-Math.Atan2(dy, Math.Sqrt(dx * dx + dz * dz)) * 180 / Math.PI), (float)(Math.Atan2(dx, dz) * 180 / Math.PI), 0);
        }
    }
}
