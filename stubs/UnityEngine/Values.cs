// Stand-in for Unity's value types (Vector2, Vector3, Quaternion, Color): the members and math the
// game's scripts use, with Unity's meaning. It is not the engine; see the README.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Vector2, this has no == or != operator, so two of these cannot be compared
    /// with those operators.
    /// </summary>
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float magnitude
        {
            get { return (float)Math.Sqrt(x * x + y * y); }
        }

        public Vector2 normalized
        {
            get { return magnitude > 1e-5f ? this / magnitude : new Vector2(0, 0); }
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
        public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public static readonly Vector3 zero = new Vector3(0, 0, 0);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude
        {
            get { return (float)Math.Sqrt(Dot(this, this)); }
        }

        public Vector3 normalized
        {
            get { return magnitude > 1e-5f ? this / magnitude : zero; }
        }

        public void Normalize()
        {
            this = normalized;
        }

        static float Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

        // Unity compares vectors to within a hair's breadth.
        public static bool operator ==(Vector3 a, Vector3 b) { return Dot(a - b, a - b) < 1e-10f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

        public override bool Equals(object other)
        {
            return other is Vector3 && this == (Vector3)other;
        }

        public override int GetHashCode()
        {
            return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode();
        }

        public override string ToString()
        {
            return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")";
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 d = target - current;
            float m = d.magnitude;
            return m <= maxDistanceDelta || m == 0 ? target : current + d / m * maxDistanceDelta;
        }

        // Turns the direction and blends the length; t is clamped to 0..1.
        public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Max(0, Math.Min(1, t));
            float la = a.magnitude;
            float lb = b.magnitude;
            float angle = la < 1e-5f || lb < 1e-5f ? 0 : (float)Math.Acos(Math.Max(-1, Math.Min(1, Dot(a / la, b / lb))));
            if (angle < 1e-4f || angle > Math.PI - 1e-4f)
            {
                return a + (b - a) * t;
            }
            Vector3 dir = (a / la * (float)Math.Sin((1 - t) * angle) + b / lb * (float)Math.Sin(t * angle)) / (float)Math.Sin(angle);
            return dir * (la + (lb - la) * t);
        }

        // A critically damped spring that reaches the target in about smoothTime, never past it.
        public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
        {
            float dt = Time.deltaTime;
            float omega = 2f / Math.Max(0.0001f, smoothTime);
            float k = omega * dt;
            float decay = 1f / (1f + k + 0.48f * k * k + 0.235f * k * k * k);
            Vector3 change = current - target;
            Vector3 temp = (currentVelocity + change * omega) * dt;
            currentVelocity = (currentVelocity - temp * omega) * decay;
            Vector3 output = target + (change + temp) * decay;
            if (Dot(target - current, output - target) > 0)
            {
                output = target;
                currentVelocity = zero;
            }
            return output;
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static readonly Quaternion identity = new Quaternion { w = 1 };
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public static readonly Color white = new Color(1, 1, 1, 1);

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public Color(float r, float g, float b)
            : this(r, g, b, 1)
        {
        }
    }
}
