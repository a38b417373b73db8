/*
 * Stores a 3×3 rotation matrix as rows a[row][col] and converts it to a quaternion. The conversion
 * computes whichever of w, x, y or z is largest from the trace or a diagonal entry, then derives
 * the rest by dividing by four times that value. It normalizes the result and makes w
 * non-negative, the same sign rule Quaternion.Multiply uses.
 */
using System;

namespace LoadCalc
{
  public class RotMatrix
	{
	  /// <summary>
	  /// Rows are allocated by the constructor and start as all zeros, not as the identity.
	  /// </summary>
	  public double[][] a = new double[3][];

		public RotMatrix ()
		{
			for (int i = 0; i < a.Length; i++)
			{
				a[i] = new double[a.Length];
			}
		}

		// Извлечение кватерниона из матрицы
	  public Quaternion ToQuaternion ()
		{
			// Algorithm in Ken Shoemake's article in 1987 SIGGRAPH course notes
			// article "Quaternion Calculus and Fast Animation".
			Quaternion result = new Quaternion();

			// For a unit quaternion, the trace is 4w² − 1, so a positive trace means |w| > 0.5 and
			// the divisor 4w is large. The identity gives trace 3, s = 2, w = 1 and x = y = z = 0.
			double fTrace = this.a[0][0]+this.a[1][1]+this.a[2][2];
			double s, w, x, y, z;
			if (fTrace > 0.0)
			{
				s = Math.Sqrt(fTrace + 1.0);  // 2w
				w = 0.5*s;
				s = 0.5/s;  // 1/(4w)
				x = (a[2][1]-a[1][2])*s;
				y = (a[0][2]-a[2][0])*s;
				z = (a[1][0]-a[0][1])*s;
			}
			else if (this.a[0][0] >= this.a[1][1] && this.a[0][0] >= this.a[2][2])
			{
				s  = Math.Sqrt(1.0 + this.a[0][0] - (this.a[1][1] + this.a[2][2]));  // 2x
				x  = 0.5*s;
				s  = 0.5/s;  // 1/(4x)
				y  = (this.a[0][1] + this.a[1][0])*s;
				z  = (this.a[2][0] + this.a[0][2])*s;
				w  = (this.a[2][1] - this.a[1][2])*s;
			}
			else if (this.a[1][1] >= this.a[2][2])
			{
				s  = Math.Sqrt(1.0 + this.a[1][1] - (this.a[2][2] + this.a[0][0]));  // 2y
				y  = 0.5*s;
				s  = 0.5/s;  // 1/(4y)
				z  = (this.a[1][2] + this.a[2][1])*s;
				x  = (this.a[0][1] + this.a[1][0])*s;
				w  = (this.a[0][2] - this.a[2][0])*s;
			}
			else
			{
				s = Math.Sqrt(1.0 + this.a[2][2] - (this.a[0][0] + this.a[1][1]));  // 2z
				z = 0.5*s;
				s = 0.5/s;  // 1/(4z)
				x = (this.a[2][0] + this.a[0][2])*s;
				y = (this.a[1][2] + this.a[2][1])*s;
				w = (this.a[1][0] - this.a[0][1])*s;
			}

			// normalizing quaternion
			double inv = Math.Sqrt(w*w + x*x + y*y + z*z);
			w /= inv;
			x /= inv;
			y /= inv;
			z /= inv;

			if (w < 0.0)
			{
				result.u0 = -w;
				result.u1 = -x;
				result.u2 = -y;
				result.u3 = -z;
			}
			else
			{
				result.u0 = w;
				result.u1 = x;
				result.u2 = y;
				result.u3 = z;
			}

		 return result;
		}

	}
}
