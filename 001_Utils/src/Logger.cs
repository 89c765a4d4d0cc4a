namespace Utils {
	/// <summary>
	/// The logger that every API wrapper of the process shares.
	/// </summary>
	public class Logger {
		private static readonly Logger _instance = new Logger();

		private Logger() {
		}

		public static Logger GetInstance() {
			return _instance;
		}
	}
}
