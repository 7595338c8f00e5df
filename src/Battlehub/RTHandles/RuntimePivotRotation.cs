/*
 * Two pivot rotation modes; Local is 0, so it is the default value.
 */
namespace Battlehub.RTHandles
{
    public enum RuntimePivotRotation
    {
        Local,
        Global
    }
}
