/*
 * What a DataEventHandlerFunction receives: the event's name or ID, the data sent with it and the
 * dispatcher that fired it.
 */
public class CEvent
{
	public string name;
	public int id;
	public object data;
	public IDispatcher target;
}
