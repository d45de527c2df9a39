// Stand-in for DesperateDevs.Utils' ObjectPool<T>; not the real library.
using System;
using System.Collections.Generic;

namespace DesperateDevs.Utils
{
    public class ObjectPool<T>
    {
        readonly Func<T> _factoryMethod;
        readonly Action<T> _resetMethod;
        readonly Stack<T> _objectPool = new Stack<T>();

        public ObjectPool(Func<T> factoryMethod, Action<T> resetMethod = null)
        {
            _factoryMethod = factoryMethod;
            _resetMethod = resetMethod;
        }

        public T Get() => _objectPool.Count == 0 ? _factoryMethod() : _objectPool.Pop();

        public void Push(T obj)
        {
            _resetMethod?.Invoke(obj);
            _objectPool.Push(obj);
        }
    }
}
