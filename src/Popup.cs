/*
 * Draws a label that opens a one-column selection grid over it when pressed. The next mouse up
 * while the list is open calls the callback, returns true and closes the list. Callers must keep
 * showList and listEntry between GUI passes and pass them back by reference each time, since this
 * code holds no state of its own.
 */
using UnityEngine;

public class Popup
{
    private static int popupListHash = "PopupList".GetHashCode();

    public static bool List(Rect position, ref bool showList, ref int listEntry, GUIContent buttonContent, object[] list, GUIStyle listStyle,
        ListCallBack callBack)
    {
        return List(position, ref showList, ref listEntry, buttonContent, list, "button", "box", listStyle, callBack);
    }

    public static bool List(Rect position, ref bool showList, ref int listEntry, GUIContent buttonContent, object[] list, GUIStyle buttonStyle,
        GUIStyle boxStyle, GUIStyle listStyle, ListCallBack callBack)
    {
        // Hashing a fixed name gives a control id, so the current event type can be read for this
        // control alone.
        int controlID = GUIUtility.GetControlID(popupListHash, FocusType.Passive);
        bool clicked = false;

        switch (Event.current.GetTypeForControl(controlID))
        {
            case EventType.MouseDown:
                if (position.Contains(Event.current.mousePosition))
                {
                    GUIUtility.hotControl = controlID;
                    showList = true;
                }
                break;
            case EventType.MouseUp:
                if (showList)
                {
                    clicked = true;
                    callBack();
                }
                break;
        }

        GUI.Label(position, buttonContent, buttonStyle);

        if (showList)
        {
            string[] options = new string[list.Length];

            for (int i = 0; i < list.Length; i++)
            {
                options[i] = list[i].ToString();
            }

            // The grid allows 20 pixels per entry and starts at the label's top-left corner. Five
            // entries take 100 pixels and cover the label.
            Rect listRect = new Rect(position.x, position.y, position.width, list.Length * 20);

            GUI.Box(listRect, string.Empty, boxStyle);

            listEntry = GUI.SelectionGrid(listRect, listEntry, options, 1, listStyle);
        }

        if (clicked)
        {
            showList = false;
        }

        return clicked;
    }       

    public delegate void ListCallBack();
}
