/*
 * Measures a sampled waveform. CalculParameter finds the extremes, a midpoint and two thresholds a
 * quarter of the range either side of it, then counts periods between midpoint crossings and
 * stores the first and last crossing as indices and as interpolated positions. CalculDC,
 * CalculRMS, CalculCrete, CalculFrequency and GetLengthPeriod read those fields, so their results
 * match Points only after CalculParameter has run. The array constructor runs it, but the Points
 * setter does not. CalculFFT, with four1, and CompenseDephasage work on arrays passed in by the
 * caller rather than on Points.
 */
using System;

namespace RaltaLia.GarmeTec.PrivoTia
{
	public class LVInstrumentsCalcul
	{
		#region "Fields"
		private bool sens;
		private double max;
		private double min;
		private int startIndex;
		private int lastIndex;
		/// <summary>
		/// This is the midpoint of the range, not a statistical median. For example, min 0 and max
		/// 4 give a median of 2, with seuilInf at 1 and seuilSup at 3.
		/// </summary>
		private double median;
		private double seuilInf;
		private double seuilSup;
		private int nbPeriods;
		private double xMin;
		private double xMax;
		private float [] points;
		#endregion "Fields"

		#region "Constructor"
		public LVInstrumentsCalcul()
		{
			points = new float[0];
		}

		public LVInstrumentsCalcul(float []aPoints)
		{
			points = aPoints;
			this.CalculParameter();	
		}
		#endregion "Constructor"

		#region "Properties"

		public float [] Points
		{
			get
			{
				return this.points;
			}

			set
			{
				this.points = value;
			}
		}

		public int StartIndex
		{
			get
			{
				return this.startIndex;
			}

			set
			{
				this.startIndex = value;
			}
		}

		public int LastIndex
		{
			get
			{
				return this.lastIndex;
			}

			set
			{
				this.lastIndex = value;
			}
		}

		public int NbPeriods
		{
			get
			{
				return this.nbPeriods;
			}

			set
			{
				this.nbPeriods = value;
			}
		}
		#endregion "Properties"

		#region "Methods"

		/// <summary>
		/// nbPeriods counts the periods between the first and last crossing, not the crossings
		/// themselves. Crossings at 10.5, 110.5 and 210.5 give nbPeriods 2, so the result is (210.5
		/// − 10.5) / 2 = 100 samples.
		/// </summary>
		public double GetLengthPeriod()
		{
			if (nbPeriods == 0)
				return 0;
			return ((xMax - xMin) / nbPeriods);
		}

		public double CalculDC()
		{
			double dc = 0;
			int x;

			// Takes the mean from startIndex up to but not including lastIndex, a window that
			// spans whole periods. When the two indices are equal it uses the whole array instead,
			// and an empty array then gives NaN from 0 / 0.
			if (startIndex != lastIndex)
			{
				for(x = startIndex;x < lastIndex;x++)
					dc += points[x];
				dc /= (lastIndex - startIndex);
			}
			else
			{
				for (x = 0; x < points.GetLength(0); x++)
					dc += points[x];
				dc /= points.GetLength(0);
			}
			return dc;
		}

		public double CalculRMS()
		{
			double rms = 0;
			int x;

			if (startIndex != lastIndex)
			{
				for (x = startIndex; x < lastIndex; x++)
					rms += points[x] * points[x];
				rms = Math.Sqrt(rms / (lastIndex - startIndex));
			}
			else
			{
				for (x = 0; x < points.GetLength(0); x++)
					rms += points[x] * points[x];
				rms = Math.Sqrt(rms / points.GetLength(0));
			}
			return rms;
		}

		public double CalculRMSTotal()
		{
			double rms = 0;

			for (int x = 0; x < points.GetLength(0); x++)
				rms += points[x] * points[x];
			rms = Math.Sqrt(rms / points.GetLength(0));
			return rms;
		}

		public double CalculCrete()
		{
			double max = 0;
			double min = 0;
			double startMax;
			double startMin;
			int x, i, nbElem,y;

			// Averages the maximum and the minimum of each period chunk, then halves their
			// difference. For example, startIndex 10, lastIndex 209 and nbPeriods 2 give nbElem
			// 100 and the chunks 10–109 and 110–209. Integer division drops any leftover samples
			// at the end.
			if (startIndex != lastIndex && nbPeriods > 0)
			{
				nbElem = (lastIndex - startIndex + 1) / nbPeriods;
				startMax = points[startIndex];
				startMin = points[startIndex];
				for (x = 0; x < nbPeriods; x++)
				{
					i = startIndex + x * nbElem;
					startMax = points[i];
					startMin = points[i];
					for (y = i; y < i + nbElem; y++)
					{
						if (points[y] > startMax)
							startMax = points[y];
						if (points[y] < startMin)
							startMin = points[y];
					}
					max += startMax;
					min += startMin;
				}
				max /= nbPeriods;
				min /= nbPeriods;
			}
			else
			{
				startMax = points[0];
				startMin = points[0];
				for (x = 0; x < points.GetLength(0); x++)
				{
					if (points[x] > startMax)
						startMax = points[x];
					if (points[x] < startMin)
						startMin = points[x];
				}
				max = startMax;
				min = startMin;
			}
			return ((max - min) / 2);
		}

		public double CalculFrequency(double acqPeriod)
		{
			double frequency;
			
			if (nbPeriods < 0)
				nbPeriods = 0;
			
            // acqPeriod acts as the time per sample. For example, 2 periods over a span of 200
            // samples at 0.0001 give 2 / (0.0001 × 200) = 100.
            if ((xMax - xMin) != 0)
                frequency = nbPeriods / (acqPeriod * (xMax - xMin));
            else
                frequency = 0;
			return frequency;
		}

		public void CompenseDephasage(int nbrChannel, int nbrPoints,
			int nbrPtsMax, float [] aPoints)
		{
			int i;
			float lastPts;
			float diffWithLastPts;

			// Channel x starts at x * nbrPtsMax, and the first nbrPoints values of each channel
			// are processed. Channel 0 is left unchanged; every later sample of channel x moves
			// toward its original predecessor by the fraction x / nbrChannel. With 8 channels,
			// channel 2 turns the samples 0, 4 into 0, 3.
			for(int x = 1; x < nbrChannel; x++)
			{
				float coefAdd = (float)x / (float)nbrChannel; 
				lastPts = aPoints[x * nbrPtsMax];
				for(i = 0;i < nbrPoints - 1;i++)
				{
					diffWithLastPts = aPoints[x * nbrPtsMax + i + 1] - lastPts;
					lastPts = aPoints[x * nbrPtsMax + i + 1];
					aPoints[x * nbrPtsMax + i + 1] -= diffWithLastPts * coefAdd;
				}
			}
		}

		public double CalculPhase(double length)
		{
			int y;
			int i;
			double minLength = 0;
			double temp;
			double tempSinus;
			double sum;
			double MaxMin = -1;

			// Tries each whole-sample shift i below length for which a window of length samples
			// fits in the array. For each shift it sums the squared differences between the first
			// length samples and a unit sine of period length shifted by i. It returns the shift
			// with the smallest sum as a fraction of a period, or 0 if no window fits.
			for (i = 0; i < length; i++)
			{
				if (i + length <= points.GetLength(0))
				{
					sum = 0;
					for (y = 0; y < length; y++)
					{
						tempSinus = Math.Sin(2 * Math.PI * (y + i)/ length);
						temp = points[y];
						sum += (tempSinus - temp) * (tempSinus - temp);
					}

					if ((sum < MaxMin) || (MaxMin == -1))
					{
						MaxMin = sum;
						minLength = (i % length)/ length;
					}
				}
			}
			return minLength;
		}


		/// <summary>
		/// Transforms real input held in a 1-based array: data[1..n] holds the samples, n is a
		/// power of two and data[0] is unused. When isign is 1 it runs four1 forward and then
		/// separates the two half-spectra; for any other value it does the separation first and the
		/// inverse four1 last.
		/// </summary>
		public static void CalculFFT(ref float [] data, ulong n, int isign)
		{
			ulong i,i1,i2,i3,i4,np3;
			float c1=0.5f,c2,h1r,h1i,h2r,h2i;
			double wr,wi,wpr,wpi,wtemp ,theta;


			theta=3.14159265358979323846/(n>>1);
			if (isign == 1) 
			{
				c2 = -0.5f;
				four1(ref data,n>>1,1);
			} 
			else 
			{
				c2=0.5f;
				theta = -theta;
			}
			wtemp=Math.Sin(0.5*theta);
			wpr = -2.0 * wtemp*wtemp;
			wpi=Math.Sin(theta);
			wr=1.0+wpr;
			wi=wpi;
			np3=n+3;
			for (i=2;i<=(n>>2);i++) 
			{
				i4=1+(i3=np3-(i2=1+(i1=i+i-1)));
				h1r=c1*(data[i1]+data[i3]);
				h1i=c1*(data[i2]-data[i4]);
				h2r = -c2*(data[i2]+data[i4]);
				h2i=c2*(data[i1]-data[i3]);
				data[i1]=(float)(h1r+wr*h2r-wi*h2i);
				data[i2]=(float)(h1i+wr*h2i+wi*h2r);
				data[i3]=(float)(h1r-wr*h2r+wi*h2i);
				data[i4]=(float)(-h1i+wr*h2i+wi*h2r);
				wr=(wtemp=wr)*wpr-wi*wpi+wr;
				wi=wi*wpr+wtemp*wpi+wi;
			}
			if (isign == 1) 
			{
				data[1] = (h1r=data[1])+data[2];
				data[2] = h1r-data[2];

			} 
			else 
			{
				data[1] = c1*((h1r=data[1])+data[2]);
				data[2] = c1*(h1r-data[2]);
				four1(ref data,n>>1,-1);

			}

			// Writes magnitudes to data[i + 1] and Atan2 angles to data[n + i + 1]. This touches
			// indices up to 2n, so data must hold at least 2n + 1 elements.
			if (isign == 1)
			{
				for (i = 1; i < n; i++)
				{
					float re = data[2*i + 1];
					float im = data[2*i + 2];
					
					data[i+1] = (float)Math.Sqrt(re*re + im*im);
					float theta2 = (float)Math.Atan2(im, re);
					data[n+i+1] = theta2;
				}
			}
		}

		public void CalculParameter()
		{
			int x;
			bool stateFromMin = false;
			int startMin,startMax;

			startMin = -1;
			startMax = 0;
			max = -9999;
			min = 9999;
			startIndex = -1;
			lastIndex = -1;
			// nbPeriods starts at -1 because the first counted crossing only opens the first
			// period; each later counted crossing completes one.
			nbPeriods = -1;
			for (x = 0; x < points.GetLength(0); x++)
			{
				if (points[x] > max)
					max = points[x];
				if (points[x] < min)
					min = points[x];
			}
			median = (max + min) / 2;
			seuilInf = median - (max - min) / 4;
			seuilSup = median + (max - min) / 4;
			
			for(x = 0;x < points.GetLength(0) - 1;x++)
			{
				if (((points[x] < seuilInf) && (points[x + 1] >= seuilInf)) ||
					((points[x] > seuilInf) && (points[x + 1] <= seuilInf)))
				{
					startMin = x;
					break;
				}
			}

			for(x = 0;x < points.GetLength(0) - 1;x++)
			{
				if (((points[x] < seuilSup) && (points[x + 1] >= seuilSup)) ||
					((points[x] > seuilSup) && (points[x + 1] <= seuilSup)))
				{
					startMax = x;

					break;
				}
			}
			// If seuilInf is crossed before seuilSup, rising midpoint crossings are counted;
			// otherwise falling ones are. A signal that never crosses seuilInf keeps startMin at
			// -1 and is treated as rising.
			sens = (startMin < startMax);
			for(x = 0;x < points.GetLength(0) - 1;x++)
			{
				if (sens)
				{
					// A midpoint crossing counts only after a fresh crossing of seuilInf, so noise
					// around the midpoint cannot add extra periods.
					if ((points[x] < seuilInf) && (points[x + 1] >= seuilInf))
						stateFromMin = true;
					if ((points[x] < median) && (points[x + 1] >= median))
					{
						if (stateFromMin)
						{
							if (startIndex == -1)
							{
								startIndex = x;
								xMin = x + (median - points[x]) / (points[x + 1] - points[x]);
							}
							lastIndex = x;
							xMax = x + (median - points[x]) / (points[x + 1] - points[x]);
							
							nbPeriods++;
							stateFromMin = false;
						}
					}
				}
				else
				{
					if ((points[x] > seuilSup) && (points[x + 1] <= seuilSup))
						stateFromMin = true;
					if ((points[x] > median) && (points[x + 1] <= median))
					{
						if (stateFromMin)
						{
							if (startIndex == -1)
							{
								startIndex = x;
								xMin = x + (points[x] - median) / (points[x] - points[x + 1]);
							}
							lastIndex = x;
							xMax = x + (points[x] - median) / (points[x] - points[x + 1]);
							
							nbPeriods++;
							stateFromMin = false;
						}
					}
				}
			}
			// With fewer than two counted crossings, or with a flat signal, the window becomes the
			// whole array. nbPeriods is then 0, so GetLengthPeriod returns 0, and so does
			// CalculFrequency for any nonzero acqPeriod.
			if (nbPeriods <= 0)
			{
				nbPeriods = 0;
				startIndex = 0;
				lastIndex = points.GetLength(0) - 1;
			}
		}

		/// <summary>
		/// Performs an in-place, unscaled complex transform of nn values stored as interleaved real
		/// and imaginary pairs in data[1..2nn], where nn is a power of two. isign of 1 or −1 sets
		/// the sign of the exponent. It first reorders the pairs into bit-reversed order, then
		/// combines them in stages whose size mmax doubles each time.
		/// </summary>
		private static void four1(ref float [] data, ulong nn, int isign)
		{
			ulong n,mmax,m,j,istep,i;
			double wr,wi,wpr,wpi,wtemp,theta;
			float tempr,tempi;

			n=nn << 1;
			j=1;
			for (i=1;i<n;i+=2)
			{
				if (j > i) 
				{
					float temp = data[j];
					data[j] = data[i];
					data[i] = temp;

					temp = data[j+1];
					data[j+1]=data[i+1];
					data[i+1]=temp;

				}
				m=n >> 1;
				while (m >= 2 && j > m) 
				{
					j -= m;
					m >>= 1;
				}
				j += m;
			}
			mmax=2;
			while (n > mmax) 
			{
				istep=mmax << 1;
				theta=isign*(6.28318530717959/mmax);
				wtemp=Math.Sin(0.5*theta);
				wpr = -2.0*wtemp*wtemp;
				wpi=Math.Sin(theta);
				wr=1.0;
				wi=0.0;
				for (m=1;m<mmax;m+=2) 
				{
					for (i=m;i<=n;i+=istep) 
					{
						j=i+mmax;
						tempr=(float)(wr*data[j]-wi*data[j+1]);
						tempi=(float)(wr*data[j+1]+wi*data[j]);
						data[j]=data[i]-tempr;
						data[j+1]=data[i+1]-tempi;
						data[i] += tempr;
						data[i+1] += tempi;
					}
					wr=(wtemp=wr)*wpr-wi*wpi+wr;
					wi=wi*wpr+wtemp*wpi+wi;
				}
				mmax=istep;
			}
		}
		#endregion "Methods"

	}
}
