// A plain stand-in for the Unity engine, with only the members that Mainscript calls: it shows no video.
// Coroutines run for real on each behaviour's own game clock, which the host moves on with Advance.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class MonoBehaviour
    {
        double time;
        List<(double due, IEnumerator routine)> pending = new List<(double, IEnumerator)>();

        public void StartCoroutine(string methodName)
        {
            var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Step((IEnumerator)m.Invoke(this, null));
        }

        public void StopAllCoroutines()
        {
            pending.Clear();
        }

        public void Advance(float seconds)
        {
            double end = time + seconds;
            while (true)
            {
                int next = -1;
                for (int i = 0; i < pending.Count; i++)
                {
                    if (pending[i].due <= end && (next < 0 || pending[i].due < pending[next].due))
                        next = i;
                }
                if (next < 0)
                    break;
                time = pending[next].due;
                var routine = pending[next].routine;
                pending.RemoveAt(next);
                Step(routine);
            }
            time = end;
        }

        void Step(IEnumerator routine)
        {
            // Each yielded value must be a WaitForSeconds, so yield return null or any other
            // instruction fails this cast, unlike Unity, which accepts those; WaitForSeconds here
            // also ignores any time scale.
            if (routine.MoveNext())
                pending.Add((time + ((WaitForSeconds)routine.Current).seconds, routine));
        }
    }
}

namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
    }

    public class VideoPlayer : Object
    {
        public VideoClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
