/*
 * Wraps one typed value behind IEventArgs. GetValue unwraps only an exact EventArgs<T> match, so
 * null or mismatched args (int stored, long requested) give default(T).
 */
using System;

public class EventArgs<T> : IEventArgs
{
    public T arg;

    public static IEventArgs CreateEventArgs(T val)
    {
        return new EventArgs<T>(val);
    }

    private EventArgs(T arg)
    {
        this.arg = arg;
    }
}

public static class EventArgsExtend
{
    public static T GetValue<T>(this IEventArgs args)
    {
        var arg = default(T);
        if (args is EventArgs<T>)
            arg = (args as EventArgs<T>).arg;
        return arg;
    }
}
