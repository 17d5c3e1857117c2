/*
 * Declares an int-returning delegate type and numbered indexes for device ports.
 */
using System.Windows.Forms;

namespace Dallatix
{
	delegate int IntAction();

	public enum PortIndex 
	{
		DEBUG   = 0,
		SERVER0 = 1,
		SERVER1 = 2,
		CLIENT0 = 3,
		CLIENT1 = 4,
		V24     = 5,
		USB     = 6,
		NULL    = 7
	};
}
