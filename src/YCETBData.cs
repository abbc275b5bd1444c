/*
 * Enumerates table IDs from 1 upward, so the default 0 is undefined, and stores an inclusive
 * Min–Max range.
 */
namespace LanreVel {
	class YCETBData {
		internal enum TBdataID {
			TB004 = 1,
			TB005,
			TB006,
			TB007,
			TB009,
			TB101,
			TB102,
			TB103,
			TB201,
			TB202,
			TB203,
			TB204,
			TB301,
			TB302
		}


		internal uint Min {get; set;}
		internal uint Max { get; set;}

		internal YCETBData(uint Min, uint Max) {
			this.Min = Min;
			this.Max = Max;
		}
	}
}
