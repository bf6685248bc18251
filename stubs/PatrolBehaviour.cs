// Stand-in for the AI-walk asset: it holds the walking switch and moves nothing.
using UnityEngine;

public class PatrolBehaviour : MonoBehaviour
{
    public bool walking;
}
