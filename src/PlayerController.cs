using UnityEngine;


/// <summary>
/// Sits on the player plane. GameUI sets Active while flying and clears it on game over or pause.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public bool Active;
}
