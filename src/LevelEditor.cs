/*
 * Runs the in-scene level editor: players place, select, move, rotate, link and delete props on a
 * grid, then save the result as a binary level file with a preview image. Start builds the prop
 * palette, the undo and redo ring buffers, the property metadata and either an empty level or a
 * loaded one. Update then handles input in priority order: camera flights, menus, help,
 * preview-camera mode, and finally picking, placing, editing, undo and grid control. OnGUI draws
 * whichever panel the current mode allows. The shared state is levelData, whose EdObjectData
 * entries are matched by name to GameObjects under `level`; every committed change pushes a deep
 * copy onto the undo stack.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelEditor : MonoBehaviour
{   
    /*
     * Ed objects and their editable properties (defined in EdObjectsMetadata.json) are tracked through levelData.
     * Every change to the level pushes a copy of levelData to the undo stack.
     * 
     * A few editor specific steps need to be taken to add a new prop:
     * 
     * 1. Create your prefab in the /Resources/LevelEditor/Props folder (names starting with "ED_") or in /Resources/Props
     * ---- Without this, levels using your prefab will be missing the prop when loaded in game.
     *
     * 2. Add an Offset to the LevelEditor.offsets dictionary 
     * ---- If the prefab name matches a key in `offsets`, the Ed object's position will be shifted relative to the mouse
     *      cursor position in the world using the matching Offset in the dictionary before it’s placed.
     * ---- Useful for adjusting the position of objects whose origin isn't at the visual center, or for objects whose
     *      size varies and doesn't touch the grid below it.
	 *
	 * 3. Add the prefab name to the appropriate category at the `edObjectNames` array.
	 *
	 * 4. If your prefab has editable properties, add them to the /Resources/LevelEditor/EdObjectsMetadata.json file.
	 * ---- It is loaded as the TextAsset "LevelEditor/EdObjectsMetadata".
	 *
	 *
	 * To add a icon for the prop, render it in its origin, with the camera in the "initial" position and take a screenshot,
     * and save it into /Resources/LevelEditor/Icons as a 256x256 .png
	 */
    public GameObject grid;
    /// <summary>
    /// Parent of every placed ed object, and of the paint preview while one exists. Neighbor
    /// searches, visibility filters and the raycast's parent climb all walk its direct children and
    /// match them to data by name. This field and its two neighbors are not assigned anywhere in
    /// this class, so they come from the scene.
    /// </summary>
    public GameObject level;
    /// <summary>
    /// Highlight clones are parented here rather than under `level`, so loops over level children
    /// never see them as ed objects.
    /// </summary>
    public GameObject selectionContainer;

    /// <summary>
    /// Capacity of both ring buffers. Once 20 states are stored, the next push overwrites the
    /// oldest, so at most 19 undo steps back from the current state are reachable.
    /// </summary>
    int stackSize = 20;
    /// <summary>
    /// After Start pushes the baseline, the top element of this stack is the current level state.
    /// Undo therefore needs more than one element, and the top is what gets rebuilt.
    /// </summary>
    LevelDataStack undoStack;
    /// <summary>
    /// Emptied by AddLevelStateToStack whenever a new change is recorded, so redo is only possible
    /// right after one or more undos.
    /// </summary>
    LevelDataStack redoStack;

    /// <summary>
    /// While true, Update returns early and OnGUI shows the level settings panel instead of the
    /// editor.
    /// </summary>
    bool displayLevelSettings = false;

    /// <summary>
    /// First quit dialog (close, discard, save, save and exit). The field below is its discard
    /// confirmation. Escape in the confirmation returns to the first dialog, and Escape in the
    /// first dialog closes it.
    /// </summary>
    bool escapeMenuActive = false;
    bool escapeMenuActive2 = false;
    
    const int TAB_PLATFORMS = 0;
    const int TAB_DEADLY = 1;
    const int TAB_MISC = 2;

    /// <summary>
    /// Static so the camera pose survives loading the Game scene for a play test. Start restores it
    /// when returning from play with a custom level path. Vector3.zero and identity are treated as
    /// "nothing stored".
    /// </summary>
    static Vector3 cameraPosition = Vector3.zero;
    static Quaternion cameraRootRot = Quaternion.identity;
    static Quaternion cameraChildRot = Quaternion.identity;
    /// <summary>
    /// rotationY is the accumulated pitch in degrees, clamped to ±89 by updateCamera. rotationX is
    /// overwritten each frame with that frame's yaw delta rather than accumulated.
    /// </summary>
    float rotationY;
    float rotationX;

    // current ed objects edit state
    List<GameObject> selectedEdObjects = new List<GameObject>();
    /// <summary>
    /// Parallel to selectedEdObjects: index i of this list is the highlight clone of selected
    /// object i. Every add, remove and insert touches both lists at the same index.
    /// </summary>
    List<GameObject> selectedEdObjectsHighlights = new List<GameObject>();
    
    /// <summary>
    /// A ghost instance of the chosen prefab that follows the cursor until a left click places a
    /// real copy of it. The frame field stores the frame of the palette click so that click cannot
    /// also place the object.
    /// </summary>
    GameObject edObjectToPaint;
    int edObjectToPaintFrame = -1;
    /// <summary>
    /// Set by a palette click in OnGUI. Update instantiates the ghost from
    /// edObjectNames[group][index] and resets the index to -1, so the ghost is built once per pick.
    /// </summary>
    int edObjectIndexToPlace = -1;
    int edObjectGroupToPlace = -1;
    /// <summary>
    /// Frames of rotation left, counting down from 9, and the axis code (1 = world Z, 2 = world X,
    /// 3 = world Y) consumed by rotate().
    /// </summary>
    int edObjectRotateCount = 0;
    int edObjectRotation = 0;
    
    /// <summary>
    /// The direct child of `level`, or the top-most ancestor, under the cursor this frame; null
    /// when the ray hits nothing.
    /// </summary>
    GameObject hitEdObject;
    
    /*
     * The layer mask used by the raycast during ed objects placement. By default only the "Ignore Raycast" layer is ignored.
     * If Shift is held while placing, the LevelEditorObject layer is ignored as well,
     * which allows placing an ed object behind other ed objects.
     */
    int raycastLayerMask = -5;
  
    /// <summary>
    /// Found by name in Start. Yaw is applied to this root, and pitch to its first child, which
    /// holds the Camera used for preview rendering.
    /// </summary>
    GameObject cameraRoot;
    bool isDragging;
    /// <summary>
    /// Screen position where the right button went down. Once the cursor moves more than 6 pixels
    /// while the button is held, the lock flag turns on: the release is treated as a camera drag
    /// rather than a deselect, and updateCamera starts rotating.
    /// </summary>
    Vector3 cursorPositionOnRightClick;
    bool cursorRightClickLocked = false;

    /// <summary>
    /// Paired by index with gridScales; each size times its texture scale is 1000 (4 × 250, 0.25 ×
    /// 4000). This keeps the drawn grid lines matched to the snapping size at every precision.
    /// </summary>
    float[] gridSizes = new float[] { 4.0f, 2.0f, 1.0f, 0.5f, 0.25f };
    float[] gridScales = new float[] { 250.0f, 500.0f, 1000.0f, 2000.0f, 4000.0f } ;
    /// <summary>
    /// Static so the grid height survives a play test; Update resets it to zero before returning to
    /// the main menu.
    /// </summary>
    static Vector3 gridPosition = Vector3.zero;

    // moving edObjects with arrow keys
    Vector3 moveSelectedDirection;
    /// <summary>
    /// Time of the last arrow-key step. It is set one interval in the past when a key goes down so
    /// the first step happens at once, and -1 when movement stops.
    /// </summary>
    float movedSelectedTime;
    /// <summary>
    /// Seconds between repeated arrow-key steps while a key is held, about 6.7 steps per second.
    /// </summary>
    float moveSelectedTimeInterval;
    bool leftKeyDown;
    bool rightKeyDown;
    bool upKeyDown;
    bool downKeyDown;

    // camera movement vars
    float cameraMoveSpeed;
    /// <summary>
    /// Target and look point set by MoveCamera. While the flag is true, Update moves the camera
    /// root at cameraMoveSpeed and skips all other editor input.
    /// </summary>
    Vector3 cameraMovePosition;
    Vector3 cameraLookPosition;
    bool movingCameraTowardsTarget;

    // asynchronous return to main menu vars
    bool goToMainMenuSignal;
    
    // adjusting the level preview camera
    bool adjustingSSCamera;

    /// <summary>
    /// Frame number on which help was opened, or -1 when closed. A key press is ignored on that
    /// same frame so the opening click does not close it again.
    /// </summary>
    int displayingHelp;

    /// <summary>
    /// Trigger whose new target is being picked. The start frame keeps the click on the "add
    /// target" button from also counting as a target pick, and the highlight shows whether the
    /// hovered object is a valid target.
    /// </summary>
    GameObject edObjectLookingForTarget;
    int startLookingForTargetFrame = -1;
    GameObject hitEdObjectHighlight;

    /// <summary>
    /// Authoritative save data. Scene objects are rebuilt from it on undo, redo and load, and
    /// mutated alongside it on every edit.
    /// </summary>
    LevelData levelData;
    /// <summary>
    /// Parsed once in Start from the EdObjectsMetadata TextAsset; metadataForPrefab searches it
    /// linearly by prefab name.
    /// </summary>
    EdObjectsMetadata edObjectsMetadata;

    /// <summary>
    /// Screen rectangles that count as UI for ClickedOnUI, so a left click there does not deselect.
    /// </summary>
    Rect[] uiWindows;

    /// <summary>
    /// Recorded in LevelData.objectSources by saveLevel from the validation flags. BASE is an alias
    /// with the same underlying value as TDSotM, so the two compare equal.
    /// </summary>
    public enum ObjectsSource
    {
        TDSotM,
        BASE = TDSotM,
        DMTNT
    }

    // structure for generating the level editor objects metadata json
    [Serializable]
    public class StringPropertyMeta
    {
        /// <summary>
        /// JSON-facing schema read through JsonUtility. `name` is the key later matched by
        /// getStringProperty, and initialValue is copied into new objects by
        /// copyInitialPropertiesFromMetadata. For the property named "loop", allowedValues must
        /// hold at least three entries, because displayEdObjectProperties indexes 0, 1 and 2.
        /// </summary>
        public string name;
        public string initialValue;
        public string[] allowedValues;
        public string descriptiveName;
        public string description;
        public bool showInInspector = true;
    }

    [Serializable]
    public class IntPropertyMeta
    {
        /// <summary>
        /// Integer counterpart. The inspector edits these through a text field, and a parse result
        /// of -1 is ignored.
        /// </summary>
        public string name;
        public int initialValue;
        public string descriptiveName;
        public string description;
        public bool showInInspector = true;
    }

    [Serializable]
    public class BoolPropertyMeta
    {
        public string name;
        public bool initialValue;
        public string descriptiveName;
        public string description;
        public string[] allowedValues;
        public bool showInInspector = true;
    }

    [Serializable]
    public class EdObjectMetadata
    {
        /// <summary>
        /// Key matched against EdObjectData.prefab. Besides real prefabs, the code also looks up
        /// the entries "ED_Path" (extra properties of objects with waypoints) and "ED_Waypoint".
        /// </summary>
        public string prefab;
        public StringPropertyMeta[] stringProperties;
        public IntPropertyMeta[] intProperties;
        public BoolPropertyMeta[] boolProperties;
    }

    // structure for reading from the json
    [Serializable]
    public class EdObjectsMetadata
    {
        public EdObjectMetadata[] metadata;
    }

    // actual editor ed objects properties data
    [Serializable]
    public class StringProperty
    {
        /// <summary>
        /// Stored values are lists of name/value pairs, looked up linearly by name; the first entry
        /// with a matching name wins.
        /// </summary>
        public string name;
        public string value;
    }

    [Serializable]
    public class IntProperty
    {
        public string name;
        public int value;
    }

    [Serializable]
    public class BoolProperty
    {
        public string name;
        public bool value;
    }

    // actual editor ed objects data
    [Serializable]
    public class EdObjectData
    {
        /// <summary>
        /// `name` is the object's identity: it equals the scene GameObject's name and is what
        /// lookups, waypoint lists and activateTargets refer to. `prefab` is the resource name,
        /// resolved under LevelEditor/Props/ when it starts with "ED_" and under Props/ otherwise.
        /// </summary>
        public string name;
        public string prefab;

        /// <summary>
        /// World-space pose. It is kept in sync by moveEdObject, rotate and validateEdObject, and
        /// used by edObjectFromEdData to rebuild the object.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation;

        public List<StringProperty> stringProperties = new List<StringProperty>();
        public List<IntProperty> intProperties = new List<IntProperty>();
        public List<BoolProperty> boolProperties = new List<BoolProperty>();
        
        /// <summary>
        /// Ordered waypoint names. Waypoint i is point i + 1 of the base object's LineRenderer, and
        /// point 0 is the base itself. activateTargets holds the names of objects a trigger
        /// activates.
        /// </summary>
        public List<string> waypoints = new List<string>();
        public List<string> activateTargets = new List<string>();
    }

    // actual editor stackable level data
    [Serializable]
    public class LevelData
    {
        public ulong id;
        
        public string levelName;
        public string levelDescription;
        
        /// <summary>
        /// Times edited in the settings panel, where uberTime is forced below skullTime.
        /// </summary>
        public int skullTime;
        public int uberTime;

        public List<EdObjectData> edObjectsData;
        /// <summary>
        /// Incremented after each use and never decremented, so number suffixes stay unique within
        /// the level. Undo snapshots include it, so undoing rolls the counter back too.
        /// </summary>
        public uint suffixCounter;
        
        /// <summary>
        /// BinaryFormatter leaves fields marked OptionalField at their default values when an older
        /// file lacks them, so files saved before these fields existed still load. A zero preview
        /// pose or a null environment is later replaced in Start.
        /// </summary>
        [OptionalField]
        public Vector3 cameraSSPos;
        [OptionalField]
        public Quaternion cameraSSRot;
        [OptionalField]
        public Quaternion cameraChildSSRot;
        [OptionalField]
        public string environment;
        /// <summary>
        /// Old files read back as 0. createLevelFromData upgrades their properties and then sets
        /// this to 1.
        /// </summary>
        [OptionalField]
        public uint version;
        [OptionalField]
        public ObjectsSource[] objectSources;
        /// <summary>
        /// Index into Speedrun.getAvaliableMutatorNames(), bound directly to the settings list
        /// control.
        /// </summary>
        [OptionalField]
        public int mutator;
        [OptionalField]
        public ModifierType modifiers;
    }

    /// <summary>
    /// Holds a reference to the object's data. createNewEdObject, validateEdObject and
    /// createWaypoint add it; objects rebuilt by edObjectFromEdData do not get one. The lookups in
    /// this class go through dataForEdObject by name instead.
    /// </summary>
    public class EditorObjectId : MonoBehaviour
    {
        public EdObjectData dataRef;
    }

    /// <summary>
    /// Fixed-size ring buffer. `index` is the next slot to write, and `count` is the number of
    /// valid elements, capped at capacity.
    /// </summary>
    class LevelDataStack
    {
        public int index;
        public int count;
        public int capacity;
        public LevelData[] elements;
    }

    // only lets the level data types through when reading level files
    sealed class LevelDataBinder : SerializationBinder
    {
        /// <summary>
        /// Throws for any type name outside the allow list. Returning null leaves BinaryFormatter's
        /// normal type resolution in place for allowed names.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            if (!isAllowedTypeName(typeName))
            {
                throw new SerializationException("Unexpected type in level data: " + typeName);
            }
            return null;
        }

        static bool isAllowedTypeName(string typeName)
        {
            // Generic lists pass only with a string element, or with a LevelEditor nested type
            // whose argument has no further '['. For example
            // "System.Collections.Generic.List`1[[LevelEditor+EdObjectData, ...]]" leaves the
            // argument "LevelEditor+EdObjectData, ...]]", which passes; a nested generic argument
            // would contain '[' and is refused.
            const string listPrefix = "System.Collections.Generic.List`1[[";
            if (typeName.StartsWith(listPrefix))
            {
                string argument = typeName.Substring(listPrefix.Length);
                return argument.StartsWith("System.String,") || (argument.StartsWith("LevelEditor+") && argument.IndexOf('[') == -1);
            }

            // Arrays are checked by their element type, so "LevelEditor+ObjectsSource[]" is judged
            // as "LevelEditor+ObjectsSource".
            if (typeName.EndsWith("[]"))
            {
                typeName = typeName.Substring(0, typeName.Length - 2);
            }

            // Allowed scalars: any type nested in LevelEditor, the two Unity structs handled by
            // surrogates, and the modifier flags enum.
            return typeName.StartsWith("LevelEditor+") ||
                   typeName == "UnityEngine.Vector3" ||
                   typeName == "UnityEngine.Quaternion" ||
                   typeName == typeof(ModifierType).FullName;
        }
    }
    
    /// <summary>
    /// Recomputed from levelData at the start of every Update and read by OnGUI for the palette
    /// limits, the play button and the save checks.
    /// </summary>
    struct LevelValidationResult
    {
        public bool hasGate;
        public bool hasCharacter;
        public bool hasTaunt;

        public bool hasTDSotMObjects;
        public bool hasDMTNTObjects;
    }

    /// <summary>
    /// Each slot holds the platform exactly one platform width away on that side at the same
    /// height, or null. "top" and "bottom" are +Z and -Z, not vertical.
    /// </summary>
    struct NeighborPlatforms
    {
        public GameObject left;
        public GameObject right;
        public GameObject top;
        public GameObject bottom;
    }

    /// <summary>
    /// Result of BasicLevelValidation for the current frame.
    /// </summary>
    LevelValidationResult validationResult;

    /// <summary>
    /// Set by OnGUI while the cursor is over the palette scroller and consumed by the next Update,
    /// which applies the wheel delta to scrollPosition.
    /// </summary>
    bool enableScroll;

    /*
     * Each ed object that is put into the level gets a data object (EdObjectData) in levelData
     * that reflects the properties of that particular ed object at the current time.
     * These properties are saved alongside the position of the object and, when loading a level,
     * we recreate the level by generating all the ed objects from the save data.
     * 
     * The editable properties of the ed objects are defined in the 'Resources/LevelEditor/EdObjectsMetadata.json' file.
     *
     * displayEdObjectProperties() generates a menu corresponding to the editable properties of an object.
     */
    GameObject environmentContainer;
    /// <summary>
    /// Static so the Tab toggle persists across a play test; reset to true before returning to the
    /// main menu.
    /// </summary>
    static bool environmentVisible = true;
    
    /// <summary>
    /// World filter picked in the palette: 0 shows everything, 1 hides objects whose Visibility is
    /// 2, and 2 hides those whose Visibility is 1. Play is disabled unless it is 0.
    /// </summary>
    int visibility;

    /// <summary>
    /// Palette groups. The outer index matches edObjectIcons and Strings.UI.objectGroups, and the
    /// inner index matches the icon order. Group 4 is shortened in Start when DLCs are missing, so
    /// its length can differ between sessions.
    /// </summary>
    string[][] edObjectNames = new string[][]
    {
        new string[] { "ED_Character", "ED_Gate", "ED_Taunt" },
        new string[] { "aspis", "trident", "ED_PlatformAllEdges", "ED_MovingPlatformAllEdges", "ED_Wall", "ED_WallThinner", "ED_WallHalf", "ED_WallCracked", "ED_GhostPlatform", "ED_Cage", "ED_CageDoor" },
        new string[] { "ED_SpikesStatic", "ED_SpikesAnimated", "ED_Axe", "ED_Mine", "ED_Saw", "ED_SawBig", "ED_DartGun" },
        new string[] { "ED_Trigger", "ED_RingTrigger", "ED_BounceSpeaker", "ED_SpeedCapsule" },
        new string[] { "ED_PowerupTeleport", "ED_PowerupGravity", "ED_PowerupSplit", "ED_PowerupSpawningPlatform", "ED_PowerupRoar", "ED_PowerupRocket", "ED_PowerupFlip", "ED_PowerupAcrobatics", "ED_PowerUpStand", "ED_PowerupRemover" },
        new string[] { "ArchColumn", "ArchMiddle", "RoofArch", "SupportArch", "WallColumn", "WallPillar1", "WallPillar2", "WallPillar3", "Window1", "Window2", "Window3" },
        new string[] { "Flag", "FlagSmall", "Torch", "WallBowlBLood", "WallCandleHolder1", "WallCandleHolder2", "WallCandleHolder3", "WallChain1", "WallChain2", "WallLoop", "WallFence1", "WallFence2", "WallFence3" },
        new string[] { "WallCorner1", "WallCorner2", "WallCorner3", "WallCorner4", "WallCornerBowl1", "WallCornerBowl2", "WallCornerCube1", "WallCornerCube2" },
        new string[] { "Chain", "ChainLong", "Chandelier1", "Chandelier2", "ChurchTower", "Dungeon1", "Dungeon2", "Skeleton", "SkullCandle" },
    };

    /// <summary>
    /// Labels for the three Visibility values (0, 1, 2), shown as checkboxes in the property panel
    /// and the palette filter.
    /// </summary>
    string[] edObjectVisibility;
    string[] worldVisibility;

    /// <summary>
    /// Static, so icons load only on the first Start in a process; later sessions reuse them even
    /// if edObjectNames was pruned differently.
    /// </summary>
    static Texture2D[][] edObjectIcons;

    static Vector2 scrollPosition = Vector2.zero;
    /// <summary>
    /// iconRows is the total number of icon rows across all groups, counted once while loading
    /// icons. A group of 11 names adds 3 rows, starting at j = 0, 4 and 8.
    /// </summary>
    static int iconPerRow = 4;
    static int iconRows = 0;

    /*
     * If a prefab's name matches one in this dictionary, that means the prop's visual origin is offset from the intended
     * grid location where the prop should be placed or was placed.
     *
     * The Offset contains the directional offset and the initial rotation of the prefab, 
     * allowing us to place a prefab onto the grid.
     */
    static Dictionary<string, Offset> offsets = new Dictionary<string, Offset>()
    {
        { "ArchColumn", new Offset(new Vector3(0.0f, -4.0f, 0.0f), Quaternion.identity) },
        { "ArchMiddle", new Offset(new Vector3(0.0f, -4.0f, 0.0f), Quaternion.identity) },
        { "RoofArch", new Offset(Vector3.zero, Quaternion.identity) },
        { "SupportArch", new Offset(Vector3.zero, Quaternion.identity) },
        { "WallColumn", new Offset(Vector3.zero, Quaternion.identity) },
        { "WallPillar1", new Offset(Vector3.zero, Quaternion.identity) },
        { "WallPillar2", new Offset(Vector3.zero, Quaternion.identity) },
        { "WallPillar3", new Offset(Vector3.zero, Quaternion.identity) },
        { "Window1", new Offset(new Vector3(0.0f, 0.0f, -2.0f), Quaternion.Euler(-90.0f, 0.0f, 90.0f), true) },
        { "Window2", new Offset(new Vector3(0.0f, 0.0f, -2.0f), Quaternion.Euler(-90.0f, 0.0f, 90.0f), true) },
        { "Window3", new Offset(new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(-90.0f, 0.0f, 90.0f), true) },

        { "Flag", new Offset(new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(-90.0f, -90.0f, 90.0f), true) },
        { "FlagSmall", new Offset(new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(-90.0f, -90.0f, 90.0f), true) },
        { "Torch", new Offset(new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(-90.0f, 0.0f, 90.0f), true) },
        { "WallBowlBLood", new Offset(new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(-90.0f, 0.0f, 90.0f), true) },
        { "WallCandleHolder1", new Offset(new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(-90.0f, 0.0f, 90.0f), true) },
        { "WallCandleHolder2", new Offset(new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(-90.0f, 0.0f, 90.0f), true) },
        { "WallCandleHolder3", new Offset(new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(-90.0f, 0.0f, 90.0f), true) },
        { "WallChain1", new Offset(new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(-90.0f, -90.0f, 90.0f), true) },
        { "WallChain2", new Offset(new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(-90.0f, -90.0f, 90.0f), true) },
        { "WallLoop", new Offset(new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(-90.0f, -90.0f, 90.0f), true) },
        { "WallFence1", new Offset(new Vector3(2.0f, 0.0f, -0.5f), Quaternion.Euler(-90.0f, 0.0f, 90.0f), true) },
        { "WallFence2", new Offset(new Vector3(2.0f, 0.0f, -0.5f), Quaternion.Euler(-90.0f, 0.0f, 90.0f), true) },
        { "WallFence3", new Offset(new Vector3(2.0f, 0.0f, -0.5f), Quaternion.Euler(-90.0f, 0.0f, 90.0f), true) },

        { "WallCorner1", new Offset(new Vector3(2.0f, 0.0f, -2.0f), Quaternion.Euler(-90.0f, 0.0f, 90.0f), true) },
        { "WallCorner2", new Offset(new Vector3(2.0f, 0.0f, -2.0f), Quaternion.Euler(-90.0f, 0.0f, 90.0f), true) },
        { "WallCorner3", new Offset(new Vector3(2.0f, 0.0f, -2.0f), Quaternion.Euler(-90.0f, 0.0f, 90.0f), true) },
        { "WallCorner4", new Offset(new Vector3(2.0f, 0.0f, -2.0f), Quaternion.Euler(-90.0f, 0.0f, 90.0f), true) },
        { "WallCornerBowl1", new Offset(Vector3.zero, Quaternion.identity) },
        { "WallCornerBowl2", new Offset(Vector3.zero, Quaternion.identity) },
        { "WallCornerCube1", new Offset(Vector3.zero, Quaternion.identity) },
        { "WallCornerCube2", new Offset(Vector3.zero, Quaternion.identity) },

        { "Chain", new Offset(Vector3.zero, Quaternion.identity) },
        { "ChainLong", new Offset(Vector3.zero, Quaternion.identity) },
        { "Chandelier1", new Offset(Vector3.zero, Quaternion.identity) },
        { "Chandelier2", new Offset(Vector3.zero, Quaternion.identity) },
        { "ChurchTower", new Offset(new Vector3(-0.4f, 0.0f, 0.4f), Quaternion.identity) },
        { "Dungeon1", new Offset(Vector3.zero, Quaternion.identity) },
        { "Dungeon2", new Offset(Vector3.zero, Quaternion.identity) },
        { "Skeleton", new Offset(Vector3.zero, Quaternion.identity) },
        { "SkullCandle", new Offset(Vector3.zero, Quaternion.identity) },

        { "ED_Axe", new Offset(new Vector3(0.0f, 0.0f, 27.0f), Quaternion.identity) },
    };

    /// <summary>
    /// Per-prefab placement data used by raycastAndPositionEdObject. `position` is rotated by the
    /// ghost's current rotation before being added. When matchRotation is set, `rotation` is
    /// applied after facing the hit surface normal.
    /// </summary>
    public class Offset
    {
        public Vector3 position;
        public Quaternion rotation;
        // if true, the prefab should match the cursor's X and Z rotations while its Y rotation remains untouched
        public bool matchRotation;

        public Offset(Vector3 position, Quaternion rotation, bool matchRotation = false)
        {
            this.position = position;
            this.rotation = rotation;
            this.matchRotation = matchRotation;
        }
    }
    
    /// <summary>
    /// Static directory of the level being edited. Empty means saveLevel will choose a new Level_N
    /// directory; it survives a play test so saving afterwards overwrites the same level.
    /// </summary>
    static string levelDirPath;
    static string currentAnnouncement = "";
    /// <summary>
    /// Time.time when the announcement was posted, or -1 when none is shown; drawAnnouncement
    /// derives the fade from it.
    /// </summary>
    static float announcementTime = -1.0f;
    
    /// <summary>
    /// Initialisation order matters here: UI and audio first, then palette pruning, then stacks and
    /// state, then resetLevel (which needs `level`), icons and metadata, then loading. The baseline
    /// undo state is pushed last, after the preview camera and environment defaults have been
    /// filled in.
    /// </summary>
    void Start()
    {
        // initialize ui
        Game.inFocus = true;
        GameCursor.init();
        LevelEditorPsd.init();
        LevelEditorHelpPsd.init();
        LevelEditorQuitDialogPsd.init();
        QuitDialogPsd.init();
        GameSettings.init();
        SeumUI.init();
        
        LevelTransition.init();
        
        // Creates an AudioManager from resources when none exists yet, for example when the scene
        // is started directly.
        if(AudioManager.instance == null)
        {
            GameObject manager = Instantiate( Resources.Load<GameObject>( "Audio/AudioManager" ) );
        }
        
        // kill off loops in audio
        AudioManager.stopLooped2DSounds();
        AudioManager.stopPlayingSoundtrack();

        OneLiners.changeState(OneLiners.State.LEVEL_EDITOR);
        
        // Resets time scale in case the previous scene left it changed; camera movement and fades
        // use Time.deltaTime and Time.time.
        Time.timeScale = 1.0f;
        
        // remove the TD SotM powerups from the powerups group if the player doesn't own TD SotM
        if(!Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON))
        {
            // Assumes each of the three names occurs exactly once in group 4; with the 10 listed
            // powerups the new array has 7 slots.
            int prunedTDSotMLength = edObjectNames[4].Length - 3;
            string[] prunedTdSotMObjectNames = new string[prunedTDSotMLength]; // the 3 powerups specific to TD SotM

            int index = 0;
            for (int i = 0; i < edObjectNames[4].Length; i++)
            {
                string edObjectName = edObjectNames[4][i];
                if (edObjectName == "ED_PowerupRoar" ||
                    edObjectName == "ED_PowerupRocket" ||
                    edObjectName == "ED_PowerupFlip")
                {
                    continue;
                }

                prunedTdSotMObjectNames[index++] = edObjectNames[4][i];
            }
            // Replaces the group array in place, so the icon loading and palette clicks below use
            // the pruned order.
            edObjectNames[4] = prunedTdSotMObjectNames;
        }

        // remove DMTNT features from the powerups group if the player doesn't own DMTNT
        if (!Game.hasDLC(DLC.DRUNK_MAN_TELLS_NO_TALES))
        {
            // Runs on the possibly already pruned group: 10 entries become 9, or 7 become 6 when
            // both DLCs are missing.
            int prunedDMTNTLength = edObjectNames[4].Length - 1;
            string[] prunedDmtntObjectNames = new string[prunedDMTNTLength]; // the 1 acrobatics specific to DMTNT

            int index = 0;
            for (int i = 0; i < edObjectNames[4].Length; i++)
            {
                if(edObjectNames[4][i] == "ED_PowerupAcrobatics")
                {
                    continue;
                }
                prunedDmtntObjectNames[index++] = edObjectNames[4][i];
            }
            edObjectNames[4] = prunedDmtntObjectNames;
        }

        this.undoStack = new LevelDataStack();
        // Both stacks start empty with stackSize slots; the first element arrives from
        // AddLevelStateToStack at the end of Start.
        resetStack(undoStack, stackSize);
        
        this.redoStack = new LevelDataStack();
        resetStack(redoStack, stackSize);

        displayingHelp = -1;
        adjustingSSCamera = false;
        
        // initialize assets
        escapeMenuActive = false;
        escapeMenuActive2 = false;

        selectedEdObjects = new List<GameObject>();
        selectedEdObjectsHighlights = new List<GameObject>();
        
        edObjectToPaint = null;
        edObjectToPaintFrame = -1;
        edObjectIndexToPlace = -1;
        edObjectGroupToPlace = -1;
        edObjectRotateCount = 0;
        edObjectRotation = 0;

        hitEdObject = null;
        // All layers except layer 2 ("Ignore Raycast"): -5 is ~(1 << 2).
        raycastLayerMask = -5;

        cameraRoot = GameObject.Find("CameraRoot");
        isDragging = false;
      
        gridSizes = new float[] { 4.0f, 2.0f, 1.0f, 0.5f, 0.25f };
        gridScales = new float[] { 250.0f, 500.0f, 1000.0f, 2000.0f, 4000.0f };
        
        // Zero means no size has been chosen yet in this process, so the middle precision is used.
        // 1.0 is index 2 of gridSizes, which gives texture scale 1000.
        if (PositionGizmo.EffectiveGridSize == 0.0f)
        {
            PositionGizmo.EffectiveGridSize = 1.0f;
        }

        // EffectiveGridSize has to equal one of gridSizes within the 0.01 tolerance of
        // indexOfFloat for this lookup to find an index.
        int gridIndex = indexOfFloat(gridSizes, PositionGizmo.EffectiveGridSize);
        grid.GetComponent<Renderer>().material.mainTextureScale = new Vector2(gridScales[gridIndex], gridScales[gridIndex]);

        // Zero is treated as "no stored height", so the grid keeps its scene position.
        if(gridPosition != Vector3.zero)
        {
            grid.transform.position = gridPosition;
        }

        moveSelectedDirection = Vector3.zero;
        movedSelectedTime = -1.0f;
        moveSelectedTimeInterval = 0.15f;
        leftKeyDown = false;
        rightKeyDown = false;
        upKeyDown = false;
        downKeyDown = false;

        movingCameraTowardsTarget = false;

        displayLevelSettings = false;

        edObjectLookingForTarget = null;
        startLookingForTargetFrame = -1;
        
        // initialize data
        resetLevel();
        
        // Only the palette panel is listed; the selected-object panel is checked separately in
        // ClickedOnUI because its visibility changes.
        uiWindows = new Rect[]
        {
            // used to block clicks going to the camera
            LevelEditorPsd.edObjects_panel_rect
        };

        if (edObjectIcons == null)
        {
            edObjectIcons = new Texture2D[edObjectNames.Length][];
            for (int i = 0; i < edObjectNames.Length; i += 1)
            {
                string[] edObjectNamesPerSection = edObjectNames[i];
                edObjectIcons[i] = new Texture2D[edObjectNamesPerSection.Length];
                for (int j = 0; j < edObjectNamesPerSection.Length; j += 1)
                {
                    string edObjectName = edObjectNamesPerSection[j];
                    // Icons are loaded from LevelEditor/Icons by prefab name; a missing file
                    // yields null for that slot.
                    edObjectIcons[i][j] = Resources.Load<Texture2D>("LevelEditor/Icons/" + edObjectName);

                    // update icon rows
                    if (j % iconPerRow == 0)
                    {
                        // Counts a new row at every fourth icon in a group, matching the wrap rule
                        // OnGUI uses when laying out icons.
                        iconRows += 1;
                    }
                }
            }
        }

        TextAsset edObjectsMetadataJson = Resources.Load<TextAsset>("LevelEditor/EdObjectsMetadata");
        // Parsed once per editor session; every metadataForPrefab call searches this object.
        edObjectsMetadata = JsonUtility.FromJson<EdObjectsMetadata>(edObjectsMetadataJson.text);

        // if we're loading from a file, use it instead of an empty level 
        if (!string.IsNullOrEmpty(Workshop.levelEditorLoadSignal))
        {
            // The load signal is a level directory, read with the same Content/Level.sap layout
            // that saveLevel writes.
            string loadPath = Path.Combine(Workshop.levelEditorLoadSignal, "Content/Level.sap");
            levelDirPath = Workshop.levelEditorLoadSignal;
            // Cleared so the next editor start does not reload the same directory.
            Workshop.levelEditorLoadSignal = "";

            LoadLevel(loadPath);
            SeumRichPresence.getInstance().setRichPressenceLevelEditor();
        }
        else if (Game.startedFrom == StartedFrom.LEVEL_EDITOR && !string.IsNullOrEmpty(Game.loadCustomLevelPath))
        {
            // Returning from a play test: the path points at the temp file from saveLevelTemp. The
            // static levelDirPath is left alone, so the next save still targets the original
            // directory.
            LoadLevel(Game.loadCustomLevelPath);
            Game.loadCustomLevelPath = "";

            if (cameraPosition != Vector3.zero)
            {
                cameraRoot.transform.position = cameraPosition;
            }

            // A stored rotation is applied to both the root (yaw) and the child (pitch) together.
            if (cameraRootRot != Quaternion.identity || cameraChildRot != Quaternion.identity)
            {
                cameraRoot.transform.rotation = cameraRootRot;
                cameraRoot.transform.GetChild(0).rotation = cameraChildRot;
            }
        }
        else
        {
            if (UnityEngine.Random.Range(0.0f, 1.0f) < 0.5f)
            {
                OneLiners.speakRandom(OneLiners.marty.imMakingGoodLevel);
            }
            else
            {
                OneLiners.speakRandom(OneLiners.marty.goodLevelIncoming);
            }
        }
        
        // The same initialisation Update uses after a camera flight: yaw from the root and pitch
        // from the child's local X angle.
        rotationX = cameraRoot.transform.rotation.y;
        rotationY = -cameraRoot.transform.GetChild(0).localEulerAngles.x;

        // An unset Quaternion field deserialises as all zeros, which is not a valid rotation. When
        // the preview pose is missing it is seeded from the current camera so saveLevel has
        // something to render from.
        if (levelData.cameraSSPos == Vector3.zero &&
            levelData.cameraSSRot.x == 0 &&
            levelData.cameraSSRot.y == 0 &&
            levelData.cameraSSRot.z == 0 &&
            levelData.cameraSSRot.w == 0 &&
            levelData.cameraChildSSRot.x == 0 &&
            levelData.cameraChildSSRot.y == 0 &&
            levelData.cameraChildSSRot.z == 0 &&
            levelData.cameraChildSSRot.w == 0
        )
        {
            levelData.cameraSSPos = cameraRoot.transform.position;
            levelData.cameraSSRot = cameraRoot.transform.rotation;
            levelData.cameraChildSSRot = cameraRoot.transform.GetChild(0).rotation;
        }

        if (string.IsNullOrEmpty(levelData.environment))
        {
            // Old files and bad loads fall back to the default environment name that
            // UpdateEnvironment can resolve.
            levelData.environment = "Hell1";
        }

        edObjectVisibility = new string[] { Strings.UI.alwaysVisible, Strings.UI.visibleInShadowWorld, Strings.UI.visibleInRealWorld };
        worldVisibility = new string[] { Strings.UI.seeAll, Strings.UI.seeShadowWorld, Strings.UI.seeRealWorld };

        // Pushes the baseline state. Undo refuses to pop when only one element is left, so this
        // state is never removed by undo.
        AddLevelStateToStack();
        UpdateEnvironment();
    }
    
    /// <summary>
    /// Runs once per frame. Several modal states (camera flight, escape menus, settings, help,
    /// preview-camera adjustment) return early, so the editing code below them only runs when none
    /// is active. The order of those checks decides which state wins when several are set at once.
    /// </summary>
    void Update()
    {
        if (enableScroll)
        {
            // 30 scroll units per wheel step, applied here because OnGUI only flags that the
            // cursor is over the scroller.
            scrollPosition -= new Vector2(0.0f, Input.mouseScrollDelta.y) * 30.0f;
            enableScroll = false;
        }

        // Waits for the outro started by ExitToMainMenu to finish, then resets the statics that
        // otherwise survive into the next editor session.
        if (LevelTransition.transitionEnded() && goToMainMenuSignal)
        {
            PositionGizmo.EffectiveGridSize = 1.0f;
            gridPosition = Vector3.zero;
            environmentVisible = true;
         
            goToMainMenuSignal = false;
            SceneManager.LoadScene("MainMenu");
        }
        
        validationResult = BasicLevelValidation();
        
        // preparation
        SeumUI.update();
        GameCursor.performUpdate();
        
        // handle asynchronously going to the camera's target if there is one
        if (movingCameraTowardsTarget)
        {
            // cameraMoveSpeed is five times the starting distance, so a flight takes roughly a
            // fifth of a second whatever its length.
            cameraRoot.transform.position = Vector3.MoveTowards(cameraRoot.transform.position, cameraMovePosition, cameraMoveSpeed * Time.deltaTime);
            
            // Snaps into place within 0.1 units so MoveTowards does not leave a tiny remaining
            // gap.
            if (Vector3.Distance(cameraRoot.transform.position, cameraMovePosition) < 0.1)
            {
                cameraRoot.transform.position = cameraMovePosition;
                // The root yaws toward the target at its own height, and the child then pitches
                // toward it. Zeroing the child's local Y angle keeps all yaw on the root.
                Vector3 _lookTarget = new Vector3(cameraLookPosition.x, cameraRoot.transform.position.y, cameraLookPosition.z);
                cameraRoot.transform.LookAt(_lookTarget);

                Vector3 _lookTarget2 = new Vector3(cameraRoot.transform.position.x, cameraLookPosition.y, cameraLookPosition.z);
                cameraRoot.transform.GetChild(0).LookAt(_lookTarget2);
                Vector3 angles = cameraRoot.transform.GetChild(0).localEulerAngles;
                angles.y = 0.0f;
                cameraRoot.transform.GetChild(0).localEulerAngles = angles;
                
                rotationX = cameraRoot.transform.rotation.y;
                rotationY = -cameraRoot.transform.GetChild(0).localEulerAngles.x;

                movingCameraTowardsTarget = false;
            }

            // Blocks every other input until the flight ends.
            return;
        }

        if (escapeMenuActive || escapeMenuActive2)
        {
            // Escape steps back from the discard confirmation to the first dialog, or closes the
            // first dialog.
            if (WasEscapePressed())
            {
                if (escapeMenuActive2)
                {
                    escapeMenuActive2 = false;
                    escapeMenuActive = true;
                }
                else
                {
                    escapeMenuActive = false;
                }
            }
            return;
        }

        if (displayLevelSettings)
        {
            // block all action with center ui open until it's closed 
            return;
        }

        if (displayingHelp != -1)
        {
            // Any key closes help, except on the frame it was opened.
            if (Input.anyKeyDown && Time.frameCount != displayingHelp)
            {
                displayingHelp = -1;
            }
            else
            {
                return;
            }
        }

        if (adjustingSSCamera)
        {
            // Allows looking around with the right button without first crossing the 6-pixel drag
            // threshold.
            updateCamera(true);
            if (WasEscapePressed())
            {
                adjustingSSCamera = false;
                grid.SetActive(true);

                if (!environmentVisible)
                {
                    ToggleEnvironment(false);
                }
            }
            else if (Input.GetKeyDown(KeyCode.Return))
            {
                // Enter stores the current pose as the level preview camera, and Escape leaves
                // without storing. Both restore the grid and the environment toggle state.
                levelData.cameraSSPos = cameraRoot.transform.position;
                levelData.cameraSSRot = cameraRoot.transform.rotation;
                levelData.cameraChildSSRot = cameraRoot.transform.GetChild(0).rotation;
                adjustingSSCamera = false;
                grid.SetActive(true);

                if (!environmentVisible)
                {
                    ToggleEnvironment(false);
                }
            }
            return;
        }

        // determine which ed object we're intersecting on current mouse cursor position.
        // the cursor is positioned by default on the center of the screen
        raycastAndPositionEdObject();

        // highlight the current ed object we're intersecting if we're looking for a target for it
        if(edObjectLookingForTarget != null)
        {
            // Only direct children of `level` can be targets. The highlight is rebuilt when the
            // hovered object changes, which is detected by comparing names.
            if(hitEdObject != null && hitEdObject.transform.parent == level.transform)
            {
                // create a highlight hover
                if (hitEdObjectHighlight == null)
                {
                    // The highlight material tells the player whether a click would succeed;
                    // IsEdObjectValidTarget is called without adding here.
                    string materialName = IsEdObjectValidTarget(hitEdObject) ? "HitEdObjectValid" : "HitEdObjectInvalid";
                    hitEdObjectHighlight = CreateEdObjectHighlight(hitEdObject, materialName);
                }
                // update highlight hover if needed
                else if (hitEdObjectHighlight.name != hitEdObject.name + "-highlight")
                {
                    DestroyImmediate(hitEdObjectHighlight);
                    string materialName = IsEdObjectValidTarget(hitEdObject) ? "HitEdObjectValid" : "HitEdObjectInvalid";
                    hitEdObjectHighlight = CreateEdObjectHighlight(hitEdObject, materialName);
                }
            }
            else
            {
                // clear highlight hover
                if (hitEdObjectHighlight != null)
                {
                    DestroyImmediate(hitEdObjectHighlight);
                    hitEdObjectHighlight = null;
                }
            }
        }

        // right clicking: the central point of this set of if statements is that dragging right after
        // deselecting selected ed objects doesn't create an ed object to paint
        if (Input.GetMouseButtonDown(1)) // 1 is right mouse button
        {
            // Recorded to measure how far the cursor moves before the right button is released.
            cursorPositionOnRightClick = GameCursor.positionDeviceYRev();
            cursorRightClickLocked = false;
        }

        // if we're holding down and dragging the right mouse button, then we want to move the camera and not put objects down upon releasing it.
        if (Input.GetMouseButton(1) && Vector3.Distance(cursorPositionOnRightClick, GameCursor.positionDeviceYRev()) > 6)
        {
            // Once set, the release will not deselect, and updateCamera starts rotating from this
            // frame on.
            cursorRightClickLocked = true;
        }

        if (Input.GetMouseButtonUp(1))
        {
            // A right click without a drag deselects and also drops the paint preview.
            if (!cursorRightClickLocked)
            {
                if (AreSelectedEdObjects())
                {
                    DeselectEdObjects();
                }

                if (edObjectToPaint != null)
                {
                    Destroy(edObjectToPaint);
                    edObjectToPaint = null;
                }
            }
            cursorRightClickLocked = false;
        }
        
        // the lock only lasts for as long as the right mouse button is held
        if (!Input.GetMouseButton(1))
        {
            // Clears the lock whenever the button is up, including when the release happened while
            // another mode had returned early.
            cursorRightClickLocked = false;
        }

        /*
         * Handle left mouse button hold and drag with the position gizmo.
         */
        if (Input.GetMouseButtonDown(0) && AreSelectedEdObjects())
        {
            // if anywhere on the position gizmo, start dragging the mouse continuously until it's released during the next frame
            isDragging = PositionGizmo.OnBeginDrag();
        }
        else if (Input.GetMouseButtonUp(0))
        {
            // Ends a gizmo drag; the drag only began if PositionGizmo.OnBeginDrag reported a hit
            // on the gizmo.
            isDragging = false;
        }
        else if (isDragging)
        {
            // Runs while dragging; the resulting PositionGizmo.moved delta is applied to the
            // selection later in this frame.
            PositionGizmo.OnDrag();
        }

        /*
         * Handle left mouse button click based on the state of the editor.
         */
        if(Input.GetMouseButtonDown(0)) // left mouse button
        {
            // deselect if the left mouse button was pressed on an empty space
            if (hitEdObject == null)
            {
                // A click on a panel over empty space keeps the selection.
                if (!ClickedOnUI())
                {
                    DeselectEdObjects();
                } 
            }
            // if looking for target, first validate if the ed object that we're clicking on is a valid target for the
            // ed object object we're looking target acquisition for, and then finalize the selection
            else if(edObjectLookingForTarget != null && Time.frameCount > startLookingForTargetFrame)
            {
                // A valid click records the target and adjusts its properties inside
                // IsEdObjectValidTarget, then reselects the trigger and records the change for
                // undo.
                if(hitEdObject.transform.parent == level.transform && IsEdObjectValidTarget(hitEdObject, true))
                {
                    SelectEdObject(edObjectLookingForTarget);
                    edObjectLookingForTarget = null;
                    DestroyImmediate(hitEdObjectHighlight);
                    hitEdObjectHighlight = null;
                    AddLevelStateToStack();
                }
            }
            // finalize an ed object placement, optionally validating its neighbors if the object is a platform
            else if (edObjectToPaint && Time.frameCount > edObjectToPaintFrame)
            {
                // Requires a frame after the palette click. The ghost itself is cloned, so it
                // stays in place for further placements.
                GameObject edObjectPlaced = createNewEdObject(edObjectToPaint, false);
                
                // These props keep their collider on a child named "RoofArch"; that child is given
                // the editor layer so raycasts can hit it.
                if (edObjectPlaced.name.StartsWith("RoofArch") || edObjectPlaced.name.StartsWith("WallColumn"))
                {
                    edObjectPlaced.transform.Find("RoofArch").gameObject.layer = LayerMask.NameToLayer("LevelEditorObject");
                }
                
                // Existing neighbors are revalidated first, then the new platform chooses its own
                // variant from them; validateEdObject returns at once for non-platforms.
                ValidateNeighborPlatforms(GetNeighborPlatforms(edObjectPlaced));
                validateEdObject(edObjectPlaced);

                // The character, taunt and gate may occur once per level, so the ghost is
                // discarded and the placed object is selected. Other props keep the ghost for
                // repeated placement.
                if (isEdObjectCharacter(edObjectToPaint) || isEdObjectBeer(edObjectToPaint) || isEdObjectPortal(edObjectToPaint))
                {
                    Destroy(edObjectToPaint);
                    edObjectToPaint = null;
                    SelectEdObject(edObjectPlaced);
                }

                // Applies the current environment's materials to the new object before the state
                // is snapshotted.
                Game.scanAndReplaceMaterials(level.transform, levelData.environment);
                AddLevelStateToStack();
            }
            // if we're not trying to put an new object down...
            else if (!ClickedOnUI() && !isDragging)
            {
                // select the object we're over if it belongs to the level
                if (hitEdObject.transform.parent == level.transform)
                {
                    // holding shift while clicking selects all the objects next to it that are of the same type
                    if (Input.GetKey(KeyCode.LeftShift))
                    {
                        // do nothing if we already selected all the objects that are of the same type as the current hitEdObject
                        bool clickedInSelectedObjects = false;
                        // The shift-select is skipped only when more than one object is selected
                        // and one of them has the clicked name, which happens after a previous
                        // shift-select of the same group.
                        if (selectedEdObjects.Count > 1)
                        {
                            foreach (var edObject in selectedEdObjects)
                            {
                                if (edObject.name == hitEdObject.name)
                                {
                                    clickedInSelectedObjects = true;
                                    break;
                                }
                            }
                        }

                        if (!clickedInSelectedObjects)
                        {
                            EdObjectData data = dataForEdObject(hitEdObject);
                            // if it's a platform, we want to prefix match just the base names "ED_Platform".
                            string typePrefix = data.prefab.StartsWith("ED_Platform") ? "ED_Platform" : data.prefab;
                            
                            // find all the objects of the same type
                            int dim_ = data.prefab == "ED_Wall" || data.prefab == "ED_WallCracked" ? 3 : 2;
                            // Platform variants all share the "ED_Platform" prefix, so a mixed
                            // group of platforms is found as one. Walls also search up and down
                            // (dim 3), while everything else spreads only horizontally.
                            List<GameObject> connectedEdObjects_ = new List<GameObject>();
                            FindConnectedEdObjects(hitEdObject, connectedEdObjects_, typePrefix, dim_);
                            SelectMultipleEdObjects(connectedEdObjects_);
                        }
                    }
                    else if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.LeftCommand))
                    {
                        // Ctrl or Cmd toggles the clicked object in and out of the current
                        // selection.
                        ToggleToSelectedObjects(hitEdObject);
                    }
                    else
                    {
                        // A plain click replaces the selection with this one object.
                        SelectEdObject(hitEdObject);
                    }
                }
                else
                {
                    // The hit belongs to something outside `level`, such as the grid or the
                    // environment.
                    DeselectEdObjects();
                }
            }
        }
        
        // update the ed object paint placement usually at the very end, but before we do so, check for other
        // user input that might coincide with the current paint action like deselecting or option to adjust where it's being hovered at
        if (edObjectIndexToPlace != -1)
        {
            // Builds the preview one frame after the palette click. propDirectory picks
            // LevelEditor/Props/ for "ED_" names and Props/ otherwise.
            string propPrefabName = edObjectNames[edObjectGroupToPlace][edObjectIndexToPlace];
            string propDirectory = GetPropDirectory(propPrefabName);

            edObjectToPaint = (GameObject) Instantiate(Resources.Load(propDirectory + propPrefabName));
            
            // Moving the whole preview hierarchy onto Ignore Raycast stops the placement ray from
            // hitting the preview itself.
            ApplyLayerToChildren(edObjectToPaint.transform, LayerMask.NameToLayer("Ignore Raycast"));

            edObjectToPaint.name = propPrefabName;
            // The preview becomes a child of `level`, named just by its prefab without a suffix.
            parentObjectKeepScale(edObjectToPaint, level);
            Game.scanAndReplaceMaterialsSingle(edObjectToPaint.transform, levelData.environment, true);
            AddColliderIfNonExistent(edObjectToPaint);
            // Resetting the index keeps the preview from being built again next frame.
            edObjectIndexToPlace = -1;
        }

        if (WasEscapePressed())
        {
            // Escape first cancels the most specific active action; only when there is nothing to
            // cancel does it open the quit dialog.
            if (!CancelCurrentAction())
            {
                escapeMenuActive = true;
            }
        }

        // related to any selected states and not depending purely on ed object to paint
        if (AreSelectedEdObjects())
        {
            // ctrl+d = duplicate
            if ((Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.LeftCommand)) && Input.GetKeyDown(KeyCode.D))
            {
                // The whole duplicate is refused if any selected object is a waypoint or a
                // single-instance object.
                if (AreEdObjectsValidToDuplicate(selectedEdObjects))
                {
                    Bounds bounds = new Bounds(selectedEdObjects[0].transform.position, Vector3.zero);
                    List<GameObject> newlyCreatedEdObjects = new List<GameObject>();
                    foreach (GameObject edObject in selectedEdObjects)
                    {
                        // Each copy lands on the same position as its source, with new data, a new
                        // suffix and copied properties.
                        GameObject edObjectDuplicate = createNewEdObject(edObject, true);
                        newlyCreatedEdObjects.Add(edObjectDuplicate);

                        Collider collider = getEdObjectCollider(edObjectDuplicate);
                        bounds.Encapsulate(collider.bounds);
                    }

                    // The copies replace the selection, so the arrow keys or the gizmo then move
                    // the copies off their sources.
                    SelectMultipleEdObjects(newlyCreatedEdObjects);
                    AddLevelStateToStack();
                }
            }

            // delete ed object if selected
            if (Input.GetKeyDown(KeyCode.Delete) || Input.GetKeyDown(KeyCode.X))
            {
                // Several objects: the platforms left behind may all need new variants, so the
                // whole level is revalidated once after removal.
                if(selectedEdObjects.Count > 1)
                {
                    bool platformHasBeenRemoved = false;
                    for(int i = 0; i < selectedEdObjects.Count; i++)
                    {
                        GameObject edObject = selectedEdObjects[i];
                        if (!platformHasBeenRemoved && isEdObjectPlatform(edObject))
                        {
                            platformHasBeenRemoved = true;
                        }

                        removeEdObject(edObject);
                    }
                    DeselectEdObjects();

                    if (platformHasBeenRemoved)
                    {
                        ValidateAllEdObjects();
                    }
                }
                else
                {
                    // One object: its neighbors are captured before removal, because afterwards
                    // its position and collider are gone; only those neighbors are revalidated.
                    GameObject edObject = selectedEdObjects[0];
                    NeighborPlatforms neighbors = GetNeighborPlatforms(edObject);

                    removeEdObject(edObject);
                    DeselectEdObjects();
                    
                    ValidateNeighborPlatforms(neighbors);
                }

                // Reapplies environment materials to objects whose variants were replaced during
                // validation.
                Game.scanAndReplaceMaterials(level.transform, levelData.environment);
                AddLevelStateToStack();
            }
        }

        // move the camera to whatever edObject or median of an edObject selection we're currently selecting 
        if (AreSelectedEdObjects() && Input.GetKeyDown(KeyCode.F))
        {
            // F flies the camera to the average position of the selection.
            MoveCameraTo(selectedEdObjects);
        }

        /*
         * Handle ed object horizontal movements via arrow keys and vertical movements via Ctrl+ArrowKeys
         */
        // move all selected ed objects
        if (AreSelectedEdObjects())
        {
            // The arrow keys map to the horizontal world axis that best matches the camera. For a
            // camera facing +Z, |x| = 0 is not greater than |z| = 1, so Left sets x = -1 and Up
            // sets z = +1.
            Vector3 cameraDir = cameraRoot.transform.forward;
            
            // A new direction is only taken while none is active, so one arrow key drives movement
            // at a time.
            if (moveSelectedDirection == Vector3.zero)
            {
                if (Input.GetKeyDown(KeyCode.LeftArrow))
                {
                    if (Mathf.Abs(cameraDir.x) > Mathf.Abs(cameraDir.z))
                    {
                        moveSelectedDirection.z = cameraDir.x < 0 ? -1 : 1;
                    }
                    else
                    {
                        moveSelectedDirection.x = cameraDir.z < 0 ? 1 : -1;
                    }

                    // The first step happens on this frame, then one step per interval while the
                    // key is held.
                    leftKeyDown = true;
                    // prepare for continuos movement
                    movedSelectedTime = Time.time - moveSelectedTimeInterval;
                }
                else if (Input.GetKeyDown(KeyCode.RightArrow))
                {
                    if (Mathf.Abs(cameraDir.x) > Mathf.Abs(cameraDir.z))
                    {
                        moveSelectedDirection.z = cameraDir.x < 0 ? 1 : -1;
                    }
                    else
                    {
                        moveSelectedDirection.x = cameraDir.z < 0 ? -1 : 1;
                    }

                    rightKeyDown = true;
                    // prepare for continuos movement
                    movedSelectedTime = Time.time - moveSelectedTimeInterval;
                }
                else if (Input.GetKeyDown(KeyCode.UpArrow))
                {
                    // Ctrl or Cmd turns Up and Down into world-vertical moves.
                    if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.LeftCommand))
                    {
                        moveSelectedDirection.y = 1;
                    }
                    else
                    {
                        if (Mathf.Abs(cameraDir.x) > Mathf.Abs(cameraDir.z))
                        {
                            moveSelectedDirection.x = cameraDir.x < 0 ? -1 : 1;
                        }
                        else
                        {
                            moveSelectedDirection.z = cameraDir.z < 0 ? -1 : 1;
                        }
                    }
                    upKeyDown = true;
                    // prepare for continuos movement
                    movedSelectedTime = Time.time - moveSelectedTimeInterval;
                }
                else if (Input.GetKeyDown(KeyCode.DownArrow))
                {
                    if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.LeftCommand))
                    {
                        moveSelectedDirection.y = -1;
                    }
                    else
                    {

                        if (Mathf.Abs(cameraDir.x) > Mathf.Abs(cameraDir.z))
                        {
                            moveSelectedDirection.x = cameraDir.x < 0 ? 1 : -1;
                        }
                        else
                        {
                            moveSelectedDirection.z = cameraDir.z < 0 ? 1 : -1;
                        }
                    }

                    downKeyDown = true;
                    // prepare for continuos movement
                    movedSelectedTime = Time.time - moveSelectedTimeInterval;
                }
            }
            // handle direction changes
            if (Input.GetKeyUp(KeyCode.LeftArrow) && leftKeyDown ||
                Input.GetKeyUp(KeyCode.RightArrow) && rightKeyDown ||
                Input.GetKeyUp(KeyCode.UpArrow) && upKeyDown ||
                Input.GetKeyUp(KeyCode.DownArrow) && downKeyDown)
            {
                // Releasing whichever key started the movement stops it and clears every key flag.
                moveSelectedDirection = Vector3.zero;
                leftKeyDown = rightKeyDown = upKeyDown = downKeyDown = false;
                movedSelectedTime = -1.0f;
            }

            // move again once enough time has passed since the last move
            if (moveSelectedDirection != Vector3.zero && (Time.time - movedSelectedTime) >= moveSelectedTimeInterval)
            {
                // this method also validates neighbor platforms in case the objects are moving horizontally
                bool levelUpdated = moveSelectedEdObjects(moveSelectedDirection * PositionGizmo.EffectiveGridSize);

                // Each step moves by one grid cell in the chosen direction; the gizmo is then
                // re-centred on the selection.
                PositionGizmo.position = CalculateMedian(selectedEdObjects);
                
                if (levelUpdated)
                {
                    // Every step is recorded for undo. Holding a key can fill the 20-slot buffer
                    // and push out older history.
                    AddLevelStateToStack();
                }
                // set the cumulated time count to 0 and wait for a new count of time to be accumulated
                movedSelectedTime = Time.time;
            }
            else if (isDragging)
            {
                // A gizmo drag applies this frame's delta. moveSelectedEdObjects returns false for
                // a zero delta, so a motionless drag records nothing.
                bool levelUpdated = moveSelectedEdObjects(PositionGizmo.moved);

                if (levelUpdated)
                {
                    AddLevelStateToStack();
                }
            }
            else
            {
                // Otherwise the gizmo follows the selection, for example after undo or rotation.
                PositionGizmo.position = CalculateMedian(selectedEdObjects);
            }
            
        }
        
        /*
         * Handle ed object rotations via R, Shift+R and Alt+R
         */
        // rotate ed object using 'r' key
        if (edObjectRotateCount == 0 && Input.GetKeyDown(KeyCode.R))
        {
            // Shift+R turns about world Z, Alt+R about world X, and plain R about world Y; a new
            // rotation cannot start until the current one has finished its nine frames.
            bool shift = Input.GetKey(KeyCode.LeftShift);
            bool alt = Input.GetKey(KeyCode.LeftAlt);

            if (shift)
            {
                RotateEdObject(1);
            }
            else if (alt)
            {
                RotateEdObject(2);
            }
            else
            {
                RotateEdObject(3);
            }
        }
        // Advances one 10-degree step per frame while steps remain.
        UpdateEdObjectRotation();
       
        // Undo (Ctrl+Z) and Redo (Ctrl+Alt+Z) using the stack methods
        if (Input.GetKeyDown(KeyCode.Z))
        {
            // Ctrl+Alt+Z moves the top state from redo to undo, and Ctrl+Z moves the top undo
            // state to redo. The scene is then rebuilt from the new top of undo. With undo holding
            // A, B, C, undo moves C to redo and rebuilds B.
            if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.LeftCommand))
            {
                if (Input.GetKey(KeyCode.LeftAlt))
                {
                    // redo
                    if (redoStack.count > 0)
                    {
                        // Drops any preview, picking mode or selection, since the objects they
                        // refer to are about to be destroyed.
                        CancelCurrentAction();
                        LevelData data = popFromStack(redoStack);
                        pushToStack(undoStack, data);
                    }
                }
                else
                {
                    // undo
                    if (undoStack.count > 1)
                    {
                        CancelCurrentAction();
                        LevelData data = popFromStack(undoStack);
                        pushToStack(redoStack, data);
                    }
                }

                // The rebuild works on a copy so later edits never change the snapshot held in the
                // stack. It also rebuilds when neither stack changed.
                LevelData copiedData = copyLevelData(peekFromStack(undoStack));
                createLevelFromData(copiedData);
                
                Game.scanAndReplaceMaterials(level.transform, levelData.environment);
            }
        }

        // if we're holding down left shift and an ed object is in the process of being put down (edObjectToPaint != null), 
        // then we want to ignore the LevelEdObject layer in the raycast to allow putting down an ed object behind the object we're hitting
        int layers = -5;
        // With a preview active, Shift also removes the LevelEditorObject layer from the mask,
        // letting the ray pass through placed objects to what lies behind them.
        if (Input.GetKey(KeyCode.LeftShift))
        {
            if (edObjectToPaint != null)
            {
                int levelEdObkectLayer = LayerMask.NameToLayer("LevelEditorObject");
                // Clears two bits from an all-ones mask: the editor object layer and layer 2
                // (Ignore Raycast).
                layers = ~((1 << levelEdObkectLayer) | (1 << 2));
            }
        }

        // Read by raycastAndPositionEdObject on the next frame.
        raycastLayerMask = layers;

        // Runs after editing input, so WASD/QE movement and right-drag rotation still apply on
        // frames that edit the level.
        updateCamera();

        // zoom in/out the current grid precision with the mouse scroll wheel or with ctrl+arrow
        float scrollWheel = Input.GetAxis("MouseAxis3");
        // Wheel input over the palette is left to the palette scroll.
        if (!MouseOverEdObjectsPanel() && scrollWheel != 0.0f)
        {
            if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.LeftCommand))
            {
                int gridIndex = indexOfFloat(gridSizes, PositionGizmo.EffectiveGridSize);

                // moving the mouse scroll wheel down, towards you, lowers the grid size and moves it away from you increases it
                if (scrollWheel < 0.0f)
                {
                    gridIndex -= 1;
                }
                else
                {
                    gridIndex += 1;
                }

                // Clamped to the ends of gridSizes. From 1.0 (index 2), a negative wheel step
                // gives index 1 (2.0) and a positive one gives index 3 (0.5, texture scale 2000).
                if (gridIndex < 0)
                {
                    gridIndex = 0;
                }
                else if (gridIndex >= gridSizes.Length)
                {
                    gridIndex = gridSizes.Length - 1;
                }
                
                // Changes snapping precision for placement, arrow-key steps and presumably the
                // gizmo, via PositionGizmo.
                PositionGizmo.EffectiveGridSize = gridSizes[gridIndex];

                // changes the scale of the grid lines texture only
                grid.GetComponent<Renderer>().material.mainTextureScale = new Vector2(gridScales[gridIndex], gridScales[gridIndex]);
            }
            else
            {
                // Without Ctrl, the wheel raises or lowers the grid plane by one grid cell per
                // step. With size 0.5 and a wheel value of +1 the grid drops 0.5. The height stays
                // within -7 to 140.
                float gridSize = PositionGizmo.EffectiveGridSize;
                gridPosition = gridPosition + new Vector3(0.0f, -scrollWheel * gridSize, 0.0f);

                float gridPositionMin = -7f;
                float gridPositionMax = 140f;
                if (gridPosition.y < gridPositionMin)
                {
                    gridPosition.y = gridPositionMin;
                }
                else if (gridPosition.y > gridPositionMax)
                {
                    gridPosition.y = gridPositionMax;
                }

                // moves the grid object on the y axis
                grid.transform.position = gridPosition;
            }
            
        }

        // Tab shows or hides environment geometry and the skybox; the state persists because the
        // flag is static.
        if (Input.GetKeyDown(KeyCode.Tab))
        {
            environmentVisible = !environmentVisible;
            ToggleEnvironment(environmentVisible);
        }
    }

    /// <summary>
    /// Shows or hides the environment container; the skybox is reloaded by environment name when
    /// shown and cleared when hidden.
    /// </summary>
    void ToggleEnvironment(bool visibility)
    {
        environmentContainer.SetActive(visibility);
        if (visibility)
        {
            RenderSettings.skybox = Resources.Load<Material>("Environment/Materials/Skybox" + levelData.environment);
        }
        else
        {
            RenderSettings.skybox = null;
        }
    }

    /// <summary>
    /// Replaces the whole environment: destroys the old container, swaps level materials, spawns
    /// the environment prefab, its skybox and optional effects, and reapplies the current
    /// visibility toggle. DestroyImmediate removes the old container before the new one is built.
    /// </summary>
    void UpdateEnvironment()
    {
        if (environmentContainer)
        {
            DestroyImmediate(environmentContainer);
        }
        string environmentName = levelData.environment;

        Game.scanAndReplaceMaterials(level.transform, environmentName);

        GameObject environment = Instantiate(Resources.Load<GameObject>("Environment/" + environmentName));
        RenderSettings.skybox = Resources.Load<Material>("Environment/Materials/Skybox" + environmentName);

        GameObject effectsPrefab = Resources.Load<GameObject>("Environment/Effects" + environmentName);
        GameObject effects = effectsPrefab ? Instantiate(effectsPrefab) : null;

        environmentContainer = new GameObject();
        environmentContainer.name = "EnvironmentContainer";

        environment.transform.parent = environmentContainer.transform;

        if (effects)
        {
            effects.transform.parent = environmentContainer.transform;
        }

        environmentContainer.SetActive(environmentVisible);
    }

    /// <summary>
    /// Free-fly camera. A/D strafe and W/S move along the root's local axes at 50 units per second,
    /// while Q/E move along world Y. Rotation needs the right button plus either the drag lock or
    /// ignoreCursorLock.
    /// </summary>
    void updateCamera(bool ignoreCursorLock = false)
    {
        float strafingSpeed = 50.0f;
        float strafingDirection = 0.0f;
        if (Input.GetKey(KeyCode.A))
        {
            // A adds +1 and the translation uses Vector3.left, so A moves left.
            strafingDirection++;
        }
        // D is ignored while Ctrl or Cmd is held, so Ctrl+D duplicates without moving the camera.
        if (!(Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.LeftCommand)) && Input.GetKey(KeyCode.D))
        {
            strafingDirection--;
        }

        float movingDirection = 0.0f;
        if (Input.GetKey(KeyCode.W))
        {
            movingDirection++;
        }
        if (Input.GetKey(KeyCode.S))
        {
            movingDirection--;
        }

        // moves the camera root on its own local x and z axes
        cameraRoot.transform.Translate(Vector3.left * strafingDirection * strafingSpeed * Time.deltaTime);
        cameraRoot.transform.Translate(Vector3.forward * movingDirection * strafingSpeed * Time.deltaTime);

        float verticalSpeed = 50.0f;
        float upwardsDirection = 0.0f;
        if (Input.GetKey(KeyCode.Q))
        {
            upwardsDirection--;
        }
        if (Input.GetKey(KeyCode.E))
        {
            upwardsDirection++;
        }
        // moves camera on the y axis
        cameraRoot.transform.position += new Vector3(0.0f, upwardsDirection * verticalSpeed * Time.deltaTime, 0.0f);

        // Stored statically so Start can restore the pose after a play test.
        cameraPosition = cameraRoot.transform.position;

        // allow rotating the camera with the right mouse button
        
        if (Input.GetMouseButton(1))
        {
            // ignoreCursorLock is true while adjusting the level preview camera
            if (ignoreCursorLock || cursorRightClickLocked)
            {
                float mouseX = Input.GetAxis("SeumMouseAxis1");
                float mouseY = Input.GetAxis("SeumMouseAxis2");
                float sensitivityX = GameSettings.settings.mouseSensitivity * 1.5f;
                float sensitivityY = GameSettings.settings.mouseSensitivity * 1.5f;
                // Yaw is applied as a per-frame delta on the root, while pitch accumulates in
                // rotationY and is set absolutely on the child.
                rotationX = mouseX * sensitivityX;
                rotationY += mouseY * sensitivityY * GameSettings.settings.mouseLookModifierY;
                rotationY = Mathf.Clamp(rotationY, -89, 89);
                cameraRoot.transform.Rotate(0.0f, rotationX, 0.0f);
                cameraRoot.transform.GetChild(0).localEulerAngles = new Vector3(-rotationY, 0.0f, 0.0f);
                
                // Stored statically alongside cameraPosition for restoring after a play test.
                cameraRootRot = cameraRoot.transform.rotation;
                cameraChildRot = cameraRoot.transform.GetChild(0).rotation;
            }
        }
    }

    /// <summary>
    /// Inside the Unity editor, F1 stands in for Escape. LateUpdate uses Escape there to unlock the
    /// cursor.
    /// </summary>
    bool WasEscapePressed()
    {
        if (Application.isEditor)
        {
            return Input.GetKeyDown(KeyCode.F1);
        } else
        {
            return Input.GetKeyDown(KeyCode.Escape);
        }
    }
    
    /// <summary>
    /// Returns an offset that moves an object one bounds width plus one unit to the camera's right
    /// along the dominant horizontal axis. A camera facing +Z and a bounds width of 2 give (3, 0,
    /// 0). The Y part stays zero because moveRight.y is never set.
    /// </summary>
    Vector3 calculateEdObjectMoveOffsetRightOfCamera(Bounds bounds)
    {
        Vector3 cameraDir = cameraRoot.transform.forward;
        Vector3 moveRight = Vector3.zero;

        if (Mathf.Abs(cameraDir.x) > Mathf.Abs(cameraDir.z))
        {
            moveRight.z = cameraDir.x < 0 ? 1 : -1;
        }
        else
        {
            moveRight.x = cameraDir.z < 0 ? -1 : 1;
        }

        return new Vector3(bounds.size.x * moveRight.x + moveRight.x * 1.0f, bounds.size.y * moveRight.y + moveRight.y * 1.0f, bounds.size.z * moveRight.z + moveRight.z * 1.0f);
    }

    /// <summary>
    /// Recursive, so nested children at any depth get the layer too.
    /// </summary>
    void ApplyLayerToChildren(Transform root, int layer)
    {
        root.gameObject.layer = layer;
        for (int i = 0; i < root.childCount; i++)
        {
            ApplyLayerToChildren(root.GetChild(i), layer);
        }
    }

    /// <summary>
    /// Depth-first flood fill over objects whose names start with `startsWith`. Neighbors are
    /// looked for at exactly one collider width away along ±X and ±Z, plus ±Y when dim is 3. For a
    /// 4-wide platform at the origin it checks (0,0,±4) and (±4,0,0). The `connected` list doubles
    /// as the visited set.
    /// </summary>
    void FindConnectedEdObjects(GameObject current, List<GameObject> connected, string startsWith, int dim = 2)
    {
        // if the current edObject's name doesn't match what we're looking for, there won't be more connected edObjects, so we return
        if (!current.name.StartsWith(startsWith))
        {
            return;
        }

        // if the current edObject doesn't contain the current one in the list, continue looking at it, otherwise we'd be caught in an infinite loop
        if (connected.IndexOf(current) == -1)
        {
            // put it into the connected edObjects list
            connected.Add(current);

            // find the size of the current the object along the x axis, to find its neighbors
            float size = getEdObjectCollider(current).bounds.size.x;
            Vector3 position = current.transform.position;
            
            List<Vector3> checkPositions = new List<Vector3>()
            {
                new Vector3(position.x, position.y, position.z - size),
                new Vector3(position.x, position.y, position.z + size),
                new Vector3(position.x - size, position.y, position.z),
                new Vector3(position.x + size, position.y, position.z),
            };

            if (dim == 3)
            {
                checkPositions.Add(new Vector3(position.x, position.y - size, position.z));
                checkPositions.Add(new Vector3(position.x, position.y + size, position.z));
            }

            // The search removes matched entries from checkPositions, which is a list local to
            // this call.
            List<GameObject> found = findEdObjectsInPositions(checkPositions);
            for (int i = 0; i < found.Count; i++)
            {
                FindConnectedEdObjects(found[i], connected, startsWith, dim);
            }
        }
    }

    /// <summary>
    /// Scans level children once; a match consumes that position, so each position yields at most
    /// one object. The scan stops as soon as every position has been matched. Positions are
    /// compared with a 0.01 tolerance per axis.
    /// </summary>
    List<GameObject> findEdObjectsInPositions(List<Vector3> positions)
    {
        List<GameObject> found = new List<GameObject>();
        for (int i = 0; i < level.transform.childCount; i++)
        {
            GameObject edObject = level.transform.GetChild(i).gameObject;
            for (int j = 0; j < positions.Count; j++)
            {
                Vector3 position = positions[j];
                // if we find one of the neighbors that we're looking for, mark the execution to continue recursively
                if (vec3Compare(edObject.transform.position, position))
                {
                    positions.RemoveAt(j);
                    found.Add(edObject);
                    break;
                }
            }
            if (positions.Count == 0)
            {
                break;
            }
        }
        return found;
    }

    /// <summary>
    /// Per-axis comparison with floatCompare's default tolerance of 0.01.
    /// </summary>
    bool vec3Compare(Vector3 first, Vector3 second)
    {
        return floatCompare(first.x, second.x) && floatCompare(first.y, second.y) && floatCompare(first.z, second.z);
    }
    
    /// <summary>
    /// Cancels exactly one thing, in priority order: settings panel, target picking, paint preview,
    /// selection. Returns false when nothing was active, which lets Escape open the quit menu
    /// instead.
    /// </summary>
    bool CancelCurrentAction()
    {
        bool cancelledCurrentAction = true;
        if(displayLevelSettings)
        {
            displayLevelSettings = false;
        }
        else if (edObjectLookingForTarget != null)
        {
            edObjectLookingForTarget = null;
            DestroyImmediate(hitEdObjectHighlight);
            hitEdObjectHighlight = null;
        }
        else if (edObjectToPaint != null)
        {
            Destroy(edObjectToPaint);
            edObjectToPaint = null;
        }
        else if (AreSelectedEdObjects())
        {
            DeselectEdObjects();
        }
        else
        {
            cancelledCurrentAction = false;
        }
        
        return cancelledCurrentAction;
    }

    /// <summary>
    /// Deep-copies so later edits to levelData cannot reach the stored snapshot. Recording any new
    /// state makes the redo history unreachable, so redo is cleared.
    /// </summary>
    void AddLevelStateToStack()
    {
        // make a copy of the current data
        LevelData data = copyLevelData(levelData);

        // insert it in the stack
        pushToStack(undoStack, data);

        // clear the redo stack
        resetStack(redoStack, stackSize);
    }

    /// <summary>
    /// Round-trips through a serializer to get a fully independent copy, including the nested
    /// lists. The binary path uses the same surrogates as saving but no binder.
    /// </summary>
    LevelData copyLevelData(LevelData dataToCopy, bool binary = true)
    {
        LevelData data;

        // vectors and quaternions need surrogates to be serialized by the BinaryFormatter
        if (binary)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.SurrogateSelector = surrogateForVectorsQuaternions();

            MemoryStream stream = new MemoryStream();

            formatter.Serialize(stream, dataToCopy);
            stream.Position = 0;

            data = (LevelData) formatter.Deserialize(stream);
        }
        else
        {
            data = JsonUtility.FromJson<LevelData>(JsonUtility.ToJson(dataToCopy));
        }

        return data;
    }

    /// <summary>
    /// Moves every selected object and its highlight by the offset and returns whether anything was
    /// attempted. A zero offset returns false, which keeps the caller from recording an empty undo
    /// step.
    /// </summary>
    bool moveSelectedEdObjects(Vector3 offset)
    {
        if (offset == Vector3.zero)
        {
            return false;
        }

        bool platformHasBeenMoved = false;
        for (int i = 0; i < selectedEdObjects.Count; i++)
        {
            GameObject edObject = selectedEdObjects[i];
            // Relies on the highlight list being index-aligned with the selection.
            GameObject edObjectHighlight = selectedEdObjectsHighlights[i];
            Vector3 newPosition = edObject.transform.position + offset;

            moveEdObject(edObject, edObjectHighlight, newPosition);

            // we need to check if a platform has been moved to also validate its neighbor platforms
            if (!platformHasBeenMoved && isEdObjectPlatform(edObject))
            {
                platformHasBeenMoved = true;
            }
        }

        if (platformHasBeenMoved)
        {
            // A moved platform changes neighbor relations both where it left and where it arrived,
            // so all objects are revalidated rather than just the neighbors.
            ValidateAllEdObjects();
        }

        Game.scanAndReplaceMaterials(level.transform, levelData.environment);
        
        return true;
    }

    /*
     * This method performs ed object movements in the scene and updates the save data accordingly.
     * If the ed object is a waypoint or has waypoints, the line renderer positions are updated as well.
     */
    void moveEdObject(GameObject edObject, GameObject edObjectHighlight, Vector3 newPosition)
    {
        EdObjectData data = dataForEdObject(edObject);
        bool isWaypoint = isEdObjectWaypoint(edObject);
        Transform edObjectTransform = edObject.transform;
        Transform edObjectHighlightTransform = edObjectHighlight.transform;

        data.position = newPosition;
        edObjectHighlightTransform.position = newPosition;
        edObjectTransform.position = newPosition;

        // if it's the base of a waypoint, update the line renderer base point as well
        if(data.waypoints.Count > 0)
        {
            edObject.GetComponent<LineRenderer>().SetPosition(0, edObject.transform.position);
        }

        // if it's a waypoint get its waypoint base edObject and refresh the specific line renderer point
        if (isWaypoint)
        {
            // find the parent of this waypoint so we can refresh the line renderer position with the new position
            GameObject waypointBase = getWaypointBaseEdObject(edObject);

            // find the data for waypoint base
            int idx = dataForEdObject(waypointBase).waypoints.IndexOf(data.name);

            // update the position
            waypointBase.GetComponent<LineRenderer>().SetPosition(idx + 1, edObject.transform.position);
        }
    }

    /*
     * This method created a new ed object from the input ed object, both in the scene and in the save data.
     */
    GameObject createNewEdObject(GameObject sourceEdObject, bool duplicate)
    {
        GameObject edObjectInstance = Instantiate(sourceEdObject, sourceEdObject.transform.position, sourceEdObject.transform.rotation);
        EdObjectData data = new EdObjectData();
        data.position = edObjectInstance.transform.position;
        data.rotation = edObjectInstance.transform.rotation;

        EditorObjectId edObjectId = edObjectInstance.AddComponent<EditorObjectId>();
        edObjectId.dataRef = data;

        if (duplicate)
        {
            EdObjectData toDuplicate = dataForEdObject(sourceEdObject); 
            data.prefab = toDuplicate.prefab;
            copyPropertiesFromOtherData(toDuplicate, data);
            
            DestroyImmediate(edObjectInstance.GetComponent<LineRenderer>()); // make sure no copied linerenderer lingers
        }
        else
        {
            data.prefab = sourceEdObject.name;
            EdObjectMetadata metadata = metadataForPrefab(edObjectsMetadata, data.prefab);
            if(metadata != null)
            {
                copyInitialPropertiesFromMetadata(metadata, data);
            }
        }
        
        string numberSuffix = getNextEdObjectNumberSuffix();
        data.name = data.prefab + numberSuffix;

        // A 30% chance of a voice line when the first object created in this level (suffix "0") is
        // a platform.
        if (UnityEngine.Random.Range(0.0f, 1.0f) < 0.3)
        {
            if (data.prefab == "ED_PlatformAllEdges" || data.prefab == "ED_MovingPlatformAllEdges")
            {
                if (numberSuffix == "0")
                {
                    OneLiners.speakRandom(OneLiners.marty.placePlatformLevelDone);
                }
            }
        }

        // For duplicates, the copied properties may already include "Visibility". getIntProperty
        // then returns the earlier, copied entry, so this appended one is not the one it reads.
        data.intProperties.Add( new IntProperty{ name = "Visibility", value = 0 });
        levelData.edObjectsData.Add(data);
        
        edObjectInstance.name = data.name;
        // Only the root gets the editor layer; children keep their own layers.
        edObjectInstance.layer = LayerMask.NameToLayer("LevelEditorObject");
        parentObjectKeepScale(edObjectInstance, level);
        return edObjectInstance;
    }

    /*
     * Checks whether the ed object can be a target of the ed object that is looking for a target:
     * - it can't be the source itself, a waypoint or a character
     * - it can't be in the list of existing targets already
     * If it's valid and addIfValid is set, it's added to the targets of the source.
     */
    bool IsEdObjectValidTarget(GameObject edObject, bool addIfValid = false)
    {
        // can't target itself
        if (edObject == edObjectLookingForTarget)
        {
            return false;
        }
        // can't target its own waypoints
        else if(isEdObjectWaypoint(edObject))
        {
            return false;
        }
        // you can't have a character activating ed objects
        else if (isEdObjectCharacter(edObject))
        {
            return false;
        }

        EdObjectData target = dataForEdObject(edObject);
        EdObjectData source = dataForEdObject(edObjectLookingForTarget);

        foreach (string t in source.activateTargets)
        {
            if (t == target.name)
            {
                return false;
            }
        }

        if (addIfValid)
        {
            source.activateTargets.Add(target.name);

            // A target with no triggersRequired property is linked without a counter change.
            foreach (var intProperty in target.intProperties)
            {
                if (intProperty.name == "triggersRequired")
                {
                    intProperty.value += 1;
                    break;
                }
            }

            foreach (var boolProperty in target.boolProperties)
            {
                if (boolProperty.name == "startActive")
                {
                    boolProperty.value = false;
                    break;
                }
                else if (boolProperty.name == "activeOnStartup")
                {
                    boolProperty.value = false;
                    break;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// One disallowed object makes the whole selection non-duplicable.
    /// </summary>
    bool AreEdObjectsValidToDuplicate(List<GameObject> edObjects)
    {
        foreach(GameObject edObject in edObjects)
        {
            if (isEdObjectWaypoint(edObject) || isEdObjectCharacter(edObject) || isEdObjectBeer(edObject) || isEdObjectPortal(edObject))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Revalidates whichever neighbors were captured. Callers capture them before a removal or move
    /// changes the layout.
    /// </summary>
    void ValidateNeighborPlatforms(NeighborPlatforms neighbors)
    {
        if (neighbors.left != null)
        {
            validateEdObject(neighbors.left);
        }
        if (neighbors.right != null)
        {
            validateEdObject(neighbors.right);
        }
        if (neighbors.top != null)
        {
            validateEdObject(neighbors.top);
        }
        if (neighbors.bottom != null)
        {
            validateEdObject(neighbors.bottom);
        }
    }

    /*
     * This method replaces an ED_Platform ed object in the scene with one from the right prefab group (since there are multiple),
     * if the neighbors of the current ed object require switching to a different prefab.
     * 
     * This will also update the name, ref to position in the data tree, and the array of selected objects if the current object belongs to it.
     */
    void validateEdObject(GameObject edObject)
    {
        // only platforms need to be validated
        if (!isEdObjectPlatform(edObject))
        {
            return;
        }

        string prefabPlatform = "ED_Platform";
        NeighborPlatforms neighbors = GetNeighborPlatforms(edObject);
        EdObjectData platformData = dataForEdObject(edObject);
        string prefabPath = "LevelEditor/Props/";
        string prefabName = platformData.prefab;
        float angle = 0.0f;

        // valid neighbor combinations for each prefab of platforms
        if (neighbors.left != null && neighbors.right != null && neighbors.top != null && neighbors.bottom != null)
        {
            prefabName = prefabPlatform + "NoEdges";
        }

        // different angles (related to the same prefab) while being an one edge
        else if (neighbors.left != null && neighbors.right != null && neighbors.top != null)
        {
            prefabName = prefabPlatform + "OneEdge";
            angle = 180.0f;
        }
        else if (neighbors.left != null && neighbors.right != null && neighbors.bottom != null)
        {
            prefabName = prefabPlatform + "OneEdge";
            angle = 0.0f;
        }
        else if (neighbors.left != null && neighbors.top != null && neighbors.bottom != null)
        {
            prefabName = prefabPlatform + "OneEdge";
            angle = 90.0f;
        }
        else if (neighbors.right != null && neighbors.top != null && neighbors.bottom != null)
        {
            prefabName = prefabPlatform + "OneEdge";
            angle = 270.0f;
        }

        // different angles (related to the same prefab) while being an two edges
        else if (neighbors.left != null && neighbors.right != null)
        {
            prefabName = prefabPlatform + "TwoEdges";
            angle = 0.0f;
        }
        else if (neighbors.top != null && neighbors.bottom != null)
        {
            prefabName = prefabPlatform + "TwoEdges";
            angle = 90.0f;
        }
        else if (neighbors.left != null && neighbors.top != null)
        {
            prefabName = prefabPlatform + "TwoEdgesCorner";
            angle = 180.0f;
        }
        else if (neighbors.left != null && neighbors.bottom != null)
        {
            prefabName = prefabPlatform + "TwoEdgesCorner";
            angle = 90.0f;
        }
        else if (neighbors.right != null && neighbors.top != null)
        {
            prefabName = prefabPlatform + "TwoEdgesCorner";
            angle = 270.0f;
        }
        else if (neighbors.right != null && neighbors.bottom != null)
        {
            prefabName = prefabPlatform + "TwoEdgesCorner";
            angle = 0.0f;
        }

        // different angles (related to the same prefab) while being an three edges
        else if (neighbors.left != null)
        {
            prefabName = prefabPlatform + "ThreeEdges";
            angle = 180.0f;
        }
        else if (neighbors.right != null)
        {
            prefabName = prefabPlatform + "ThreeEdges";
            angle = 0.0f;
        }
        else if (neighbors.top != null)
        {
            prefabName = prefabPlatform + "ThreeEdges";
            angle = 270.0f;
        }
        else if (neighbors.bottom != null)
        {
            prefabName = prefabPlatform + "ThreeEdges";
            angle = 90.0f;
        }
        else
        {
            prefabName = prefabPlatform + "AllEdges";
        }
        
        // if the neighbor setup requires a different prefab, replace the ed object... otherwise just update its rotation
        if (prefabName != platformData.prefab)
        {
            Vector3 position = edObject.transform.position;
            Vector3 rotation = edObject.transform.localEulerAngles;
            rotation.y = angle;

            // For "ED_PlatformAllEdges12" this yields 12, so the replacement becomes
            // "ED_PlatformTwoEdges12". The counter is shared across the level, so the new name
            // remains unique.
            string suffixNumber = getNumberAtTheEnd(platformData.name).ToString();

            // if neighbors have changed, change the gameobject to the one that corresponds to the neighbor setup and preserve the current position and count suffix...
            int indexOfSelectedObject = -1;
            for (int i = 0; i < selectedEdObjects.Count; i += 1)
            {
                var selected = selectedEdObjects[i];
                if (selected.name == edObject.name)
                {
                    // A selected platform loses its highlight here and gets a new one at the same
                    // selection index further down, keeping both lists aligned.
                    Destroy(selectedEdObjectsHighlights[i]);
                    
                    selectedEdObjects.RemoveAt(i);
                    selectedEdObjectsHighlights.RemoveAt(i);
                    indexOfSelectedObject = i;
                    break;
                }
            }

            // Immediate destruction removes the old object from `level` before neighbor scans or
            // GameObject.Find calls run again.
            DestroyImmediate(edObject);
            GameObject newEdObject = (GameObject)Instantiate(Resources.Load(prefabPath + prefabName));

            newEdObject.transform.position = position;
            newEdObject.transform.localEulerAngles = rotation;
            
            EdObjectData newData = new EdObjectData();
            EditorObjectId edObjectId = newEdObject.AddComponent<EditorObjectId>();
            edObjectId.dataRef = newData;
            
            newData.name = prefabName + suffixNumber;
            newData.prefab = prefabName;
            newEdObject.name = newData.name;

            // save the position and rotation into the data
            newData.position = newEdObject.transform.position;
            newData.rotation = newEdObject.transform.rotation;
            
            EdObjectMetadata metadata = metadataForPrefab(edObjectsMetadata, prefabName);
            if(metadata != null)
            {
                copyInitialPropertiesFromMetadata(metadata, newData);
            }

            int index = levelData.edObjectsData.IndexOf(platformData);
            // The old data object is replaced by reference, so any copy still holding it (such as
            // a neighbor struct) sees stale data.
            levelData.edObjectsData[index] = newData;
            newEdObject.layer = LayerMask.NameToLayer("LevelEditorObject");
            parentObjectKeepScale(newEdObject, level);

            if(indexOfSelectedObject != -1)
            {
                selectedEdObjects.Insert(indexOfSelectedObject, newEdObject);
                selectedEdObjectsHighlights.Insert(indexOfSelectedObject, CreateEdObjectHighlight(newEdObject, "SelectedEdObject"));
            }
        }
        // if the platform ed object hasn't been destroyed and replaced by another, update its rotation anyway
        else
        {
            // The same variant just turns to the computed angle, and the saved rotation is updated
            // to match.
            Vector3 rotation = edObject.transform.localEulerAngles;
            rotation.y = angle;
            edObject.transform.localEulerAngles = rotation;

            platformData.rotation = edObject.transform.rotation;
        }
    }

    /*
     * - a neighbor platform of a platform to be validated is null when there's no edObject at all or if it's not a platform,
     * If the neighbor is not null, it will contain a reference to the neighbor ed object, which is defined as:
     * - One platform size apart from the position of the platform in that axis
     * - and on the same vertical and horizontal positions and being named the same as the main platform, minus the suffix 
     *
     * This method only checks neighbor ed objects on the horizontal axes because those are the one that matter in
     * terms of changing the appearance of the platform geometry itself. It's also the expected axes of manipulation, from left
     * to right, forward and backwards from the Z axis.
     */
    NeighborPlatforms GetNeighborPlatforms(GameObject platform)
    {
        NeighborPlatforms platforms = new NeighborPlatforms();
        bool platformIsValid = isEdObjectPlatform(platform);

        if (platformIsValid)
        {
            float size = platform.GetComponent<Collider>().bounds.size.x;
            // get all neighbors in a straight axis with the main platform
            for (int i = 0; i < level.transform.childCount; i++)
            {
                GameObject edObject = level.transform.GetChild(i).gameObject;

                // skip ed objects that aren't platforms
                if (platformIsValid && !isEdObjectPlatform(edObject))
                {
                    continue;
                }
                // skip waypoints
                else if (isEdObjectWaypoint(edObject))
                {
                    continue;
                }

                if (floatCompare(edObject.transform.position.y, platform.transform.position.y))
                {
                    if (floatCompare(edObject.transform.position.x, platform.transform.position.x))
                    {
                        if (floatCompare(edObject.transform.position.z, platform.transform.position.z - size))
                        {
                            platforms.bottom = edObject;
                        }
                        if (floatCompare(edObject.transform.position.z, platform.transform.position.z + size))
                        {
                            platforms.top = edObject;
                        }
                    }
                    if (floatCompare(edObject.transform.position.z, platform.transform.position.z))
                    {
                        if (floatCompare(edObject.transform.position.x, platform.transform.position.x - size))
                        {
                            platforms.left = edObject;
                        }
                        if (floatCompare(edObject.transform.position.x, platform.transform.position.x + size))
                        {
                            platforms.right = edObject;
                        }
                    }
                }
            }
        }
        return platforms;
    }

    /// <summary>
    /// Returns the first index whose value matches within 0.01, or -1.
    /// </summary>
    int indexOfFloat(float[] array, float f)
    {
        for(int i = 0; i < array.Length; i++)
        {
            if (floatCompare(f, array[i]))
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// True when the absolute difference is strictly below the tolerance: 1.005 against 1.0
    /// matches, 1.02 does not.
    /// </summary>
    bool floatCompare(float f1, float f2, float tolerance = 0.01f)
    {
        if (f1 <= f2)
        {
            return (f2 - f1) < tolerance;
        }
        else
        {
            return (f1 - f2) < tolerance;
        }
    }

    /// <summary>
    /// Walks the data list by index. validateEdObject replaces entries in place and never changes
    /// the count, so the loop bounds stay correct. Each object and its neighbors are validated,
    /// which touches most platforms several times.
    /// </summary>
    void ValidateAllEdObjects()
    {
        for (int i = 0; i < levelData.edObjectsData.Count; i++)
        {
            GameObject edObject = GameObject.Find(levelData.edObjectsData[i].name);

            NeighborPlatforms neighbors = GetNeighborPlatforms(edObject);
            validateEdObject(edObject);
            ValidateNeighborPlatforms(neighbors);
        }
    }

    /// <summary>
    /// Returns the arithmetic mean of the positions: (0,0,0) and (4,0,0) give (2,0,0). Callers pass
    /// a non-empty selection; an empty list would divide by zero.
    /// </summary>
    Vector3 CalculateMedian(List<GameObject> edObjects)
    {
        Vector3 median = Vector3.zero;
        foreach (var edObject in edObjects)
        {
            median += edObject.transform.position;
        }

        median /= edObjects.Count;
        return median;
    }

    void MoveCameraTo(List<GameObject> targets)
    {
        Vector3 median = CalculateMedian(targets);
        MoveCamera(median);
    }

    void MoveCameraTo(GameObject target)
    {
        MoveCamera(target.transform.position);
    }

    /// <summary>
    /// Flies to a point 15 units above the target, pulled back 10 units toward the camera's start.
    /// From (0,15,-30) to a target at the origin: distance ≈ 33.5, speed ≈ 168, stop ≈ (0, 19.47,
    /// -8.94).
    /// </summary>
    void MoveCamera(Vector3 position)
    {
        cameraLookPosition = position;
        cameraMovePosition = position + new Vector3(0.0f, 15.0f, 0.0f);
        float moveDistance = Vector3.Distance(position, cameraRoot.transform.position);
        cameraMoveSpeed = moveDistance * 5.0f;

        Vector3 direction = Vector3.Normalize(position - cameraRoot.transform.position);
        cameraMovePosition -= direction * 10.0f;

        movingCameraTowardsTarget = true;
    }

    /// <summary>
    /// Post-increment: returns the value before increasing it, so a new level's first suffix is
    /// "0".
    /// </summary>
    string getNextEdObjectNumberSuffix()
    {
        // uint to ensure only positive integers
        uint counter = this.levelData.suffixCounter++;
        return counter.ToString();
    }

    /// <summary>
    /// Adopts the given list as the selection itself, without copying, then builds one highlight
    /// per entry.
    /// </summary>
    void SelectMultipleEdObjects(List<GameObject> objectsToSelect)
    {
        if (AreSelectedEdObjects())
        {
            DeselectEdObjects();
        }

        selectedEdObjects = objectsToSelect;

        for (int i = 0; i < selectedEdObjects.Count; i += 1)
        {
            GameObject toSelect = selectedEdObjects[i];
            selectedEdObjectsHighlights.Add(CreateEdObjectHighlight(toSelect, "SelectedEdObject"));
        }
    }

    /// <summary>
    /// Clears any previous selection first, so this always leaves exactly one selected object.
    /// </summary>
    void SelectEdObject(GameObject toSelect)
    {
        if (AreSelectedEdObjects())
        {
            DeselectEdObjects();
        }

        selectedEdObjects.Add(toSelect);
        selectedEdObjectsHighlights.Add(CreateEdObjectHighlight(toSelect, "SelectedEdObject"));
    }

    /// <summary>
    /// Destroy is deferred to the end of the frame, but the lists are cleared immediately, so later
    /// code this frame no longer sees the old highlights.
    /// </summary>
    void DeselectEdObjects()
    {
        if (AreSelectedEdObjects())
        {
            for (int i = 0; i < selectedEdObjectsHighlights.Count; i++)
            {
                Destroy(selectedEdObjectsHighlights[i]);
            }

            selectedEdObjects.Clear();
            selectedEdObjectsHighlights.Clear();
        }
    }

    bool AreSelectedEdObjects()
    {
        return selectedEdObjects.Count > 0;
    }

    /// <summary>
    /// Matches by name. An already selected object is removed together with its highlight at the
    /// same index; otherwise it is appended with a new highlight.
    /// </summary>
    void ToggleToSelectedObjects(GameObject edObject)
    {
        bool found = false;
        for (int i = 0; i < selectedEdObjects.Count; i++)
        {
            if (selectedEdObjects[i].name == edObject.name)
            {
                selectedEdObjects.RemoveAt(i);
                Destroy(selectedEdObjectsHighlights[i]);
                selectedEdObjectsHighlights.RemoveAt(i);
                found = true;
                break;
            }
        }

        if (!found)
        {
            selectedEdObjects.Add(edObject);
            selectedEdObjectsHighlights.Add(CreateEdObjectHighlight(edObject, "SelectedEdObject"));
        }
    }
    
    /// <summary>
    /// Lowers the target's triggersRequired by one and sets its first start-active flag to whether
    /// the counter reached zero. From 2 it becomes 1 and inactive; from 1 it becomes 0 and active.
    /// Without the counter property the flag is set to true.
    /// </summary>
    void decrementTriggersRequired(string targetName)
    {
        GameObject quickTarget = GameObject.Find(targetName);
        EdObjectData targetData = dataForEdObject(quickTarget);
        bool triggeredStatus = true;

        foreach (var intProperty in targetData.intProperties)
        {
            if (intProperty.name == "triggersRequired")
            {
                triggeredStatus = (--intProperty.value) == 0;
                break;
            }
        }

        foreach (var boolProperty in targetData.boolProperties)
        {
            if (boolProperty.name == "startActive")
            {
                boolProperty.value = triggeredStatus;
                break;
            }
            else if (boolProperty.name == "activeOnStartup")
            {
                boolProperty.value = triggeredStatus;
                break;
            }
        }
    }
    
    /// <summary>
    /// Removes an object's data and scene object and cleans up its links. A waypoint leaves its
    /// base's path, and the base loses its LineRenderer when no waypoints remain. A base takes its
    /// waypoints with it. Every trigger drops the name from its targets, and a removed trigger
    /// lowers the counters of the objects it activated.
    /// </summary>
    void removeEdObject(GameObject edObject)
    {
        EdObjectData data = dataForEdObject(edObject);
        if (isEdObjectWaypoint(edObject))
        {
            GameObject waypointBase = getWaypointBaseEdObject(edObject);
            EdObjectData waypointBaseData = dataForEdObject(waypointBase);
            waypointBaseData.waypoints.Remove(data.name);

            if (waypointBaseData.waypoints.Count > 0)
            {
                refreshLineRendererPositions(waypointBase, waypointBaseData);
            }
            else
            {
                DestroyImmediate(waypointBase.GetComponent<LineRenderer>());
            }
        }
        else // not a waypoint... remove its waypoints if it has any
        {
            if (data.waypoints.Count > 0)
            {
                foreach (string waypointName in data.waypoints)
                {
                    GameObject waypoint = GameObject.Find(waypointName);
                    EdObjectData waypointData = dataForEdObject(waypoint);
                    // Waypoints are removed from both data and scene directly, without going
                    // through this method recursively.
                    levelData.edObjectsData.Remove(waypointData);
                    DestroyImmediate(waypoint);
                }
            }
        }
        
        // remove it from all other targets that it targets
        foreach (var edObjectData in levelData.edObjectsData)
        {
            edObjectData.activateTargets.Remove(data.name);
        }

        // if it's a trigger, decrease the triggers required amount for each ed object activated by this trigger
        if (data.prefab == "ED_Trigger" || data.prefab == "ED_RingTrigger")
        {
            foreach (string targetName in data.activateTargets)
            {
                decrementTriggersRequired(targetName);
            }
        }

        // The data entry is removed last because the steps above still read its name and lists.
        levelData.edObjectsData.Remove(data);
        DestroyImmediate(edObject);
    }

    /// <summary>
    /// Builds a visual-only clone: its collider is disabled so raycasts ignore it, any LineRenderer
    /// is stripped, and it is named "&lt;name&gt;-highlight", which the hover check compares
    /// against. Animated objects get their clone synced to the same clip and time.
    /// </summary>
    GameObject CreateEdObjectHighlight(GameObject edObject, string materialName)
    {
        GameObject hovering = Instantiate(edObject, edObject.transform.position, edObject.transform.rotation);
        Collider collider;

        // edObjectHighlight does not need to collide with anything
        if (hovering.name.StartsWith("RoofArch") || hovering.name.StartsWith("WallColumn"))
        {
            GameObject go = hovering.transform.Find("RoofArch").gameObject;
            collider = go.GetComponent<Collider>();
        }
        else
        {
            collider = hovering.GetComponent<Collider>();
        }

        collider.enabled = false;
        
        // edObjectHighlight does not need to be a line renderer
        hovering.name = edObject.name + "-highlight";
        LineRenderer lineRenderer = hovering.GetComponent<LineRenderer>();
        if (lineRenderer != null)
        {
            DestroyImmediate(lineRenderer);
        }

        parentObjectKeepScale(hovering, selectionContainer);

        // if the ed object has animated changes (ie. multiple mine prefabs), sync the highlight with the ed object's current animation frame
        Animator animatedEdObject = edObject.GetComponentInChildren<Animator>(true);
        if (animatedEdObject != null)
        {
            Animator animatedHighlight = hovering.GetComponentInChildren<Animator>(true);

            AnimatorStateInfo stateInfo = animatedEdObject.GetCurrentAnimatorStateInfo(0);
            // Takes the first clip playing on layer 0 and starts the highlight at the same
            // normalized time, so the two stay in step.
            AnimatorClipInfo clipInfo = animatedEdObject.GetCurrentAnimatorClipInfo(0)[0];
            animatedHighlight.Play(clipInfo.clip.name, -1, stateInfo.normalizedTime);

            
            // Animated objects switch to the "OnTop" variant of the selection material.
            if (materialName == "SelectedEdObject")
            {
                materialName = "SelectedEdObjectOnTop";
            }
        }

        changeMaterialsForEdObject(hovering, materialName);

        return hovering;
    }

    /// <summary>
    /// Overwrites every material slot on every renderer in the hierarchy, except particle
    /// renderers, with one resource material. The array is read, changed and assigned back because
    /// the materials property returns a copy.
    /// </summary>
    static void changeMaterialsForEdObject(GameObject edObject, string materialName)
    {
        Material material = (Material)Resources.Load("LevelEditor/Materials/" + materialName, typeof(Material));
        
        Renderer[] renderers = edObject.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < renderers.Length; i += 1)
        {
            if(!(renderers[i] is ParticleSystemRenderer))
            {
                var materials = renderers[i].materials;
                for (var j = 0; j < materials.Length; j++)
                {
                    materials[j] = material;
                }
                renderers[i].materials = materials;
            }
        }
    }

    /// <summary>
    /// Casts up to 1000 units from the cursor and reduces the hit to its top-level object. While a
    /// preview exists, it snaps the hit normal to a world axis and places the preview on the grid,
    /// outside the hit face by half the preview's size along that axis.
    /// </summary>
    void raycastAndPositionEdObject()
    {
        Ray ray = Camera.main.ScreenPointToRay(GameCursor.positionDeviceYRev());
        RaycastHit hit;

        if (Physics.Raycast(ray, out hit, 1000.0f, raycastLayerMask))
        {
            hitEdObject = hit.collider.gameObject;
        }
        else
        {
            hitEdObject = null;
        }

        // since we're allowing platforms to be selected and manipulated, raycasting against them will likely return the mash renderer that belongs to the platform
        // so we need to use the parent platform edObject and not the mash renderer
        if (hitEdObject != null)
        {
            // Climbs to the direct child of `level`, or to the scene root for objects outside it.
            while (hitEdObject.transform.parent != null && hitEdObject.transform.parent != level.transform)
            {
                hitEdObject = hitEdObject.transform.parent.gameObject;
            }
        }

        // if we're hovering over an edObject, we want to put the edObject to paint on top if the edObject's collider
        if (hitEdObject != null && edObjectToPaint != null)
        {
            Vector3 hitNormal = Vector3.zero;
            // A normal within about 26 degrees of an axis (dot above 0.9) snaps to that axis.
            // Otherwise hitNormal stays zero and the size offset drops out.
            if (Vector3.Dot(hit.normal, Vector3.up) > 0.90f)
            {
                hitNormal = Vector3.up;
            }

            if (Vector3.Dot(hit.normal, -Vector3.up) > 0.90f)
            {
                hitNormal = -Vector3.up;
            }

            if (Vector3.Dot(hit.normal, Vector3.right) > 0.90f)
            {
                hitNormal = Vector3.right;
            }

            if (Vector3.Dot(hit.normal, -Vector3.right) > 0.90f)
            {
                hitNormal = -Vector3.right;
            }

            if (Vector3.Dot(hit.normal, Vector3.forward) > 0.90f)
            {
                hitNormal = Vector3.forward;
            }

            if (Vector3.Dot(hit.normal, -Vector3.forward) > 0.90f)
            {
                hitNormal = -Vector3.forward;
            }

            Vector3 objSize = getEdObjectCollider(edObjectToPaint).bounds.size;
            Vector3 offset = Vector3.zero;

            Offset value = null;
            offsets.TryGetValue(edObjectToPaint.name, out value);

            // A listed prefab ignores its size and uses the table offset instead. matchRotation
            // turns the preview to face away from the hit face, then applies the table rotation.
            if (value != null)
            {
                objSize = Vector3.zero;
                if (value.matchRotation)
                {
                    edObjectToPaint.transform.rotation = Quaternion.LookRotation(hitNormal, Vector3.up) * value.rotation;
                }
            }
            else
            {
                // Tagged prefabs without a table entry also skip the size offset; "EditorAlign"
                // additionally faces the hit normal.
                if (edObjectToPaint.tag == "EditorDisableOffset")
                {
                    objSize = Vector3.zero;
                }

                if (edObjectToPaint.tag == "EditorAlign")
                {
                    objSize = Vector3.zero;
                    edObjectToPaint.transform.rotation = Quaternion.LookRotation(hitNormal, Vector3.up);
                }
            }

            Vector3 newEdObjectPosition = Vector3.zero;
            // `offset` is zero here, so X and Z are the snapped hit point plus half the size along
            // the snapped normal. Hitting a +X face with a 2-wide preview gives snapped x plus 1.
            newEdObjectPosition.x = PositionGizmo.roundToEffectiveGridSize(hit.point.x) + offset.x + hitNormal.x * objSize.x * 0.5f;
            newEdObjectPosition.z = PositionGizmo.roundToEffectiveGridSize(hit.point.z) + offset.z + hitNormal.z * objSize.z * 0.5f;

            // Unity's Vector3 equality is approximate but tight. A slanted face that snapped to up
            // above still falls through to the grid-snapped height below.
            if (hit.normal == Vector3.up) // put on top of hovered object
            {
                newEdObjectPosition.y = hit.point.y + objSize.y * 0.5f;
            }
            else if (hit.normal == -Vector3.up) // put bellow hovered object
            {
                newEdObjectPosition.y = hit.point.y - objSize.y * 0.5f;
            }
            else
            {
                newEdObjectPosition.y = PositionGizmo.roundToEffectiveGridSize(hit.point.y) + offset.y; // put on vertical sides of hovered object
            }

            if (value != null)
            {
                // The table offset is rotated into the preview's current orientation before being
                // added.
                newEdObjectPosition += (edObjectToPaint.transform.rotation * value.position);
            }

            edObjectToPaint.transform.position = newEdObjectPosition;
        }
    }

    /// <summary>
    /// Keeps the cursor shown and syncs its lock. Inside the Unity editor, a left click re-locks it
    /// after focus was lost, and Escape or a visible cursor unlocks it.
    /// </summary>
    void LateUpdate()
    {
        GameCursor.syncCursorLock();

        GameCursor.show = true;
        if (!Game.inFocus && Input.GetMouseButtonDown(0))
        {
            GameCursor.lockCursor();
            Game.inFocus = true;
        }
        if (Input.GetKeyDown(KeyCode.Escape) || (Game.inFocus && Cursor.visible))
        {
            if (Application.isEditor)
            {
                GameCursor.unlockCursor();
                Game.inFocus = false;
            }
        }
    }

    /// <summary>
    /// Posts a message for the first missing item, checked in the order character, taunt, gate.
    /// Returns true when the level is invalid so callers skip saving.
    /// </summary>
    bool postLevelInvalidAnnouncement(LevelValidationResult validationResult)
    {
        bool isLevelInvalid = true;
        if (!validationResult.hasCharacter)
        {
            postAnnouncement(Strings.UI.levelMissingCharacter);
            OneLiners.speakRandom(OneLiners.marty.placeASpawnPoint);
        }
        else if (!validationResult.hasTaunt)
        {
            postAnnouncement(Strings.UI.levelMissingBeer);
            OneLiners.speakRandom(OneLiners.marty.levelDoesntHaveBeer);
        }
        else if (!validationResult.hasGate)
        {
            postAnnouncement(Strings.UI.levelMissingPortal);
            OneLiners.speakRandom(OneLiners.marty.putPortalBeforePlaying);
        }
        else
        {
            isLevelInvalid = false;
        }

        return isLevelInvalid;
    }

    /// <summary>
    /// Clears the level directory and starts the outro. Update loads the main menu once the
    /// transition reports it has ended.
    /// </summary>
    void ExitToMainMenu()
    {
        levelDirPath = "";

        goToMainMenuSignal = true;
        GameCursor.lockCursor();
        LevelTransition.startOutro(true);
    }

    /// <summary>
    /// The branches are exclusive: quit dialog, discard confirmation, settings, help,
    /// preview-camera hint, target-picking hint, or the palette with the property panel. The
    /// palette is hidden while a preview is being placed. Announcements, cursor, subtitles and
    /// transition are drawn afterwards in every case so they sit on top.
    /// </summary>
    void OnGUI()
    {
        SeumUI.recalculateMatrices();

        if (escapeMenuActive)
        {
            SeumUI.fullscreenQuad(SeumUI.transparentBlack);
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
            LevelEditorQuitDialogPsd.draw_box(0.0f, 0.0f, 1.0f, 1.0f, 1.0f, 1.0f);

            if (SeumUI.button(LevelEditorQuitDialogPsd.buttonClose_rect, Strings.UI.close, ButtonType.Normal, 26, ""))
            {
                escapeMenuActive = false;
            }

            if (SeumUI.button(LevelEditorQuitDialogPsd.buttonDiscard_rect, Strings.UI.discard, ButtonType.Normal, 26, ""))
            {
                escapeMenuActive = false;
                escapeMenuActive2 = true;
            }

            // The && makes the validation run, and possibly post its message, only when the button
            // was pressed.
            if (SeumUI.button(LevelEditorQuitDialogPsd.buttonSave_rect, Strings.UI.save, ButtonType.Normal, 26, "") && !postLevelInvalidAnnouncement(validationResult))
            {
                saveLevel();
                postAnnouncement(Strings.UI.levelSaved);
                escapeMenuActive = false;
            }

            if (SeumUI.button(LevelEditorQuitDialogPsd.buttonSaveAndExit_rect, Strings.UI.exitAndSave, ButtonType.Normal, 26, "") && !postLevelInvalidAnnouncement(validationResult))
            {
                saveLevel();
                ExitToMainMenu();
                escapeMenuActive2 = false;
                escapeMenuActive = false;
            }

            SeumUI.unstashMatrix();
        }
        else if (escapeMenuActive2)
        {
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
            SeumUI.fullscreenQuad(SeumUI.transparentBlack);
            QuitDialogPsd.draw_box(0.0f, 0.0f, 1.0f, 1.0f, 1.0f, 1.0f);
            SeumUI.label(QuitDialogPsd.title_area_rect, Strings.UI.discardLevel, 46, TextAnchor.MiddleCenter, "#debd95", "", false, "");

            if (SeumUI.button(QuitDialogPsd.no_rect, Strings.UI.buttonCancel, ButtonType.Normal, 26, ""))
            {
                escapeMenuActive2 = false;
                escapeMenuActive = true;
            }

            if (SeumUI.button(QuitDialogPsd.yes_rect, Strings.UI.discard, ButtonType.Normal, 26, ""))
            {
                ExitToMainMenu();
                escapeMenuActive2 = false;
                escapeMenuActive = false;
            }

            SeumUI.unstashMatrix();
        }
        else if (displayLevelSettings)
        {
            SeumUI.fullscreenQuad(SeumUI.transparentBlack);
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
            LevelEditorPsd.draw_level_panel(0.0f, 0.0f, 1.0f, 1.0f, 1.0f, 1.0f);

            string levelName = SeumUI.textField(LevelEditorPsd.level_textLevelName_rect, levelData.levelName, Strings.UI.levelName, true, "");
            if (levelName != levelData.levelName)
            {
                // Each edit of the field records an undo state, so typing a name adds one entry
                // per keystroke.
                levelData.levelName = levelName;
                AddLevelStateToStack();
            }

            string levelDescription = SeumUI.textArea(LevelEditorPsd.level_textLevelDescription_rect, levelData.levelDescription, Strings.UI.levelDescription, true, "");
            if (levelDescription != levelData.levelDescription)
            {
                levelData.levelDescription = levelDescription;
                AddLevelStateToStack();
            }

            bool timesChanged = false;
            string skullTimeText = SeumUI.textField(LevelEditorPsd.level_textSkull_rect, levelData.skullTime.ToString(), Strings.UI.skullTime, true, "");
            // Empty text reads as 0, while unparsable text returns -1 and is ignored. Typing "12a"
            // keeps the previous time.
            int skullTime = intValueFromTextField(skullTimeText);
            if (skullTime != -1 && skullTime != levelData.skullTime)
            {
                levelData.skullTime = skullTime;
                timesChanged = true;
            }

            string uberTimeText = SeumUI.textField(LevelEditorPsd.level_textSkullUber_rect, levelData.uberTime.ToString(), Strings.UI.uberTime, true, "");
            int uberTime = intValueFromTextField(uberTimeText);
            if (uberTime != -1 && uberTime != levelData.uberTime)
            {
                levelData.uberTime = uberTime;
                timesChanged = true;
            }

            if (timesChanged)
            {
                // the uber time always has to be lower than the skull time
                if (levelData.uberTime >= levelData.skullTime)
                {
                    // uberTime is pushed below skullTime. Skull 100 with uber 150 gives 99, and
                    // skull 0 gives 0.
                    levelData.uberTime = Mathf.Max(0, levelData.skullTime - 1);
                }
                AddLevelStateToStack();
            }

            string[] environments = LevelMetadata.environments;
            if (!Game.hasDLC(DLC.DRUNK_MAN_TELLS_NO_TALES))
            {
                // Missing DLCs trim entries from the end of the list, so those environments must
                // come last in LevelMetadata.environments.
                Array.Resize(ref environments, environments.Length - 1);
            }
            if (!Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON))
            {
                Array.Resize(ref environments, environments.Length - 1);
            }

            int environmentIndex = Array.IndexOf(environments, levelData.environment);
            if (SeumUI.list(LevelEditorPsd.level_environment_rect, ref environmentIndex, environments, "", false, ButtonType.Normal, 24, ""))
            {
                // Indexes the untrimmed array; this matches because trimming only removes trailing
                // entries. Environment changes are not recorded for undo.
                levelData.environment = LevelMetadata.environments[environmentIndex];
                UpdateEnvironment();
            }

            LevelEditorPsd.draw_ExtraPanel_bg(0.0f, 0.0f, 1.0f, 1.0f, 1.0f, 1.0f);
            SeumUI.label(LevelEditorPsd.ExtraPanel_modifiers_area_rect, Strings.UI.modifiersTitle, 24, TextAnchor.MiddleCenter, "#debd95", "", false, "");
            // Writes the mutator index straight into levelData; this change is not recorded for
            // undo either.
            SeumUI.list(LevelEditorPsd.ExtraPanel_mutator_rect, ref levelData.mutator, Speedrun.getAvaliableMutatorNames(), "", false, ButtonType.Normal, 24, "");

            Array modifierTypes = Enum.GetValues(typeof(ModifierType));
            Rect modifiersRect = LevelEditorPsd.ExtraPanel_modifiers_area_rect;
            for (int i = 0; i < modifierTypes.Length; i++)
            {
                ModifierType modifier = (ModifierType)modifierTypes.GetValue(i);
                // Treats ModifierType as bit flags: a flag is on when its bits intersect the
                // stored value, and toggling uses |= and &= ~. Checkboxes are spaced 75 pixels
                // apart in enum order.
                bool modifierEnabled = ((int)levelData.modifiers & (int)modifier) > 0;
                if (SeumUI.checkbox(UnityUtils.moveRect(modifiersRect, 100.0f, 75 + i * 75), ref modifierEnabled, false, Strings.UI.modifiers[i], ButtonType.Normal))
                {
                    if (modifierEnabled)
                    {
                        levelData.modifiers |= modifier;
                    }
                    else
                    {
                        levelData.modifiers &= ~modifier;
                    }
                }
            }

            SeumUI.label(LevelEditorPsd.level_cameraLabel_area_rect, Strings.UI.cameraAngle, 24, TextAnchor.MiddleCenter, "#debd95", "", false, "");
            // Switches to preview-camera mode with the grid hidden and the environment shown;
            // Update then waits for Enter or Escape.
            if (SeumUI.iconButton(LevelEditorPsd.level_camera_area_rect, IconButtonType.Camera, ButtonType.Normal))
            {
                displayLevelSettings = false;
                adjustingSSCamera = true;
                grid.SetActive(false);
                ToggleEnvironment(true);
            }

            if (SeumUI.button(LevelEditorPsd.level_close_area_rect, Strings.UI.close, ButtonType.Normal, 26, ""))
            {
                displayLevelSettings = false;
            }

            SeumUI.unstashMatrix();
        }
        else if (displayingHelp != -1)
        {
            SeumUI.fullscreenQuad(SeumUI.transparentBlackDarker);
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);

            // Hints are laid out by position index, 18 per column; drawShortcutHint derives the
            // row and column from it.
            int hintIndex = 0;
            drawShortcutHint(new string[] { "lmb" }, Strings.UI.selectPutOnGrid, hintIndex++);
            drawShortcutHint(new string[] { "lmb", "Ctrl" }, Strings.UI.selectMultipleObjects, hintIndex++, "+");
            drawShortcutHint(new string[] { "lmb", "Shift" }, Strings.UI.selectBlockCommonObjects, hintIndex++, "+");
            drawShortcutHint(new string[] { "rmb" }, Strings.UI.deselectObject, hintIndex++);
            drawShortcutHint(new string[] { "rmb" }, Strings.UI.rotateCamera, hintIndex++);
            drawShortcutHint(new string[] { "mouseWheel" }, Strings.UI.moveGrid, hintIndex++);
            drawShortcutHint(new string[] { "mouseWheel", "Ctrl" }, Strings.UI.changeGridPrecision, hintIndex++, "+");
            drawShortcutHint(new string[] { "Esc" }, Strings.UI.deselectOrEscapeMenu, hintIndex++);
            drawShortcutHint(new string[] { "Del", "X" }, Strings.UI.deleteSelectedObject, hintIndex++, "/");
            drawShortcutHint(new string[] { "Ctrl", "D" }, Strings.UI.duplicateSelectedObject, hintIndex++, "+");
            drawShortcutHint(new string[] { "F" }, Strings.UI.zoomSelectedObject, hintIndex++);
            drawShortcutHint(new string[] { "arrowLeft", "arrowRight" }, Strings.UI.moveSelectedObjectLeftRight, hintIndex++, "/");
            drawShortcutHint(new string[] { "arrowUp", "arrowDown" }, Strings.UI.moveSelectedObjectUpDown, hintIndex++, "/");
            drawShortcutHint(new string[] { "R" }, Strings.UI.rotateSelectedObjectY, hintIndex++);
            drawShortcutHint(new string[] { "Shift", "R" }, Strings.UI.rotateSelectedObjectZ, hintIndex++, "+");
            drawShortcutHint(new string[] { "Alt", "R" }, Strings.UI.rotateSelectedObjectX, hintIndex++, "+");
            drawShortcutHint(new string[] { "Shift" }, Strings.UI.snapToGroundPlane, hintIndex++);
            drawShortcutHint(new string[] { "W", "S" }, Strings.UI.moveCameraForwardBackward, hintIndex++, "/");
            drawShortcutHint(new string[] { "A", "D" }, Strings.UI.moveCameraLeftRight, hintIndex++, "/");
            drawShortcutHint(new string[] { "Q", "E" }, Strings.UI.moveCameraUpDown, hintIndex++, "/");
            drawShortcutHint(new string[] { "Ctrl", "Z" }, Strings.UI.undo, hintIndex++, "+");
            drawShortcutHint(new string[] { "Ctrl", "Alt", "Z" }, Strings.UI.redo, hintIndex++, "+");
            drawShortcutHint(new string[] { "Tab" }, Strings.UI.toggleEnvironment, hintIndex++);

            SeumUI.unstashMatrix();
        }
        else if (adjustingSSCamera)
        {
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
            LevelEditorPsd.draw_selectTargetOverlay(0.0f, 0.0f, 1.0f, 1.0f, 1.0f, 1.0f);
            SeumUI.label(LevelEditorPsd.selectTargetTextSlot_rect, Strings.UI.pressEnterToApplyCamera, 36, TextAnchor.UpperCenter, "#debd95", "", false, "");
            SeumUI.unstashMatrix();
        }
        else if (edObjectLookingForTarget != null)
        {
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
            LevelEditorPsd.draw_selectTargetOverlay(0.0f, 0.0f, 1.0f, 1.0f, 1.0f, 1.0f);
            SeumUI.label(LevelEditorPsd.selectTargetTextSlot_rect, Strings.UI.selectTargetByClickingOnIt, 36, TextAnchor.UpperCenter, "#debd95", "", false, "");
            SeumUI.unstashMatrix();
        }
        else if (edObjectToPaint == null)
        {
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleLeft);
            LevelEditorPsd.draw_edObjects_panel(0.0f, 0.0f, 1.0f, 1.0f, 1.0f, 1.0f);

            float offsetY = 0.0f;
            Rect iconRect = LevelEditorPsd.edObjects_icon_area_rect;
            Rect scrollerRect = LevelEditorPsd.edObjects_scroller_area_rect;
            // Content height is 40 pixels per group header plus every icon row with its 9-pixel
            // gap. It must match the offsets accumulated in the loop below, which use the same
            // constants.
            Rect contentRect = new Rect(0.0f, 0.0f, LevelEditorPsd.edObjects_scroller_area_width, edObjectIcons.Length * 40.0f + iconRows * (iconRect.height + 9.0f));

            // Tells SeumUI about a left press inside the scroller this event, presumably so its
            // controls can react inside the scroll view.
            SeumUI.scrollViewHackMouseDown = Event.current.type == EventType.MouseDown && Event.current.button == 0 && scrollerRect.Contains(GameCursor.position);
            // Clamps the scroll so the content cannot scroll past its end, and not at all when it
            // is shorter than the view.
            scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0.0f, Mathf.Max(0.0f, contentRect.height - scrollerRect.height));
            GUI.BeginScrollView(scrollerRect, scrollPosition, contentRect, false, false, GUIStyle.none, GUIStyle.none);
            enableScroll = scrollerRect.Contains(GameCursor.position);

            // ed object icons, grouped by category
            for (int group = 0; group < edObjectIcons.Length; group++)
            {
                Texture2D[] icons = edObjectIcons[group];
                // Drawing subtracts the scroller's origin because positions inside BeginScrollView
                // are relative to the view. Hit tests below subtract scrollPosition.y instead,
                // because they compare against the screen-space cursor.
                SeumUI.label(UnityUtils.moveRect(new Rect(iconRect.x, iconRect.y + offsetY, 300.0f, 30.0f), -scrollerRect.x, -scrollerRect.y), Strings.UI.objectGroups[group] + ":", 24, TextAnchor.UpperLeft, "#debd95", "", false, "");
                offsetY += 40.0f;

                for (int i = 0; i < icons.Length; i++)
                {
                    Texture2D icon = icons[i];
                    // Four icons per row. Icon 5 of a group is in column 1 of its second row; the
                    // row advances at i = 4, 8, and so on.
                    float offsetX = i % iconPerRow * (iconRect.width + 9.0f);
                    if (i % iconPerRow == 0 && i > 0)
                    {
                        offsetY += iconRect.height + 9.0f;
                    }

                    GUI.DrawTexture(UnityUtils.moveRect(iconRect, offsetX - scrollerRect.x, offsetY - scrollerRect.y), icon);

                    if (SeumUI.area(UnityUtils.moveRect(iconRect, offsetX, offsetY - scrollPosition.y)))
                    {
                        string edObjectName = edObjectNames[group][i];
                        // Refuses a second character, taunt or gate, using this frame's
                        // validation.
                        if (validationResult.hasCharacter && edObjectName == "ED_Character")
                        {
                            postAnnouncement(Strings.UI.onePlayerAllowed);
                        }
                        else if (validationResult.hasTaunt && edObjectName == "ED_Taunt")
                        {
                            postAnnouncement(Strings.UI.oneBeerAllowed);
                        }
                        else if (validationResult.hasGate && edObjectName == "ED_Gate")
                        {
                            postAnnouncement(Strings.UI.onePortalAllowed);
                        }
                        else
                        {
                            // The preview is created by Update on a later frame; the selection is
                            // dropped so clicks go to placement.
                            edObjectToPaintFrame = Time.frameCount;
                            edObjectIndexToPlace = i;
                            edObjectGroupToPlace = group;
                            DeselectEdObjects();
                        }
                    }

                    if (UnityUtils.moveRect(iconRect, offsetX, offsetY - scrollPosition.y).Contains(GameCursor.position))
                    {
                        LevelEditorPsd.draw_edObjects_hover(offsetX - scrollerRect.x, offsetY - scrollerRect.y, 0.2f, 1.0f, 1.0f, 1.0f);
                    }

                    LevelEditorPsd.draw_edObjects_iconFrame(offsetX - scrollerRect.x, offsetY - scrollerRect.y, 1.0f, 1.0f, 1.0f, 1.0f);
                }

                offsetY += iconRect.height + 9.0f;
            }

            GUI.EndScrollView();

            if (SeumUI.iconButton(LevelEditorPsd.settings_area_rect, IconButtonType.Settings, ButtonType.Normal))
            {
                displayLevelSettings = true;
            }

            if (SeumUI.iconButton(LevelEditorPsd.help_area_rect, IconButtonType.Help, ButtonType.Normal))
            {
                displayingHelp = Time.frameCount;
            }

            // the level can only be played if it's complete and all the ed objects are visible
            bool canPlay = validationResult.hasCharacter && validationResult.hasGate && validationResult.hasTaunt && visibility == 0;
            if (SeumUI.iconButton(LevelEditorPsd.play_area_rect, IconButtonType.Play, canPlay ? ButtonType.Normal : ButtonType.Disabled))
            {
                if (canPlay)
                {
                    // Play testing saves to a temp file, tells Game where it came from and
                    // switches scenes. When returning, Start reloads the temp file and restores
                    // the camera.
                    string tempLevelPath = saveLevelTemp();
                    Game.startedFrom = StartedFrom.LEVEL_EDITOR;
                    Game.loadCustomLevelPath = tempLevelPath;
                    GameCursor.lockCursor();
                    SceneManager.LoadScene("Game");
                }
                else if (visibility != 0)
                {
                    postAnnouncement(Strings.UI.checkSeeAll);
                }
                else
                {
                    postAnnouncement(Strings.UI.levelRequirements);
                }
            }

            // world visibility filters
            if (Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON))
            {
                // Applies the world filter to the scene only; the objects' data is unchanged.
                // Objects with Visibility 0 stay shown under every filter.
                for (int i = 0; i < 3; i++)
                {
                    Rect checkboxRect = UnityUtils.moveRect(LevelEditorPsd.play_area_rect, 150.0f, i * 50);
                    checkboxRect.width -= 350.0f;
                    bool isChecked = i == visibility;
                    SeumUI.propertyCheckbox(checkboxRect, ref isChecked, false, worldVisibility[i], ButtonType.Normal);

                    if (isChecked && i != visibility)
                    {
                        for (int j = 0; j < levelData.edObjectsData.Count; j++)
                        {
                            IntProperty visibilityProperty = getIntProperty(levelData.edObjectsData[j], "Visibility");
                            if (visibilityProperty != null)
                            {
                                GameObject edObject = null;
                                // Finds the scene object by name among level children; the last
                                // matching child wins.
                                for (int k = 0; k < level.transform.childCount; k++)
                                {
                                    if (level.transform.GetChild(k).name == levelData.edObjectsData[j].name)
                                    {
                                        edObject = level.transform.GetChild(k).gameObject;
                                    }
                                }

                                bool visible = true;
                                if (i == 1)
                                {
                                    visible = visibilityProperty.value != 2;
                                }
                                else if (i == 2)
                                {
                                    visible = visibilityProperty.value != 1;
                                }
                                edObject.SetActive(visible);
                            }
                        }
                        visibility = i;
                    }
                }
            }

            SeumUI.unstashMatrix();

            // Shown only for a single selection that is neither the character nor a platform. Its
            // height also affects ClickedOnUI.
            if (isSelectedPanelVisible())
            {
                SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleRight);
                LevelEditorPsd.draw_selected_panel(0.0f, 0.0f, 1.0f, 1.0f, 1.0f, 1.0f);

                GameObject selected = selectedEdObjects[0];
                EdObjectData data = dataForEdObject(selected);
                int propertyCount = 0;
                float propertyHeight = LevelEditorPsd.selected_property1_rect.height;

                // Waypoints show the "ED_Waypoint" properties and an insert button; other objects
                // show their own and path properties, waypoints, targets and, for triggers, target
                // picking.
                if (!isEdObjectWaypoint(selected))
                {
                    EdObjectMetadata metadata = metadataForPrefab(edObjectsMetadata, data.prefab);
                    propertyCount = displayEdObjectProperties(metadata, data, propertyCount);

                    if (data.waypoints.Count > 0)
                    {
                        EdObjectMetadata pathMetadata = metadataForPrefab(edObjectsMetadata, "ED_Path");
                        propertyCount = displayEdObjectProperties(pathMetadata, data, propertyCount);
                    }

                    // Layout runs in property-row units: the rows used so far, then half a row of
                    // spacing when there were any.
                    offsetY = propertyCount * propertyHeight;
                    if (propertyCount > 0)
                    {
                        offsetY += propertyHeight * 0.5f;
                    }

                    if (SeumUI.propertyIconButton(UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0.0f, offsetY), Strings.UI.addWaypoint, IconButtonType.AddWaypoint, ButtonType.Normal))
                    {
                        // the first waypoint turns the ed object into a path
                        if (data.waypoints.Count == 0)
                        {
                            // The first waypoint turns the object into a path: the "ED_Path"
                            // properties are added and a LineRenderer is attached for the route.
                            data.waypoints = new List<string>();
                            EdObjectMetadata pathMetadata = metadataForPrefab(edObjectsMetadata, "ED_Path");
                            copyInitialPropertiesFromMetadata(pathMetadata, data);

                            LineRenderer lineRenderer = selected.AddComponent<LineRenderer>();
                            Material lineMaterial = (Material)Resources.Load("LevelEditor/Materials/WaypointLine", typeof(Material));
                            lineRenderer.materials = new Material[] { lineMaterial };
                        }

                        // Inserted at index 0, so the new waypoint becomes first in the path. It
                        // is then moved to the camera's right by its width plus one unit so it
                        // does not overlap the base.
                        GameObject waypoint = createWaypoint(selected, selected.transform, data, 0);
                        SelectEdObject(waypoint);

                        Collider waypointCollider = getEdObjectCollider(waypoint);
                        Vector3 moveOffset = calculateEdObjectMoveOffsetRightOfCamera(waypointCollider.bounds);
                        moveSelectedEdObjects(moveOffset);
                        AddLevelStateToStack();
                    }

                    offsetY += propertyHeight;
                    offsetY += propertyHeight * 0.5f;

                    int targetToRemove = -1;
                    if (data.activateTargets.Count > 0)
                    {
                        SeumUI.propertyLabel(UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0.0f, offsetY), Strings.UI.targets);
                        offsetY += propertyHeight;
                    }

                    for (int i = 0; i < data.activateTargets.Count; i++)
                    {
                        string targetName = data.activateTargets[i];
                        // Returns 1 for the first icon, which selects the target, and 2 for the
                        // second, which marks it for removal.
                        int clickedButton = SeumUI.propertyTwoIconButtons(UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0.0f, offsetY), (i + 1).ToString() + ". " + Strings.UI.target, IconButtonType.Origin, IconButtonType.Remove, ButtonType.Normal, ButtonType.Normal);

                        if (clickedButton == 1)
                        {
                            GameObject target = GameObject.Find(targetName);
                            SelectEdObject(target);
                        }

                        if (clickedButton == 2)
                        {
                            targetToRemove = i;
                        }

                        offsetY += propertyHeight;
                    }

                    if (data.activateTargets.Count > 0)
                    {
                        offsetY += propertyHeight * 0.5f;
                    }

                    // Removal happens after the loop so the list is not modified while it is being
                    // drawn.
                    if (targetToRemove != -1)
                    {
                        string removedTarget = data.activateTargets[targetToRemove];
                        data.activateTargets.RemoveAt(targetToRemove);
                        decrementTriggersRequired(removedTarget);
                        AddLevelStateToStack();
                    }

                    if (data.prefab == "ED_Trigger" || data.prefab == "ED_RingTrigger")
                    {
                        if (SeumUI.propertyIconButton(UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0.0f, offsetY), Strings.UI.addTarget, IconButtonType.AddWaypoint, ButtonType.Normal))
                        {
                            // Enters target picking; the trigger is deselected and reselected once
                            // a valid target is clicked.
                            edObjectLookingForTarget = selected;
                            startLookingForTargetFrame = Time.frameCount;
                            DeselectEdObjects();
                        }
                    }
                }
                else
                {
                    EdObjectMetadata waypointMetadata = metadataForPrefab(edObjectsMetadata, "ED_Waypoint");
                    propertyCount = displayEdObjectProperties(waypointMetadata, data, propertyCount);

                    offsetY = propertyCount * propertyHeight;
                    offsetY += propertyHeight;

                    if (SeumUI.propertyIconButton(UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0.0f, offsetY), Strings.UI.addWaypoint, IconButtonType.AddWaypoint, ButtonType.Normal))
                    {
                        // insert the new waypoint right after the selected one
                        GameObject waypointBase = getWaypointBaseEdObject(selected);
                        EdObjectData waypointBaseData = dataForEdObject(waypointBase);
                        int waypointIndex = waypointBaseData.waypoints.IndexOf(data.name);
                        // The new waypoint goes right after the selected one, at the selected
                        // waypoint's position and with its properties.
                        GameObject waypoint = createWaypoint(waypointBase, selected.transform, waypointBaseData, waypointIndex + 1, data);
                        SelectEdObject(waypoint);
                        AddLevelStateToStack();
                    }
                }

                SeumUI.unstashMatrix();
            }
        }

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
        drawAnnouncement();
        GameCursor.draw();
        SeumUI.unstashMatrix();

        OneLiners.drawSubtitles();
        LevelTransition.draw();
    }

    /// <summary>
    /// Draws one hint row: key glyphs, optional delimiters between keycaps and the description.
    /// Rows are 0.9 of a text slot apart and columns 1000 units apart, so index 19 lands in column
    /// 1, row 1.
    /// </summary>
    void drawShortcutHint(string[] bindings, string text, int index, string bindingsDelimiter = "")
    {
        int hintsPerColumn = 18;
        float y = LevelEditorHelpPsd.textSlot_rect.height * (index % hintsPerColumn) * 0.9f;
        float x = index / hintsPerColumn * 1000.0f;

        for (int i = 0; i < bindings.Length; i++)
        {
            string binding = bindings[i];
            int spacing = 6;

            if (binding == "lmb")
            {
                LevelEditorHelpPsd.draw_lmb(x + LevelEditorHelpPsd.lmb_rect.width * i + i * spacing, y, 1.0f, 1.0f, 1.0f, 1.0f);
            }
            else if (binding == "rmb")
            {
                LevelEditorHelpPsd.draw_rmb(x + LevelEditorHelpPsd.rmb_rect.width * i + i * spacing, y, 1.0f, 1.0f, 1.0f, 1.0f);
            }
            else if (binding == "mouseWheel")
            {
                LevelEditorHelpPsd.draw_scrollWheel(x + LevelEditorHelpPsd.scrollWheel_rect.width * i + i * spacing, y, 1.0f, 1.0f, 1.0f, 1.0f);
            }
            else
            {
                float delimiterWidth = 0.0f;
                if (i > 0 && bindingsDelimiter != "")
                {
                    delimiterWidth = LevelEditorHelpPsd.keycap_rect.width * 0.8f;
                    SeumUI.label(UnityUtils.moveRect(LevelEditorHelpPsd.keycap_rect, x + delimiterWidth * i + i * spacing + (i - 1) * delimiterWidth, y), bindingsDelimiter, 30, TextAnchor.MiddleCenter, "#FFFFFF", "#000000", false, "");
                }

                float keyX = x + LevelEditorHelpPsd.keycap_rect.width * 0.8f * i + i * spacing + i * delimiterWidth;
                LevelEditorHelpPsd.draw_keycap(keyX, y, 1.0f, 1.0f, 1.0f, 1.0f);

                if (binding.StartsWith("arrow"))
                {
                    if (binding == "arrowUp")
                    {
                        LevelEditorHelpPsd.draw_arrowUp(keyX, y, 1.0f, 1.0f, 1.0f, 1.0f);
                    }
                    else if (binding == "arrowDown")
                    {
                        LevelEditorHelpPsd.draw_arrowDown(keyX, y, 1.0f, 1.0f, 1.0f, 1.0f);
                    }
                    else if (binding == "arrowLeft")
                    {
                        LevelEditorHelpPsd.draw_arrowLeft(keyX, y, 1.0f, 1.0f, 1.0f, 1.0f);
                    }
                    else if (binding == "arrowRight")
                    {
                        LevelEditorHelpPsd.draw_arrowRight(keyX, y, 1.0f, 1.0f, 1.0f, 1.0f);
                    }
                }
                else
                {
                    SeumUI.label(UnityUtils.moveRect(LevelEditorHelpPsd.keycap_rect, keyX, y), binding, 20, TextAnchor.MiddleCenter, "#FFFFFF", "#000000", false, "");
                }
            }
        }

        SeumUI.label(UnityUtils.moveRect(LevelEditorHelpPsd.textSlot_rect, x, y), "-  " + text, 30, TextAnchor.MiddleLeft, "#debd95", "", false, "");
    }

    bool isSelectedPanelVisible()
    {
        return selectedEdObjects.Count == 1 && !isEdObjectCharacter(selectedEdObjects[0]) && !isEdObjectPlatform(selectedEdObjects[0]);
    }

    /// <summary>
    /// Clones the base object as a waypoint, named base name + "-waypoint" + counter (e.g.
    /// "ED_Saw3-waypoint8"). That name is how isEdObjectWaypoint and getWaypointBaseName recognize
    /// it. Properties come from initialData when given, else from "ED_Waypoint" metadata. The
    /// base's line is refreshed afterwards.
    /// </summary>
    GameObject createWaypoint(GameObject waypointBase, Transform initialTransform, EdObjectData waypointBaseData, int insertIndex, EdObjectData initialData = null)
    {
        GameObject waypoint = Instantiate(waypointBase, initialTransform.position, initialTransform.rotation);
        DestroyImmediate(waypoint.GetComponent<LineRenderer>());

        EdObjectData data = new EdObjectData();
        data.name = waypointBaseData.name + "-waypoint" + getNextEdObjectNumberSuffix();
        data.prefab = waypointBaseData.prefab;
        data.position = waypoint.transform.position;
        data.rotation = waypoint.transform.rotation;

        if (initialData != null)
        {
            copyPropertiesFromOtherData(initialData, data);
        }
        else
        {
            copyInitialPropertiesFromMetadata(metadataForPrefab(edObjectsMetadata, "ED_Waypoint"), data);
        }

        levelData.edObjectsData.Add(data);

        EditorObjectId edObjectId = waypoint.AddComponent<EditorObjectId>();
        edObjectId.dataRef = data;

        waypointBaseData.waypoints.Insert(insertIndex, data.name);

        waypoint.name = data.name;
        waypoint.layer = LayerMask.NameToLayer("LevelEditorObject");
        parentObjectKeepScale(waypoint, level);
        changeMaterialsForEdObject(waypoint, "EdObjectWaypoint");
        refreshLineRendererPositions(waypointBase, waypointBaseData);

        return waypoint;
    }

    /// <summary>
    /// Draws editable rows for the metadata's properties and returns the row count after them, so a
    /// second call (path properties) continues below the first. Visibility rows are drawn only on a
    /// first call for a non-waypoint. Edits write directly into `data` and are not recorded for
    /// undo.
    /// </summary>
    int displayEdObjectProperties(EdObjectMetadata metadata, EdObjectData data, int propertyCount)
    {
        int initialPropertyCount = propertyCount;

        // world visibility of the ed object, shown only once at the top of the panel
        if (Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON) && initialPropertyCount == 0 && !isEdObjectWaypoint(selectedEdObjects[0]))
        {
            for (int i = 0; i < 3; i++)
            {
                Rect propertyRect = UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0.0f, propertyCount++ * LevelEditorPsd.selected_property1_rect.height);
                IntProperty visibilityProperty = getIntProperty(data, "Visibility");
                if (visibilityProperty != null)
                {
                    bool isChecked = visibilityProperty.value == i;
                    SeumUI.propertyCheckbox(propertyRect, ref isChecked, false, edObjectVisibility[i], ButtonType.Normal);

                    if (visibilityProperty.value != i && isChecked)
                    {
                        visibilityProperty.value = i;

                        // the waypoints share the visibility of their base
                        if (data.waypoints != null)
                        {
                            for (int j = 0; j < levelData.edObjectsData.Count; j++)
                            {
                                for (int k = 0; k < data.waypoints.Count; k++)
                                {
                                    if (levelData.edObjectsData[j].name == data.waypoints[k])
                                    {
                                        IntProperty waypointVisibility = getIntProperty(levelData.edObjectsData[j], "Visibility");
                                        if (waypointVisibility != null)
                                        {
                                            waypointVisibility.value = i;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        if (metadata != null)
        {
            foreach (StringPropertyMeta propertyMeta in metadata.stringProperties)
            {
                if (propertyMeta.showInInspector)
                {
                    Rect propertyRect = UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0.0f, propertyCount++ * LevelEditorPsd.selected_property1_rect.height);
                    StringProperty property = getStringProperty(data, propertyMeta.name);

                    // "loop" maps three allowed values onto checkboxes: checked gives value 0;
                    // otherwise a second checkbox picks value 1 or value 2.
                    if (propertyMeta.name == "loop")
                    {
                        bool loop = property.value == propertyMeta.allowedValues[0];
                        SeumUI.propertyCheckbox(propertyRect, ref loop, true, Strings.UI.loop, ButtonType.Normal);

                        if (loop)
                        {
                            property.value = propertyMeta.allowedValues[0];
                        }
                        else
                        {
                            propertyRect = UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0.0f, propertyCount++ * LevelEditorPsd.selected_property1_rect.height);
                            bool secondValue = property.value == propertyMeta.allowedValues[1];
                            SeumUI.propertyCheckbox(propertyRect, ref secondValue, false, getTranslatedDescriptiveName(propertyMeta.descriptiveName), ButtonType.Normal);
                            property.value = secondValue ? propertyMeta.allowedValues[1] : propertyMeta.allowedValues[2];
                        }
                    }
                    else
                    {
                        property.value = SeumUI.propertyTextField(propertyRect, property.value, getTranslatedDescriptiveName(propertyMeta.descriptiveName), true, false, "");
                    }
                }
            }

            foreach (IntPropertyMeta propertyMeta in metadata.intProperties)
            {
                if (propertyMeta.showInInspector)
                {
                    Rect propertyRect = UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0.0f, propertyCount++ * LevelEditorPsd.selected_property1_rect.height);
                    IntProperty property = getIntProperty(data, propertyMeta.name);
                    string enteredText = SeumUI.propertyTextField(propertyRect, property.value.ToString(), getTranslatedDescriptiveName(propertyMeta.descriptiveName), true, false, "");
                    // -1 marks unparsable text and is ignored, so -1 itself cannot be entered;
                    // empty text sets 0.
                    int value = intValueFromTextField(enteredText);
                    if (value != -1)
                    {
                        property.value = value;
                    }
                }
            }

            foreach (BoolPropertyMeta propertyMeta in metadata.boolProperties)
            {
                if (propertyMeta.showInInspector)
                {
                    Rect propertyRect = UnityUtils.moveRect(LevelEditorPsd.selected_property1_rect, 0.0f, propertyCount++ * LevelEditorPsd.selected_property1_rect.height);
                    BoolProperty property = getBoolProperty(data, propertyMeta.name);
                    // The checkbox writes straight into the property through the ref.
                    SeumUI.propertyCheckbox(propertyRect, ref property.value, false, getTranslatedDescriptiveName(propertyMeta.descriptiveName), ButtonType.Normal);
                }
            }
        }

        return propertyCount;
    }

    /// <summary>
    /// Maps known English labels from the metadata to localized strings; any other label produces
    /// an empty string.
    /// </summary>
    string getTranslatedDescriptiveName(string descriptiveName)
    {
        string translated = string.Empty;
        if (descriptiveName == "Out Time(ms)")
        {
            translated = Strings.UI.outTimeMS;
        }
        if (descriptiveName == "Down Time(ms)")
        {
            translated = Strings.UI.downTimeMS;
        }
        if (descriptiveName == "Active")
        {
            translated = Strings.UI.active;
        }
        if (descriptiveName == "Mute Sounds")
        {
            translated = Strings.UI.muteSounds;
        }
        if (descriptiveName == "Travel back")
        {
            translated = Strings.UI.travelBack;
        }
        if (descriptiveName == "Start Delay")
        {
            translated = Strings.UI.startDelay;
        }
        if (descriptiveName == "Duration")
        {
            translated = Strings.UI.duration;
        }
        if (descriptiveName == "Wait Time")
        {
            translated = Strings.UI.waitTime;
        }
        if (descriptiveName == "Rotation Speed")
        {
            translated = Strings.UI.rotationSpeed;
        }
        if (descriptiveName == "Flip Direction")
        {
            translated = Strings.UI.flipDirection;
        }
        if (descriptiveName == "Delay(MS)")
        {
            translated = Strings.UI.delayMS;
        }
        if (descriptiveName == "Speed")
        {
            translated = Strings.UI.speed;
        }
        if (descriptiveName == "Angle Range")
        {
            translated = Strings.UI.angleRange;
        }
        if (descriptiveName == "Offset")
        {
            translated = Strings.UI.offset;
        }
        if (descriptiveName == "Player Bounce")
        {
            translated = Strings.UI.playerBounce;
        }
        if (descriptiveName == "Projectile Bounce")
        {
            translated = Strings.UI.projectileBounce;
        }
        return translated;
    }

    /// <summary>
    /// Draws the move gizmo at the selection's mean position whenever something is selected.
    /// </summary>
    public void onPostRender()
    {
        if (AreSelectedEdObjects())
        {
            Battlehub.RTHandles.RuntimeHandles.DoPositionHandle(PositionGizmo.position, Quaternion.identity, Battlehub.RTHandles.RuntimeHandleAxis.None);
        }
    }

    /// <summary>
    /// Empty text gives 0, a parse failure gives -1. A typed "-1" therefore looks like a failure to
    /// callers.
    /// </summary>
    int intValueFromTextField(string newValue)
    {
        if (newValue == string.Empty)
        {
            return 0;
        }

        int value = 0;
        if (int.TryParse(newValue, out value))
        {
            return value;
        }
        return -1;
    }

    float floatValueFromTextField(string newValue)
    {
        if (newValue == string.Empty)
        {
            return 0.0f;
        }

        float value = 0.0f;
        if (float.TryParse(newValue, out value))
        {
            return value;
        }
        return -1.0f;
    }

    /// <summary>
    /// Switches to the stretch matrix so panel rectangles share the cursor's coordinate space. The
    /// selected panel's rectangle is extended by a list background's height so open drop-downs also
    /// count.
    /// </summary>
    bool ClickedOnUI()
    {
        SeumUI.stashAndReplaceMatrix(SeumUI.stretch);

        bool clickedOnUI = false;
        for (int i = 0; i < uiWindows.Length; i++)
        {
            if (uiWindows[i].Contains(GameCursor.position))
            {
                clickedOnUI = true;
                break;
            }
        }

        Rect selectedPanelRect = LevelEditorPsd.selected_panel_rect;
        selectedPanelRect.height = LevelEditorPsd.selected_panel_y + LevelEditorPsd.selected_panel_height + ListPsd.background_height;
        if (isSelectedPanelVisible() && selectedPanelRect.Contains(GameCursor.position))
        {
            clickedOnUI = true;
        }

        SeumUI.unstashMatrix();
        return clickedOnUI;
    }

    bool MouseOverEdObjectsPanel()
    {
        SeumUI.stashAndReplaceMatrix(SeumUI.stretch);
        bool mouseOver = LevelEditorPsd.edObjects_panel_rect.Contains(GameCursor.position);
        SeumUI.unstashMatrix();
        return mouseOver;
    }

    // rotations are animated in 9 steps of 10 degrees
    void RotateEdObject(int rotation)
    {
        // Nine frames of 10 degrees add up to a 90-degree turn.
        edObjectRotateCount = 9;
        edObjectRotation = rotation;
    }

    /// <summary>
    /// Applies one step to each selected object and its highlight, or to the preview when nothing
    /// is selected. The undo state is recorded when the last step finishes, including for a
    /// preview-only rotation.
    /// </summary>
    void UpdateEdObjectRotation()
    {
        if (edObjectRotateCount > 0)
        {
            if (selectedEdObjects.Count > 0)
            {
                for (int i = 0; i < selectedEdObjects.Count; i++)
                {
                    rotate(selectedEdObjects[i], true);
                    rotate(selectedEdObjectsHighlights[i]);
                }
            }
            else if (edObjectToPaint != null)
            {
                rotate(edObjectToPaint);
            }

            edObjectRotateCount--;
            if (edObjectRotateCount == 0)
            {
                AddLevelStateToStack();
            }
        }
    }

    /// <summary>
    /// Turns the object 10 degrees about a world axis through its own position; the axis comes from
    /// edObjectRotation. Platforms are skipped because validateEdObject sets their angle. For level
    /// objects the new rotation is written into the data.
    /// </summary>
    void rotate(GameObject edObject, bool isLevelEdObject = false)
    {
        // platforms get their rotation from their neighbors
        if (isEdObjectPlatform(edObject))
        {
            return;
        }

        Transform edObjectTransform = edObject.transform;
        if (edObjectRotation == 1)
        {
            edObjectTransform.RotateAround(edObjectTransform.position, Vector3.forward, -10.0f);
        }
        else if (edObjectRotation == 2)
        {
            edObjectTransform.RotateAround(edObjectTransform.position, Vector3.right, -10.0f);
        }
        else if (edObjectRotation == 3)
        {
            edObjectTransform.RotateAround(edObjectTransform.position, Vector3.up, -10.0f);
        }

        if (isLevelEdObject)
        {
            dataForEdObject(edObject).rotation = edObjectTransform.rotation;
        }
    }

    /// <summary>
    /// Scans data by prefab. Only the first matching branch counts per entry; the DLC flags are
    /// reported to saveLevel through objectSources.
    /// </summary>
    LevelValidationResult BasicLevelValidation()
    {
        LevelValidationResult result = new LevelValidationResult();
        result.hasCharacter = false;
        result.hasGate = false;
        result.hasTaunt = false;
        result.hasTDSotMObjects = false;
        result.hasDMTNTObjects = false;

        for (int i = 0; i < levelData.edObjectsData.Count; i++)
        {
            EdObjectData data = levelData.edObjectsData[i];
            if (data.prefab == "ED_Gate")
            {
                result.hasGate = true;
            }
            else if (data.prefab == "ED_Character")
            {
                result.hasCharacter = true;
            }
            else if (data.prefab == "ED_Taunt")
            {
                result.hasTaunt = true;
            }
            else if (data.prefab == "ED_PowerupRoar" || data.prefab == "ED_PowerupRocket" || data.prefab == "ED_PowerupFlip")
            {
                result.hasTDSotMObjects = true;
            }
            else if (data.prefab == "ED_PowerupAcrobatics")
            {
                result.hasDMTNTObjects = true;
            }
        }

        return result;
    }

    /// <summary>
    /// One selector is shared by copying, saving and loading, so all three encode Vector3 and
    /// Quaternion the same way.
    /// </summary>
    static SurrogateSelector surrogateForVectorsQuaternions()
    {
        SurrogateSelector selector = new SurrogateSelector();

        Vector3SerializationSurrogate vector3Surrogate = new Vector3SerializationSurrogate();
        selector.AddSurrogate(typeof(Vector3), new StreamingContext(StreamingContextStates.All), vector3Surrogate);

        QuaternionSerializationSurrogate quaternionSurrogate = new QuaternionSerializationSurrogate();
        selector.AddSurrogate(typeof(Quaternion), new StreamingContext(StreamingContextStates.All), quaternionSurrogate);

        return selector;
    }

    /// <summary>
    /// Binary writes through File.OpenWrite; JSON writes through File.WriteAllText. Loading needs
    /// the same `binary` choice.
    /// </summary>
    public static void saveLevelData(LevelData dataToSave, string path, bool binary = true)
    {
        if (binary)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.SurrogateSelector = surrogateForVectorsQuaternions();

            FileStream stream = File.OpenWrite(path);
            formatter.Serialize(stream, dataToSave);
            stream.Close();
        }
        else
        {
            string json = JsonUtility.ToJson(dataToSave);
            File.WriteAllText(path, json);
        }
    }

    /// <summary>
    /// Computes a directory but does not create it; saveLevel creates it with its Content
    /// subfolder. With Level_1, Level_3 and Foo present, the result is UGC/Level_4. Non-numeric or
    /// other names are ignored.
    /// </summary>
    public static string createLevelDirIfNotExists(string dirPath = null)
    {
        if (string.IsNullOrEmpty(dirPath))
        {
            // new levels get the next free "Level_<number>" directory
            string ugcPath = Path.Combine(Application.persistentDataPath, "UGC");
            string[] levelDirs = Directory.GetDirectories(ugcPath);

            int highestLevelNumber = 0;
            foreach (string levelDir in levelDirs)
            {
                string dirName = Path.GetFileName(levelDir);
                int levelNumber;
                if (dirName.StartsWith("Level_") && int.TryParse(dirName.Substring("Level_".Length), out levelNumber) && levelNumber > highestLevelNumber)
                {
                    highestLevelNumber = levelNumber;
                }
            }

            string newDirName = "Level_" + (highestLevelNumber + 1).ToString();
            return Path.Combine(ugcPath, newDirName);
        }

        return dirPath;
    }

    /// <summary>
    /// One fixed temp file, Temp/Level.sap, overwritten by each play test.
    /// </summary>
    string saveLevelTemp(bool binary = true)
    {
        string tempDirPath = Path.Combine(Application.persistentDataPath, "Temp");
        Directory.CreateDirectory(tempDirPath);

        string fileName = "Level" + (binary ? ".sap" : ".json");
        string filePath = Path.Combine(tempDirPath, fileName);
        saveLevelData(levelData, filePath, binary);

        return filePath;
    }

    /// <summary>
    /// Records the DLC object sources, writes the level file, then renders a 1280×720 preview from
    /// the stored preview pose, with grid, waypoints and lines hidden and the environment shown.
    /// The camera pose and visibility are restored afterwards. The JPEG, at quality 75, goes next
    /// to the Content folder.
    /// </summary>
    void saveLevel(bool binary = true)
    {
        List<ObjectsSource> objectSources = new List<ObjectsSource>();
        if (validationResult.hasTDSotMObjects)
        {
            objectSources.Add(ObjectsSource.TDSotM);
        }
        if (validationResult.hasDMTNTObjects)
        {
            objectSources.Add(ObjectsSource.DMTNT);
        }
        levelData.objectSources = objectSources.ToArray();

        levelDirPath = createLevelDirIfNotExists(levelDirPath);
        string contentDirPath = Path.Combine(levelDirPath, "Content");
        Directory.CreateDirectory(contentDirPath);

        string fileName = "Level" + (binary ? ".sap" : ".json");
        string filePath = Path.Combine(contentDirPath, fileName);
        saveLevelData(levelData, filePath, binary);

        // render the preview image from the level's preview camera, without the editor helpers
        grid.SetActive(false);
        if (!environmentVisible)
        {
            ToggleEnvironment(true);
        }
        toggleWaypointsVisibility(false);

        Vector3 savedCameraPosition = cameraRoot.transform.position;
        Quaternion savedCameraRotation = cameraRoot.transform.rotation;
        Quaternion savedCameraChildRotation = cameraRoot.transform.GetChild(0).rotation;

        cameraRoot.transform.position = levelData.cameraSSPos;
        cameraRoot.transform.rotation = levelData.cameraSSRot;
        cameraRoot.transform.GetChild(0).rotation = levelData.cameraChildSSRot;

        Camera camera = cameraRoot.transform.GetChild(0).GetComponent<Camera>();
        RenderTexture renderTexture = new RenderTexture(1280, 720, 24);
        camera.targetTexture = renderTexture;
        Texture2D preview = new Texture2D(1280, 720, TextureFormat.RGB24, false);
        // Renders once into the render texture; it must be made active before ReadPixels reads
        // from it.
        camera.Render();
        RenderTexture.active = renderTexture;
        preview.ReadPixels(new Rect(0.0f, 0.0f, 1280.0f, 720.0f), 0, 0);
        camera.targetTexture = null;
        RenderTexture.active = null;
        Destroy(renderTexture);

        byte[] previewBytes = preview.EncodeToJPG(75);
        File.WriteAllBytes(levelDirPath + "/Preview.jpg", previewBytes);

        cameraRoot.transform.position = savedCameraPosition;
        cameraRoot.transform.rotation = savedCameraRotation;
        cameraRoot.transform.GetChild(0).rotation = savedCameraChildRotation;

        grid.SetActive(true);
        if (!environmentVisible)
        {
            ToggleEnvironment(false);
        }
        toggleWaypointsVisibility(true);
    }

    /// <summary>
    /// Waypoints are found by name, and LineRenderers on any level child are toggled too.
    /// </summary>
    void toggleWaypointsVisibility(bool visible)
    {
        for (int i = 0; i < level.transform.childCount; i++)
        {
            GameObject edObject = level.transform.GetChild(i).gameObject;
            if (edObject.name.Contains("waypoint"))
            {
                edObject.SetActive(visible);
            }

            LineRenderer lineRenderer = edObject.GetComponent<LineRenderer>();
            if (lineRenderer != null)
            {
                lineRenderer.enabled = visible;
            }
        }
    }

    /// <summary>
    /// The binder limits deserialization to the level types; the stream is closed on failure before
    /// the exception is rethrown.
    /// </summary>
    public static LevelData loadLevelData(string path, bool binary = true)
    {
        LevelData data;
        if (binary)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.SurrogateSelector = surrogateForVectorsQuaternions();
            formatter.Binder = new LevelDataBinder();

            FileStream stream = File.OpenRead(path);
            try
            {
                data = (LevelData)formatter.Deserialize(stream);
            }
            catch
            {
                stream.Close();
                throw;
            }
            stream.Close();
        }
        else
        {
            data = JsonUtility.FromJson<LevelData>(File.ReadAllText(path));
        }
        return data;
    }

    void LoadLevel(string path, bool binary = true)
    {
        LevelData data;
        try
        {
            data = loadLevelData(path, binary);
        }
        catch (Exception e)
        {
            // keep the unreadable file intact by saving to a new level directory
            Debug.LogException(e);
            // With levelDirPath cleared, a later save goes to a new Level_N directory, and the
            // editor keeps the empty level that resetLevel built in Start.
            levelDirPath = "";
            return;
        }
        createLevelFromData(data);
    }

    /// <summary>
    /// Rebuilds the scene from `fromData` and adopts that object as levelData itself, without
    /// copying. Undo passes a copy for this reason. Version 0 data is upgraded and every object
    /// gains a Visibility property if missing. Path lines are built only after all objects exist,
    /// because waypoints may come later in the list.
    /// </summary>
    void createLevelFromData(LevelData fromData)
    {
        resetLevel();
        levelData = fromData;

        List<GameObject> waypointBases = new List<GameObject>();
        List<EdObjectData> waypointBasesData = new List<EdObjectData>();

        foreach (EdObjectData edObjectData in levelData.edObjectsData)
        {
            GameObject edObject = edObjectFromEdData(edObjectData);
            parentObjectKeepScale(edObject, level);
            AddColliderIfNonExistent(edObject);

            if (edObjectData.waypoints.Count > 0)
            {
                waypointBases.Add(edObject);
                waypointBasesData.Add(edObjectData);
            }

            // upgrade the properties of levels saved before version 1
            if (levelData.version == 0)
            {
                if (edObjectData.prefab == "ED_BounceSpeaker")
                {
                    foreach (IntProperty intProperty in edObjectData.intProperties)
                    {
                        if (intProperty.name == "bounceFactor" || intProperty.name == "bounceFactorProjectile")
                        {
                            // Version-0 bounce factors are scaled by 1000 to the newer units.
                            intProperty.value *= 1000;
                        }
                    }
                }
                else if (edObjectData.prefab == "ED_SpikesAnimated")
                {
                    // Adds the fourth int property from the spikes metadata, which is assumed to
                    // be the trigger counter, and sets it to the number of triggers that target
                    // these spikes.
                    IntPropertyMeta propertyMeta = metadataForPrefab(edObjectsMetadata, edObjectData.prefab).intProperties[3];
                    IntProperty property = new IntProperty();
                    property.name = propertyMeta.name;
                    property.value = propertyMeta.initialValue;
                    edObjectData.intProperties.Add(property);

                    // count the triggers that activate these spikes
                    foreach (EdObjectData otherData in levelData.edObjectsData)
                    {
                        if (otherData.prefab == "ED_Trigger" || otherData.prefab == "ED_RingTrigger")
                        {
                            if (otherData.activateTargets.IndexOf(edObjectData.name) != -1)
                            {
                                property.value++;
                            }
                        }
                    }
                }
            }

            bool hasVisibility = false;
            for (int i = 0; i < edObjectData.intProperties.Count; i++)
            {
                if (edObjectData.intProperties[i].name == "Visibility")
                {
                    hasVisibility = true;
                }
            }

            if (!hasVisibility)
            {
                edObjectData.intProperties.Add(new IntProperty { name = "Visibility", value = 0 });
            }
        }

        levelData.version = 1;

        Material lineMaterial = (Material)Resources.Load("LevelEditor/Materials/WaypointLine", typeof(Material));
        for (int i = 0; i < waypointBases.Count; i++)
        {
            GameObject waypointBase = waypointBases[i];
            EdObjectData waypointBaseData = waypointBasesData[i];
            waypointBase.AddComponent<LineRenderer>().materials = new Material[] { lineMaterial };
            refreshLineRendererPositions(waypointBase, waypointBaseData);
        }
    }

    /// <summary>
    /// These two props keep their collider on a child named "RoofArch"; others have it on the root.
    /// </summary>
    Collider getEdObjectCollider(GameObject edObject)
    {
        GameObject colliderObject = edObject;
        if (edObject.name.StartsWith("RoofArch") || edObject.name.StartsWith("WallColumn"))
        {
            colliderObject = edObject.transform.Find("RoofArch").gameObject;
        }
        return colliderObject.GetComponent<Collider>();
    }

    /// <summary>
    /// Builds a convex MeshCollider from the mesh of the object, or of its "RoofArch" child, when
    /// the root has no collider, so raycasts and size lookups have something to use.
    /// </summary>
    void AddColliderIfNonExistent(GameObject edObject)
    {
        if (edObject.GetComponent<Collider>() == null)
        {
            GameObject colliderObject = edObject;
            if (edObject.name.StartsWith("RoofArch") || edObject.name.StartsWith("WallColumn"))
            {
                colliderObject = edObject.transform.Find("RoofArch").gameObject;
            }

            MeshCollider meshCollider = colliderObject.AddComponent<MeshCollider>();
            meshCollider.convex = true;
            meshCollider.sharedMesh = colliderObject.GetComponent<MeshFilter>().mesh;
        }
    }

    /// <summary>
    /// Cuts the name at "-waypoint": "ED_Saw3-waypoint8" gives "ED_Saw3". The name must contain
    /// that marker, because IndexOf returns -1 otherwise.
    /// </summary>
    public static string getWaypointBaseName(string waypointName)
    {
        int index = waypointName.IndexOf("-waypoint");
        return waypointName.Substring(0, index);
    }

    GameObject getWaypointBaseEdObject(GameObject waypoint)
    {
        return GameObject.Find(getWaypointBaseName(waypoint.name));
    }

    /// <summary>
    /// Returns the child index with the object's name, or childCount when there is none.
    /// </summary>
    int dataIndexForEdObject(GameObject edObject)
    {
        int index = 0;
        while (index < level.transform.childCount && level.transform.GetChild(index).name != edObject.name)
        {
            index++;
        }
        return index;
    }

    /// <summary>
    /// Linear search by name; returns null when no data has that name, for example for a preview or
    /// a highlight.
    /// </summary>
    EdObjectData dataForEdObject(GameObject edObject)
    {
        for (int i = 0; i < levelData.edObjectsData.Count; i++)
        {
            if (levelData.edObjectsData[i].name == edObject.name)
            {
                return levelData.edObjectsData[i];
            }
        }
        return null;
    }

    public static EdObjectMetadata metadataForPrefab(EdObjectsMetadata edObjectsMetadata, string prefab)
    {
        foreach (EdObjectMetadata metadata in edObjectsMetadata.metadata)
        {
            if (metadata.prefab == prefab)
            {
                return metadata;
            }
        }
        return null;
    }

    public static StringProperty getStringProperty(EdObjectData data, string name)
    {
        foreach (StringProperty property in data.stringProperties)
        {
            if (property.name == name)
            {
                return property;
            }
        }
        return null;
    }

    public static IntProperty getIntProperty(EdObjectData data, string name)
    {
        foreach (IntProperty property in data.intProperties)
        {
            if (property.name == name)
            {
                return property;
            }
        }
        return null;
    }

    public static BoolProperty getBoolProperty(EdObjectData data, string name)
    {
        foreach (BoolProperty property in data.boolProperties)
        {
            if (property.name == name)
            {
                return property;
            }
        }
        return null;
    }

    /// <summary>
    /// Appends rather than replaces, so calling it on data that already has properties adds more
    /// entries.
    /// </summary>
    void copyInitialPropertiesFromMetadata(EdObjectMetadata metadata, EdObjectData data)
    {
        for (int i = 0; i < metadata.stringProperties.Length; i++)
        {
            StringProperty property = new StringProperty();
            property.name = metadata.stringProperties[i].name;
            property.value = metadata.stringProperties[i].initialValue;
            data.stringProperties.Add(property);
        }

        for (int i = 0; i < metadata.intProperties.Length; i++)
        {
            IntProperty property = new IntProperty();
            property.name = metadata.intProperties[i].name;
            property.value = metadata.intProperties[i].initialValue;
            data.intProperties.Add(property);
        }

        for (int i = 0; i < metadata.boolProperties.Length; i++)
        {
            BoolProperty property = new BoolProperty();
            property.name = metadata.boolProperties[i].name;
            property.value = metadata.boolProperties[i].initialValue;
            data.boolProperties.Add(property);
        }
    }

    /// <summary>
    /// Creates new property objects, so edits to the copy never change the source.
    /// </summary>
    void copyPropertiesFromOtherData(EdObjectData sourceData, EdObjectData destinationData)
    {
        for (int i = 0; i < sourceData.stringProperties.Count; i++)
        {
            StringProperty property = new StringProperty();
            property.name = sourceData.stringProperties[i].name;
            property.value = sourceData.stringProperties[i].value;
            destinationData.stringProperties.Add(property);
        }

        for (int i = 0; i < sourceData.intProperties.Count; i++)
        {
            IntProperty property = new IntProperty();
            property.name = sourceData.intProperties[i].name;
            property.value = sourceData.intProperties[i].value;
            destinationData.intProperties.Add(property);
        }

        for (int i = 0; i < sourceData.boolProperties.Count; i++)
        {
            BoolProperty property = new BoolProperty();
            property.name = sourceData.boolProperties[i].name;
            property.value = sourceData.boolProperties[i].value;
            destinationData.boolProperties.Add(property);
        }
    }

    static string GetPropDirectory(string propName)
    {
        if (!propName.StartsWith("ED_"))
        {
            return "Props/";
        }
        return "LevelEditor/Props/";
    }

    /// <summary>
    /// Recreates a scene object from its data at the stored pose. Names containing "highlight" get
    /// the selection material, and waypoints get the waypoint material, unless materials are
    /// skipped.
    /// </summary>
    public static GameObject edObjectFromEdData(EdObjectData data, bool ignoreMaterials = false)
    {
        GameObject edObject = Instantiate(Resources.Load<GameObject>(GetPropDirectory(data.prefab) + data.prefab), data.position, data.rotation);
        edObject.name = data.name;
        edObject.layer = LayerMask.NameToLayer("LevelEditorObject");

        if (!ignoreMaterials)
        {
            if (data.name.IndexOf("highlight") != -1)
            {
                changeMaterialsForEdObject(edObject, "SelectedEdObject");
            }
            else if (isEdObjectWaypoint(edObject))
            {
                changeMaterialsForEdObject(edObject, "EdObjectWaypoint");
            }
        }

        return edObject;
    }

    /// <summary>
    /// Parses the trailing digits of a name: "ED_PlatformAllEdges12" gives 12. Names from
    /// createNewEdObject end with the counter value, which supplies those digits.
    /// </summary>
    static int getNumberAtTheEnd(string str)
    {
        int start = str.Length;
        while (start > 0)
        {
            char c = str[start - 1];
            if (c < '0' || c > '9')
            {
                break;
            }
            start--;
        }
        return int.Parse(str.Substring(start));
    }

    /// <summary>
    /// Substring test, so any object with "waypoint" anywhere in its name counts.
    /// </summary>
    public static bool isEdObjectWaypoint(GameObject edObject)
    {
        return edObject.name.IndexOf("waypoint") != -1;
    }

    /// <summary>
    /// Name prefix test. "ED_MovingPlatform..." does not start with "ED_Platform", so moving
    /// platforms are not treated as grid platforms.
    /// </summary>
    public static bool isEdObjectPlatform(GameObject edObject)
    {
        return edObject.name.StartsWith("ED_Platform");
    }

    public static bool isEdObjectMovingPlatform(GameObject edObject)
    {
        return edObject.name.StartsWith("ED_MovingPlatform");
    }

    public static bool isEdObjectCharacter(GameObject edObject)
    {
        return edObject.name.StartsWith("ED_Character");
    }

    public static bool isEdObjectBeer(GameObject edObject)
    {
        return edObject.name.StartsWith("ED_Taunt");
    }

    public static bool isEdObjectPortal(GameObject edObject)
    {
        return edObject.name.StartsWith("ED_Gate");
    }

    static void postAnnouncement(string announcement)
    {
        currentAnnouncement = announcement;
        announcementTime = Time.time;
    }

    /// <summary>
    /// Fades in over 0.1 s, holds until 1.1 s, then fades out until 1.6 s; at 1.35 s the alpha is
    /// 0.5. Afterwards the time resets to -1 and the label is drawn fully transparent.
    /// </summary>
    static void drawAnnouncement()
    {
        float elapsed = Time.time - announcementTime;
        float alpha = 0.0f;

        // fade in, stay and fade out
        if (announcementTime > 0.0f)
        {
            if (elapsed <= 0.1f)
            {
                alpha = elapsed / 0.1f;
            }
            else if (elapsed <= 1.1f)
            {
                alpha = 1.0f;
            }
            else if (elapsed < 1.6f)
            {
                alpha = 1.0f - (elapsed - 1.1f) / 0.5f;
            }
            else
            {
                announcementTime = -1.0f;
            }
        }

        Color textColor = new Color(1.0f, 0.0f, 0.0f, alpha);
        Color outlineColor = new Color(0.0f, 0.0f, 0.0f, alpha);
        SeumUI.label(new Rect(0.0f, -200.0f, 1920.0f, 1080.0f), currentAnnouncement, 50, TextAnchor.MiddleCenter, UnityUtils.ColorAlphaToHex(textColor), UnityUtils.ColorAlphaToHex(outlineColor), false, "");
    }

    /// <summary>
    /// Writes the base position followed by each waypoint's position; three waypoints give four
    /// line points. Each waypoint is found by name and must exist in the scene.
    /// </summary>
    void refreshLineRendererPositions(GameObject waypointBase, EdObjectData waypointBaseData)
    {
        List<string> waypoints = waypointBaseData.waypoints;
        Vector3[] positions = new Vector3[waypoints.Count + 1];
        positions[0] = waypointBase.transform.position;

        for (int i = 0; i < waypoints.Count; i++)
        {
            GameObject waypoint = GameObject.Find(waypoints[i]);
            positions[i + 1] = waypoint.transform.position;
        }

        LineRenderer lineRenderer = waypointBase.GetComponent<LineRenderer>();
        lineRenderer.positionCount = positions.Length;
        lineRenderer.SetPositions(positions);
    }

    /// <summary>
    /// DestroyImmediate shrinks childCount at once; with the deferred Destroy this loop would never
    /// end.
    /// </summary>
    void resetLevel()
    {
        while (level.transform.childCount > 0)
        {
            DestroyImmediate(level.transform.GetChild(0).gameObject);
        }
        levelData = createDefaultEmptyLevelData();
    }

    /// <summary>
    /// Starts with a non-zero counter-free suffix of 0, no objects, default times 9999 and 6666 and
    /// version 1, so no upgrade is run on it.
    /// </summary>
    static LevelData createDefaultEmptyLevelData()
    {
        return new LevelData()
        {
            levelName = Strings.UI.dummy,
            levelDescription = Strings.UI.emptyDescription,
            skullTime = 9999,
            uberTime = 6666,
            edObjectsData = new List<EdObjectData>(),
            modifiers = 0,
            suffixCounter = 0,
            environment = "Hell1",
            version = 1
        };
    }

    /// <summary>
    /// Setting Transform.parent keeps the world transform, which would change localScale under a
    /// scaled parent. Restoring the old local scale makes the object take on the parent's scale
    /// instead.
    /// </summary>
    public static void parentObjectKeepScale(GameObject edObject, GameObject parent)
    {
        Vector3 scale = edObject.transform.localScale;
        edObject.transform.parent = parent.transform;
        edObject.transform.localScale = scale;
    }

    long sizeOfSerializableObjectInBytes(object serializableObject)
    {
        long size = 0;
        using (Stream stream = new MemoryStream())
        {
            new BinaryFormatter().Serialize(stream, serializableObject);
            size = stream.Length;
        }
        return size;
    }

    // the stacks are ring buffers that overwrite their oldest element once full
    void resetStack(LevelDataStack stack, int capacity)
    {
        stack.index = 0;
        stack.count = 0;
        stack.capacity = capacity;
        stack.elements = new LevelData[capacity];
    }

    /// <summary>
    /// Writes at index, advances and wraps to 0 at capacity, and caps count at capacity. With
    /// capacity 20, the 21st push overwrites the oldest slot.
    /// </summary>
    void pushToStack(LevelDataStack stack, LevelData element)
    {
        stack.elements[stack.index] = element;

        stack.index++;
        if (stack.index == stack.capacity)
        {
            stack.index = 0;
        }

        stack.count++;
        if (stack.count > stack.capacity)
        {
            stack.count = stack.capacity;
        }
    }

    /// <summary>
    /// Steps the index back with wraparound and returns that slot; the element stays in the array
    /// until it is overwritten.
    /// </summary>
    LevelData popFromStack(LevelDataStack stack)
    {
        stack.index--;
        if (stack.index < 0)
        {
            stack.index = stack.capacity - 1;
        }

        stack.count--;
        return stack.elements[stack.index];
    }

    /// <summary>
    /// Reads the element just below index, with wraparound, without changing the stack.
    /// </summary>
    LevelData peekFromStack(LevelDataStack stack)
    {
        int index = stack.index - 1;
        if (index < 0)
        {
            index = stack.capacity - 1;
        }
        return stack.elements[index];
    }
}
