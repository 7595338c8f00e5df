/*
 * Drives the first-person hand view. Awake caches each hand's animation, pose and fifteen named
 * effect children, applies the screen-effect and field-of-view settings, publishes the component
 * as the static instance, and builds a hidden projectile trail and hit sphere. Every frame, Update
 * hides hands other than the last selected one, recomputes the selected hand from settings and
 * unlocks, and drives the radial blur from whichever strength value is positive. applyHandEffect
 * and changePlate are called from other code: the first shows one effect object on the selected
 * hand, the second swaps the texture on the hand's plate material according to the powerup and its
 * charges.
 */
using System.Collections.Generic;
using Colorful;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class CharacterView : MonoBehaviour
{
    /// <summary>
    /// Static, so other code can read the hand index without a reference. Update rewrites it from
    /// getCurrentHand each frame, and applyHandEffect indexes the effects by it.
    /// </summary>
    public static int selectedHand = 0;

    public GameObject[] hands;

    public GameObject playerCamera;
    public GameObject weaponCamera;

    public Animation[] handAnimations;
    public Vector3[] handOriginalPositions;
    public Quaternion[] originalHandRotations;

    /// <summary>
    /// Rows are hand indices and columns are the fifteen slots filled in Awake. Even slots 0–12
    /// hold a powerup object, the odd slot after each holds its 'On' variant, and slot 14 holds
    /// Acrobatics.
    /// </summary>
    public GameObject[,] handEffects;
    public GameObject attractorShootLine;
    public GameObject middleShootLine;

    private RadialBlur radialBlur;

    public static Vector3[] angleChangeMasks = new Vector3[] { new Vector3(-1, 0, 0), Vector3.zero, new Vector3(0, 0, 1), new Vector3(0, 0, 1), new Vector3(0, 0, 1), new Vector3(-1, 0, 0) };

    public float radialBlurStrengthTeleport = 0;
    public float radialBlurStrengthRoar = 0;
    public float radialBlurStrengthWobble = 0;

    public MotionBlur motionBlur;

    public GaussianBlur gaussianBlur;
    public AnimationCurve gaussianBlurCurve;
    public AnimationCurve gaussianBlurCurve2;

    public static float[] handEffectScales = new float[] { 1.5f, 0, 1f, 1f, 1f, 1.5f };
    public static float[] handEffectBaseOffsets = new float[] { -0.175f, 0, 0, 0, 0, -0.175f };

    public int chargesActive = 0;
    public Texture powerupNone;
    public Texture powerupTeleportNoCharges;
    public Texture powerupTeleportOneCharge;
    public Texture powerupTeleportTwoCharges;
    public Texture powerupTeleportThreeCharges;
    public Texture powerupGravity;
    public Texture powerupSpawn;
    public Texture powerupRewind;
    public Texture powerupFlip;
    public Texture powerupAcrobatics;
    public Texture powerupRoarNoCharges;
    public Texture powerupRoarOneCharges;
    public Texture powerupRoarTwoCharges;
    public Texture powerupRoarThreeCharges;
    public Texture powerupRocket;
    public Texture powerupNoneGirl;

    public GameObject roarTrail;

    public static CharacterView instance;

    public List<GameObject> acrobaticsSecondJumpParticles = new List<GameObject>();

    /// <summary>
    /// Static, so it keeps the last plate material found even when changePlate runs for a hand
    /// other than 0 or 5.
    /// </summary>
    static Material demonHandPlate;

    [System.NonSerialized]
    public ProjectilePath path = new ProjectilePath();

    [System.NonSerialized]
    public GameObject trailHit;

    public Material trailHitMaterial;

    [System.NonSerialized]
    public GameObject trail;

    public Material trailMaterial;

    void Awake()
    {
        handAnimations = new Animation[hands.Length];
        handOriginalPositions = new Vector3[hands.Length];
        originalHandRotations = new Quaternion[hands.Length];

        // Every hand must have all fifteen named children below. If one is missing, Find returns
        // null and the .gameObject access throws.
        handEffects = new GameObject[hands.Length, 15];

        for (int i = 0; i < hands.Length; i++)
        {
            handAnimations[i] = hands[i].GetComponentInChildren<Animation>();
            handOriginalPositions[i] = hands[i].transform.localPosition;
            originalHandRotations[i] = hands[i].transform.localRotation;

            Transform handEffectRoot = hands[i].transform;

            handEffects[i, 0] = handEffectRoot.Find("Teleport").gameObject;
            handEffects[i, 1] = handEffectRoot.Find("TeleportOn").gameObject;
            handEffects[i, 2] = handEffectRoot.Find("Gravity").gameObject;
            handEffects[i, 3] = handEffectRoot.Find("GravityOn").gameObject;
            handEffects[i, 4] = handEffectRoot.Find("Spawn").gameObject;
            handEffects[i, 5] = handEffectRoot.Find("SpawnOn").gameObject;
            handEffects[i, 6] = handEffectRoot.Find("Split").gameObject;
            handEffects[i, 7] = handEffectRoot.Find("SplitOn").gameObject;
            handEffects[i, 8] = handEffectRoot.Find("Flip").gameObject;
            handEffects[i, 9] = handEffectRoot.Find("FlipOn").gameObject;
            handEffects[i, 10] = handEffectRoot.Find("Roar").gameObject;
            handEffects[i, 11] = handEffectRoot.Find("RoarOn").gameObject;
            handEffects[i, 12] = handEffectRoot.Find("Rocket").gameObject;
            handEffects[i, 13] = handEffectRoot.Find("RocketOn").gameObject;
            handEffects[i, 14] = handEffectRoot.Find("Acrobatics").gameObject;
        }

        radialBlur = playerCamera.GetComponent<RadialBlur>();

        // Assigns the one setting to all three effects. Update then overrides radialBlur.enabled
        // every frame.
        radialBlur.enabled = motionBlur.enabled = gaussianBlur.enabled = GameSettings.settings.fullscreenEffects;
        applyFov(GameSettings.settings.fov);

        // Crusher.Start reads this instance, so this Awake must run before that Start.
        instance = this;

        trail = new GameObject();
        // Parented to the level container rather than to this object, so OnDestroy has to destroy
        // it explicitly.
        trail.transform.parent = Game.transientLevelContainer.transform;
        ProjectileTrail proj = trail.AddComponent<ProjectileTrail>();
        proj.material = trailMaterial;
        proj.path = path;
        proj.waveRatio = 0;
        trail.SetActive(false);

        trailHit = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        trailHit.GetComponent<MeshRenderer>().sharedMaterial = trailHitMaterial;
        // Removing the collider leaves the sphere as a visual marker only, so it cannot block or
        // trigger anything.
        Destroy(trailHit.GetComponent<SphereCollider>());
        trailHit.SetActive(false);
    }

    private void OnDestroy()
    {
        // Neither object is a child of this one, so both would otherwise outlive the view.
        Destroy(trail);
        Destroy(trailHit);
    }

    public void applyFov(float fov)
    {
        // With XR enabled the camera is left untouched.
        if (!UnityEngine.XR.XRSettings.enabled)
        {
            applyCameraFov(playerCamera.GetComponent<Camera>(), fov);
        }
    }

    static void applyCameraFov(Camera camera, float fov)
    {
        if (!UnityEngine.XR.XRSettings.enabled)
        {
            camera.fieldOfView = fov;
            // The near clip shrinks as the FOV widens: 60 gives 0.16, 75 gives 0.13 and 90 gives
            // 0.10. Mathf.Lerp clamps, so anything below 60 stays at 0.16 and anything above 90
            // stays at 0.10.
            camera.nearClipPlane = Mathf.Lerp(0.16f, 0.10f, (fov - 60) / 30);
        }
    }

    void Update()
    {
        // Uses the selection from the previous frame, so after a change the old hand is hidden one
        // frame later, once selectedHand has moved. Nothing here activates a hand.
        int cH = CharacterView.selectedHand;
        for (int i = 0; i < hands.Length; i++)
            if (i != cH)
            {
                if (hands[i].activeSelf)
                    hands[i].SetActive(false);
            }
        CharacterView.selectedHand = getCurrentHand();

        // Only one source drives the blur, by priority: teleport, then roar, then wobble. With
        // full-screen effects off, or all three strengths at zero, the blur is disabled. Teleport
        // at 1 gives Sharpness 40, Strength 0.32 and Darkness 90; at 0.5 it gives Sharpness -30.
        if (GameSettings.settings.fullscreenEffects && radialBlurStrengthTeleport > 0)
        {
            radialBlur.enabled = true;
            radialBlur.Sharpness = radialBlurStrengthTeleport * 140f - 100;
            radialBlur.Strength = radialBlurStrengthTeleport * 0.32f;
            radialBlur.Darkness = radialBlurStrengthTeleport * 90;
        } else if (GameSettings.settings.fullscreenEffects && radialBlurStrengthRoar > 0)
        {
            radialBlur.enabled = true;
            // Roar at 0.5 gives Sharpness 6, Strength 3 and Darkness 7. Wobble uses exactly half
            // of roar's factors.
            radialBlur.Sharpness = 12f * radialBlurStrengthRoar;
            radialBlur.Strength = 6f * radialBlurStrengthRoar;
            radialBlur.Darkness = 14 * radialBlurStrengthRoar;
        } else
            if (GameSettings.settings.fullscreenEffects && radialBlurStrengthWobble > 0)
        {
            radialBlur.enabled = true;
            radialBlur.Sharpness = 6f * radialBlurStrengthWobble;
            radialBlur.Strength = 3f * radialBlurStrengthWobble;
            radialBlur.Darkness = 7f * radialBlurStrengthWobble;
        } else{
            radialBlur.enabled = false;  
        }
    }

    public int getCurrentHand()
    {
        // Hands 0 and 1 are always allowed. Hands 2 to 5 each need the taunt of their own level to
        // be found in the current account. Any locked or unknown value falls back to 0.
        int h = GameSettings.settings.selectedHand;
        switch (h)
        {
            case 1:
            case 0:
                return h;
            case 2:
                if (!Accounts.current.levels[LevelMetadata.BRIBENIA_HAND_OLDSCHOOL].tauntFound)
                {
                    return 0;
                }
                return h;
            case 3:
                if (!Accounts.current.levels[LevelMetadata.BRIBENIA_HAND_CANNON].tauntFound)
                {
                    return 0;
                }
                return h;
            case 4:
                if (!Accounts.current.levels[LevelMetadata.BRIBENIA_HAND_TANK].tauntFound)
                {
                    return 0;
                }
                return h;
            case 5:
                if (!Accounts.current.levels[LevelMetadata.BRIBENIA_HAND_GIRL].tauntFound)
                {
                    return 0;
                }
                return h;
        }
        return 0;
    }

    public void applyHandEffect(int effectId)
    {
        // Turns off every slot of every hand except the single (selectedHand, effectId) pair, so
        // at most one effect object stays on. An effectId of -1 hides all of them.
        for (int hand = 0; hand < hands.Length; hand++)
        {
            for (int effect = 0; effect < handEffects.GetLength(1); effect++)
            {
                if (hand != selectedHand || effect != effectId)
                    handEffects[hand, effect].SetActive(false);
            }
        }
        if (effectId > -1)
            handEffects[selectedHand, effectId].SetActive(true);
    }

    public void changePlate(PowerupType powerup, int teleportCharges = -1, int roarCharges = -1)
    {
        // Only hands 0 and 5 refresh the plate material, each from its own hierarchy. For other
        // hands the static keeps the last material found; if none was ever found, the method
        // returns without changes.
        int h = getCurrentHand();
        if (h == 0)
        {
            // Renderer.materials returns per-renderer instances, so changing material 3 retextures
            // this hand without touching the shared asset.
            demonHandPlate = transform.Find("DemonHand/DemonHand/DemonHand").GetComponent<SkinnedMeshRenderer>().materials[3];
        } else if (h == 5)
        {
            demonHandPlate = transform.Find("GirlHand/DemonHand/DemonHand").GetComponent<SkinnedMeshRenderer>().materials[3];
        }
        if(demonHandPlate == null) return;
        // A teleportCharges of -1 means chargesActive is used. For example, changePlate(TELEPORT)
        // with chargesActive 2 shows the two-charge texture.
        int charges = chargesActive;
        if (teleportCharges != -1)
        {
            charges = teleportCharges;
        }

        switch (powerup)
        {
            case PowerupType.TELEPORT:
                // Charge counts outside 0–3 leave the current texture in place.
                if (charges == 0)
                {
                    demonHandPlate.mainTexture = powerupTeleportNoCharges;
                }

                if (charges == 1)
                {
                    demonHandPlate.mainTexture = powerupTeleportOneCharge;
                }

                if (charges == 2)
                {
                    demonHandPlate.mainTexture = powerupTeleportTwoCharges;
                }

                if (charges == 3)
                {
                    demonHandPlate.mainTexture = powerupTeleportThreeCharges;
                }

                break;
            case PowerupType.GRAVITY:
                demonHandPlate.mainTexture = powerupGravity;
                break;
            case PowerupType.SPAWNING_PLATFORM:
                demonHandPlate.mainTexture = powerupSpawn;
                break;
            case PowerupType.SPLIT:
                demonHandPlate.mainTexture = powerupRewind;
                break;
            case PowerupType.FLIP:
                demonHandPlate.mainTexture = powerupFlip;
                break;
            case PowerupType.ROAR:
                // Starts at the three-charge plate and steps down as roarCharges rises: 1 shows
                // two charges, 2 shows one and 3 shows none. A value of -1 or 0 keeps the
                // three-charge plate.
                demonHandPlate.mainTexture = powerupRoarThreeCharges;
                if (roarCharges == 1)
                {
                    demonHandPlate.mainTexture = powerupRoarTwoCharges;
                }

                if (roarCharges == 2)
                {
                    demonHandPlate.mainTexture = powerupRoarOneCharges;
                }

                if (roarCharges == 3)
                {
                    demonHandPlate.mainTexture = powerupRoarNoCharges;
                }

                break;
            case PowerupType.ROCKET:
                demonHandPlate.mainTexture = powerupRocket;
                break;
            case PowerupType.NONE:
                // For NONE, hands other than 0 and 5 get no texture change.
                if (h == 0)
                    demonHandPlate.mainTexture = powerupNone;
                if (h == 5)
                    demonHandPlate.mainTexture = powerupNoneGirl;
                break;
            case PowerupType.ACROBATICS:
                demonHandPlate.mainTexture = powerupAcrobatics;
                break;
        }
    }
}
