// Stand-in for the UI bar kit's bar (not the kit's code): each receiver sets the bar's current value, out of 100.
using UnityEngine;

public class EnergyBar : MonoBehaviour
{
	public int value;

	void power (int v)
	{
		value = v;
	}

	void stability (int v)
	{
		value = v;
	}

	void zoom (int v)
	{
		value = v;
	}

	void bullets (int v)
	{
		value = v;
	}
}
