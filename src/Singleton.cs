/*
 * Lazy per-type singleton for plain classes: Instance creates T through Activator on first read
 * and reuses it afterwards.
 */
using System;

public abstract class Singleton<T> where T : new()
{
    private static T singleton;

    protected Singleton()
    {

    }

    public static T Instance
    {
        get
        {
            return singleton == null
                ? (singleton = Activator.CreateInstance<T>())
                : singleton;
        }
    }

}
