// Stand-in for the Unity engine (UnityEngine): the rendering types. Nothing is drawn: materials, renderers,
// sprites, textures, fonts and text meshes hold their values, so the game can set and read them. Camera.main
// and Camera.ScreenToWorldPoint are real (a plain perspective projection from the camera's transform).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        private Shader()
        {
        }

        // a shader by name (the shaders are not here: any name gives a shader of that name)
        public static Shader Find(string name)
        {
            // Unlike Unity, whose Shader.Find gives null for a name it has no shader for and the
            // same shader for the same name, this stub never gives null and makes a new shader on
            // every call, so two finds of one name give different objects.
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        private Dictionary<string, Color> _colors = new Dictionary<string, Color>();
        private Shader _shader;
        private int _renderQueue = 2000;

        // a new material starts with a white main colour (_Color), as the Standard shader's does
        public Material(Shader shader)
        {
            _shader = shader;
            _colors["_Color"] = Color.white;
        }

        internal Material(Material source)
        {
            name = source.name;
            _shader = source._shader;
            _colors = new Dictionary<string, Color>(source._colors);
            _renderQueue = source._renderQueue;
        }

        private Material() : this((Shader)null)
        {
        }

        public Shader shader
        {
            get { return _shader; }
            set { _shader = value; }
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public int renderQueue
        {
            get { return _renderQueue; }
            set { _renderQueue = value; }
        }

        // a colour never set reads as clear (0, 0, 0, 0)
        public Color GetColor(string name)
        {
            Color c;
            return _colors.TryGetValue(name, out c) ? c : Color.clear;
        }

        public void SetColor(string name, Color value)
        {
            _colors[name] = value;
        }

        internal override Object CloneAsset()
        {
            var copy = (Material)base.CloneAsset();
            copy._colors = new Dictionary<string, Color>(_colors);
            return copy;
        }
    }

    public sealed class MaterialPropertyBlock
    {
        internal readonly Dictionary<string, Color> _colors = new Dictionary<string, Color>();

        public void SetColor(string name, Color value)
        {
            _colors[name] = value;
        }

        public Color GetColor(string name)
        {
            Color c;
            return _colors.TryGetValue(name, out c) ? c : Color.clear;
        }

        internal void Clear()
        {
            _colors.Clear();
        }
    }

    public class Renderer : Component
    {
        private bool _enabled = true;
        private Material _sharedMaterial;
        private bool _ownMaterial;
        private readonly MaterialPropertyBlock _block = new MaterialPropertyBlock();

        public bool enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public Material sharedMaterial
        {
            get { return _sharedMaterial; }
            set { _sharedMaterial = value; _ownMaterial = false; }
        }

        // the renderer's own copy of its material, made on first use (as Unity does, named "... (Instance)")
        public Material material
        {
            get
            {
                if (!_ownMaterial && !(_sharedMaterial is null)) {
                    _sharedMaterial = new Material(_sharedMaterial) { name = _sharedMaterial.name + " (Instance)" };
                    _ownMaterial = true;
                }
                return _sharedMaterial;
            }
            set { _sharedMaterial = value; _ownMaterial = true; }
        }

        // the per-renderer colour overrides; null clears them
        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            _block.Clear();
            if (!(properties is null)) {
                foreach (KeyValuePair<string, Color> kv in properties._colors) {
                    _block._colors[kv.Key] = kv.Value;
                }
            }
        }

        public void GetPropertyBlock(MaterialPropertyBlock dest)
        {
            dest.Clear();
            foreach (KeyValuePair<string, Color> kv in _block._colors) {
                dest._colors[kv.Key] = kv.Value;
            }
        }

        internal override void CopyFrom(Component source, Cloner map)
        {
            base.CopyFrom(source, map);
            var r = (Renderer)source;
            _enabled = r._enabled;
            _sharedMaterial = r._sharedMaterial;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    /// <summary>
    /// The body is empty, so only what Renderer gives is here; Unity's own SkinnedMeshRenderer
    /// members, such as sharedMesh, are not.
    /// </summary>
    public class SkinnedMeshRenderer : Renderer
    {
    }

    public sealed class ParticleSystemRenderer : Renderer
    {
    }

    public sealed class SpriteRenderer : Renderer
    {
        private Sprite _sprite;
        private Color _color = Color.white;

        public Sprite sprite
        {
            get { return _sprite; }
            set { _sprite = value; }
        }

        public Color color
        {
            get { return _color; }
            set { _color = value; }
        }

        internal override void CopyFrom(Component source, Cloner map)
        {
            base.CopyFrom(source, map);
            var s = (SpriteRenderer)source;
            _sprite = s._sprite;
            _color = s._color;
        }
    }

    public sealed class TextMesh : Component
    {
        private string _text = "";
        private Color _color = Color.white;
        private Font _font;
        private int _fontSize;

        public string text
        {
            get { return _text; }
            set { _text = value ?? ""; }
        }

        public Color color
        {
            get { return _color; }
            set { _color = value; }
        }

        public Font font
        {
            get { return _font; }
            set { _font = value; }
        }

        public int fontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        internal override void CopyFrom(Component source, Cloner map)
        {
            base.CopyFrom(source, map);
            var t = (TextMesh)source;
            _text = t._text;
            _color = t._color;
            _font = t._font;
            _fontSize = t._fontSize;
        }
    }

    public sealed class Font : Object
    {
        public Font()
        {
        }

        public Font(string name)
        {
            this.name = name;
        }
    }

    public class Texture : Object
    {
        internal int _width;
        internal int _height;

        public int width
        {
            get { return _width; }
        }

        public int height
        {
            get { return _height; }
        }
    }

    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            _width = width;
            _height = height;
        }

        private Texture2D() : this(0, 0)
        {
        }
    }

    public sealed class Sprite : Object
    {
        private Texture2D _texture;
        private Rect _rect;

        private Sprite()
        {
        }

        // a sprite showing the rect (in pixels) of the texture; the pivot is not kept (nothing is drawn)
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { _texture = texture, _rect = rect };
        }

        public Texture2D texture
        {
            get { return _texture; }
        }

        public Rect rect
        {
            get { return _rect; }
        }
    }

    public sealed class Camera : Behaviour
    {
        internal static readonly List<Camera> s_all = new List<Camera>();

        private float _fieldOfView = 60f;

        // the first active enabled camera tagged "MainCamera", else the first active enabled camera
        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (Camera c in s_all) {
                    if (c._destroyed || !c.isActiveAndEnabled) {
                        continue;
                    }
                    if (c.tag == "MainCamera") {
                        return c;
                    }
                    // Unlike Unity, whose Camera.main gives null when no active enabled camera is
                    // tagged MainCamera, this stub falls back to the first active enabled camera,
                    // so scenes with an untagged camera still get one here.
                    if (first is null) {
                        first = c;
                    }
                }
                return first;
            }
        }

        // the vertical field of view in degrees
        public float fieldOfView
        {
            get { return _fieldOfView; }
            set { _fieldOfView = value; }
        }

        // the world point at position.z in front of the camera that shows at the screen point (x, y) in pixels;
        // the screen's centre lies on the camera's forward axis
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float w = Math.Max(1, Screen.width);
            float h = Math.Max(1, Screen.height);
            float tanHalf = (float)Math.Tan(_fieldOfView * Math.PI / 360.0);
            float ndcX = position.x / w * 2f - 1f;
            float ndcY = position.y / h * 2f - 1f;
            float d = position.z;
            var local = new Vector3(ndcX * tanHalf * (w / h) * d, ndcY * tanHalf * d, d);
            Transform t = transform;
            return t.position + t.rotation * local;
        }

        internal override void OnEngineCreated()
        {
            s_all.Add(this);
        }

        internal override void CopyFrom(Component source, Cloner map)
        {
            base.CopyFrom(source, map);
            _fieldOfView = ((Camera)source)._fieldOfView;
        }
    }
}
