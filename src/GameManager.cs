using UnityEngine;


/// <summary>
/// The mission's game manager in the scene. GameUI finds it at Start and calls none of its members.
/// </summary>
public class GameManager : MonoBehaviour
{
}
