/*
 * On a left click, casts a ray from the main camera through the pointer. If the first thing hit
 * has a DynamicPaintObject, it spawns touchEffect at the hit point, facing along the surface
 * normal, tinted yellow.
 */
using UnityEngine;

namespace Es.TexturePaint.Sample
{
    //DPがあるオブジェクトをタップしてエフェクトを発生させます
    public class tes2 : MonoBehaviour
    {
        /// <summary>
        /// エフェクトのひな型
        /// </summary>
        [SerializeField]
        private GameObject touchEffect;

        void Update()
        {
            #region 入力処理

            if (Input.GetMouseButtonDown(0))
            {
                Ray touchRay = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast(touchRay, out hit))
                {
                    // hit.transform is the Rigidbody's transform when the collider has one, so the
                    // component must sit on that object.
                    DynamicPaintObject dp = hit.transform.GetComponent<DynamicPaintObject>();

                    if (dp != null && touchEffect != null)
                    {
                        var effect = Instantiate(touchEffect);
                        effect.transform.position = hit.point;
                        effect.transform.rotation = Quaternion.LookRotation(hit.normal);
                        // touchEffect needs a ParticleSystem on its root object.
                        effect.GetComponent<ParticleSystem>().startColor = Color.yellow;
                    }
                }
            }

            #endregion
        }
    }
}
