/*
 * Base for API clients: gets Config and Logger through GetInstance on construction, exposes them
 * read-only, and sends both Dispose and finalization into one overridable Dispose(bool).
 */
using System;
using System.Web;

namespace Utils {
	public abstract class APITemplate : IDisposable {
		private Config _conf;
		private Logger _log;

		public APITemplate() {
			_conf = Config.GetInstance();
			_log = Logger.GetInstance();
		}

		/// <summary>
		/// The finalizer passes false, so overrides can tell this path apart from an explicit
		/// Dispose call, which passes true.
		/// </summary>
		~APITemplate() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
		}

		public virtual void Dispose(bool disposing) {
		}

		protected abstract void CreateWebProxy();

		public Config Conf {
			get { return _conf; }
		}

		public Logger Log {
			get { return _log; }
		}
	}
}
