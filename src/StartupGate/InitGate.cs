/*
 * Calling the empty Warmup forces this type's static constructor to run first; the initialized
 * flag starts false.
 */
using System.Runtime.CompilerServices;

namespace StartupGate
{
	internal class InitGate
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Warmup()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public InitGate()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static InitGate()
		{
		}

		private static bool initialized = false;
	}
}
