// Stand-in for Unity's standard assets input (UnityStandardAssets.CrossPlatformInput): the host sets an axis,
// as the on-screen buttons would, and the scripts read it.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager {
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxisRaw(string name){
			float value;
			return axes.TryGetValue(name, out value) ? value : 0;
		}

		public static void SetAxis(string name, float value){
			axes[name] = value;
		}
	}
}
