// Stand-in for the Unity engine: only the members that src/, the example and the tests call.
// Coroutines run on the caller's thread, and a wait holds it for that much scaled time.
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Sprite : Object { }

    public class Texture : Object { }

    public class Material : Object
    {
        Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        public void SetTexture(string property, Texture value) => textures[property] = value;

        public Texture GetTexture(string property) => textures.GetValueOrDefault(property);
    }

    public class GameObject : Object
    {
        public string tag;
        public bool activeSelf = true;

        public void SetActive(bool value) => activeSelf = value;

        public bool CompareTag(string tag) => this.tag == tag;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => values[key] = value;

        public static int GetInt(string key) => values.GetValueOrDefault(key);
    }

    public class WaitForSeconds
    {
        float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;

        // No scaled time passes while Time.timeScale is 0, so the wait does not end then.
        internal void Wait()
        {
            var clock = Stopwatch.StartNew();
            for (double left = seconds; left > 0; clock.Restart())
            {
                Thread.Sleep(10);
                left -= clock.Elapsed.TotalSeconds * Time.timeScale;
            }
        }
    }

    public class MonoBehaviour
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // Calls a message such as Start or OnCollisionStay, private ones too, as the engine does.
        public void SendMessage(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, Flags);
            method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }

        public void StartCoroutine(string methodName)
        {
            var routine = (IEnumerator)GetType().GetMethod(methodName, Flags).Invoke(this, null);
            while (routine.MoveNext())
            {
                (routine.Current as WaitForSeconds)?.Wait();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Image
    {
        public Sprite sprite;
    }
}
