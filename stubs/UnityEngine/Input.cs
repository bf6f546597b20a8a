// Stand-in for Unity (not Unity): KeyCode with Unity's names and values, and Input as the scripts read it.
// The host sets each frame's keys (Player.Press, Player.Click).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Tab = 9, Return = 13, Space = 32, Comma = 44, Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6,
        Alpha7, Alpha8, Alpha9, BackQuote = 96, A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        KeypadMinus = 269, KeypadPlus = 270, Mouse0 = 323, Mouse1
    }

    public static class Input
    {
        static readonly Dictionary<string, KeyCode> names = BuildNames();

        public static bool anyKeyDown => Player.down.Count > 0;

        /// <summary>
        /// Built from this frame's key codes, not typed characters, so letters are always lower
        /// case and shifted symbols never show, unlike Unity's inputString.
        /// </summary>
        public static string inputString => string.Concat(Player.down.Where(k => (int)k >= 32 && (int)k < 127).Select(k => (char)k));

        public static bool GetKeyDown(KeyCode key)
        {
            return Player.down.Contains(key);
        }

        public static bool GetKeyDown(string name)
        {
            return GetKeyDown(KeyFromName(name));
        }

        public static bool GetKey(KeyCode key)
        {
            return Player.held.Contains(key) || Player.down.Contains(key);
        }

        public static KeyCode KeyFromName(string name)
        {
            if (name == null || !names.TryGetValue(name, out var key))
            {
                throw new ArgumentException("Input Key named: " + name + " is unknown");
            }
            return key;
        }

        static Dictionary<string, KeyCode> BuildNames()
        {
            var table = new Dictionary<string, KeyCode>
            {
                ["tab"] = KeyCode.Tab, ["return"] = KeyCode.Return, ["space"] = KeyCode.Space, ["[+]"] = KeyCode.KeypadPlus,
                ["[-]"] = KeyCode.KeypadMinus, ["mouse 0"] = KeyCode.Mouse0, ["mouse 1"] = KeyCode.Mouse1
            };
            foreach (KeyCode key in Enum.GetValues(typeof(KeyCode)))
            {
                var code = (int)key;
                if (code > 32 && code < 127)
                {
                    table[((char)code).ToString()] = key;
                }
            }
            return table;
        }
    }
}
