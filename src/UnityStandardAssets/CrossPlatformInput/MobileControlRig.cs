/*
 * Whenever the component is enabled, even in the editor, it turns on all direct children of the
 * rig. At Start it creates an EventSystem with a standalone input module if the scene has none, so
 * the on-screen controls can receive UI events.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityStandardAssets.CrossPlatformInput
{
    [ExecuteInEditMode]
    public class MobileControlRig : MonoBehaviour
    {
        private void OnEnable()
        {
            CheckEnableControlRig();
        }

    void Start()
    {
        EventSystem es = FindObjectOfType<EventSystem>();
        if (es == null)
        {
            GameObject eso = new GameObject("EventSystem");
            eso.AddComponent<EventSystem>();
            eso.AddComponent<StandaloneInputModule>();
        }
    }

        private void CheckEnableControlRig()
        {
            EnableControlRig(true);
        }

        private void EnableControlRig(bool enabled)
        {
            // Only immediate children are switched. Deeper objects keep their own active state.
            foreach (Transform t in transform)
            {
                t.gameObject.SetActive(enabled);
            }
        }
    }
}
