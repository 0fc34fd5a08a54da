/*
 * Contract for objects that can be told to explode.
 */
using UnityEngine;

public interface IExplode 
{
	void Explode ();
}
