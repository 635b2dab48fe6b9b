using System.Collections.Generic;
using Facebook.Unity;

namespace Leaf.API {
	public class FacebookAPI {

		public static AccessToken FB_AccessToken;

		/// <summary>
		/// Covers the screen with the API loading page; the callback manager closes it when the login ends.
		/// </summary>
		public static void Login() {
			UIService.OpenAPILoading();
			FB.LogInWithReadPermissions(new List<string>() { "public_profile" }, (result) => {
				if (result.AccessToken != null) {
					FB_AccessToken = result.AccessToken;
					LoginAndSignUpCallBackManager.FacebookLoginSuccess();
				} else {
					LoginAndSignUpCallBackManager.FacebookLoginFailure(result.Cancelled);
				}
			});
		}
	}
}
