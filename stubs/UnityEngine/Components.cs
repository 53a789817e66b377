// Stand-ins for Unity's plain components: nothing is rendered, pushed by physics or played.
namespace UnityEngine {
    /// <summary>A blank placeholder: there is no art.</summary>
    public class Material : Object {
        public Vector2 mainTextureOffset;
        public Material(string name) { this.name = name; }
    }

    public class Renderer : Component { public Material material; }

    /// <summary>A box of size times the scale around the position; rotation is ignored.</summary>
    public class Collider : Component {
        public bool isTrigger;
        public Vector3 size = Vector3.one;
    }

    /// <summary>No forces: the flags are kept and MovePosition sets the position.</summary>
    public class Rigidbody : Component {
        public bool isKinematic, useGravity = true;
        public void MovePosition(Vector3 position) => transform.position = position;
    }

    public class AudioSource : Behaviour { public float pitch = 1f; }

    public class TextMesh : Component { public string text; }

    public class GUIText : Behaviour { public string text; }

    public class GUITexture : Behaviour { public Rect pixelInset; }

    public class RangeAttribute : System.Attribute {
        public RangeAttribute(float min, float max) { }
    }
}
