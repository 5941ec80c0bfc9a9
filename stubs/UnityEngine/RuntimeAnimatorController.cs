// Stand-in for the 2D engine's API (not the engine): RuntimeAnimatorController, an animator controller kept as data.
//
// File format (.controller, plain text, one statement a line; blank lines and lines starting with # are skipped;
// numbers use a dot for decimals):
//   trigger NAME length SECONDS      a trigger of the controller and the length of the clip it starts
//   event TIME METHOD [ARG]          an animation event of the clip of the trigger above it: at TIME seconds
//                                    into the clip, METHOD is called on the animated object's components;
//                                    ARG (optional) is passed as an int if it reads as one, else a float if it
//                                    reads as one, else as the string (the rest of the line, without the
//                                    surrounding quotes if it has them)
// Example:
//   trigger F_start_show_closing length 1
//   event 1 OnScene_closed
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public class RuntimeAnimatorController : Object
    {
        internal class Clip
        {
            public string trigger;
            public float length;
            public List<AnimEvent> events = new List<AnimEvent>();
        }
        internal struct AnimEvent
        {
            public float time;
            public string method;
            public object arg;
        }

        internal readonly Dictionary<string, Clip> clips = new Dictionary<string, Clip>();

        internal static RuntimeAnimatorController Parse(string[] lines)
        {
            RuntimeAnimatorController c = new RuntimeAnimatorController();
            Clip cur = null;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == '#') continue;
                string[] p = line.Split((char[])null, 4, StringSplitOptions.RemoveEmptyEntries);
                if (p[0] == "trigger")
                {
                    cur = new Clip { trigger = p[1], length = float.Parse(p[3], CultureInfo.InvariantCulture) };
                    c.clips[cur.trigger] = cur;
                }
                else if (p[0] == "event")
                {
                    AnimEvent e = new AnimEvent { time = float.Parse(p[1], CultureInfo.InvariantCulture), method = p[2] };
                    if (p.Length > 3) e.arg = ParseArg(p[3].Trim());
                    cur.events.Add(e);
                }
            }
            foreach (Clip clip in c.clips.Values) clip.events = clip.events.OrderBy(e => e.time).ToList();
            return c;
        }

        static object ParseArg(string s)
        {
            int i; float f;
            if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
            if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) return f;
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') return s.Substring(1, s.Length - 2);
            return s;
        }
    }
}
