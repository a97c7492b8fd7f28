/*
 * Rotates this object around Z every frame at SPEED_ROT plus speedPlus degrees per second.
 */
using UnityEngine;

public class GateIcCtrl : MonoBehaviour {
    private const float SPEED_ROT = 100.0f;

    public float speedPlus;

    void Update()
    {
        float rot = (SPEED_ROT + speedPlus) * Time.deltaTime;

        transform.Rotate(0, 0, rot);


    }
}
