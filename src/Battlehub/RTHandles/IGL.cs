/*
 * Declares an interface whose implementers supply a parameterless Draw method.
 */
namespace Battlehub.RTHandles
{
    public interface IGL
    {
        void Draw();
    }
}
