// Stand-in for the Facebook SDK: the signed-in user's id is the setting FB_USER_ID (environment), read at each
// login; unset or empty is a cancelled login.
using System;
using System.Collections.Generic;

namespace Facebook.Unity {
	public class AccessToken {
		public string UserId;
	}

	public class LoginResult {
		public AccessToken AccessToken;
		public bool Cancelled;
	}

	public static class FB {
		public static void LogInWithReadPermissions(IEnumerable<string> permissions, Action<LoginResult> callback) {
			string userId = Environment.GetEnvironmentVariable("FB_USER_ID");
			if (string.IsNullOrEmpty(userId)) {
				callback(new LoginResult { Cancelled = true });
			} else {
				callback(new LoginResult { AccessToken = new AccessToken { UserId = userId } });
			}
		}
	}
}
