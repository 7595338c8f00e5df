/*
 * Draws four spinning, pulsing circle planes on the first-person hand, with a material that
 * reflects the current power and whether its projectile or ghost is out. Start creates the planes
 * hidden and without colliders. Update picks a material each frame, reassigning it and the spin
 * speeds only on change. It then animates tint, scale, position and rotation of every circle
 * relative to the hand's animated child.
 */
using UnityEngine;
using Object = UnityEngine.Object;

public class HandEffects : MonoBehaviour {
    struct CircleEffect {
        public GameObject gameObject;
        public float rotation;
        public float rotationSpeed;
        public float timeOffset;
    }

    public GameObject hand;
    private Material material;
    public Material materialDefualt;
    public Material materialTeleport;
    public Material materialTeleportActive;
    public Material materialGravity;
    public Material materialGravityReversed;
    public Material materialPlatform;
    public Material materialPlatformActive;
    public Material materialSplit;
    public Material materialSplitActive;
    private CircleEffect[] circles;
    private float timeSinceChange;
    private FPSInputController fpsInputController;

    private void Awake() {
        fpsInputController = GetComponent<FPSInputController>();
    }

    private void Start() {
        circles = new CircleEffect[4];
        for(int i = 0; i < circles.Length; ++i) {
            circles[i].rotation = Random.value * 360;
            // Offsets of 0, 0.25, 0.5 and 0.75 stagger the circles evenly through their one-second
            // cycle.
            circles[i].timeOffset = i * (1f / circles.Length);
            ref var ce = ref circles[i];
            var go = ce.gameObject = GameObject.CreatePrimitive(PrimitiveType.Plane);
            Object.Destroy(go.GetComponent<MeshCollider>());
            go.layer = LayerMask.NameToLayer("EffectsHand");
            go.gameObject.GetComponent<MeshRenderer>().enabled = false;
        }
    }

    private void Update() {
        Material m = materialDefualt;
        // An active projectile, ghost or platform triples the pulse rate.
        var timeScale = 1f;
        if(fpsInputController.power == PowerupType.GRAVITY) {
            if(Physics.gravity.y < 0) {
                m = materialGravity;
            } else {
                m = materialGravityReversed;
            }
        } else if(fpsInputController.power == PowerupType.TELEPORT) {
            if(fpsInputController.activeTeleportProjectile != null) {
                m = materialTeleportActive;
                timeScale = 3f;
            } else {
                m = materialTeleport;
            }
        } else if(fpsInputController.power == PowerupType.SPLIT) {
            if(fpsInputController.splitGhost != null) {
                m = materialSplitActive;
                timeScale = 3f;
            } else {
                m = materialSplit;
            }
        } else if(fpsInputController.power == PowerupType.SPAWNING_PLATFORM) {
            if(fpsInputController.activePlatformProjectile != null) {
                m = materialPlatformActive;
                timeScale = 3f;
            } else {
                m = materialPlatform;
            }
        }
        // A change restarts the fade-in and resets spin speeds: 260 for gravity, -1040 when
        // gravity points up, otherwise +260 and -260 on alternate circles.
        if(material != m) {
            material = m;
            timeSinceChange = Time.time;
            for(int i = 0; i < circles.Length; ++i) {
                var mr = circles[i].gameObject.GetComponent<MeshRenderer>();
                mr.material = material;
                // A null material hides the circles.
                mr.enabled = material != null;

                if(fpsInputController.power == PowerupType.GRAVITY) {
                    circles[i].rotationSpeed = 260;
                    if(Physics.gravity.y > 0) {
                        circles[i].rotationSpeed = -circles[i].rotationSpeed * 4;
                    }
                } else {
                    circles[i].rotationSpeed = 260;
                    if(i % 2 == 1) {
                        circles[i].rotationSpeed = -circles[i].rotationSpeed;
                    }
                }
            }
        }

        for(int i = 0; i < circles.Length; ++i) {
            //use seconds not a float based timestep so the circle doesn't also accelerate
            float t = 1f;
            float ntime = Time.time * timeScale + circles[i].timeOffset * t;
            float f = Mathf.Floor(ntime / t);
            // t1 falls from 1 to 0 over each cycle. Example: time 10.3, scale 1, offset 0.25 give
            // ntime 10.55, f 10, t1 0.45, brightness sin(0.45π) ≈ 0.99.
            float t1 = 1 - ((ntime - f * t) / t);
            Color c = Color.white * Mathf.Sin(Mathf.PI * t1);
            //fade in on change of type
            c *= Mathf.Min((Time.time - timeSinceChange) * 5, 1);
            circles[i].gameObject.GetComponent<MeshRenderer>().material.SetColor("_TintColor", c);
            Transform handT = hand.GetComponentInChildren<Animation>().gameObject.transform;
            var temp = circles[i].gameObject.transform;
            // Circles are parented lazily to the hand's Animation child so they follow the
            // animated hand.
            if(temp.parent != handT) {
                temp.parent = handT;
            }

            const float eSize = 0.03f;

            temp.localScale = Vector3.one * (CharacterView.handEffectScales[CharacterView.selectedHand] * eSize);

            // Circles spin faster early in each cycle, by up to 100 extra degrees per second.
            circles[i].rotation += (circles[i].rotationSpeed + t1 * 100) * Time.deltaTime;
            // As t1 falls to 0, x grows from base offset + offset + 0.035 - 0.25 to base offset +
            // offset + 0.035, so each circle slides 0.25 units out along the hand's local X.
            temp.localPosition = Vector3.zero + new Vector3(0.035f + CharacterView.handEffectBaseOffsets[CharacterView.selectedHand] + offset - 0.25f * t1, 0, 0);
            temp.localRotation = Quaternion.Euler(circles[i].rotation, 0, 90);
        }
    }

    /// <summary>
    /// Extra X distance of the circles from the hand, added to the per-hand base offset.
    /// </summary>
    private float offset = 0.28f;
}
