// Stand-in for the Unity engine: the vector, bounds and number helpers that the game's scripts call.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;

        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return "(" + this.x.ToString("0.##") + ", " + this.y.ToString("0.##") + ")";
        }
    }

    public struct Vector3
    {
        public float x;

        public float y;

        public float z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude
        {
            get { return (float)Math.Sqrt((this.x * this.x) + (this.y * this.y) + (this.z * this.z)); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 toTarget = target - current;
            float distance = toTarget.magnitude;
            if (distance <= maxDistanceDelta)
            {
                return target;
            }
            return current + (toTarget * (maxDistanceDelta / distance));
        }

        public override string ToString()
        {
            // Prints only x and y, trimmed to at most two decimals, whereas Unity's
            // Vector3.ToString shows all three components.
            return new Vector2(this.x, this.y).ToString();
        }
    }

    public struct Bounds
    {
        public Vector3 center;

        public Vector3 size;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        public Vector3 extents
        {
            get { return this.size * 0.5f; }
        }

        public Vector3 min
        {
            get { return this.center - this.extents; }
        }

        public Vector3 max
        {
            get { return this.center + this.extents; }
        }

        public bool Intersects(Bounds other)
        {
            return this.min.x <= other.max.x && this.max.x >= other.min.x &&
                this.min.y <= other.max.y && this.max.y >= other.min.y &&
                this.min.z <= other.max.z && this.max.z >= other.min.z;
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            // Math.Clamp throws when min is greater than max, whereas Unity's Mathf.Clamp does not
            // throw in that case.
            return Math.Clamp(value, min, max);
        }

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        // The upper bound is exclusive.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
