namespace RaltaLia.Acq
{
	/// <summary>
	/// The function list of a meter type: the function, mode and unit chosen in it, and the
	/// calculation of the meter's reading from an acquisition frame.
	/// </summary>
	public abstract class LVMeterFunction
	{
		private int currentFunctionIndex;
		private int currentModeIndex;
		private int currentUnitIndex;

		public int CurrentFunctionIndex
		{
			get { return currentFunctionIndex; }
			set { currentFunctionIndex = value; }
		}

		public int CurrentModeIndex
		{
			get { return currentModeIndex; }
			set { currentModeIndex = value; }
		}

		public int CurrentUnitIndex
		{
			get { return currentUnitIndex; }
			set { currentUnitIndex = value; }
		}

		public abstract double CalculateCurrentFunction(int meterIndex, LVAcqData data);

		public virtual LVMeterFunction Clone()
		{
			return (LVMeterFunction)MemberwiseClone();
		}

		public virtual LVMeterFunction Clone(int units)
		{
			LVMeterFunction clone = Clone();
			clone.CurrentUnitIndex = units;
			return clone;
		}
	}
}
