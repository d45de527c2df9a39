// Stand-in for DesperateDevs.Utils' ObjectPool<T>; not the real library.
namespace DesperateDevs.Utils
{
    public class ObjectPool<T>
    {
    }
}
