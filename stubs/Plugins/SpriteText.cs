// Stand-in for the sprite plug-in's SpriteText: keeps the text and its layout values; its extent is estimated
// (line height = characterSize, mean glyph width = characterSize / 2, words wrapped at maxWidth).
using UnityEngine;

public class SpriteText : MonoBehaviour
{
    public enum Anchor_Pos { Upper_Left, Upper_Center, Upper_Right }

    public enum Alignment_Type { Left, Center, Right }

    public string text = "";
    public float characterSize = 1f;
    public float maxWidth;
    public Anchor_Pos anchor = Anchor_Pos.Upper_Left;
    public Alignment_Type alignment = Alignment_Type.Left;
    public Color color = Color.white;

    public string Text
    {
        get { return text; }
        set { text = value ?? ""; }
    }

    public void SetCharacterSize(float size) { characterSize = size; }
    public void SetColor(Color c) { color = c; }

    // Corners in local space; the anchor is the top edge's left end, middle or right end.
    public Vector3 TopLeft { get { return new Vector3(Left(), 0, 0); } }
    public Vector3 BottomRight { get { return new Vector3(Left() + Width(), -Lines() * characterSize, 0); } }

    float Left()
    {
        return anchor == Anchor_Pos.Upper_Left ? 0 : anchor == Anchor_Pos.Upper_Center ? -Width() / 2 : -Width();
    }

    int Lines()
    {
        int lines = 0;
        foreach (string line in text.Split('\n')) lines += Wrapped(line);
        return lines;
    }

    float Width()
    {
        float width = 0;
        foreach (string line in text.Split('\n'))
            width = System.Math.Max(width, Wrapped(line) > 1 ? maxWidth : line.Length * characterSize / 2f);
        return width;
    }

    int Wrapped(string line)
    {
        float lineWidth = line.Length * characterSize / 2f;
        return maxWidth > 0 && lineWidth > maxWidth ? (int)System.Math.Ceiling(lineWidth / maxWidth) : 1;
    }
}
