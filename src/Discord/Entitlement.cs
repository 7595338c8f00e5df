/*
 * Interop entitlement record: an id, a type and a SKU id, laid out sequentially.
 */
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace Discord
{
	[StructLayout(LayoutKind.Sequential)]
	public struct Entitlement
	{
		public long Id;
		public EntitlementType Type;
		public long SkuId;
	}
}
