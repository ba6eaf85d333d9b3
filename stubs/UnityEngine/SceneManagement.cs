// Stand-in for Unity's scene manager, and for Unity deserialising a scene: each behaviour gets an
// object named after its type, and its public fields are filled by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Builds a scene by name: the player's scene table.</summary>
        public static Func<string, Scene> sceneBuilder;
        internal static Scene active;
        internal static string pending;

        /// <summary>Only records the name: Engine.Frame switches scenes at its end.</summary>
        public static void LoadScene(string sceneName) => pending = sceneName;

        public static Scene GetActiveScene() => active;
    }

    public class Scene
    {
        public readonly string name;
        readonly List<GameObject> objects = new List<GameObject>();

        public Scene(string name, params Type[] behaviours)
        {
            this.name = name;
            foreach (Type type in behaviours)
            {
                Component behaviour = Get(type.Name).AddComponent(type);
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    if (field.FieldType == typeof(GameObject))
                    {
                        field.SetValue(behaviour, Get(field.Name));
                    }
                    else if (field.FieldType.IsSubclassOf(typeof(Component)))
                    {
                        field.SetValue(behaviour, Get(field.Name).GetComponent(field.FieldType) ?? Get(field.Name).AddComponent(field.FieldType));
                    }
                    else if (field.FieldType == typeof(AudioClip))
                    {
                        field.SetValue(behaviour, new AudioClip(field.Name));
                    }
                    else if (field.FieldType == typeof(string) && field.GetValue(behaviour) == null)
                    {
                        field.SetValue(behaviour, "");
                    }
                }
            }
        }

        /// <summary>The scene's object of that name, made on first use.</summary>
        public GameObject Get(string objectName)
        {
            GameObject gameObject = objects.Find(o => o.name == objectName);
            if (gameObject == null)
            {
                gameObject = new GameObject(objectName);
                objects.Add(gameObject);
            }
            return gameObject;
        }

        public GameObject[] GetRootGameObjects() => objects.ToArray();
    }
}
