using System;

/// <summary>
/// An event listener. Handlers are written `void onX(MouseEvent e)`; a handler taking a FlashEvent
/// fits too.
/// </summary>
public delegate void js_event(MouseEvent e);
