// Stand-in for Unity's Camera and renderers: values kept, nothing drawn; the camera maps points with a
// plain perspective (or orthographic) projection on the fixed Screen.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineLoop.AllObjects)
                    if (go.tag == "MainCamera" && go.activeInHierarchy)
                        foreach (Component c in go.components) if (c is Camera cam && cam.enabled) return cam;
                return null;
            }
        }
        public static Camera[] allCameras
        {
            get { return EngineLoop.AllObjects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Camera>()).Where(c => c.enabled).ToArray(); }
        }

        public float fieldOfView = 60f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float nearClipPlane = 0.3f, farClipPlane = 1000f;
        public float depth;
        public int cullingMask = -1;
        public bool useOcclusionCulling = true;
        public Color backgroundColor = Color.black;
        public RenderTexture targetTexture;
        /// <summary>
        /// Always worked out from Screen here, whereas Unity also lets a script set the aspect.
        /// </summary>
        public float aspect { get { return (float)Screen.width / Screen.height; } }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float nx, ny;
            if (orthographic) { nx = v.x / (orthographicSize * aspect); ny = v.y / orthographicSize; }
            else
            {
                float f = 1f / Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), z = v.z == 0f ? 1e-5f : v.z;
                nx = v.x * f / (aspect * z); ny = v.y * f / z;
            }
            return new Vector3((nx + 1f) * 0.5f * Screen.width, (ny + 1f) * 0.5f * Screen.height, v.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float nx = position.x / Screen.width * 2f - 1f, ny = position.y / Screen.height * 2f - 1f;
            Vector3 v;
            if (orthographic) v = new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, position.z);
            else
            {
                float f = 1f / Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
                v = new Vector3(nx * aspect * position.z / f, ny * position.z / f, position.z);
            }
            return transform.position + transform.rotation * v;
        }
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 s = WorldToScreenPoint(position);
            return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            return ScreenToWorldPoint(new Vector3(position.x * Screen.width, position.y * Screen.height, position.z));
        }
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            return new Ray(orthographic ? near : transform.position, orthographic ? transform.forward : near - transform.position);
        }
        public void Render() { }
    }

    public class Renderer : Component
    {
        Material mat;
        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get; set; }
        /// <summary>
        /// Only the first material is kept, so setting several and reading them back gives one,
        /// unlike Unity, which keeps the whole array.
        /// </summary>
        public Material[] sharedMaterials { get { return (object)sharedMaterial == null ? new Material[0] : new[] { sharedMaterial }; } set { sharedMaterial = value.Length > 0 ? value[0] : null; } }
        /// The renderer's own copy of its shared material, made on first use (as Unity does).
        public Material material
        {
            get
            {
                if ((object)mat == null) { mat = (object)sharedMaterial == null ? new Material() : new Material(sharedMaterial); mat.name = (sharedMaterial?.name ?? name) + " (Instance)"; }
                return mat;
            }
            set { mat = value; sharedMaterial = value; }
        }
        public Material[] materials { get { return new[] { material }; } set { material = value.Length > 0 ? value[0] : null; } }
        /// <summary>
        /// True whenever the renderer is enabled on an active object, whereas in Unity it means
        /// some camera sees the renderer.
        /// </summary>
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        /// <summary>
        /// A box at the object's position, sized by its scale, and not the world bounds of the
        /// drawn mesh as in Unity.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
        public int sortingOrder { get; set; }
        public bool castShadows { get; set; }
        public bool receiveShadows { get; set; }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        readonly List<Vector3> positions = new List<Vector3>();
        public bool useWorldSpace = true;
        public int positionCount { get { return positions.Count; } }
        public void SetVertexCount(int count)
        {
            while (positions.Count < count) positions.Add(Vector3.zero);
            if (positions.Count > count) positions.RemoveRange(count, positions.Count - count);
        }
        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
        public Vector3 GetPosition(int index) { return positions[index]; }
        /// <summary>
        /// Width and colour arguments are ignored here, whereas Unity stores and draws them.
        /// </summary>
        public void SetWidth(float start, float end) { }
        public void SetColors(Color start, Color end) { }
    }
}
