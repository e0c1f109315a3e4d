// Unity engine stand-in (not Unity): components that only keep what the game sets on them (there
// is no renderer), and a camera with a plain flat projection: one world unit is one pixel.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }
    public class Shader : Object { }

    public class Material : Object
    {
        public Shader shader { get; set; }
        internal readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public void SetTexture(string property, Texture value) { properties[property] = value; }
        public void SetFloat(string property, float value) { properties[property] = value; }
    }

    public class Renderer : Component
    {
        private Material ownMaterial;
        public bool enabled { get; set; } = true;
        public Material material { get { return ownMaterial ?? (ownMaterial = new Material()); } set { ownMaterial = value; } }
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer { public Sprite sprite { get; set; } }

    public class TextMesh : Component { public string text { get; set; } }
    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }

    public class Animator : Behaviour
    {
        public float speed { get; set; } = 1f;
        internal readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        internal readonly List<string> triggers = new List<string>();
        internal string playing;
        public void Play(string stateName) { playing = stateName; }
        public void SetInteger(string name, int value) { integers[name] = value; }
        public void SetTrigger(string name) { triggers.Add(name); }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;

        public static Camera main
        {
            get
            {
                // The first enabled camera on an active object counts as the main one, unlike
                // Unity, which looks for an enabled camera tagged MainCamera.
                foreach (GameObject go in EngineHost.Objects)
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled && go.activeInHierarchy) return c;
                }
                return null;
            }
        }

        private Vector3 center { get { return new Vector3(Screen.width / 2f, Screen.height / 2f, 0); } }
        public Vector3 ScreenToWorldPoint(Vector3 p) { Vector3 w = transform.position + p - center; w.z = p.z; return w; }
        public Vector3 WorldToScreenPoint(Vector3 p) { Vector3 s = p - transform.position + center; s.z = p.z - transform.position.z; return s; }
        public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / Screen.width, p.y / Screen.height, p.z); }
    }
}
