// Stand-in for the first-person kit's controller (not the kit's code), on the object tagged "Player".
using UnityEngine;

public class FPSController : MonoBehaviour
{
	// The round is over: the controller turns itself off and takes no more input.
	void roundclear ()
	{
		enabled = false;
	}
}
