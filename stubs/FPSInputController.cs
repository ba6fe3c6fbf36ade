// Stand-in for the first-person kit's input script (not the kit's code): only enabled is used.
using UnityEngine;

public class FPSInputController : MonoBehaviour
{
}
