/*
 * Two check-mark tables of opposite sense: CD033 shows ✓ for 0x01, while CD045 shows ✓ for 0x00.
 */
using System.Collections.Generic;

namespace LanreVel {
	class GALVORIOUtfData {
		static internal Dictionary<byte, string> CD033 = new Dictionary<byte, string> { { 0x00, "-" }, { 0x01, "✓" } };
		static internal Dictionary<byte, string> CD045 = new Dictionary<byte, string> { { 0x00, "✓" }, { 0x01, "-" } };
	}
}
