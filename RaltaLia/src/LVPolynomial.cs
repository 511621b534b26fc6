/*
 * Fits a polynomial of a chosen order to a set of points by least squares and evaluates it. Points
 * are collected with AddPoint. Solve builds the normal equations and solves them with LVMatrix,
 * storing the coefficients highest power first in coef. GenerateTable and the indexer then
 * evaluate the polynomial with those coefficients.
 */
using System;
using System.Collections.Generic;

namespace RaltaLia
{
	/// <summary>	
	/// This class is used to resolve polynomial of order given.
	/// </summary>
	public class LVPolynomial
	{
		/// <summary>	Polynomial order. eg.: 1 for ax+b, 2 for ax2+bx+c									</summary>
		private uint order;
		/// <summary>	Coefficient of polynomial, order+1 elements, starting at the highest power			</summary>
		private double[] coef;
		/// <summary>	Points from wich to solve, variable and result (ie : P(x) = a + bx + cx2)			</summary>
		private List<PolyPoint> points = new List<PolyPoint>();

		/// <summary>	
		/// All-in-one constructors
		/// </summary>
		/// <param name="aOrder">polynomial order</param>
		public LVPolynomial(uint aOrder)
		{
			this.order = aOrder;
			coef = new double[aOrder + 1];
		}

		/// <summary>	Order of the polynomial												</summary>
		public uint Order
		{
			// coef is not resized here. GenerateTable and the indexer read coef up to index order,
			// so coef must hold at least order+1 elements before they are used.
			set	{ order = value; }
			get { return order; }
		}

		/// <summary>
		///	Coefficient of the polynomial (a0xN + a1xN-1 + ... + aN)
		/// <para><B>Note:</B> When you set an array that has a length not equal to Order+1, Order will be adjusted to the array length (length-1)</para>
		/// </summary>
		public double[] Coefficients
		{
			set 
			{
				coef = value;
				// For example, assigning a 3-element array sets order to 2.
				if(coef.Length != order+1)
					order = (uint)(coef.Length - 1);
			}
			get	{ return coef; }
		}

		/// <summary>
		/// Add a point to calculation
		/// </summary>
		public void AddPoint(double x, double y)
		{
			PolyPoint pPt = new PolyPoint();

			pPt.X = x;
			pPt.Y = y;
			points.Add(pPt);
		}

		/// <summary>
		/// Remove a point from calculation
		/// </summary>
		public bool DeletePoint(double x, double y)
		{
			PolyPoint pPt = new PolyPoint();

			pPt.X = x;
			pPt.Y = y;
			// PolyPoint is a struct, so Remove compares values and deletes the first point with
			// exactly equal X and Y. It returns false when there is none.
			return (points.Remove(pPt));
		}

		/// <summary>
		/// Clear all points in polynomial
		/// </summary>
		public void Clear ()
		{
			this.points.Clear();
			// The coefficients are zeroed in place, and order is left unchanged.
			for (int i=0; i < coef.Length; i++)
				coef[i] = 0;
		}

		/// <summary>
		/// Solve equations system given the points
		/// </summary>
		/// <returns>Coefficients for polynomials</returns>
		public double[] Solve ()
		{
			// Entry k of mArray is the sum of x^(2*order-k), and the last entry is the point count
			// (x^0). For order 1 and points (0,1), (1,3), (2,5), mArray is [5, 3, 3] and b is [13,
			// 9]. Solving gives 2 and 1, so the fit is y = 2x + 1.
			uint power = this.order * 2;
			double[] mArray = new double[power+1];
			double[] b = new double[order+1];
			LVMatrix solv = new LVMatrix(order+1,order+1);

			// With no points the method returns null and leaves coef unchanged.
			if(points.Count == 0)
				return null;

			for(int i=0; i < mArray.Length-1; i++)
			{
				for (int j = 0; j < points.Count; j++)
					mArray[i] += Math.Pow(points[j].X, power);
				power--;
			}
			mArray[mArray.Length-1] = points.Count;

			// Entry (i, j) of the matrix is mArray[i+j], so each anti-diagonal holds one power
			// sum.
			for (int i=0; i < solv.NbRows; i++)
				for (int j=0; j < solv.NbColumns; j++)
					solv[i,j] = mArray[i+j];
		
			power = this.order;
			for(int i=0; i < b.Length; i++)
			{
				for(int j=0; j < points.Count; j++)
					b[i] += points[j].Y * Math.Pow(points[j].X, power);
				power--;
			}

			// coef is replaced through ref before the solver checks anything, so even when this
			// throws, coef already holds a new zero-filled array.
			if(!solv.Solve(b, ref coef))
				throw new Exception("LVPolynomial: no solution found for the given matrix");

			// The internal array is returned itself, so changes made by the caller affect later
			// evaluation.
			return coef;
		}

		/// <summary>
		/// Generate a data table, corresponding to the order calculated by the Solve method
		/// </summary>
		/// <param name="xStart">Start X</param>
		/// <param name="xEnd">End X</param>
		/// <param name="nbPoints">Number of points</param>
		/// <returns>Values of the polynomial at evenly spaced points</returns>
		public double[] GenerateTable(double xStart, double xEnd, uint nbPoints)
		{
			double[] mArray = new double[nbPoints];
			double curX = xStart;
			double power = this.order;
			double interval;

			// For example, 0 to 10 with 5 points gives a step of 2.5. With one point the divisor
			// is zero, but only xStart is evaluated. With zero points, nbPoints-1 wraps in uint
			// arithmetic, the loop never runs and an empty array is returned.
			interval = (xEnd - xStart) / ((double)(nbPoints - 1));
			for(uint i = 0; i < nbPoints; i++)
			{
				for(uint j = 0; j <= order; j++)
				{
					mArray[i] += coef[j] * Math.Pow(curX, power);
					power--;
				}
				power = this.order;
				// X is built by repeated addition, so the last X can differ slightly from xEnd.
				curX += interval;
			}
			return mArray;
		}

		public double this[double x]
		{
			get 
			{
				double res=0;
				double power = this.order;

				// Adds coef[j]*x^(order-j) for j from 0 to order; for coef [2, 1] and x = 3 that
				// gives 2*3 + 1 = 7.
				for(uint j = 0; j <= order; j++)
				{
					res += coef[j] * Math.Pow(x, power);
					power--;
				}
				return res;
			}
		}

		internal struct PolyPoint
		{
			private double x, y;

			public double X 
			{
				get { return x; }
				set { x = value; }
			}

			public double Y 
			{
				get { return y; }
				set { y = value; }
			}
		}
	}
}
