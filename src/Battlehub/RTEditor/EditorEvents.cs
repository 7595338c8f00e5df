/*
 * Declares delegates for a changed value on an ExposeToEditor object (old and new values), for a
 * plain ExposeToEditor event, and a parameterless tool-changed callback.
 */
namespace Battlehub.RTEditor
{
    public delegate void ExposeToEditorChangeEvent<T>(ExposeToEditor obj, T oldValue, T newValue);
    public delegate void ExposeToEditorEvent(ExposeToEditor obj);
    public delegate void UnityEditorToolChanged();
}
