/*
 * Accepts a value only inside an inclusive range: with bottom 0 and up 10, both 0 and 10 pass,
 * while 11 throws a validation error whose localized message is formatted with the two bounds.
 * Assigning Bottom or Up later moves the range.
 */
using System;
using System.Reflection;
using RaltaLia.Localization;

namespace RaltaLia
{
	/// <summary>
	/// This validater assert that the setting value is in a domain.
	/// </summary>
	public class LVDomainValidater : IValidater
	{
		private object mBottom;
		private object mUp;
		private IComparable mVal;
		public LVDomainValidater(IComparable bottom, IComparable up)
		{
			mBottom = bottom;
			mUp = up;
		}

		public bool Validate(object val)
		{
			bool result = false;
			// CompareTo needs the value and the bounds to be the same type; comparing an int with
			// a double bound throws ArgumentException.
			this.mVal = (IComparable)val;
			if((mVal.CompareTo(mBottom) > 0 || mVal.CompareTo(mBottom) == 0) &&
				(mVal.CompareTo(mUp) < 0 || mVal.CompareTo(mUp) == 0))
			{
				result = true;
			}
			else
			{
                throw new LVValidaterException(string.Format(LVLanguage.GetText("LKEY_13", Assembly.GetExecutingAssembly()), mBottom.ToString(), mUp.ToString()));
			}

			return result;
		}

		public object Bottom
		{
			get{return this.mBottom;}	
			set{this.mBottom = value;}
		}

		
		public object Up
		{
			get{return this.mUp;}	
			set{this.mUp = value;}
		}
	}
}
