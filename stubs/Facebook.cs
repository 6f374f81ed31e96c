// Stand-in for the Facebook SDK (a sign-in service): no network. Each dialog answers as closed by
// the user (Cancelled) unless a test sets the answer in FB.NextResult.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T>(T result);

	public interface IResult
	{
		bool Cancelled { get; }
		string Error { get; }
	}
	public interface IShareResult : IResult { string PostId { get; } }
	public interface IAppRequestResult : IResult { string RequestID { get; } }

	public class Result : IShareResult, IAppRequestResult
	{
		public bool Cancelled { get; set; } = true;
		public string Error { get; set; }
		public string PostId { get; set; }
		public string RequestID { get; set; }
	}

	public static class FB
	{
		/// <summary>The answer of the next dialog; a cancelled one when nobody set it.</summary>
		public static Result NextResult;

		static Result Answer(string what)
		{
			UnityEngine.Player.Write("Facebook: " + what);
			var r = NextResult ?? new Result();
			NextResult = null;
			return r;
		}

		public static void FeedShare(string toId, Uri link, string linkName, string linkCaption, string linkDescription, Uri picture, string mediaSource, FacebookDelegate<IShareResult> callback)
			=> callback?.Invoke(Answer("FeedShare " + link));

		public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback)
			=> callback?.Invoke(Answer("ShareLink " + contentURL));

		public static void AppRequest(string message, IEnumerable<string> to, IEnumerable<object> filters, IEnumerable<string> excludeIds, int? maxRecipients, string data, string title, FacebookDelegate<IAppRequestResult> callback)
			=> callback?.Invoke(Answer("AppRequest " + message));
	}
}
