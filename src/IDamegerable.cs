/*
 * Contract for objects with a settable Health that take a hit through Damage.
 */
using UnityEngine;

public interface IDamegerable 
{
	int Health{ get; set;}
	void Damage();
}
