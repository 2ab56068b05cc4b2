// Stand-in for 2D Toolkit: not its renderer, only the text, sprite, anchor and UI-time members that the
// game calls. A text mesh keeps what it shows apart from its text until Commit.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text = string.Empty;
	public Color color;
	public Vector3 scale = Vector3.one;

	// What the mesh shows: the text as it was at the last Commit.
	public string shownText { get; private set; }

	public void Commit ()
	{
		shownText = text;
	}
}

public class tk2dSprite : MonoBehaviour
{
	public int spriteId;
}

public class tk2dCameraAnchor : MonoBehaviour
{
	public Vector2 offset;
}

public static class tk2dUITime
{
	public static float deltaTime {
		get { return Engine.deltaTime; }
	}
}
