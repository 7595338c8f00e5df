/*
 * Declares two parameterless callbacks, one for pivot rotation changes and one for tool changes.
 */
namespace Battlehub.RTHandles
{
    public delegate void RuntimePivotRotationChanged();

    public delegate void RuntimeToolChanged();
}
