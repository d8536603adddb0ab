// Stand-in for Unity's Standard Assets: the on-screen sticks' virtual axes ("Horizontal" and
// "Vertical" for stick 1, "Horizontal2" and "Vertical2" for stick 2), which the host sets, and the
// ImageEffects namespace that two scripts only name in a using line. See the README.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string name)
        {
            float value;
            return axes.TryGetValue(name, out value) ? value : 0;
        }

        // HOST: where the stick is held.
        public static void SetAxis(string name, float value)
        {
            axes[name] = value;
        }
    }
}

namespace UnityStandardAssets.ImageEffects
{
}
