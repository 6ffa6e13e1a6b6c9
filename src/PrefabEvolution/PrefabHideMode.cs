/*
 * Declares a two-value mode whose default, 0, is Open.
 */
using UnityEngine;

namespace PrefabEvolution
{
	public enum PrefabHideMode
	{
		Open,
		Closed
	}
}
