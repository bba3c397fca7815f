/*
 * Receives a loaded element GameObject.
 */
using UnityEngine;

namespace Belsavel.UI
{
	public delegate void OnLoadCallback( GameObject element );
}
