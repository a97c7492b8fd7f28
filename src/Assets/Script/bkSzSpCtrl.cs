/*
 * Fades this object's renderer alpha in or out over one second after StartFadeIn or StartFadeOut,
 * advancing each frame in Update. Init must run first, because it caches the Renderer and sets
 * alpha to zero. A finished fade-out destroys the object.
 */
using UnityEngine;

//SZ02 背景（第二形態の間だけフェードで出す）
public class bkSzSpCtrl : MonoBehaviour
{
    private enum StateFade
    {
        FadeIn,
        FadeOut,
        None
    }

    private static readonly float TIME_FADE = 1f;

    private StateFade fadeStart = StateFade.None;
    private float timerFade;
    private Renderer myRenderer;

    public void Init()
    {
        myRenderer = GetComponent<Renderer>();
        SetAlpha(0f);
    }

    void Update()
    {
        if (fadeStart == StateFade.None) {
            return;
        }

        timerFade += Time.deltaTime;
        // The rate is clamped to 1 so alpha stays within 0..1 when the last frame overshoots. For
        // example, 0.5 s into a fade gives rate 0.5, which is alpha 0.5 whether fading in or out.
        float rate = timerFade / TIME_FADE;
        if (rate > 1f) {
            rate = 1f;
        }

        if (fadeStart == StateFade.FadeIn) {
            SetAlpha(rate);
        }
        else {
            SetAlpha(1f - rate);
        }

        if (rate >= 1f) {
            //フェードアウトし終えたら消える
            if (fadeStart == StateFade.FadeOut) {
                Destroy(gameObject);
            }
            fadeStart = StateFade.None;
        }
    }

    private void SetAlpha(float a)
    {
        Color c = myRenderer.material.color;
        myRenderer.material.color = new Color(c.r, c.g, c.b, a);
    }

    public void StartFadeIn()
    {
        timerFade = 0f;
        fadeStart = StateFade.FadeIn;
    }

    public void StartFadeOut()
    {
        timerFade = 0f;
        fadeStart = StateFade.FadeOut;
    }
}
