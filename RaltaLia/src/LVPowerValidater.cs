/*
 * An IValidater that ignores the value passed to Validate. It reports only whether the number
 * given at construction is a power of two, using the bit test n & (n-1) == 0 on a positive n.
 */
namespace RaltaLia
{
	/// <summary>	
	/// LVPowerValidater validates if the number given at construction is a power of two.
	/// </summary>
	public class LVPowerValidater : IValidater
	{
		private int mNumberToCheckFor;

		/// <summary>	
		/// Constructor getting the number to check for.
		/// </summary>
		/// <param name="i"> Number to check for.</param>
		public LVPowerValidater(int i)
		{
			mNumberToCheckFor = i;
		}

		/// <summary>	
		/// Validate if the number to check for is a power of two.
		/// </summary>
		/// <param name="val">Not used.</param>
		/// <returns>True if the number is a power of two else false.</returns>
		public bool Validate(object val)
		{
			bool isPowerOfTwo = false;

			// n-1 flips the lowest set bit and the bits below it. For example, 8 & 7 = 0 gives
			// true, and 6 & 5 = 4 gives false. 0 & -1 is also 0, so zero is excluded first.
			if(mNumberToCheckFor > 0 && ((mNumberToCheckFor & (mNumberToCheckFor - 1)) == 0))
				isPowerOfTwo = true;

			return isPowerOfTwo;
		}
	}
}
