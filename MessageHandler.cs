/// <summary>
/// A listener of a MessageHelper message, with the message's arguments.
/// </summary>
public delegate void MessageHandler();
public delegate void MessageHandler<T>(T arg1);
public delegate void MessageHandler<T, U>(T arg1, U arg2);
public delegate void MessageHandler<T, U, V>(T arg1, U arg2, V arg3);
public delegate void MessageHandler<T, U, V, W>(T arg1, U arg2, V arg3, W arg4);
