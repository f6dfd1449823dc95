// Stand-in for Ex2D's exSprite: a picture, nothing more; on `screen` it is `sprite OBJ at (X, Y)`.
using UnityEngine;

[StandIn]
public class exSprite : MonoBehaviour, IScreenItem
{
	public string ScreenLine() { return "sprite " + name + " at (" + Mathf.RoundToInt(transform.position.x) + ", " + Mathf.RoundToInt(transform.position.y) + ")"; }
}
