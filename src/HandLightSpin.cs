/*
 * Spins the light about its local Z at speed degrees per second, counted from its starting
 * rotation. It fades its tint in over 0.25 s when the hand's Idle animation starts and out over
 * 0.1 s when it stops.
 */
using UnityEngine;

public class HandLightSpin : MonoBehaviour {
    private Quaternion originalRotation;
    public float speed = 10;
    public GameObject hand;
    private Animation handAnimation;
    private bool idle;
    private float changeTimestamp;

    private void Awake() {
        handAnimation = hand.GetComponentInChildren<Animation>();
    }

    // Use this for initialization
    private void Start () {
        originalRotation = transform.localRotation;
    }

    // Update is called once per frame
    private void Update () {
        var ea = originalRotation.eulerAngles;
        ea.z += Time.time * speed;
        transform.localRotation = Quaternion.Euler(ea);

        // changeTimestamp marks the last idle transition; 0.1 s into idle, for example, the tint
        // is at 0.4.
        if(handAnimation.IsPlaying("Idle") && !idle) {
            idle = true;
            changeTimestamp = Time.time;
        } else if(!handAnimation.IsPlaying("Idle") && idle) {
            idle = false;
            changeTimestamp = Time.time;
        }
        float delta = Time.time - changeTimestamp;
        if(idle) {
            const float fadeInTime = 0.25f;
            delta /= fadeInTime;
        } else {
            const float fadeOutTime = 0.1f;
            delta = 1 - (delta / fadeOutTime);
        }
        Color final = Color.white * Mathf.Clamp01(delta);
        GetComponent<MeshRenderer>().material.SetColor("_TintColor", final);
    }
}
