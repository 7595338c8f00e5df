/*
 * Item drop outcomes: none, or placement as last child, previous sibling or next sibling.
 */
namespace Battlehub.UIControls
{
    public enum ItemDropAction
    {
        None,
        SetLastChild,
        SetPrevSibling,
        SetNextSibling
    }
}
