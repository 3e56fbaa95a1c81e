/*
 * Drives the camera's image effects each frame from static flags owned by other scripts.
 * Playermove's flags switch Grayscale, NoiseAndGrain, NoiseAndScratches and CameraMotionBlur on or
 * off. The static FadeDirection moves the Vortex angle, ScreenOverlay intensity and MotionBlur
 * amount up when it is 1 and down when it is 0. The day and night flags pick the overlay texture
 * in Start and again every frame.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityEngine.UI;
using UnityEngine.Advertisements;



public class CameraEffectController : MonoBehaviour
{
    /// <summary>
    /// Overlay texture while asa.asa_stay is 1. image2 is used while yoru.yoru_stay is 1, and if
    /// both are 1 the night check runs second and wins.
    /// </summary>
    public Texture2D image1;
    public Texture2D image2;


    public static int FadeDirection = 0;

    // Use this for initialization
    void Start()
    {
        // Reset on start because the static value would otherwise carry over from the previous
        // scene.
        FadeDirection = 0;




        if (asa.asa_stay == 1)
        {
            this.gameObject.GetComponent<ScreenOverlay>().texture = image1;
        }
        if (yoru.yoru_stay == 1)
        {
            this.gameObject.GetComponent<ScreenOverlay>().texture = image2;
        }



    }

    public static int Ca_target = 0;

    // Update is called once per frame
    void Update()
    {



        // Each on/off pair acts only on 0 or 1, so any other flag value leaves the component as it
        // was.
        if(Playermove.monokuro==1)
        {
            this.gameObject.GetComponent<Grayscale>().enabled = true;
        }
        if (Playermove.monokuro == 0)
        {
            this.gameObject.GetComponent<Grayscale>().enabled = false;
        }





        if (Playermove.camera_damage==1)
        {
            this.gameObject.GetComponent<NoiseAndGrain>().enabled = true;
        }
        if (Playermove.camera_damage == 0)
        {
            this.gameObject.GetComponent<NoiseAndGrain>().enabled = false;
        }





        if (Playermove.camera_down==1)
        {
            this.gameObject.GetComponent<NoiseAndScratches>().enabled = true;
        }
        if (Playermove.camera_down == 0)
        {
            this.gameObject.GetComponent<NoiseAndScratches>().enabled = false;
        }




        if (Playermove.camera_dasshu==1)
        {
            this.gameObject.GetComponent<CameraMotionBlur>().enabled = true;
        }
        if (Playermove.camera_dasshu == 0)
        {
            this.gameObject.GetComponent<CameraMotionBlur>().enabled = false;
        }

        //必殺技を出した時。
        this.gameObject.GetComponent<Vortex>().enabled = true;
        // Steps are per frame and not scaled by time. Rising from 0 to the 1300 cap takes 130
        // frames at +10, and falling back takes 44 frames at -30 (1300/30 ≈ 43.3).
        if(FadeDirection==1)
        {
            this.gameObject.GetComponent<Vortex>().angle += 10f;
        }
        if(FadeDirection==0)
        {
            this.gameObject.GetComponent<Vortex>().angle -= 30.0f;
        }

        if(this.gameObject.GetComponent<Vortex>().angle>=1300)
        {
            this.gameObject.GetComponent<Vortex>().angle = 1300;
        }

        if(this.gameObject.GetComponent<Vortex>().angle<0)
        {
            this.gameObject.GetComponent<Vortex>().angle = 0;
        }






        // Intensity moves 0.01 per frame, so a full fade between the 0 and 1 clamps takes 100
        // frames.
        this.gameObject.GetComponent<ScreenOverlay>().enabled = true;
        if (FadeDirection==1)
        {
            this.gameObject.GetComponent<ScreenOverlay>().intensity += 0.01f;
        }
        if (FadeDirection==0)
        {
            this.gameObject.GetComponent<ScreenOverlay>().intensity -= 0.01f;
        }

        if(this.gameObject.GetComponent<ScreenOverlay>().intensity>=1)
        {
            this.gameObject.GetComponent<ScreenOverlay>().intensity = 1;
        }

        if (this.gameObject.GetComponent<ScreenOverlay>().intensity < 0)
        {
            this.gameObject.GetComponent<ScreenOverlay>().intensity = 0;
        }

        if (asa.asa_stay == 1)
        {
            this.gameObject.GetComponent<ScreenOverlay>().texture = image1;
        }
        if (yoru.yoru_stay == 1)
        {
            this.gameObject.GetComponent<ScreenOverlay>().texture = image2;
        }




        this.gameObject.GetComponent<MotionBlur>().enabled = true;
        if(FadeDirection==1)
        {
            // Scaled by deltaTime, so blurAmount changes by 1 per second in either direction.
            this.gameObject.GetComponent<MotionBlur>().blurAmount += Time.deltaTime * 1f;
        }
        if (FadeDirection==0)
        {
            this.gameObject.GetComponent<MotionBlur>().blurAmount -= Time.deltaTime * 1f;
        }
    }


}
