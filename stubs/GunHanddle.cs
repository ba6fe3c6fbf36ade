// Stand-in for the shooter kit's gun handler (not the kit's code), on the object tagged "Player".
using UnityEngine;

public class GunHanddle : MonoBehaviour
{
	// The round is over: the gun turns itself off and takes no more input.
	void roundclear ()
	{
		enabled = false;
	}
}
