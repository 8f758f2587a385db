using System;
using System.Runtime.InteropServices;
using System.Text;

namespace NationalInstruments.NIScopeCapabilities.Internal
{
	/// <summary>
	/// Thin wrapper around niScope_GetCapabilities and niScope_GetCapabilitiesForModelName
	/// </summary>
	static class NIScopeCapabilitiesWrapper
	{
		/// <summary>
		/// These are the same values as in the DCPower, DMM and FGen wrappers. Only these two
		/// results become exceptions; every other return value lets the method return normally.
		/// </summary>
		private const int CapabilitiesProviderMemoryFullError = -52000;
		private const int CapabilitiesProviderInvalidParameterError = -52005;

		/// <summary>
		/// Gets the capabilities of the device with the specified product ID.
		/// </summary>
		/// <param name="productID">The product ID of the device to get capabilities of.</param>
		/// <param name="size">The size of the buffer to store the capabilities.</param>
		/// <param name="actualSize">The actual required size of the buffer.</param>
		/// <param name="capabilitiesInfo">The buffer to store the capabilities.</param>
		public static void GetCapabilities(uint productID, uint size, ref uint actualSize, ref StringBuilder capabilitiesInfo)
		{
			// [Out] copies the native text back into capabilitiesInfo. The native buffer is sized
			// from the builder's capacity, so size should not exceed that capacity.
			var result = NativeMethods.NIScopeCapabilities_GetCapabilities(productID, size, ref actualSize, capabilitiesInfo);
			if (result == CapabilitiesProviderInvalidParameterError)
			{
				throw new ArgumentException(string.Format("{0} is not a valid product ID", productID), "productID");
			}
			else if (result == CapabilitiesProviderMemoryFullError)
			{
				throw new OutOfMemoryException("Not enough memory to generate capabilities");
			}
		}

		/// <summary>
		/// Gets the capabilities of the device with the specified model name.
		/// </summary>
		/// <param name="modelName">The model name of the device to get capabilities of.</param>
		/// <param name="size">The size of the buffer to store the capabilities.</param>
		/// <param name="actualSize">The actual required size of the buffer.</param>
		/// <param name="capabilitiesInfo">The buffer to store the capabilities.</param>
		public static void GetCapabilitiesForModelName(string modelName, uint size, ref uint actualSize, ref StringBuilder capabilitiesInfo)
		{
			// A null modelName reaches native code as a null pointer; whatever the DLL returns for
			// it decides whether an ArgumentException follows.
			var result = NativeMethods.NIScopeCapabilities_GetCapabilitiesForModelName(modelName, size, ref actualSize, capabilitiesInfo);
			if (result == CapabilitiesProviderInvalidParameterError)
			{
				throw new ArgumentException(string.Format("{0} is not a valid model name", modelName), "modelName");
			}
			else if (result == CapabilitiesProviderMemoryFullError)
			{
				throw new OutOfMemoryException("Not enough memory to generate capabilities");
			}
		}

		private static class NativeMethods
		{
			private const string NIScopeCapabilitiesDll = "niscopecapabilities.dll";

			/// <summary>
			/// StdCall and ANSI marshalling must agree with the export. The DLL is located by name
			/// through the normal search order on the first call.
			/// </summary>
			[DllImport(NIScopeCapabilitiesDll, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "niScopeCapabilities_GetCapabilities")]
			public static extern int NIScopeCapabilities_GetCapabilities(uint productID, uint size, ref uint actualSize, [Out]StringBuilder capabilitiesInfo);

			[DllImport(NIScopeCapabilitiesDll, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "niScopeCapabilities_GetCapabilitiesForModelName")]
			public static extern int NIScopeCapabilities_GetCapabilitiesForModelName(string modelName, uint size, ref uint actualSize, [Out]StringBuilder capabilitiesInfo);
		}
	}
}
