// Stand-in for 2D Toolkit's tk2dTextMesh: keeps its text.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
    public string text = "";
}
