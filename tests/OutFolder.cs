using System;
using System.IO;

namespace RobotLoad.Tests
{
	/// <summary>The program's output folder (out/ at the repository root), where the build puts the exe, DLLs and ROBOTS/.</summary>
	static class OutFolder
	{
		public static readonly string Path = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "out"));
	}
}
