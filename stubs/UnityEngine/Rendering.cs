// Stand-in for UnityEngine materials, textures and renderers: they hold what the scripts set, and
// nothing is drawn.
namespace UnityEngine
{
    public class Material : Object
    {
        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
        }

        public Color color { get; set; } = Color.white;
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Renderer : Component
    {
        private Material instance;

        public Material sharedMaterial { get; set; }
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; } = Rendering.ShadowCastingMode.On;

        // The first read gives this renderer its own copy, named "<name> (Instance)".
        public Material material
        {
            get
            {
                if (null == instance)
                {
                    instance = new Material(sharedMaterial ?? new Material { name = "Default-Material" });
                    instance.name += " (Instance)";
                    sharedMaterial = instance;
                }
                return instance;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode
    {
        Off,
        On
    }
}
