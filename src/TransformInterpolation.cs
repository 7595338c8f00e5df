/*
 * Smooths the rendering of objects that move in fixed physics steps. Each instance keeps the pose
 * from the previous and the latest fixed step. initTo seeds both with the current pose, and
 * addFixedUpdate shifts latest to previous and records a new pose. interpolateTo and
 * interpolatePosition blend the two by how far the frame time lies past the last fixed step when
 * the interpolationEnabled setting is on. duplicateGameObjectViewHierarchy builds a render-only
 * copy of a transform tree, optionally driven by TransformInterpolationComponent, and the two sync
 * methods mirror active or renderer state from original to copy.
 */
using UnityEngine;

public class TransformInterpolation
{
    public Vector3 oldPosition;
    public Vector3 newPosition;
    public Quaternion oldRotation;
    public Quaternion newRotation;

    public static void initTo(TransformInterpolation interpolation, Transform transform)
    {
        interpolation.oldPosition = interpolation.newPosition = transform.position;
        interpolation.oldRotation = interpolation.newRotation = transform.rotation;
    }

    /// <summary>
    /// Must run exactly once per fixed step: a second call in the same step copies new into old, so
    /// both ends match and nothing is blended.
    /// </summary>
    public static void addFixedUpdate(TransformInterpolation interpolation, Transform transform)
    {
        interpolation.oldPosition = interpolation.newPosition;
        interpolation.newPosition = transform.position;
        interpolation.oldRotation = interpolation.newRotation;
        interpolation.newRotation = transform.rotation;
    }

    private static float calculateFixedToRegularFrameOffset()
    {
        // Fraction of a fixed step elapsed since the last one; with fixedDeltaTime 0.02, time
        // 1.013 and fixedTime 1.00 it gives 0.65. Vector3.Lerp and Quaternion.Slerp clamp it to
        // 0..1.
        return (Time.time - Time.fixedTime) / Time.fixedDeltaTime;
    }

    /// <summary>
    /// Writes the blended pose onto the given transform, which in TransformInterpolationComponent
    /// is separate from the one the poses were recorded from; with interpolation off it snaps to
    /// the latest recorded pose.
    /// </summary>
    public static void interpolateTo(TransformInterpolation interpolation, Transform transform)
    {
        if (GameSettings.settings.interpolationEnabled)
        {
            float offset = calculateFixedToRegularFrameOffset();
            transform.position = Vector3.Lerp(interpolation.oldPosition, interpolation.newPosition, offset);
            transform.rotation = Quaternion.Slerp(interpolation.oldRotation, interpolation.newRotation, offset);
        }
        else
        {
            transform.position = interpolation.newPosition;
            transform.rotation = interpolation.newRotation;
        }
    }

    /// <summary>
    /// Same blend as interpolateTo for position only, returned instead of applied.
    /// </summary>
    public static Vector3 interpolatePosition(TransformInterpolation interpolation)
    {
        if (GameSettings.settings.interpolationEnabled)
        {
            float offset = calculateFixedToRegularFrameOffset();
            return Vector3.Lerp(interpolation.oldPosition, interpolation.newPosition, offset);
        }

        return interpolation.newPosition;
    }

    /// <summary>
    /// Recursively mirrors current and each descendant into new objects named
    /// &lt;name&gt;_viewClone under parent, copying local position, rotation and scale. Mesh and
    /// materials are copied as shared references only when both MeshFilter and MeshRenderer exist;
    /// no other components are copied. Every original node gets a TransformInterpolationLink
    /// pointing at its copy.
    /// </summary>
    public static GameObject duplicateGameObjectViewHierarchy(Transform current, Transform parent,
        bool disableOriginalRenderer = false, bool attachInterpolationComponent = false)
    {
        GameObject copy = new GameObject();
        copy.name = current.name + "_viewClone";
        copy.transform.parent = parent;
        copy.transform.localPosition = current.localPosition;
        copy.transform.localRotation = current.localRotation;
        copy.transform.localScale = current.localScale;

        MeshFilter originalFilter = current.GetComponent<MeshFilter>();
        MeshRenderer originalRenderer = current.GetComponent<MeshRenderer>();

        // Added on every call, so duplicating the same tree twice leaves two links on each
        // original node.
        TransformInterpolationLink link = current.gameObject.AddComponent<TransformInterpolationLink>();
        link.link = copy;

        if (originalFilter != null && originalRenderer != null)
        {
            MeshFilter copyFilter = copy.AddComponent<MeshFilter>();
            MeshRenderer copyRenderer = copy.AddComponent<MeshRenderer>();

            copyFilter.sharedMesh = originalFilter.sharedMesh;
            copyRenderer.sharedMaterials = originalRenderer.sharedMaterials;
            // The copy keeps the original's visibility, also when the original is being hidden.
            copyRenderer.enabled = originalRenderer.enabled;

            // The original is hidden only after its enabled state was copied, leaving the copy
            // alone to draw the mesh.
            if (disableOriginalRenderer)
            {
                originalRenderer.enabled = false;
            }
        }

        if (attachInterpolationComponent)
        {
            // The copy then follows the original through per-step recording and per-frame
            // blending; the world pose written in LateUpdate overrides the local values set above.
            TransformInterpolationComponent linkComponent = copy.AddComponent<TransformInterpolationComponent>();
            linkComponent.other = current.gameObject;
        }

        for (int i = 0; i < current.transform.childCount; i++)
        {
            duplicateGameObjectViewHierarchy(current.transform.GetChild(i), copy.transform, disableOriginalRenderer,
                attachInterpolationComponent);
        }

        return copy;
    }

    /// <summary>
    /// Walks both trees by child index, so the copy must have the same child order and count as
    /// made by duplicateGameObjectViewHierarchy; only activeSelf is copied.
    /// </summary>
    public static void syncDuplicatedHierarchy(Transform duplicated, Transform original)
    {
        duplicated.gameObject.SetActive(original.gameObject.activeSelf);

        for (int i = 0; i < duplicated.transform.childCount; i++)
        {
            syncDuplicatedHierarchy(duplicated.transform.GetChild(i), original.transform.GetChild(i));
        }
    }

    /// <summary>
    /// Same index-matched walk, copying only the enabled flag of T renderers where both nodes have
    /// one; after the original's MeshRenderer is switched on, syncRenderer&lt;MeshRenderer&gt;
    /// switches the copy's on too.
    /// </summary>
    public static void syncRenderer<T>(Transform duplicated, Transform original) where T : Renderer
    {
        T parts = duplicated.GetComponent<T>();
        T originalParts = original.GetComponent<T>();

        if (parts != null && originalParts != null)
        {
            parts.enabled = originalParts.enabled;
        }

        for (int i = 0; i < duplicated.transform.childCount; i++)
        {
            syncRenderer<T>(duplicated.transform.GetChild(i), original.transform.GetChild(i));
        }
    }
};
