/*
 * Holds a dense row-major matrix of doubles in a flat array and solves square systems Ax = b by
 * Gaussian elimination with partial pivoting. The constructor sizes the matrix through SetSize,
 * which grows the buffer through SetMaxSize and zero-fills new cells. Solve works in place: it
 * destroys the matrix contents and also overwrites the caller's b vector.
 */
using System;

namespace RaltaLia
{
	/// <summary>	
	/// Represent a 2D matrix	of double. The class is used to resolve linear 
	/// systems of equations by squares.
	/// </summary>
	public class LVMatrix
	{

		/// <summary>	Maximum number of elements available.</summary>
		private long maxSize;

		/// <summary>	Number of elements along X.</summary>
		private long nbRows;

		/// <summary>	Number of elements along Y.</summary>
		private long nbCols;

		/// <summary>	 Data buffer.</summary>
		private double[] data;

		/// <summary>	
		/// Construct a matrix with a fixed number of rows and columns.
		/// </summary>
		/// <param name="rows"> Number of rows.</param>
		/// <param name="cols"> Number of columns.</param>		
		public LVMatrix( long rows, long cols)
		{
			data = null;
			maxSize = 0;
			nbCols = 0;
			nbRows = 0;
			SetSize(rows, cols);
		}

		/// <summary>	
		/// Destructor.
		/// </summary>
		~LVMatrix()
		{
		}

		/// <summary>	
		/// Element of the matrix.
		/// </summary>
		/// <param name="row"> Row in matrix.</param>
		/// <param name="col"> Column in matrix.</param>
		public double this[long row, long col]
		{
			// The position is nbCols*row+col and is not checked against the row and column counts.
			// A column past the end therefore reads into the next row, and an exception comes only
			// at the end of the buffer.
			get{ return this.data[(nbCols * row + col)]; }
			set{ this.data[(nbCols * row + col)] = value; }
		}

		/// <summary>	
		/// Number of columns in the matrix.
		/// </summary>			
		public long NbColumns
		{
			get{ return nbCols; }
		}

		/// <summary>	
		/// Number of rows in the matrix.
		/// </summary>			
		public long NbRows
		{
			get{ return nbRows; }
		}
	
		/// <summary>	
		/// Solve a square set of linear equations ( number of rows = number of columns)
		/// </summary>
		/// <param name="vector"> Vector of equation system (b) in Ax = b.</param>
		/// <param name="solution"> Solution of equation system ( x) in Ax = b .</param>
		/// <returns>	Success or Failure.</returns>
		public bool Solve(double[] vector, ref double[] solution)
		{
			long i, j, k, maxIndex = 0;
			// index is a row permutation. Pivoting swaps entries here instead of moving row data,
			// so every row access goes through index[...].
			long [] index = new long[nbRows];
			double d;
				
			// solution is replaced before the checks, so on failure the caller gets a zero-filled
			// array of nbRows elements.
			solution = new double[nbRows] ;
			
			if(nbCols <= 0 || nbRows <= 0)
				return false;

			if (!IsSquare())
				return false;

			for(i = 0; i<nbRows; i++)
				index[i] = i;
				
			for(i=0; i<nbCols; i++)
			{
				/* partial pivot */
				d = 0.0;
				// Among the rows not yet used, this picks the one with the largest absolute value
				// in column i. If all of them are zero, d stays 0.0 and the system is reported as
				// singular.
				for(j=i; j<nbRows; j++)
				{
					if (Math.Abs(this[index[j], i]) > Math.Abs(d))
					{
						d = this[index[j], i];
						maxIndex = j;
					}
				}
				
				// This tests for exactly zero, so a nearly singular matrix passes and can yield
				// very large results.
				if (d == 0.0)
					return false; 

				if (maxIndex != i)
				{
					k = index[maxIndex];
					index[maxIndex] = index[i];
					index[i] = k;
				}
				
				/* reduction on other rows */
				for(j=i+1; j<nbRows; j++)
				{
					// Eliminates column i from each lower row. With pivot row [2 1 | 5] and row [4
					// 3 | 11], d is 2 and the row becomes [0 1 | 1]. The vector entries change in
					// place.
					d = (this[index[j], i] / this[index[i], i]);
					this[index[j], i] = 0.0;
					for(k=i+1; k<nbCols; k++)
						this[index[j], k] -= d * this[index[i], k];
					vector[index[j]] -= d * vector[index[i]];
				}
			}
		
			/* reverse elimination */
			for (i = nbRows -1; i>= 0; i--)
			{
				d = 0.0;
				// Back substitution from the last row up computes x_i = (b_i - sum a_ij x_j) /
				// a_ii. Continuing the example, x1 = 1/1 = 1 and x0 = (5 - 1*1)/2 = 2.
				for (j = i+1; j< nbCols; j++)
					d = d + this[index[i], j] * solution[j];
				solution[i] = (vector[index[i]] - d)/this[index[i], i];
			}

			return true; 
		}	

		/// <summary>	
		/// Set size of matrix allocation.
		/// </summary>
		/// <param name="rows"> Number of rows.</param>
		/// <param name="cols"> Number of columns.</param>
		private void SetSize(long rows, long cols)
		{
			long i, j;

			// A zero dimension only records the counts and leaves data unallocated. Solve then
			// returns false before it reads any element.
			if(cols == 0 || rows == 0)
			{
				nbCols = cols;
				nbRows = rows;
				return;
			}

			// Support for bigger matrices.
			if (rows * cols > maxSize)
				SetMaxSize(rows * cols);
	
			// Resize width.
			if (nbCols != cols)
			{

				// When the width changes, each kept element is copied to its new row-major
				// position in a fresh buffer, and cells outside the old bounds are set to zero. In
				// the constructor nbCols is 0, so this path fills the whole matrix with zeros.
				double[] temp = new double[maxSize];

				for(i=0; i< rows; i++)
				{
					for(j=0; j< cols; j++)
					{
						if(j<nbCols && i<nbRows)
							temp[i*cols+j] = data[i*nbCols + j];
						else
							temp[i*cols+j] = 0.0 ;
					}
				}

				data = temp;
				nbCols = cols;
				nbRows = rows;
			}
			else if (nbRows != rows)
			{
				// Set null rows
				for(i=nbRows; i< rows; i++)
				{
					for(j=0; j< nbCols; j++)
						data[i*nbCols + j] = 0.0;
				}
				nbRows = rows;
			}
		}

		/// <summary>	
		/// Support bigger sizes. The buffer pointed to by data is reallocated.
		/// </summary>
		/// <param name="aMaxSize"> Number of elements.</param>
		private void SetMaxSize(long aMaxSize)
		{
			if(aMaxSize != maxSize)
			{
				double[] oldData = data;

				if(aMaxSize > 0)
					data = new double[aMaxSize];
				else
					data = null;

				maxSize = aMaxSize;

				// Old contents are copied only when the old dimensions still fit the new size.
				// Otherwise the dimensions are reset to 0, which sends SetSize down the
				// column-resize path and refills the matrix.
				if(!(nbCols * nbRows > maxSize || maxSize == 0))
				{
					if(nbCols > 0 && nbRows > 0)
						oldData.CopyTo(data, 0);
				}
				else
				{
					nbCols = 0;
					nbRows = 0;
				}
			}
		}		

		/// <summary>	
		/// Test if matrix is square.
		/// </summary>
		/// <returns> True if square else false.</returns>
		private bool IsSquare()
		{
			return (nbRows == nbCols);
		}
	}
}
