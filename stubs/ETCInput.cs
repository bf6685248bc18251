// Stand-in for the touch-controls asset: a control is the scene object of its name.
using UnityEngine;

public static class ETCInput
{
    public static void SetControlActivated(string controlName, bool activated)
    {
        GameObject control = Engine.objects.Find(o => o.name == controlName);
        control.SetActive(activated);
    }
}
