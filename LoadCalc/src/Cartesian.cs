using System;
using System.Globalization;

namespace LoadCalc
{
	/// <summary>
	/// 3D cartesian coordinate, represents a point in space. 
	/// Can also be used to represent a spatial vector.
	/// </summary>
	[Serializable]
	public class Cartesian: ICloneable, IEquatable<Cartesian>
	{
		/// <summary>
		/// Cartesian coordinate constructor. Measured in SI base units.
		/// </summary>
		public Cartesian()
		{
            // A writable copy of the current culture with '.' as decimal separator, so coordinates
            // format with '.' in every locale.
            rapidCulture = new CultureInfo(CultureInfo.CurrentCulture.Name);
            rapidCulture.NumberFormat.NumberDecimalSeparator = ".";            
		}

		/// <summary>
		/// The cartesian conctructor, that sets the initial position.
		/// </summary>
		/// <param name="x">x</param>
		/// <param name="y">y</param>
		/// <param name="z">z</param>
		public Cartesian(double x, double y, double z)
			: this()
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// Converts the mm position to a position in m.
		/// </summary>
		public void ToM()
		{
			// Scales in place, so calling it twice divides by 1,000,000. The caller must track the
			// unit.
			x/=1000;
			y/=1000;
			z/=1000;
		}

		/// <summary>
		/// Converts the m position to a position in mm.
		/// </summary>
		public void ToMM()
		{
            x *= 1000;
            y *= 1000;
            z *= 1000;
		}

		/// <summary>
		/// Adds another Cartesian coordinate to the current one
		/// </summary>
        /// <param name="other">Cartesian coordinate that should be added to the current Cartesian coordinate.</param>
		public Cartesian Add(Cartesian other)
		{
			// Returns a new point and leaves both operands unchanged.
			Cartesian add = new Cartesian();
			add.x = this.x + other.x;
			add.y = this.y + other.y;
			add.z = this.z + other.z;
			return add;
		}

        public override string ToString()
        {
            string s = "[" + x.ToString(rapidCulture) + "," +
                             y.ToString(rapidCulture) + "," +
                             z.ToString(rapidCulture) + "]";
            return s;
        }

        #region Equality

        public bool Equals(Cartesian other)
        {
            return Equals(this, other);
        }
        
        public static bool Equals(Cartesian value1, Cartesian value2)
        {
            double EPS5 = 1e-5;
            // An absolute tolerance of 1e-5 per axis, which is unit dependent: 0.01 µm in mm, 0.01
            // mm in m.
            if (Math.Abs(value1.x - value2.x) > EPS5 ||
                Math.Abs(value1.y - value2.y) > EPS5 ||
                Math.Abs(value1.z - value2.z) > EPS5)
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            // The sum is rounded to Int16; Convert.ToInt16 throws OverflowException outside
            // -32768..32767, e.g. with mm values summing past that.
            return Convert.ToInt16(x + y + z);
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Creates a cloned Cartesian instance of the current Cartesian instance.
        /// </summary>
        /// <returns>The cloned Cartesian object.</returns>
        public object Clone()
        {
            // The shallow copy is enough for the doubles; the culture object is shared.
            return this.MemberwiseClone();
        }
        #endregion


        #region Public member variables
        
        /// <summary>
        /// The x-coordinate.
        /// </summary>
        public double x;

        /// <summary>
        /// The y-coordinate.
        /// </summary>
        public double y;

        /// <summary>
        /// The z-coordinate.
        /// </summary>
        public double z;
        
        #endregion

        #region Private member variables

        /// <summary>
        /// Culture information about how the ccordinates are transformed into a string.
        /// </summary>
        protected CultureInfo rapidCulture;
        #endregion
    }

    /// <summary>
    /// Orientation in Euler ZYX convention.
    /// </summary>
    [Serializable]
    public class EulerZYX : Cartesian
    {
        /// <summary>
        /// Euler ZYX constructor
        /// </summary>
        public EulerZYX()
        {
        }

        /// <summary>
        /// Euler ZYX constructor
        /// </summary>
        /// <param name="z">Euler Z angle value</param>
        /// <param name="y">Euler Y angle value</param>
        /// <param name="x">Euler X angle value</param>
        public EulerZYX(double z, double y, double x)
            : base(x, y, z)
        {
        }

        /// <summary>
        /// Converts Euler ZYX parameters to a quaternion.
        /// </summary>
        /// <returns>Quaternion transformation from Euler parameters.</returns>
        public Quaternion ToQuaternion()
        {
            RotMatrix m = new RotMatrix();

            double sa; double ca; double sb; double cb; double sg; double cg;
            // Angles are in degrees; z is the first rotation (about Z), then y, then x.
            double a = z * Math.PI / 180;  // to rad
            double b = y * Math.PI / 180;
            double g = x * Math.PI / 180;
            ca = Math.Cos(a);
            sa = Math.Sin(a);
            cb = Math.Cos(b);
            sb = Math.Sin(b);
            cg = Math.Cos(g);
            sg = Math.Sin(g);
            // Rz(a)*Ry(b)*Rx(g) written out. For a=90 and b=g=0, m00=0 and m10=1.
            m.a[0][0] = ca * cb;
            m.a[0][1] = ca * sb * sg - sa * cg;
            m.a[0][2] = ca * sb * cg + sa * sg;
            m.a[1][0] = sa * cb;
            m.a[1][1] = sa * sb * sg + ca * cg;
            m.a[1][2] = sa * sb * cg - ca * sg;
            m.a[2][0] = -sb;
            m.a[2][1] = cb * sg;
            m.a[2][2] = cb * cg;
            return m.ToQuaternion();
        }

        public override string ToString()
        {
            // Written in Z, Y, X order to match the constructor's argument order.
            string s = "[" + z.ToString(rapidCulture) + "," +
                             y.ToString(rapidCulture) + "," +
                             x.ToString(rapidCulture) + "]";
            return s;
        }
    }
}
