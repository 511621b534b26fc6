namespace RaltaLia.GarmeTec
{
	public static class Utils
	{
		/// <summary>
		/// Points of one input in an 8-cycle metering frame (the extended window holds twice as many).
		/// </summary>
		public const int MAX_POINTS = RaltaLia.GarmeTec.PrivoTia.BraviBexGlobal.NB_PTS_8_CYCLES;

		/// <summary>
		/// Sums two inputs point by point.
		/// </summary>
		public static float[] SumPts(float[] a, float[] b)
		{
			float[] sum = new float[a.Length];
			for (int i = 0; i < a.Length; i++)
			{
				sum[i] = a[i] + b[i];
			}
			return sum;
		}
	}
}
