// Stand-in for the 2D Toolkit plug-in (tk2d): no art, a sprite is only its name.
using UnityEngine;

public class tk2dSprite : Component
{
    internal string sprite;
    public Color color = new Color(1, 1, 1);

    public void SetSprite(string name) { sprite = name; }
}

public class tk2dTextMesh : Component
{
    public string text = string.Empty;
    public Color color = new Color(1, 1, 1);
}

public class tk2dClippedSprite : Component
{
    public Rect ClipRect = new Rect(0, 0, 1, 1);
}

public class tk2dCamera : Component
{
    public float ZoomFactor = 1f;
}
