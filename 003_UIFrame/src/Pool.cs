/*
 * Generic object pool: New reuses the earliest recycled free object, otherwise calls FuncNew,
 * otherwise constructs T. Recycle runs FunClear on a non-null object and then returns it to the
 * free list.
 */
using System;
using System.Collections.Generic;

internal class Pool<T> where T : new()
{

    public List<T> freeObjs = new List<T>();

    public Func<T> FuncNew;

    public Action<T> FunClear;

    public T New()
    {
        T result;
        if (freeObjs.Count > 0)
        {
            result = freeObjs[0];
            freeObjs.RemoveAt(0);
        }
        else if (FuncNew != null)
        {
            result = FuncNew();
        }
        else
        {
            result = new T();
        }
        return result;
    }

    public void Recycle(T obj)
    {
        if (obj != null)
        {
            FunClear(obj);
            freeObjs.Add(obj);
        }
    }
}
