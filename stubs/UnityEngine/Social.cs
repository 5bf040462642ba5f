// Stand-in for UnityEngine.Social and its SocialPlatforms interfaces: forwards to the platform
// that a plug-in installs as Social.Active.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
	}

	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}
}
