/*
 * Tool kinds with explicit values 0 to 4; None is 0, the default value.
 */
namespace Battlehub.RTHandles
{ 
    public enum RuntimeTool
    {
        None = 0,
        Move = 1,
        Rotate = 2,
        Scale = 3,
        View = 4
    }
}
