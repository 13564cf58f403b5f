/*
 * Lists the decimal marker styles as fixed integer codes that the server must recognise exactly.
 */
using System;
using System.Runtime.InteropServices;

namespace Inventor
{
	[Guid("EA9BC80E-03B9-4286-9628-B735EDDCAA14")]
	public enum DecimalMarkerTypeEnum
	{
		kDefaultDecimalMarker = 0xA203,
		kPeriodDecimalMarker = 0xA201,
		kCommaDecimalMarker = 0xA202
	}
}
