using UnityEngine;

/// <summary>
/// A level's map icon stays on until its first checkpoint is reached.
/// </summary>
public class on_off_icon_frm_map : MonoBehaviour
{
    public static bool lvl4_bool = true, lvl5_bool = true, lvl6_bool = true, lvl7_bool = true, lvl8_bool = true, lvl9_bool = true, lvl12_bool = true;
}
