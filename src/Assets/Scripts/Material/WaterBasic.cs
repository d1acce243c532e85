namespace UnityStandardAssets.Water
{
    [UnityEngine.ExecuteInEditMode]
    public class WaterBasic : UnityEngine.MonoBehaviour
    {
        private void Update()
        {
            if (!GetComponent<UnityEngine.Renderer>()) return;

            UnityEngine.Material mat = GetComponent<UnityEngine.Renderer>().sharedMaterial;
            if (!mat) return;

            UnityEngine.Vector4 waveSpeed = mat.GetVector("WaveSpeed");
            float waveScale = mat.GetFloat("_WaveScale");

            float t = (UnityEngine.Time.time / 20.0f);
            // main wind / waves
            UnityEngine.Vector4 offset4 = waveSpeed * (t*waveScale);
            UnityEngine.Vector4 offsetClamped = new UnityEngine.Vector4(
                UnityEngine.Mathf.Repeat(offset4.x, 1.0f),
                UnityEngine.Mathf.Repeat(offset4.y, 1.0f),
                UnityEngine.Mathf.Repeat(offset4.z, 1.0f),
                UnityEngine.Mathf.Repeat(offset4.w, 1.0f));
            mat.SetVector("_WaveOffset", offsetClamped);
        }
    }
}
