/*
 * Scrolls the water waves every frame, in the editor too. The offset is WaveSpeed × (time/20 ×
 * _WaveScale), with each component wrapped into [0,1) and written to _WaveOffset. Example: time
 * 40, scale 0.5 and speed x 0.7 give 0.7. The update returns early when there is no renderer or no
 * material.
 */
using UnityEngine;


namespace UnityStandardAssets.Water
{
    [ExecuteInEditMode]
    public class WaterBasic : MonoBehaviour
    {
        void Update()
        {
            var render = GetComponent<Renderer>();
            if (!render)
            {
                return;
            }
            var mat = render.sharedMaterial;
            if (!mat)
            {
                return;
            }

            var waveSpeed = mat.GetVector("WaveSpeed");
            var waveScale = mat.GetFloat("_WaveScale");

            var t = (Time.time / 20.0f);

            var offsetVector4 = waveSpeed*(t*waveScale);
            var offset = new Vector4(Mathf.Repeat(offsetVector4.x, 1.0f), Mathf.Repeat(offsetVector4.y, 1.0f),
                Mathf.Repeat(offsetVector4.z, 1.0f), Mathf.Repeat(offsetVector4.w, 1.0f));

            mat.SetVector("_WaveOffset", offset);
        }
    }
}
