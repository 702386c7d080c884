// Stand-in for iTween's path component, whose nodes are placed in the level's scene.
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	/// <summary>
	/// The nodes of the level's path of that name. The scenes are not here, so no level has one
	/// and every path is empty: a tween along it stays where it is.
	/// </summary>
	public static Vector3[] GetPath(string requestedName)
	{
		return new Vector3[0];
	}
}
