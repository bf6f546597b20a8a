// Stand-in for Unity (not Unity): Time, Random, Debug, Application, JsonUtility, Mathf, Vector3, Color, Color32,
// Sprite, RectTransform and AsyncOperation, as the scripts use them.
using System;
using System.Globalization;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// Fixed at one sixtieth of a second here; Unity's deltaTime is the real time the last
        /// frame took.
        /// </summary>
        public static float deltaTime => 1f / 60f;
    }

    public static class Random
    {
        static uint x = (uint)Environment.TickCount, y = 362436069, z = 521288629, w = 88675123;

        public static void InitState(int seed)
        {
            x = (uint)seed;
            y = x * 1812433253u + 1;
            z = y * 1812433253u + 1;
            w = z * 1812433253u + 1;
        }

        static uint Next()
        {
            var t = x ^ (x << 11);
            x = y;
            y = z;
            z = w;
            w = w ^ (w >> 19) ^ t ^ (t >> 8);
            return w;
        }


        public static int Range(int minInclusive, int maxExclusive)
        {
            if (minInclusive == maxExclusive)
            {
                return minInclusive;
            }
            var span = (long)maxExclusive - minInclusive;
            var pick = (long)(Next() % (ulong)Math.Abs(span));
            return (int)(span > 0 ? minInclusive + pick : minInclusive - pick);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Player.Say("log: " + Convert.ToString(message, CultureInfo.InvariantCulture));
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Player.quit = true;
            Player.Say("quit");
        }

        /// <summary>
        /// Only reports the URL here; Unity opens it in the system's browser.
        /// </summary>
        public static void OpenURL(string url)
        {
            Player.Say("url: " + url);
        }
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
        }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one => new Vector3(1, 1, 1);

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }
    }

    public sealed class Sprite : Object
    {
    }

    public sealed class RectTransform : Component
    {
        public Vector3 localScale = Vector3.one;
    }

    public class AsyncOperation : YieldInstruction
    {
        internal string scene;
        public bool allowSceneActivation = true;
        /// <summary>
        /// Always 0.9 here; Unity's progress climbs from 0 as the scene loads.
        /// </summary>
        public float progress => 0.9f;
    }
}
