/*
 * Turns integer metadata tokens into runtime type and field handles, resolving each one against
 * the single module handle held in OwnerModule.
 */
using System;
using System.Runtime.CompilerServices;

namespace MetadataHandles
{
	internal class MetadataResolver
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandle(int token)
		{
			return MetadataResolver.OwnerModule.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle GetFieldHandle(int token)
		{
			return MetadataResolver.OwnerModule.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MetadataResolver()
		{
		}

		/// <summary>
		/// Set at type initialization to the first module of this class's assembly, which is the
		/// module that every token passed in is resolved against.
		/// </summary>
		internal static ModuleHandle OwnerModule = typeof(MetadataResolver).Assembly.GetModules()[0].ModuleHandle;
	}
}
