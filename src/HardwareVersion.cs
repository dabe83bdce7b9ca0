/*
 * Hardware versions numbered 0 to 2; the names ELEVEN and TWELVE do not match their numeric
 * values.
 */
namespace DVR_Portal_2_0
{
	public enum HardwareVersion { 
		ZERO = 0,
		ELEVEN = 1,
		TWELVE = 2
	}
}
