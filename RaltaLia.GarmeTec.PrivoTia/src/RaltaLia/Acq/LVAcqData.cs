using System;

namespace RaltaLia.Acq
{
	public enum LVAcqDataType
	{
		Metering,
		DATA_TYPE_SERIES_COMPENSATION
	}

	/// <summary>
	/// One acquisition frame: its kind and its raw bytes.
	/// </summary>
	[Serializable]
	public class LVAcqData : ICloneable
	{
		protected LVAcqDataType mDataType;
		protected byte[] mData;

		public LVAcqData(LVAcqDataType type, int byteCount)
		{
			mDataType = type;
			mData = new byte[byteCount];
		}

		public virtual object Clone()
		{
			return MemberwiseClone();
		}
	}
}
