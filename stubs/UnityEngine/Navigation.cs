// Stand-in for Unity's NavMeshObstacle: settings only, no navigation mesh.
namespace UnityEngine
{
    public class NavMeshObstacle : Behaviour
    {
        public bool carving { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
    }
}
