// Stands in for the Facebook SDK (Facebook.Unity.FB) and the Facebook service behind it: the app's users and their
// friends from Facebook/facebook.json (copied beside the program), and the app requests sent between them, kept in memory.
// Sign-in (through the Soomla stand-in) takes the test user chosen with SetTestUser, else the first user in the file;
// the signed-in user's token is kept in PlayerPrefs until a sign-out, as the SDK saves it on the device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Facebook.Unity
{
	public enum HttpMethod { GET, POST, DELETE }

	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
		string RawResult { get; }
	}

	public interface IGraphResult : IResult
	{
	}

	public interface IAppRequestResult : IResult
	{
		string RequestID { get; }
		IEnumerable<string> To { get; }
	}

	class Result : IGraphResult, IAppRequestResult
	{
		public string Error { get; set; }
		public bool Cancelled { get; set; }
		public string RawResult { get; set; }
		public string RequestID { get; set; }
		public IEnumerable<string> To { get; set; }
	}

	public static class FB
	{
		internal class User
		{
			public string Id, Name, FirstName, LastName;
			public bool Installed;
			public List<string> Friends = new List<string>();
		}

		class Request
		{
			public string Id, From, To, Message, Data, CreatedTime;
		}

		static List<User> _users;
		static readonly List<Request> _requests = new List<Request>();
		static string _testUser;
		static int _nextRequest = 1;

		internal static User CurrentUser { get; private set; }

		/// <summary>
		/// The test user (an id in facebook.json) who signs in next; null for the first user in the file.
		/// </summary>
		public static void SetTestUser(string id)
		{
			_testUser = id;
		}

		internal static User SignIn()
		{
			Load();
			CurrentUser = _users.FirstOrDefault(u => u.Id == _testUser) ?? _users.FirstOrDefault();
			AccessToken.CurrentAccessToken = CurrentUser == null ? null : new AccessToken(Guid.NewGuid().ToString("N"), CurrentUser.Id);
			Console.WriteLine(CurrentUser == null ? "[Facebook] nobody to sign in" : "[Facebook] signed in " + CurrentUser.Id + " (" + CurrentUser.Name + ")");
			UnityEngine.PlayerPrefs.SetString(SavedTokenKey, CurrentUser == null ? "" : CurrentUser.Id);
			return CurrentUser;
		}

		const string SavedTokenKey = "Facebook.SavedAccessTokenUser";

		/// <summary>
		/// The SDK's start on the device: the user whose access token it saved at a sign-in (until a sign-out) is
		/// signed in again; null when none was saved.
		/// </summary>
		internal static User SavedSignIn()
		{
			Load();
			CurrentUser = _users.FirstOrDefault(u => u.Id == UnityEngine.PlayerPrefs.GetString(SavedTokenKey));
			AccessToken.CurrentAccessToken = CurrentUser == null ? null : new AccessToken(Guid.NewGuid().ToString("N"), CurrentUser.Id);
			return CurrentUser;
		}

		internal static void SignOut()
		{
			CurrentUser = null;
			AccessToken.CurrentAccessToken = null;
			UnityEngine.PlayerPrefs.DeleteKey(SavedTokenKey);
		}

		/// <summary>
		/// The request dialog: sends the request from the signed-in user to each of to (with none given, the
		/// person picks every friend in the dialog's list).
		/// </summary>
		public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null,
			int? maxRecipients = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
		{
			var result = new Result();
			var user = CurrentUser;
			var recipients = user == null ? new List<string>() : (to ?? user.Friends).ToList();
			if (user == null)
			{
				result.Error = "not signed in";
			}
			else if (recipients.Count == 0)
			{
				result.Cancelled = true;
			}
			else
			{
				result.RequestID = (_nextRequest++).ToString();
				foreach (var id in recipients)
				{
					_requests.Add(new Request { Id = result.RequestID + "_" + id, From = user.Id, To = id, Message = message, Data = data, CreatedTime = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss+0000") });
				}
				result.To = recipients;
				Console.WriteLine(string.Format("[Facebook] app request {0} from {1} to {2}: {3}", result.RequestID, user.Id, string.Join(",", recipients.ToArray()), data ?? message));
				result.RawResult = "{\"request\":" + Quote(result.RequestID) + ",\"to\":[" + string.Join(",", recipients.Select(Quote).ToArray()) + "]}";
			}
			if (callback != null)
			{
				callback(result);
			}
		}

		/// <summary>
		/// The Graph API: GET /me/friends (friends who use the app) and GET /me/apprequests (requests sent to the user).
		/// </summary>
		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
		{
			var result = new Result();
			var user = CurrentUser;
			if (user == null)
			{
				result.Error = "not signed in";
			}
			else if (method == HttpMethod.GET && query.TrimStart('/') == "me/friends")
			{
				var friends = _users.Where(u => u.Installed && user.Friends.Contains(u.Id));
				result.RawResult = "{\"data\":[" + string.Join(",", friends.Select(u => "{\"id\":" + Quote(u.Id) + ",\"name\":" + Quote(u.Name) + "}").ToArray()) + "]}";
			}
			else if (method == HttpMethod.GET && query.TrimStart('/') == "me/apprequests")
			{
				var requests = _requests.Where(r => r.To == user.Id).Select(r => "{\"id\":" + Quote(r.Id) + ",\"from\":{\"id\":" + Quote(r.From) + ",\"name\":" + Quote(NameOf(r.From))
					+ "},\"message\":" + Quote(r.Message) + ",\"data\":" + Quote(r.Data) + ",\"created_time\":" + Quote(r.CreatedTime) + "}");
				result.RawResult = "{\"data\":[" + string.Join(",", requests.ToArray()) + "]}";
			}
			else
			{
				result.Error = "unsupported request " + method + " " + query;
			}
			if (callback != null)
			{
				callback(result);
			}
		}

		static string NameOf(string id)
		{
			var user = _users.FirstOrDefault(u => u.Id == id);
			return user == null ? id : user.Name;
		}

		static void Load()
		{
			if (_users != null)
			{
				return;
			}
			_users = new List<User>();
			var file = Path.Combine(AppContext.BaseDirectory, "Facebook", "facebook.json");
			var root = new JSONObject(File.Exists(file) ? File.ReadAllText(file) : "{}");
			var users = root.GetField("users");
			foreach (var u in users != null ? users.list : new List<JSONObject>())
			{
				var installed = u.GetField("installed");
				var friends = u.GetField("friends");
				_users.Add(new User
				{
					Id = Text(u, "id"), Name = Text(u, "name"), FirstName = Text(u, "first_name"), LastName = Text(u, "last_name"),
					Installed = installed == null || installed.b,
					Friends = friends != null ? friends.list.Select(f => f.str).ToList() : new List<string>(),
				});
			}
		}

		static string Text(JSONObject o, string field)
		{
			var value = o.GetField(field);
			return value == null ? null : value.str;
		}

		internal static string Quote(string s)
		{
			if (s == null)
			{
				return "null";
			}
			var sb = new StringBuilder("\"");
			foreach (char c in s)
			{
				if (c == '"' || c == '\\') sb.Append('\\').Append(c);
				else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
				else sb.Append(c);
			}
			return sb.Append('"').ToString();
		}
	}
}
