using UnityEngine;

/// <summary>
/// Marks the text line template of the minigame help (ManagerMinigame.PTextStrMgTableObj); copies
/// made for other texts drop it.
/// </summary>
public class mg_text_str_class : MonoBehaviour
{
}
