// Stand-in for the 2D Toolkit (tk2d) plug-in: sprites, buttons, sprite animators and sprite
// collections. No art is drawn; a sprite keeps its colour and the name of what it shows.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
}

public class tk2dSprite : Component
{
	/// <summary>One name-to-id table for every sprite; ids go in order of first lookup.</summary>
	private static readonly List<string> names = new List<string>();

	public Color color = new Color(1f, 1f, 1f, 1f);
	private int spriteId = -1;

	/// <summary>The name of the sprite shown, or null while it shows the scene's own art.</summary>
	public string CurrentSpriteName
	{
		get { return spriteId < 0 ? null : names[spriteId]; }
	}

	public int GetSpriteIdByName(string name)
	{
		if (!names.Contains(name))
		{
			names.Add(name);
		}
		return names.IndexOf(name);
	}

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}

public class tk2dButton : Behaviour
{
	public GameObject targetObject;
	public string messageName;

	/// <summary>Sends its message to its target, only while enabled and active.</summary>
	public void Click()
	{
		if (enabled && gameObject.activeSelf)
		{
			targetObject.SendMessage(messageName);
		}
	}
}

public class tk2dSpriteAnimator : Component
{
	public bool Playing { get; private set; }

	public void Play()
	{
		Playing = true;
	}
}
