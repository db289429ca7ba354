/*
 * Describes a plane by a point and a rotation, with the normal along the rotated forward axis, and
 * offers ray intersection and conversion of world points to in-plane coordinates.
 */
using UnityEngine;

namespace Telbevex.GeometryMath
{
    public struct Plane3d
    {
        public Vector3 position;
        public Vector3 normal;
        public Vector3 upAxis;
        public Vector3 rightAxis;
        public Plane3d (Vector3 position, Quaternion rotation)
        {
            this.position = position;
            normal = rotation * Vector3.forward;
            upAxis = rotation * Vector3.up;
            rightAxis = rotation * Vector3.right;
        }

        public Vector3 rayCast(Ray ray)
        {
            // Solves dot(origin + d·direction − position, normal) = 0 for d; d can be negative,
            // giving a point behind the ray origin.
            float distance = -Vector3.Dot(ray.origin - position, normal) / Vector3.Dot(ray.direction, normal);
            return ray.origin + ray.direction * distance;
        }

        public Vector3 globalToLocal(Vector3 globalPosition)
        {
            var point = globalPosition - position;
            
            return new Vector3(Vector3.Dot(point, rightAxis), Vector3.Dot(point, upAxis), Vector3.Dot(point, normal));
        }
    }
}
