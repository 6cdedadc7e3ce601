/*
 * Scrolls a water material's wave offset every frame, in the editor too, from the material's wave
 * speed, its wave scale and the elapsed time.
 */
using UnityEngine;
 
namespace UnityStandardAssets.Water
{
    [ExecuteInEditMode]
    public class WaterBasic : MonoBehaviour
    {
        void Update()
        {
 
            Renderer renderer = GetComponent<Renderer>();
            if (!renderer)
                return;
 
            Material mat = renderer.sharedMaterial;
            if (!mat)
                return;
 
            Vector4 v = mat.GetVector("WaveSpeed");
            float scale = mat.GetFloat("_WaveScale");
			float t = Time.time / 20.0f;
            Vector4 offset = v * (t * scale);
			// Mathf.Repeat wraps each component into [0,1). For example, speed.x 2, scale 0.5 and
			// time 30s give t 1.5 and offset.x 1.5, which is stored as 0.5.
			Vector4 offsetClamped = new Vector4(Mathf.Repeat(offset.x, 1.0f), Mathf.Repeat(offset.y, 1.0f), Mathf.Repeat(offset.z, 1.0f), Mathf.Repeat(offset.w, 1.0f));
            mat.SetVector("_WaveOffset", offsetClamped); 
        }
    }
}
