// Stand-in for Unity's assets and audio (Resources, Sprite, AudioClip, TextAsset, AudioSource,
// AudioListener, WaitForSeconds). Unity cannot run here. An asset "a/b/c" is the file "a/b/c.*"
// under Resources/ beside the running program; the art is missing, so sprites and clips are blank
// placeholders named after their files, and a text asset holds its file's text.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
        /// <summary>Seconds; a blank placeholder clip lasts none.</summary>
        public float length { get; internal set; }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        /// <summary>Null when no file stands at the path.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? string.Empty);
            if (!Directory.Exists(dir))
            {
                return null;
            }
            foreach (string file in Directory.GetFiles(dir, Path.GetFileName(path) + ".*"))
            {
                return FromFile(file, systemTypeInstance);
            }
            return null;
        }

        /// <summary>Every asset directly in the folder, empty when there is none.</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            List<T> found = new List<T>();
            string dir = Path.Combine(Root, path);
            if (Directory.Exists(dir))
            {
                foreach (string file in Directory.GetFiles(dir))
                {
                    found.Add((T)FromFile(file, typeof(T)));
                }
            }
            return found.ToArray();
        }

        private static string Root
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        private static Object FromFile(string file, Type type)
        {
            Object asset;
            if (type == typeof(TextAsset))
            {
                asset = new TextAsset { text = File.ReadAllText(file) };
            }
            else
            {
                asset = (Object)Activator.CreateInstance(type);
            }
            asset.name = Path.GetFileNameWithoutExtension(file);
            return asset;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = clip != null;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        /// <summary>As in Unity: a one-shot object at the position plays the clip, then goes.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            GameObject go = new GameObject("One shot audio");
            go.transform.position = position;
            AudioSource source = go.AddComponent<AudioSource>();
            source.clip = clip;
            source.Play();
            Destroy(go, clip.length);
        }
    }

    public class AudioListener : Behaviour
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
