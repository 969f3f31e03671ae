/*
 * One static dictionary maps each MessageName to a combined delegate, shared by every arity of
 * AddListener, RemoveListener and Broadcast. Adding combines the handler into the stored delegate;
 * removing takes it back out and may leave null under the name. Broadcast casts the stored
 * delegate with as to the handler type of its own arity, so a name listened to with one argument
 * list and broadcast with another finds no match and calls nothing. Listeners of differing handler
 * types cannot share a name: Delegate.Combine throws when the types differ.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Messages inside the client: a broadcast calls every listener added for its name, with its
/// arguments. A name's listeners all take the same arguments.
/// </summary>
public static class MessageHelper
{
    /// <summary>
    /// Values are stored as Delegate so one table can hold every MessageHandler arity; the handler
    /// type under a name is set by the listeners it currently holds.
    /// </summary>
    private static Dictionary<MessageName, Delegate> ms_kListeners = new Dictionary<MessageName, Delegate>();

    /// <summary>
    /// Delegate.Combine returns kHandler alone when kOld is null, so the first listener needs no
    /// special case; duplicates are kept and called once per add.
    /// </summary>
    private static void Add(MessageName eName, Delegate kHandler)
    {
        Delegate kOld;
        ms_kListeners.TryGetValue(eName, out kOld);
        ms_kListeners[eName] = Delegate.Combine(kOld, kHandler);
    }

    /// <summary>
    /// Delegate.Remove drops the last matching entry and returns null when none remain, while the
    /// key itself stays in the table.
    /// </summary>
    private static void Remove(MessageName eName, Delegate kHandler)
    {
        Delegate kOld;
        if (ms_kListeners.TryGetValue(eName, out kOld))
        {
            ms_kListeners[eName] = Delegate.Remove(kOld, kHandler);
        }
    }

    /// <summary>
    /// Returns null both when the name has no entry and when the stored delegate is another type,
    /// such as a MessageHandler&lt;int&gt; asked for as MessageHandler&lt;string&gt;.
    /// </summary>
    private static T Get<T>(MessageName eName) where T : class
    {
        Delegate kHandler;
        ms_kListeners.TryGetValue(eName, out kHandler);
        return kHandler as T;
    }

    /// <summary>
    /// Each overload only fixes the handler type at compile time; all of them go through Add.
    /// </summary>
    public static void AddListener(MessageName eName, MessageHandler kHandler) { Add(eName, kHandler); }
    public static void AddListener<T>(MessageName eName, MessageHandler<T> kHandler) { Add(eName, kHandler); }
    public static void AddListener<T, U>(MessageName eName, MessageHandler<T, U> kHandler) { Add(eName, kHandler); }
    public static void AddListener<T, U, V>(MessageName eName, MessageHandler<T, U, V> kHandler) { Add(eName, kHandler); }
    public static void AddListener<T, U, V, W>(MessageName eName, MessageHandler<T, U, V, W> kHandler) { Add(eName, kHandler); }

    public static void RemoveListener(MessageName eName, MessageHandler kHandler) { Remove(eName, kHandler); }
    public static void RemoveListener<T>(MessageName eName, MessageHandler<T> kHandler) { Remove(eName, kHandler); }
    public static void RemoveListener<T, U>(MessageName eName, MessageHandler<T, U> kHandler) { Remove(eName, kHandler); }
    public static void RemoveListener<T, U, V>(MessageName eName, MessageHandler<T, U, V> kHandler) { Remove(eName, kHandler); }
    public static void RemoveListener<T, U, V, W>(MessageName eName, MessageHandler<T, U, V, W> kHandler) { Remove(eName, kHandler); }

    /// <summary>
    /// Reaches only listeners added as a plain MessageHandler with no arguments.
    /// </summary>
    public static void Broadcast(MessageName eName)
    {
        MessageHandler kHandler = Get<MessageHandler>(eName);
        if (kHandler != null) kHandler();
    }

    public static void Broadcast<T>(MessageName eName, T arg1)
    {
        MessageHandler<T> kHandler = Get<MessageHandler<T>>(eName);
        if (kHandler != null) kHandler(arg1);
    }

    /// <summary>
    /// Example: after AddListener&lt;int, string&gt;(name, h), Broadcast(name, 1, "a") calls h,
    /// while Broadcast&lt;int&gt;(name, 1) meets a type mismatch and calls nothing.
    /// </summary>
    public static void Broadcast<T, U>(MessageName eName, T arg1, U arg2)
    {
        MessageHandler<T, U> kHandler = Get<MessageHandler<T, U>>(eName);
        if (kHandler != null) kHandler(arg1, arg2);
    }

    public static void Broadcast<T, U, V>(MessageName eName, T arg1, U arg2, V arg3)
    {
        MessageHandler<T, U, V> kHandler = Get<MessageHandler<T, U, V>>(eName);
        if (kHandler != null) kHandler(arg1, arg2, arg3);
    }

    /// <summary>
    /// A listener that throws stops the rest of the chain, and the exception reaches the
    /// broadcaster.
    /// </summary>
    public static void Broadcast<T, U, V, W>(MessageName eName, T arg1, U arg2, V arg3, W arg4)
    {
        MessageHandler<T, U, V, W> kHandler = Get<MessageHandler<T, U, V, W>>(eName);
        if (kHandler != null) kHandler(arg1, arg2, arg3, arg4);
    }
}
