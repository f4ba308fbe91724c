// Stand-in for the "Better Trails" asset's smoke trail: no rendering; ClearSystem forgets the trail.
using UnityEngine;

namespace PigeonCoopToolkit.Effects.Trails
{
    public class SmokeTrail : MonoBehaviour
    {
        public bool Emit = true;

        public void ClearSystem(bool emitState)
        {
            Emit = emitState;
        }
    }
}
