/*
 * Declares an item event callback that takes the sender container and pointer data, plus a
 * parameterless callback.
 */
using UnityEngine.EventSystems;

namespace Battlehub.UIControls
{
    public delegate void ItemEventHandler(ItemContainer sender, PointerEventData eventData);
    public delegate void RectTransformChanged();
}
