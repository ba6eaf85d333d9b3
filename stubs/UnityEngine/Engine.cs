// Stand-in for the loop of Unity's player: frames at a fixed 0.02 s of game time, coroutines, and
// the scene switch at the end of a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        static long frame;
        static readonly List<(IEnumerator body, long due)> routines = new List<(IEnumerator, long)>();

        /// <summary>Drops the scene in play with its coroutines and builds the named one now.</summary>
        public static void Load(string sceneName)
        {
            routines.Clear();
            SceneManager.active = SceneManager.sceneBuilder(sceneName);
            Console.WriteLine("scene " + sceneName);
        }

        /// <summary>
        /// The first step of a frame: Start, once, for each behaviour on a shown object. The player
        /// takes it before it hands on a command too, as Unity sends input after Start.
        /// </summary>
        public static void Start()
        {
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.gameObject.activeSelf && !behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
            }
        }

        public static void Frame()
        {
            Start();
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.started && behaviour.gameObject.activeSelf)
                {
                    behaviour.Send("Update");
                }
            }
            foreach ((IEnumerator body, long due) routine in routines.ToArray())
            {
                if (routine.due <= frame)
                {
                    routines.Remove(routine);
                    Run(routine.body);
                }
            }
            if (SceneManager.pending != null)
            {
                string sceneName = SceneManager.pending;
                SceneManager.pending = null;
                Load(sceneName);
            }
            frame++;
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in SceneManager.active.GetRootGameObjects())
            {
                behaviours.AddRange(gameObject.GetComponents<MonoBehaviour>());
            }
            return behaviours;
        }

        /// <summary>Runs frames for that much game time.</summary>
        public static void Wait(float seconds)
        {
            for (long i = Frames(seconds); i > 0; i--)
            {
                Frame();
            }
        }

        // Runs the coroutine up to its next yield; a wait resumes it at the first frame after that
        // much game time, anything else at the next frame. A command's call counts as part of the
        // frame that follows it.
        internal static void Run(IEnumerator body)
        {
            if (body.MoveNext())
            {
                long frames = body.Current is WaitForSeconds wait ? Frames(wait.seconds) : 0;
                routines.Add((body, frame + Math.Max(frames, 1)));
            }
        }

        static long Frames(float seconds) => (long)Math.Ceiling(seconds / Time.deltaTime - 0.001);
    }
}
