// Stand-in for Unity (not Unity): KeyCode with Unity's names and values, and Input as the scripts read it.
// The host sets each frame's keys (Player.Press, Player.Click).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Quote = 39, Comma = 44, Minus = 45,
        Period = 46, Slash = 47, Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Semicolon = 59, Equals = 61, LeftBracket = 91, Backslash = 92, RightBracket = 93, BackQuote = 96,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Delete = 127,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        KeypadPeriod = 266, KeypadDivide, KeypadMultiply, KeypadMinus, KeypadPlus, KeypadEnter, KeypadEquals,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, Mouse0 = 323, Mouse1, Mouse2
    }

    public static class Input
    {
        static readonly Dictionary<string, KeyCode> names = BuildNames();

        public static bool anyKeyDown => Player.down.Count > 0;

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

        public static bool GetKey(string name)
        {
            return GetKey(KeyFromName(name));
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
                ["backspace"] = KeyCode.Backspace, ["tab"] = KeyCode.Tab, ["return"] = KeyCode.Return, ["escape"] = KeyCode.Escape,
                ["space"] = KeyCode.Space, ["delete"] = KeyCode.Delete, ["[+]"] = KeyCode.KeypadPlus, ["[-]"] = KeyCode.KeypadMinus,
                ["[*]"] = KeyCode.KeypadMultiply, ["[/]"] = KeyCode.KeypadDivide, ["[.]"] = KeyCode.KeypadPeriod, ["enter"] = KeyCode.KeypadEnter,
                ["up"] = KeyCode.UpArrow, ["down"] = KeyCode.DownArrow, ["left"] = KeyCode.LeftArrow, ["right"] = KeyCode.RightArrow,
                ["mouse 0"] = KeyCode.Mouse0, ["mouse 1"] = KeyCode.Mouse1, ["mouse 2"] = KeyCode.Mouse2
            };
            foreach (KeyCode key in Enum.GetValues(typeof(KeyCode)))
            {
                var code = (int)key;
                if (code > 32 && code < 127)
                {
                    table[((char)code).ToString()] = key;
                }
                if (key >= KeyCode.Keypad0 && key <= KeyCode.Keypad9)
                {
                    table["[" + (key - KeyCode.Keypad0) + "]"] = key;
                }
            }
            return table;
        }
    }
}
