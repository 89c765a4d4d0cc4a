namespace Utils {
	/// <summary>
	/// The configuration that every API wrapper of the process shares.
	/// </summary>
	public class Config {
		private static readonly Config _instance = new Config();

		private Config() {
		}

		public static Config GetInstance() {
			return _instance;
		}
	}
}
