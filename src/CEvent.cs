/*
 * What a DataEventHandlerFunction receives.
 */
public class CEvent
{
}
