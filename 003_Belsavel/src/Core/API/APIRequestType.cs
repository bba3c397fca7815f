namespace Belsavel.Core.API
{
	/// <summary>
	/// Which transport carries an API request.
	/// </summary>
	public enum APIRequestType
	{
		HttpWebRequest,
	    UnityWWW
	}
}
