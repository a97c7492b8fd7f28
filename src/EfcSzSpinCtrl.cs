/*
 * Spins the object around z at 40 degrees per second: positive when flagLeftSpin is set, negative
 * otherwise. Scaling by Time.deltaTime keeps the rate the same at any frame rate.
 */
using UnityEngine;

public class EfcSzSpinCtrl : MonoBehaviour {
    private float SPEED_SPIN = 40.0f;

    public bool flagLeftSpin;

    void Update()
    {
        if (flagLeftSpin)
        {
            transform.Rotate(new Vector3(0.0f, 0.0f, SPEED_SPIN) * Time.deltaTime);
        }
        else
        {
            transform.Rotate(new Vector3(0.0f, 0.0f, -SPEED_SPIN) * Time.deltaTime);
        }
    }
}
