// Stand-in for the minimap asset's map icon. There is no map here, so hiding the icon disables it.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
    public void HideItem()
    {
        enabled = false;
    }
}
