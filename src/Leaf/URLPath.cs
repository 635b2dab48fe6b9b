namespace Leaf {
	public class URLPath {

		/// <summary>
		/// The game server's address: this machine, where the server stand-in listens.
		/// </summary>
		public static string API_ROOT_PATH = "http://localhost:5080";
	}
}
