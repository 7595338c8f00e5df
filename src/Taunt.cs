/*
 * Controls an object whose type is beer, bacon or present. At Start it saves its placed rotation
 * and position, then takes its type from the two inspector flags. If neither flag is set, the type
 * comes from the current level instead: on a level matched by isBacon or isPresent, the object
 * spawns a bacon-strip or gift prop in its place, moves under that prop and deactivates itself.
 * Update spins and bobs it every frame, except on levels 58 and 151.
 */
using System;
using UnityEngine;

public class Taunt : MonoBehaviour
{
    /// <summary>
    /// Values held in type; beer is the default because type starts at 0.
    /// </summary>
    public const int TYPE_BEER = 0;
    public const int TYPE_BACON = 1;
    public const int TYPE_PRESENT = 2;

    /// <summary>
    /// Not serialized, so it always starts at 0 (TYPE_BEER) and only Start changes it.
    /// </summary>
    [NonSerialized]
    public int type;

    /// <summary>
    /// When either flag is set, Start skips the level checks; isBaconStripTaunt wins when both are
    /// set.
    /// </summary>
    public bool isBaconStripTaunt;
    public bool isPresentTaunt;

    /// <summary>
    /// True when level equals entry 10 of a scanned levelMapping row or of any dlcLevels row, or
    /// when it is 149.
    /// </summary>
    public static bool isBacon(int level)
    {
        for (int i = 0; i < LevelSelector.levelMapping.Length - 1; i++)
        {
            if (LevelSelector.levelMapping[i][10] == level)
                return true;
        }

        for (int i = 0; i < LevelSelector.dlcLevels.Length; i++)
        {
            for (int j = 0; j < LevelSelector.dlcLevels[i].Length; j++)
            {
                for (int k = 0; k < LevelSelector.dlcLevels[i][j].Length; k++)
                {
                    if (LevelSelector.dlcLevels[i][j][10] == level)
                        return true;
                }
            }
        }

        return level == 149;
    }

    /// <summary>
    /// Returns true when Game.currentLevel appears in LevelSelector.bribeniaLevels, stopping at the
    /// first match.
    /// </summary>
    public static bool isPresent(int level)
    {
        bool present = false;
        for (int i = 0; i < LevelSelector.bribeniaLevels.Length; i++)
        {
            if (Game.currentLevel == LevelSelector.bribeniaLevels[i])
            {
                present = true;
                break;
            }
        }

        return present;
    }

    void Start()
    {
        // Taken once here; Update spins and bobs around these saved values.
        originalRotation = transform.rotation;
        originalPosition = transform.position;


        if (isBaconStripTaunt || isPresentTaunt)
        {
            if (isBaconStripTaunt)
            {
                type = TYPE_BACON;
            }
            else
            {
                type = TYPE_PRESENT;
            }
        }
        else
        {
            if (isBacon(Game.currentLevel))
            {
                // The prop takes this object's parent and local position, then this object moves
                // beneath it and is deactivated, which also stops its own Update.
                GameObject orig = gameObject;
                GameObject parent = orig.transform.parent.gameObject;
                GameObject bacon = (GameObject)Instantiate(Resources.Load("Props/BaconStrip"));
                bacon.transform.SetParent(parent.transform);
                bacon.transform.localPosition = orig.transform.localPosition;
                transform.SetParent(bacon.transform);
                orig.SetActive(false);
                type = TYPE_BACON;
            }

            // Not an else: on a level matching both rules the gift is spawned under the bacon
            // prop, this object ends under the gift, and type ends as TYPE_PRESENT.
            if (isPresent(Game.currentLevel))
            {
                GameObject orig = gameObject;
                GameObject parent = orig.transform.parent.gameObject;
                GameObject present = (GameObject)Instantiate(Resources.Load("Props/SEUMgift"));
                present.transform.SetParent(parent.transform);
                present.transform.localPosition = orig.transform.localPosition;
                transform.SetParent(present.transform);
                orig.SetActive(false);
                type = TYPE_PRESENT;
            }
        }
    }

    private Quaternion originalRotation;
    private Vector3 originalPosition;

    void Update()
    {
        // On these two levels the object stays at its placed pose.
        if (Game.currentLevel == 58 || Game.currentLevel == 151)
            return;

        Vector3 angles = originalRotation.eulerAngles;
        // The angle is computed from Time.time rather than accumulated, adding 125 degrees per
        // second about Y, so no drift builds up.
        angles.y += Time.time * 125;
        transform.rotation = Quaternion.Euler(angles);

        // The height offset is 0.1 * sin²(5t) + 0.1, between 0.1 and 0.2 above the saved position;
        // at sin = 1 it reaches 0.2.
        transform.position = originalPosition +
                             new Vector3(0, (Mathf.Pow(Mathf.Sin(Time.time * 5), 2)) * 0.1f + 0.1f, 0);
    }
}
