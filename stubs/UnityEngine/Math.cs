// Stand-in for the Unity engine: vectors, rotations, colours and bounds. The game is 2D.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float _x, float _y)
        {
            x = _x;
            y = _y;
        }

        public static Vector2 zero { get { return new Vector2(0, 0); } }
        public static Vector2 right { get { return new Vector2(1, 0); } }

        public static float Distance(Vector2 _a, Vector2 _b)
        {
            return (float)Math.Sqrt((_a.x - _b.x) * (_a.x - _b.x) + (_a.y - _b.y) * (_a.y - _b.y));
        }

        public static Vector2 operator *(Vector2 _v, float _f) { return new Vector2(_v.x * _f, _v.y * _f); }
        public static Vector2 operator +(Vector2 _a, Vector2 _b) { return new Vector2(_a.x + _b.x, _a.y + _b.y); }
        public static Vector2 operator -(Vector2 _a, Vector2 _b) { return new Vector2(_a.x - _b.x, _a.y - _b.y); }
        public static implicit operator Vector3(Vector2 _v) { return new Vector3(_v.x, _v.y, 0); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float _x, float _y) : this(_x, _y, 0) { }

        public Vector3(float _x, float _y, float _z)
        {
            x = _x;
            y = _y;
            z = _z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }

        public static Vector3 operator *(Vector3 _v, float _f) { return new Vector3(_v.x * _f, _v.y * _f, _v.z * _f); }
        public static Vector3 operator +(Vector3 _a, Vector3 _b) { return new Vector3(_a.x + _b.x, _a.y + _b.y, _a.z + _b.z); }
        public static Vector3 operator -(Vector3 _a, Vector3 _b) { return new Vector3(_a.x - _b.x, _a.y - _b.y, _a.z - _b.z); }
        public static implicit operator Vector2(Vector3 _v) { return new Vector2(_v.x, _v.y); }
    }

    //2D: a rotation is kept as euler angles in degrees, and turns vectors about z
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion identity { get { return new Quaternion(); } }

        public static Quaternion Euler(float _x, float _y, float _z)
        {
            return new Quaternion { eulerAngles = new Vector3(_x, _y, _z) };
        }

        //in radians
        public static Quaternion EulerAngles(float _x, float _y, float _z)
        {
            float degrees = (float)(180.0 / Math.PI);
            return Euler(_x * degrees, _y * degrees, _z * degrees);
        }

        public static Vector3 operator *(Quaternion _rotation, Vector3 _v)
        {
            // Only the z angle turns the vector and x and y are ignored, unlike Unity, where all
            // three apply. With z at 90, (1, 0, 0) becomes about (0, 1, 0).
            double angle = _rotation.eulerAngles.z * Math.PI / 180.0;
            return new Vector3((float)(_v.x * Math.Cos(angle) - _v.y * Math.Sin(angle)), (float)(_v.x * Math.Sin(angle) + _v.y * Math.Cos(angle)), _v.z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float _r, float _g, float _b) : this(_r, _g, _b, 1.0f) { }

        public Color(float _r, float _g, float _b, float _a)
        {
            r = _r;
            g = _g;
            b = _b;
            a = _a;
        }

        //host side: what the host prints
        public override string ToString()
        {
            return string.Format("({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", r, g, b, a);
        }
    }

    public struct Bounds
    {
        public Vector3 size;
    }
}
