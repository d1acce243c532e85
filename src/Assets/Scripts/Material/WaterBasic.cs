/*
 * Scrolls a water material's wave offsets every frame, even in edit mode.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    [ExecuteInEditMode]
    public class WaterBasic : MonoBehaviour
    {
        private void Update()
        {
            if (!GetComponent<Renderer>()) return;

            Material mat = GetComponent<Renderer>().sharedMaterial;
            if (!mat) return;

            Vector4 waveSpeed = mat.GetVector("WaveSpeed");
            float waveScale = mat.GetFloat("_WaveScale");

            float t = (Time.time / 20.0f);
            // main wind / waves
            Vector4 offset4 = waveSpeed * (t*waveScale);
            // Each component wraps into [0,1).
            Vector4 offsetClamped = new Vector4(
                Mathf.Repeat(offset4.x, 1.0f),
                Mathf.Repeat(offset4.y, 1.0f),
                Mathf.Repeat(offset4.z, 1.0f),
                Mathf.Repeat(offset4.w, 1.0f));
            mat.SetVector("_WaveOffset", offsetClamped);
        }
    }
}
