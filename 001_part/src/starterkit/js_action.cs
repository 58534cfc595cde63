using System;

/// <summary>
/// A call without arguments, the usual function handed to a Callback.
/// </summary>
public delegate void js_action();
