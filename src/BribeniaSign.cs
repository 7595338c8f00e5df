using UnityEngine;

public class BribeniaSign : MonoBehaviour
{
    /// <summary>
    /// Indexes bribeniaLinkedLevels, not the level list directly.
    /// </summary>
    public int targetIndex;

    private void Start()
    {
        //change texture/material if target level is completed
        if ((Accounts.current.levels[LevelSelector.bribeniaLinkedLevels[targetIndex]].tauntExtended & 1) == 1)
        {
            // Element 1 is the board face; the array must hold at least two materials.
            Material[] mat = GetComponent<MeshRenderer>().sharedMaterials;
            mat[1] = Resources.Load<Material>("Props/Materials/SignBoardSolved");
            GetComponent<MeshRenderer>().sharedMaterials = mat;
        }
    }
}
