using System;
using System.Runtime.InteropServices;

namespace TpmOrdinals.Tddl
{
	/// <summary>
	/// Rstrict and hide implementaton of LoadLibrary, GetProcAddress, and FreeLibrary
	/// </summary>
	internal static class NativeMethods
	{
		/// <summary>
		/// Load a the tddl dll
		/// </summary>
		/// <param name="dllToLoad"></param>
		/// <returns></returns>
		[DllImport("kernel32.dll")]
		public static extern IntPtr LoadLibrary(string dllToLoad);

		/// <summary>
		/// Rerieve an entry point from a dll
		/// </summary>
		/// <param name="hModule"></param>
		/// <param name="procedureName"></param>
		/// <returns></returns>
		[DllImport("kernel32.dll")]
		public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);
				
		/// <summary>
		/// Release a dll
		/// </summary>
		/// <param name="hModule"></param>
		/// <returns></returns>
		[DllImport("kernel32.dll")]
		public static extern bool FreeLibrary(IntPtr hModule);

		/// <summary>
		/// get the last error
		/// </summary>
		/// <returns></returns>
		[DllImport("kernel32.dll")]
		public static extern uint GetLastError();
		
	}
}
