namespace Belsavel.Core.GameContext
{
/// <summary>
/// Explicit zero keeps stored values stable; add new members only at the end.
/// </summary>
[System.Serializable]
public enum CacheDataType
{
	//Caching is configured to server side, type will be CacheTypeSDV
	SDV = 0,
	//Caching is configured to client side, type will be CacheTypeSystem
	System,
	//Caching is configured to user side, type will be CacheTypeUser
	User,
	// No caching is configured to client side, type will be CacheTypeNone
	None
}
}
