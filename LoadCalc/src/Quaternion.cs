/*
 * Represents a rotation as a quaternion with scalar part u0 and vector part u1..u3. It composes
 * rotations, rotates vectors, and converts to a rotation matrix or to ZYX Euler angles in degrees.
 * Inverse returns only the conjugate, so CartesianRotation, ToRotMatrix and the Euler extraction
 * built on it are correct only for unit-length quaternions. Multiply negates its result so that u0
 * is never negative, matching RotMatrix.ToQuaternion. q and -q give the same rotation, yet Equals
 * treats them as different.
 */
using System;
using System.Globalization;

namespace LoadCalc
{
	[Serializable]
	public class Quaternion: ICloneable, IEquatable<Quaternion>
	{
		/// <summary>
		/// Tolerance in radians, about 0.057 degrees, for detecting a pitch of ±90° in ToEulerZYX.
		/// </summary>
		const double EPS4 = 0.001;
		/// <summary>
		/// Writable copy of the current culture with "." as decimal separator, so ToString output
		/// never depends on locale.
		/// </summary>
		CultureInfo rapidCulture;

	  /// <summary>
	  /// Defaults make the parameterless constructor the identity rotation (1,0,0,0).
	  /// </summary>
	  public double u0 = 1.0;
	  public double u1, u2, u3;

		public Quaternion ()
		{
			rapidCulture = new CultureInfo(CultureInfo.CurrentCulture.Name);
			rapidCulture.NumberFormat.NumberDecimalSeparator = ".";
		}

		public Quaternion (double u0, double u1, double u2, double u3)
			: this()
		{
			this.u0 = u0;
			this.u1 = u1;
			this.u2 = u2;
			this.u3 = u3;
		}

		// Произведение кватернионов: this*другой
		public Quaternion Multiply (Quaternion other)
		{
			// Hamilton product this*other: scalar = u0*u0' − dot(v,v'), vector = u0*v' + u0'*v +
			// v×v'.
			double q = this.u1*other.u1 + this.u2*other.u2 + this.u3*other.u3;
			double t = this.u0*other.u0 - q;
			double v0 = this.u0*other.u1 + this.u1*other.u0 + this.u2*other.u3 - this.u3*other.u2;
			double v1 = this.u0*other.u2 + this.u2*other.u0 + this.u3*other.u1 - this.u1*other.u3;
			double v2 = this.u0*other.u3 + this.u3*other.u0 + this.u1*other.u2 - this.u2*other.u1;

			Quaternion result = new Quaternion();
			// Negating all four components keeps the same rotation but forces u0 ≥ 0; for example,
			// t = −0.5 yields u0 = 0.5.
			if (t < 0.0)
			{	result.u0 = -t;
				result.u1 = -v0;
				result.u2 = -v1;
				result.u3 = -v2;
			}
			else
			{	result.u0 = t;
				result.u1 = v0;
				result.u2 = v1;
				result.u3 = v2;
			}

			return result;
		}

		// Поворот вектора кватернионом
	  public Cartesian CartesianRotation (Cartesian cartesian)
		{
			// В начале расчитывается результат умножения полученного кватерниона
			// на кватернион с заданными координатами вектора: R' = Q*(Px)
			Quaternion product = new Quaternion();
			Quaternion inverse = this.Inverse();
  
			// Expands Q*(0,P). With Q = (√2/2,0,0,√2/2), a 90° turn about z, and P = (1,0,0), this
			// gives (0,√2/2,√2/2,0).
			product.u0 = -this.u1*cartesian.x - this.u2*cartesian.y - this.u3*cartesian.z;
			product.u1 =  this.u0*cartesian.x + this.u2*cartesian.z - this.u3*cartesian.y;
			product.u2 =  this.u0*cartesian.y - this.u1*cartesian.z + this.u3*cartesian.x;
			product.u3 =  this.u0*cartesian.z + this.u1*cartesian.y - this.u2*cartesian.x;
  
			// Результат умножения в предыдущем пункте далее домножается справа на инвертированный кватернион: R = (R')*сопряженный(Q)
			Cartesian result = new Cartesian();
			// Only the vector part of (Q*P)*conj(Q) is kept; in the example above it becomes
			// (0,1,0).
			result.x = product.u0*inverse.u1 + product.u1*inverse.u0 + product.u2*inverse.u3 - product.u3*inverse.u2;
			result.y = product.u0*inverse.u2 + product.u2*inverse.u0 + product.u3*inverse.u1 - product.u1*inverse.u3;
			result.z = product.u0*inverse.u3 + product.u3*inverse.u0 + product.u1*inverse.u2 - product.u2*inverse.u1;

			return result;
		}

		Quaternion Inverse ()
		{
			Quaternion result = new Quaternion();
			result.u0 = this.u0;
			result.u1 = -this.u1;
			result.u2 = -this.u2;
			result.u3 = -this.u3;

			return result;
		}

		// Извлечение матрицы из кватерниона
	  public RotMatrix ToRotMatrix ()
		{
			// The diagonal uses 1 − 2(...) and never divides by the norm, so a non-unit quaternion
			// yields a scaled, non-orthogonal matrix.
			double x2 = this.u1*2.0;
			double y2 = this.u2*2.0;
			double z2 = this.u3*2.0;
			double xx2 = this.u1*x2;
			double xy2 = this.u1*y2;
			double xz2 = this.u1*z2;
			double yy2 = this.u2*y2;
			double yz2 = this.u2*z2;
			double zz2 = this.u3*z2;
			double wx2 = this.u0*x2;
			double wy2 = this.u0*y2;
			double wz2 = this.u0*z2;

			RotMatrix m = new RotMatrix();

			m.a[0][0] = 1.0 - (yy2 + zz2);
			m.a[0][1] = xy2 - wz2;
			m.a[0][2] = xz2 + wy2;

			m.a[1][0] = xy2 + wz2;
			m.a[1][1] = 1.0 - (xx2 + zz2);
			m.a[1][2] = yz2 - wx2;

			m.a[2][0] = xz2 - wy2;
			m.a[2][1] = yz2 + wx2;
			m.a[2][2] = 1.0 - (xx2 + yy2);

			return m;
		}

		// Извлечение углов Эйлера из матрицы
		public EulerZYX ToEulerZYX ()
		{
			EulerZYX angles = new EulerZYX();
			RotMatrix m = this.ToRotMatrix();
			// cy = cos(beta) ≥ 0, so beta from Atan2 lies in [−90°, 90°].
			double cy = Math.Sqrt(m.a[0][0]*m.a[0][0] + m.a[1][0]*m.a[1][0]);
			// y = beta = second angle computed
			angles.y = Math.Atan2(-m.a[2][0], cy);

			// At ±90° pitch, yaw and roll cannot be separated, so z is fixed at 0 and the whole
			// turn goes into x.
			if (Math.Abs(angles.y - Math.PI/2.0) <= EPS4)
			{	angles.z = 0.0;
				angles.x = Math.Atan2(m.a[0][1], m.a[1][1]);
			}
			else if (Math.Abs(angles.y + Math.PI/2.0) <= EPS4)
			{
				angles.z = 0.0;
				angles.x = -Math.Atan2(m.a[0][1], m.a[1][1]);
			}
			else
			{	// z = alpha = first angle computed
				// Regular case; for the 90° z rotation, a10 = 1 and a00 = 0 give z = 90°, with y =
				// x = 0.
				angles.z = Math.Atan2(m.a[1][0], m.a[0][0]);
				// x = gamma = third angle computed
				angles.x = Math.Atan2(m.a[2][1], m.a[2][2]);
			}

			// to degrees
			angles.z = angles.z*180.0/Math.PI;
			angles.y = angles.y*180.0/Math.PI;
			angles.x = angles.x*180.0/Math.PI;

			return angles;
		}

		public override string ToString ()
		{
			// The identity prints as "[1,0,0,0]".
			string s = "[" + this.u0.ToString(rapidCulture) + "," + this.u1.ToString(rapidCulture) + "," + this.u2.ToString(rapidCulture) + "," + this.u3.ToString(rapidCulture) + "]";

			return s;
		}

		#region IEquatable<Quaternion> Members

		public bool Equals(Quaternion other)
		{
			return Quaternion.Equals(this, other);
		}

		public static bool Equals(Quaternion value1, Quaternion value2)
		{
			// Component-wise comparison with an absolute tolerance of 1e-5 per component.
			const double EPS = 0.00001;
			if (Math.Abs(value1.u0 - value2.u0) > EPS ||
				Math.Abs(value1.u1 - value2.u1) > EPS ||
				Math.Abs(value1.u2 - value2.u2) > EPS ||
				Math.Abs(value1.u3 - value2.u3) > EPS)
			{
				return false;
			}

			return true;
		}

		#endregion

		public override int GetHashCode()
		{
			 // Sums the four components and rounds the sum to a 16-bit integer; the identity
			 // hashes to 1.
			 return Convert.ToInt16(this.u0 + this.u1 + this.u2 + this.u3);
		}

		#region ICloneable Members

		public object Clone()
		{
			// Shallow copy: the clone shares the same culture object.
			return this.MemberwiseClone();
		}

		#endregion
	}

}
