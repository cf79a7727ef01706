// Stand-in for the Unity engine's built-in components and assets. Rendering and physics state is
// kept, not drawn or simulated: there is no renderer or physics engine behind it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        [SerializeField] float farClip = 1000f;

        /// <summary>The far clipping plane (Unity's old name).</summary>
        public float far { get { return farClip; } set { farClip = value; } }

        /// <summary>The first enabled camera tagged MainCamera on an active object.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in Host.FindActive<Camera>())
                    if (c.enabled && c.tag == "MainCamera") return c;
                return null;
            }
        }
    }

    public class Collider : Component { }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
    }

    /// <summary>
    /// Only None and FreezeRotation exist in this stub; Unity's enum also has the per-axis
    /// FreezePosition and FreezeRotation flags and FreezeAll.
    /// </summary>
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezeRotation = 112
    }

    /// <summary>Keeps its float parameters; there are no animation clips to play.</summary>
    public class Animator : Behaviour
    {
        [NonSerialized] Dictionary<string, float> floats = new Dictionary<string, float>();

        /// <summary>
        /// Any name is stored here and then listed by parameters; in Unity the animator controller
        /// defines the parameters, and an unknown name only gets a warning.
        /// </summary>
        public void SetFloat(string name, float value) { floats[name] = value; }

        public float GetFloat(string name)
        {
            float value;
            return floats.TryGetValue(name, out value) ? value : 0f;
        }

        public AnimatorControllerParameter[] parameters
        {
            get
            {
                List<AnimatorControllerParameter> list = new List<AnimatorControllerParameter>();
                foreach (string name in floats.Keys) list.Add(new AnimatorControllerParameter { name = name });
                return list.ToArray();
            }
        }

        internal override void OnCloned() { floats = new Dictionary<string, float>(); }
    }

    public class AnimatorControllerParameter
    {
        public string name;
    }

    public class Renderer : Component
    {
        [SerializeField] bool enabledFlag = true;
        [SerializeField] Material[] materialList = new Material[0];
        [NonSerialized] bool instanced;

        public bool enabled { get { return enabledFlag; } set { enabledFlag = value; } }

        public Material sharedMaterial
        {
            get { return materialList.Length > 0 ? materialList[0] : null; }
            set { materialList = new[] { value }; instanced = false; }
        }

        public Material[] sharedMaterials { get { return (Material[])materialList.Clone(); } }

        /// <summary>The first read gives this renderer its own copies; the shared assets stay as they were.</summary>
        public Material material { get { return materials.Length > 0 ? materialList[0] : null; } }

        public Material[] materials
        {
            get
            {
                if (!instanced)
                {
                    for (int i = 0; i < materialList.Length; i++)
                        if (materialList[i] != null) materialList[i] = new Material(materialList[i]) { name = materialList[i].name + " (Instance)" };
                    instanced = true;
                }
                return (Material[])materialList.Clone();
            }
        }
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Shader shader;
        public Color color = Color.white;

        public Material(Shader shader)
        {
            this.shader = shader;
            name = "New Material";
        }

        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            color = source.color;
            textures = new Dictionary<string, Texture>(source.textures);
            offsets = new Dictionary<string, Vector2>(source.offsets);
        }

        public void SetTexture(string propertyName, Texture value) { textures[propertyName] = value; }

        public Texture GetTexture(string propertyName)
        {
            Texture value;
            return textures.TryGetValue(propertyName, out value) ? value : null;
        }

        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }

        public Vector2 GetTextureOffset(string propertyName)
        {
            Vector2 value;
            return offsets.TryGetValue(propertyName, out value) ? value : Vector2.zero;
        }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> builtIn = new Dictionary<string, Shader>();
        /// <summary>
        /// Only these four names are found in this stub; Unity's Shader.Find finds any shader
        /// included in the build.
        /// </summary>
        static readonly string[] names = { "Standard", "Standard (Specular setup)", "Diffuse", "Diffuse Detail" };

        Shader(string name) { this.name = name; }

        /// <summary>The built-in shader of that name, the same object each time; null for an unknown name.</summary>
        public static Shader Find(string name)
        {
            Shader shader;
            if (builtIn.TryGetValue(name, out shader)) return shader;
            if (Array.IndexOf(names, name) < 0) return null;
            return builtIn[name] = new Shader(name);
        }
    }

    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
    }

    public class Cubemap : Texture
    {
        public Cubemap(string name) : base(name) { }
    }

    public class PhysicMaterial : Object
    {
        public float dynamicFriction = 0.6f;
        public float staticFriction = 0.6f;

        public PhysicMaterial(string name) { this.name = name; }
    }

    public class TextAsset : Object
    {
        readonly string content;

        public TextAsset(string text) { content = text; }

        public string text { get { return content; } }
    }
}
