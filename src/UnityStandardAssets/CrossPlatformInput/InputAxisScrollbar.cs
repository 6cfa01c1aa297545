/*
 * Maps a 0–1 scrollbar value onto the named cross-platform axis as value * 2 - 1, so 0 gives -1,
 * 0.5 gives 0 and 1 gives 1.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class InputAxisScrollbar : MonoBehaviour
    {
		public string axis;

		void Update()
		{
		}

        public void HandleInput(float value)
        {
            CrossPlatformInputManager.SetAxis(axis, value*2f -1);
        }

	}
}
