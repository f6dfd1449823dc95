/*
 * Callback signatures for events: one takes no data, one receives a CEvent.
 */
using UnityEngine;

// Delegate functions for event handling
public delegate void EventHandlerFunction();
public delegate void DataEventHandlerFunction(CEvent e);
