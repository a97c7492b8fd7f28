/*
 * Drives a full-screen black fade by spawning the fade prefab once and changing its material alpha
 * every frame. FadeIn or FadeOut records a start time and a direction; WorkFade then moves alpha
 * linearly over TIME_FADE seconds and goes idle at the end.
 */
using UnityEngine;

public class FadeCtrl : MonoBehaviour {
    private enum StateFade
    {
        FadeIn,
        FadeOut,
        None
    }

    public static readonly float TIME_FADE = 0.5f;

    public static readonly float SCALE_SCROLL_X = 9200f;
    public static readonly float SCALE_Y = 740f;

    public GameObject fade;

    public bool NoScroll;

    GameObject myFadeObj;

    StateFade fadeStart = StateFade.None;
    float startTime;

    Color alpha;

    private void Start()
    {
        myFadeObj = Instantiate(fade, transform);
        // Unless NoScroll is set, the fade is stretched over a wide strip and moved three map
        // widths along X so it covers a scrolling map.
        if (NoScroll == false) {
            myFadeObj.transform.localScale = new Vector3(SCALE_SCROLL_X, SCALE_Y, 1);
            myFadeObj.transform.position = new Vector3(World.SIZE_1MAP * 3, 0, 0);
        }
    }

    private void Update()
    {
        WorkFade();
    }

    void WorkFade()
    {
        if (fadeStart != StateFade.None) {
            if (fadeStart == StateFade.FadeIn) {
                // Alpha falls from 1 at startTime; for example 0.25 s in gives 1 - 0.25/0.5 = 0.5,
                // and at 0.5 s it reaches 0 and the fade stops.
                alpha.a = 1 - ((Time.time - startTime) / TIME_FADE);

                myFadeObj.GetComponent<Renderer>().material.color = new Color(0, 0, 0, alpha.a);

                if (alpha.a <= 0) {
                    fadeStart = StateFade.None;
                }
            }
            else if (fadeStart == StateFade.FadeOut) {
                alpha.a = (Time.time - startTime) / TIME_FADE;

                myFadeObj.GetComponent<Renderer>().material.color = new Color(0, 0, 0, alpha.a);

                if (alpha.a >= 1) {
                    fadeStart = StateFade.None;
                }
            }
        }
    }

    /// <summary>
    /// Callers pass Time.time so the fade starts from this frame.
    /// </summary>
    public void FadeIn(float time)
    {
        startTime = time;
        fadeStart = StateFade.FadeIn;
    }

    public void FadeOut(float time)
    {
        startTime = time;
        fadeStart = StateFade.FadeOut;
    }
}
