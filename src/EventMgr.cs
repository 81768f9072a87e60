using System;
using System.Collections.Generic;

/// <summary>
/// Game events by eEventType: Broadcast calls every listener added for the event and not yet
/// removed. EventMgr&lt;T&gt; and EventMgr&lt;T1, T2&gt; do the same for events that carry values.
/// </summary>
public static class EventMgr
{
    private static Dictionary<eEventType, Action> mEvents = new Dictionary<eEventType, Action>();

    public static void AddListener(eEventType type, Action handler)
    {
        Action cur;
        mEvents.TryGetValue(type, out cur);
        // For a new type cur is null, and null plus handler is handler. Adding a handler twice
        // makes it run twice per broadcast.
        mEvents[type] = cur + handler;
    }

    public static void RemoveListener(eEventType type, Action handler)
    {
        Action cur;
        if (mEvents.TryGetValue(type, out cur))
        {
            // This removes the last matching handler. Removing the only one leaves a null entry,
            // which Broadcast skips.
            mEvents[type] = cur - handler;
        }
    }

    public static void Broadcast(eEventType type)
    {
        Action cur;
        if (mEvents.TryGetValue(type, out cur) && cur != null)
        {
            // This invokes a snapshot, so listeners added or removed during it take effect next
            // time. A listener that throws stops the rest.
            cur();
        }
    }
}

public static class EventMgr<T>
{
    /// <summary>
    /// Each closed generic type has its own dictionary, so the same eEventType in
    /// EventMgr&lt;int&gt; and EventMgr&lt;string&gt; are separate events.
    /// </summary>
    private static Dictionary<eEventType, Action<T>> mEvents = new Dictionary<eEventType, Action<T>>();

    public static void AddListener(eEventType type, Action<T> handler)
    {
        Action<T> cur;
        mEvents.TryGetValue(type, out cur);
        mEvents[type] = cur + handler;
    }

    public static void RemoveListener(eEventType type, Action<T> handler)
    {
        Action<T> cur;
        if (mEvents.TryGetValue(type, out cur))
        {
            mEvents[type] = cur - handler;
        }
    }

    public static void Broadcast(eEventType type, T arg)
    {
        Action<T> cur;
        if (mEvents.TryGetValue(type, out cur) && cur != null)
        {
            cur(arg);
        }
    }
}

public static class EventMgr<T1, T2>
{
    private static Dictionary<eEventType, Action<T1, T2>> mEvents = new Dictionary<eEventType, Action<T1, T2>>();

    public static void AddListener(eEventType type, Action<T1, T2> handler)
    {
        Action<T1, T2> cur;
        mEvents.TryGetValue(type, out cur);
        mEvents[type] = cur + handler;
    }

    public static void RemoveListener(eEventType type, Action<T1, T2> handler)
    {
        Action<T1, T2> cur;
        if (mEvents.TryGetValue(type, out cur))
        {
            mEvents[type] = cur - handler;
        }
    }

    public static void Broadcast(eEventType type, T1 arg1, T2 arg2)
    {
        Action<T1, T2> cur;
        if (mEvents.TryGetValue(type, out cur) && cur != null)
        {
            cur(arg1, arg2);
        }
    }
}
