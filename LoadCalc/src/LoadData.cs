using System;
using System.Xml;
using System.Globalization;
using System.Text.RegularExpressions; //Regex

namespace LoadCalc
{
	/// <summary>
	/// The load data of a tool can be described as triple asymmetric or cylindrical.
	/// Defined by the mass, the centre of mass, the angle of mass orientation and moment of inertia.
	/// </summary>
	[Serializable]
	public class LoadData : ICloneable, IEquatable<LoadData>
	{
		/// <summary>
		/// Empty constructor. Measured in SI base units.
		/// </summary>
		public LoadData()
		{
            // A writable copy of the current culture with '.' as decimal separator, so Rapid
            // strings use '.' in every locale.
            rapidCulture = new CultureInfo(CultureInfo.CurrentCulture.Name);
            rapidCulture.NumberFormat.NumberDecimalSeparator = ".";
            rapidCulture.NumberFormat.NegativeSign = "-";
			cog = new Cartesian();
			aom = new Quaternion();
		}

        /// <summary>
        /// The constructor for cylindrical payload.<br/>
        /// - ixy = 0 <br/>
        /// - iyz = 0 <br/>
        /// - izx = 0 <br/>
        /// Units are in kg and
        /// in mm for the cog, kg*m^2 for the inertia.
        /// </summary>
        /// <param name="mass">the mass (kg)</param>
		/// <param name="cog">The center of gravity position measured in mm from the mechanical interface.</param>
		/// <param name="aom">The quaternion defining the orientation of the load.</param>
		/// <param name="ix">The moments of inertia (kg*m²)</param>
		/// <param name="iy">The moments of inertia (kg*m²)</param>
		/// <param name="iz">The moments of inertia (kg*m²)</param>
		public LoadData(double mass, Cartesian cog, Quaternion aom, double ix, double iy, double iz)
			: this()
		{
            this.mass = mass;
			// cog and aom are cloned so the load does not share them with the caller.
			this.cog = (Cartesian)cog.Clone();
			this.aom = (Quaternion)aom.Clone();
            this.ix = ix;
            this.iy = iy;
            this.iz = iz;
		}

        /// <summary>
        /// The constructor for cylindrical payload.<br/>
        /// - ixy = 0 <br/>
        /// - iyz = 0 <br/>
        /// - izx = 0 <br/>
        /// Units are in kg and
        /// in mm for the cog, kg*m^2 for the inertia.
        /// </summary>
        /// <param name="name">The name of the load data.</param>
        /// <param name="mass">the mass (kg)</param>
        /// <param name="cog">The center of gravity position measured in mm from the mechanical interface.</param>
        /// <param name="aom">The quaternion defining the orientation of the load.</param>
        /// <param name="ix">The moments of inertia (kg*m²)</param>
        /// <param name="iy">The moments of inertia (kg*m²)</param>
        /// <param name="iz">The moments of inertia (kg*m²)</param>
        public LoadData(string name, double mass, Cartesian cog, Quaternion aom, double ix, double iy, double iz)
            : this(mass, cog, aom, ix, iy, iz)
        {
            this.name = name;
        }

        /// <summary>
        /// The constructor for triple asymmetic. <br/>
        /// Units are in kg and
        /// in mm for the cog, kg*m^2 for the inertia.
        /// </summary>
        /// <param name="mass">the mass (kg)</param>
        /// <param name="cog">The center of gravity position measured in mm from the mechanical interface.</param>
        /// <param name="aom">The quaternion defining the orientation of the load.</param>
        /// <param name="ix">The moments of inertia  Jx (kg*m²)</param>
        /// <param name="iy">The moments of inertia  Jy (kg*m²)</param>
        /// <param name="iz">The moments of inertia  Jz (kg*m²)</param>
        /// <param name="ixy">The product of inertia  Jxy (kg*m²)</param>
        /// <param name="iyz">The product of inertia  Jyz (kg*m²)</param>
        /// <param name="izx">The product of inertia  Jzx (kg*m²)</param>
        public LoadData(double mass, Cartesian cog, Quaternion aom, double ix, double iy, double iz, double ixy, double iyz, double izx)
            : this(mass, cog, aom, ix, iy, iz)
        {
            this.ixy = ixy;
            this.iyz = iyz;
            this.izx = izx;
        }

        /// <summary>
        /// An xml constructor.
        /// </summary>
        /// <param name="xmlNode">An XmlNode containing load data.</param>
        /// <param name="toMeter">True if the positions should be converted from mm to m, false otherwise.</param>
        public LoadData(XmlNode xmlNode, bool toMeter)
            :
            this()
        {
            // name, mass, cgx, cgy and cgz are required and throw if absent; jx, jy and jz are
            // optional and default to 0.
            name = xmlNode.Attributes["name"].Value;
            mass = NumberParse.Parse(xmlNode.Attributes["mass"].Value);
            cog = new Cartesian(NumberParse.Parse(xmlNode.Attributes["cgx"].Value), NumberParse.Parse(xmlNode.Attributes["cgy"].Value), NumberParse.Parse(xmlNode.Attributes["cgz"].Value));
            if (xmlNode.Attributes["jx"] != null)
                this.ix = NumberParse.Parse(xmlNode.Attributes["jx"].Value);
            if (xmlNode.Attributes["jy"] != null)
                this.iy = NumberParse.Parse(xmlNode.Attributes["jy"].Value);
            if (xmlNode.Attributes["jz"] != null)
                this.iz = NumberParse.Parse(xmlNode.Attributes["jz"].Value);
            // Only the cog is scaled; mass and inertia keep their units.
            if (toMeter)
                cog.ToM();
        }

        /// <summary>
        /// Converts LoadData into a pose, but not into m units..
        /// </summary>
        /// <value>A pose, where the position is the loaddata's cog and the orient is loaddata's aom.</value>
        /// <remarks>Loaddata is per default in mm units, so the returned pose would also be.</remarks>
        public Pose Pose
        {
            get
            {
                // The Pose constructor clones cog and aom, so changing the returned pose does not
                // change this load.
                Pose retPose = new Pose(cog, aom);
                return retPose;
            }
        }

        /// <summary>
        /// Converts a Rapid LoadData string(with definition) into a LoadData.
        /// </summary>
        /// <param name="value">e.g. PERS loaddata loaddatanam:=[1.0,[0,0,10],[1,0,0,0],0.0024942,0.00523042,0.00326823]</param>
        /// <returns>True if the string could be parsed, false otherwise.</returns>
        public static bool TryParse(string value, out LoadData result)
        {
            try
            {
                result = Parse(value);
            }
            catch (Exception)
            {
                result = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts a Rapid LoadData string(with definition) into a LoadData.
        /// </summary>
        /// <param name="value">e.g. PERS loaddata loaddatanam:=[1.0,[0,0,10],[1,0,0,0],0.0024942,0.00523042,0.00326823]</param>
        /// <returns>Returns the name and LoadData</returns>
        public static LoadData Parse(string value)
        {
            if (string.IsNullOrEmpty(value))
                throw new NullReferenceException();

            LoadData newLoad = new LoadData();

            // The leading space is required, so a name at the very start of the string, with no
            // declaration before it, is not picked up.
            Regex r = new Regex(@" (?<value>\w+)\s*:=");
            MatchCollection mc = r.Matches(value);
            if (mc.Count > 0)
                newLoad.name = mc[0].Groups["value"].Value.Replace("\"", string.Empty);

            // Drops the declaration so the digits in the name are not counted as values.
            while (value.Length > 0 && !value.StartsWith("[", StringComparison.Ordinal))
            {
                value = value.Substring(1);
            }

            Regex r1 = new Regex(@"[-+]?(\d*\.)?\d+([eE][-+]?\d+)?");
            NumberFormatInfo cultureInfo = new NumberFormatInfo();
            cultureInfo.NumberDecimalSeparator = ".";

            MatchCollection mc1 = r1.Matches(value);
            // A loaddata string holds exactly 11 numbers: mass 1, cog 3, aom 4, inertia 3. The
            // triple asymmetric form with products of inertia gives 14 numbers and is rejected.
            if (mc1.Count != 11)  //constructors must be called
                throw new FormatException();
            
            // The index order fixes the mapping: 0 mass, 1-3 cog, 4-7 aom, 8-10 inertia.
            newLoad.mass = double.Parse(mc1[0].ToString(), cultureInfo);     //safe, since pattern match is primitive
            newLoad.cog.x = double.Parse(mc1[1].ToString(), cultureInfo);    //safe, since pattern match is primitive
            newLoad.cog.y = double.Parse(mc1[2].ToString(), cultureInfo);    //safe, since pattern match is primitive
            newLoad.cog.z = double.Parse(mc1[3].ToString(), cultureInfo);    //safe, since pattern match is primitive
            newLoad.aom.u0 = double.Parse(mc1[4].ToString(), cultureInfo);   //safe, since pattern match is primitive
            newLoad.aom.u1 = double.Parse(mc1[5].ToString(), cultureInfo);   //safe, since pattern match is primitive
            newLoad.aom.u2 = double.Parse(mc1[6].ToString(), cultureInfo);   //safe, since pattern match is primitive
            newLoad.aom.u3 = double.Parse(mc1[7].ToString(), cultureInfo);   //safe, since pattern match is primitive
            newLoad.ix = double.Parse(mc1[8].ToString(), cultureInfo);       //safe, since pattern match is primitive
            newLoad.iy = double.Parse(mc1[9].ToString(), cultureInfo);       //safe, since pattern match is primitive
            newLoad.iz = double.Parse(mc1[10].ToString(), cultureInfo);      //safe, since pattern match is primitive
            return newLoad;
		}

		/// <summary>
        /// Convert the load data into a string, to be used in Rapid.
        /// This method is the same with multiple overloads, because the Windows Rapid tool handles NULL-parameters in functions,
        /// but the RobotStudio tool doesn't.
        /// </summary>
		/// <returns>A string representing the LoadData in Rapid format.</returns>
		/// <remarks>Example: [20,[0,0,25],[1,0,0,0],0.2041,0.2041,0.2041]</remarks>
        public override string ToString()
        {
            return ToString(false);
        }

        /// <summary>
        /// Convert the load data into a string, to be used in Rapid.
        /// </summary>
        /// <param name="withDefinition">Whether the external part of the data definition should be included.
        /// This should be false for method parameter strings</param>
        /// <returns>A string representing the LoadData in Rapid format.</returns>
        /// <remarks>Example: [20,[0,0,25],[1,0,0,0],0.2041,0.2041,0.2041]</remarks>
        public string ToString(bool withDefinition)
        {
            // The PERS prefix is added only when a name exists.
            string s = (withDefinition && !string.IsNullOrEmpty(name)) ? ("PERS loaddata " + name + ":=") : string.Empty;
            s += "[" + mass.ToString(rapidCulture) + ",";
            s += cog.ToString() + ",";       // centre of gravity relative the mechanical interface
            s += aom.ToString() + ",";       // angle of mass orientation
            s += ix.ToString(rapidCulture) + ",";
            s += iy.ToString(rapidCulture) + ",";
			s += iz.ToString(rapidCulture);
            // for triple asymmetric loaddata extension
            if (ixy != 0 || iyz != 0 || izx != 0)
            {
                s += "," + ixy.ToString(rapidCulture) + ",";
                s += iyz.ToString(rapidCulture) + ",";
                s += izx.ToString(rapidCulture);
            }
            s += "]";
            return s;
		}

        /// <summary>
        /// Combines the load data with other load data. The other load is placed in a different position
        /// then the combined load.
        /// </summary>
        /// <param name="other">Load to be combined with the combined load.</param>
        /// <param name="poseOfOther">Position the other load is placed at.</param>
        public void Add(LoadData other, Pose poseOfOther)
        {
            // The combined cog stays at the origin when the total mass is at most EPS4 (0.0001
            // kg), which also avoids division by zero.
            double cx = 0;
            double cy = 0;
            double cz = 0;

            CentralInertia ci = new CentralInertia();

            // this load
            double massA = this.mass;
            double xA = this.cog.x;
            double yA = this.cog.y;
            double zA = this.cog.z;

            // the other load, expressed in the frame of this load
            double massB = other.mass;
            // The other load's cog and axes are moved into this load's frame, so every position
            // below is in one frame.
            Pose B = poseOfOther.Multiply(other.Pose);

            double xB = B.pos.x;
            double yB = B.pos.y;
            double zB = B.pos.z;

            // The rotation turns the other load's inertia tensor into this frame: for each
            // entry, sum over k and l of r_ik * I_kl * r_jl.
            RotMatrix rotB = B.orient.ToRotMatrix();

            double[] otherI = RotateInertia(rotB, other.ix, other.iy, other.iz, other.ixy, other.iyz, other.izx);
            // This load's inertia is given along its own aom axes and is turned into the same frame.
            double[] thisI = RotateInertia(this.aom.ToRotMatrix(), this.ix, this.iy, this.iz, this.ixy, this.iyz, this.izx);

            // combined centre of gravity
            double totmass = massB + massA;
            if (totmass > EPS4)
            {
                // Mass-weighted mean, e.g. 2 kg at x=0 and 1 kg at x=3 give cx = (3*1 + 0*2)/3 =
                // 1.
                cx = (xB * massB + massA * xA) / totmass;
                cy = (yB * massB + massA * yA) / totmass;
                cz = (zB * massB + massA * zA) / totmass;
            }

            // offsets from the combined centre of gravity
            double dxA = xA - cx;
            double dyA = yA - cy;
            double dzA = zA - cz;
            double dxB = xB - cx;
            double dyB = yB - cy;
            double dzB = zB - cz;

            // Calculation of Ixx, Ixy and Izx
            ci.inertia[0] = otherI[0] + thisI[0]
                            + massB * (dyB * yB + dzB * zB) + massA * (dyA * yA + dzA * zA);
            ci.inertia[3] = otherI[3] + thisI[3]
                            + massB * (-dxB * yB) + massA * (-dxA * yA);
            ci.inertia[5] = otherI[5] + thisI[5]
                            + massB * (-dxB * zB) + massA * (-dxA * zA);

            // Calculation of Iyy and Iyz
            ci.inertia[1] = otherI[1] + thisI[1]
                            + massB * (dxB * xB + dzB * zB) + massA * (dxA * xA + dzA * zA);
            ci.inertia[4] = otherI[4] + thisI[4]
                            + massB * (-dyB * zB) + massA * (-dyA * zA);

            // Calculation of Izz
            ci.inertia[2] = otherI[2] + thisI[2]
                            + massB * (dxB * xB + dyB * yB) + massA * (dxA * xA + dyA * yA);

            // The cog is written only after every term has used the old values xA, yA, zA.
            this.cog.x = cx;
            this.cog.y = cy;
            this.cog.z = cz;
            // The combined inertia is expressed along the axes of this frame.
            this.aom = new Quaternion();
            this.mass = massB + massA;
            // Rounding can push a zero moment slightly below zero; values between -1e-5 and 0 are
            // set to 0 so they are not reported as negative.
            this.ix = AdjustSmallNegativeValues(ci.inertia[0]);
            this.iy = AdjustSmallNegativeValues(ci.inertia[1]);
            this.iz = AdjustSmallNegativeValues(ci.inertia[2]);
            this.ixy = AdjustSmallNegativeValues(ci.inertia[3]);
            this.iyz = AdjustSmallNegativeValues(ci.inertia[4]);
            this.izx = AdjustSmallNegativeValues(ci.inertia[5]);
        }


        #region Equality

        public bool Equals(LoadData other)
        {
            return Equals(this, other);
        }

        public static bool Equals(LoadData value1, LoadData value2)
        {
            // This local EPS5 (1e-5) is below the class constant EPS4 (0.0001), so mass is compared
            // more tightly than the zero-mass check in Add.
            double EPS5 = 1e-5;
            double EPSINERTIA = 1e-3;
            if (Math.Abs(value1.mass - value2.mass) > EPS5 ||   //values are in kg
                !value1.cog.Equals(value2.cog) ||               //values are in m. Our tolerence is 1mm
                !value1.aom.Equals(value2.aom) ||               //Comparassion is done to 1e-5 in each component.
                Math.Abs(value1.ix - value2.ix) > EPSINERTIA || //Inertia are in kg*m2 So our tolerence is 1e-3 
                Math.Abs(value1.iy - value2.iy) > EPSINERTIA ||
                Math.Abs(value1.iz - value2.iz) > EPSINERTIA ||
                Math.Abs(value1.ixy - value2.ixy) > EPSINERTIA ||
                Math.Abs(value1.iyz - value2.iyz) > EPSINERTIA ||
                Math.Abs(value1.izx - value2.izx) > EPSINERTIA)
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            // Only the mass feeds the hash, truncated to Int16; Convert.ToInt16 throws
            // OverflowException outside that range.
            return Convert.ToInt16(this.mass);
        }
        #endregion

        /// <summary>
        /// Makes sure that a small negative value is set to zero
        /// </summary>
        /// <param name="value">The value to be adjusted if negative but within tolerances</param>
        /// <example>This can be used for adjusting the negative inertia towards zero if tiny</example>
        private static double AdjustSmallNegativeValues(double value)
        {
            // Only tiny negatives are zeroed; -1e-5 itself and anything lower is returned
            // unchanged.
            if (value < 0 && value > -1e-5)
            {
                return 0;
            }
            return value;
        }

        /// <summary>
        /// Turns an inertia tensor into another frame: sum over k and l of r_ik * I_kl * r_jl.
        /// </summary>
        /// <returns>The entries in the order xx, yy, zz, xy, yz, zx.</returns>
        private static double[] RotateInertia(RotMatrix rot, double jx, double jy, double jz, double jxy, double jyz, double jzx)
        {
            double[][] m = { new double[] { jx, jxy, jzx }, new double[] { jxy, jy, jyz }, new double[] { jzx, jyz, jz } };
            double[,] t = new double[3, 3];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    for (int k = 0; k < 3; k++)
                        for (int l = 0; l < 3; l++)
                            t[i, j] += rot.a[i][k] * m[k][l] * rot.a[j][l];
            return new double[] { t[0, 0], t[1, 1], t[2, 2], t[0, 1], t[1, 2], t[2, 0] };
        }

        #region ICloneable Members
        /// <summary>
        /// Creates a cloned LoadData instance of the current LoadData instance.
        /// </summary>
        /// <returns>The cloned LoadData object.</returns>
        public object Clone()
        {
            LoadData cloned = (LoadData)this.MemberwiseClone();
            // MemberwiseClone shares cog and aom, so they are cloned; rapidCulture stays shared.
            cloned.cog = (Cartesian)cloned.cog.Clone();
            cloned.aom = (Quaternion)cloned.aom.Clone();

            return cloned;
        }
        #endregion


        #region Private Member variables

        /// <summary>
        /// Culture information about how the ccordinates are transformed into a string.
        /// </summary>
        protected CultureInfo rapidCulture;

        /// <summary>
		/// The relative weight of the load, kg
		/// </summary>		
		public double mass;

		/// <summary>
		/// The position for the distance between the mechanical interface and the center-of-gravity of payload, mm
		/// </summary>
		public Cartesian cog;

		/// <summary>
		/// The axis-angle orientation for the principal axes of inertia of payload relative the default orientation of the tool.
		/// </summary>
		public Quaternion aom;

		/// <summary>
		/// The moments of inertia  (kg*m²)
		/// </summary>
		public double ix;

		/// <summary>
		/// The moments of inertia  (kg*m²)
		/// </summary>
		public double iy;

		/// <summary>
		/// The moments of inertia  (kg*m²)
		/// </summary>
		public double iz;

        /// <summary>
        /// The product of inertia  Jxy (kg*m²)
        /// </summary>
        public double ixy;

        /// <summary>
        /// The product of inertia  Jyz (kg*m²)
        /// </summary>
        public double iyz;

        /// <summary>
        /// The product of inertia  Jzx (kg*m²)
        /// </summary>
        public double izx;

        /// <summary>
        /// This name of the loaddata.
        /// </summary>
        public string name;

        /// <summary>
        /// "All programmed(tool) payloads are by default defined in 
        /// the tool coordinate system (attached to the mechanical interface frame of the robot)."
        /// The payloadsInWristCoords can change this behaviour so they are taken relative flange coordinate system (wrist coordinate system).
        /// </summary>
        /// <value>True if the payloads should be relative to the wrist, false otherwise (i.e. relative the tool).</value>
        public static bool PayloadsInWristCoords = false;
        
        /// <summary>
        /// A zero-mass threshold for the combined cog in Add, in kg.
        /// </summary>
        private const double EPS4 = 0.0001;
        
        #endregion
    }

    /// <summary>
    /// Min/max payload
    /// </summary>
    /// <remarks>Old code for the stitched work envelope used the armload for the cartesian offset if the payload was low</remarks>
    [Serializable]
    public class Armload : LoadData
    {
        public Armload()
        {
        }

        /// <summary>
        /// An arm load has only mass and cog; orientation is the default quaternion and inertia is
        /// zero.
        /// </summary>
        public Armload(double mass, Cartesian cog)
            : base(mass, cog, new Quaternion(), 0, 0, 0)
        {
        }

        public Armload(string name, double mass, Cartesian cog)
            : base(name, mass, cog, new Quaternion(), 0, 0, 0)
        {
        }

        public Armload(XmlNode xmlNode, bool toMeter)
            :
            base(xmlNode, toMeter)
        {
        }

        /// <summary>
        /// Converts a load string (with) definition into a LoadData.
        /// </summary>
        /// <param name="value">e.g. -name "armload0"  -mass 370  -mass_centre_x 91.9000012 -mass_centre_y 0.0 -mass_centre_z 644.599976</param>
        /// <returns>True if the string could be parsed, false otherwise.</returns>
        public static bool TryParse(string value, out LoadData result)
        {
            try
            {
                result = Parse(value);
            }
            catch (Exception)
            {
                result = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts a load string (with) definition into a LoadData.
        /// </summary>
        /// <param name="value">e.g. -name "armload0"  -mass 370  -mass_centre_x 91.9000012 -mass_centre_y 0.0 -mass_centre_z 644.599976</param>
        /// <returns>Returns the name and a Loaddata</returns>
        public static LoadData Parse(string value)
        {
            if (string.IsNullOrEmpty(value))
                throw new NullReferenceException();

            LoadData newLoad = new LoadData();

            // A name is matched only inside double quotes and only as word characters.
            Regex rName = new Regex(@"-name ""(?<value>\w+?)""");
            Regex rMass = new Regex(@"-mass (?<value>[-+]?(\d*\.)?\d+([eE][-+]?\d+)?)");
            Regex rCOGx = new Regex(@"-mass_centre_x (?<value>[-+]?(\d*\.)?\d+([eE][-+]?\d+)?)");
            Regex rCOGy = new Regex(@"-mass_centre_y (?<value>[-+]?(\d*\.)?\d+([eE][-+]?\d+)?)");
            Regex rCOGz = new Regex(@"-mass_centre_z (?<value>[-+]?(\d*\.)?\d+([eE][-+]?\d+)?)");

            NumberFormatInfo cultureInfo = new NumberFormatInfo();
            cultureInfo.NumberDecimalSeparator = ".";

            MatchCollection mcName = rName.Matches(value);
            MatchCollection mcMass = rMass.Matches(value);
            MatchCollection mcCOGx = rCOGx.Matches(value);
            MatchCollection mcCOGy = rCOGy.Matches(value);
            MatchCollection mcCOGz = rCOGz.Matches(value);
            // A key given twice, or a string with none of the four numeric keys, is rejected. A
            // missing single key leaves its value at 0.
            if (mcMass.Count > 1 || mcCOGx.Count > 1 || mcCOGy.Count > 1 || mcCOGz.Count > 1 || mcMass.Count + mcCOGx.Count + mcCOGy.Count + mcCOGz.Count == 0) //constructors must be called
                throw new FormatException();

            if (mcName.Count > 0)
                newLoad.name = mcName[0].Groups["value"].Value;         //Safe, primitive pattern match
            if (mcMass.Count > 0)
                newLoad.mass = double.Parse(mcMass[0].Groups["value"].Value, cultureInfo);     //safe, since pattern match is primitive
            if (mcCOGx.Count > 0)
                newLoad.cog.x = double.Parse(mcCOGx[0].Groups["value"].Value, cultureInfo);    //safe, since pattern match is primitive
            if (mcCOGy.Count > 0)
                newLoad.cog.y = double.Parse(mcCOGy[0].Groups["value"].Value, cultureInfo);    //safe, since pattern match is primitive
            if (mcCOGz.Count > 0)
                newLoad.cog.z = double.Parse(mcCOGz[0].Groups["value"].Value, cultureInfo);    //safe, since pattern match is primitive

            // The input is in metres and is stored in mm; the mass is unchanged. For example
            // 0.6446 becomes 644.6.
            newLoad.cog.ToMM();
            return newLoad;  //Remember positions from CWS are in meter units.
        }

        /// <summary>
        /// Convert the arm load into a configuration parameter string.
        /// </summary>
        /// <remarks>Example:-name "defaultload"  -mass 0.2  -mass_centre_x 0.0 -mass_centre_y 0.0 -mass_centre_z 25.0</remarks>
        public override string ToString()
        {
            string s = string.IsNullOrEmpty(name) ? string.Empty : "-name \"" + name + "\" ";
            s += " -mass " + mass.ToString(rapidCulture);
            s += " -mass_centre_x " + cog.x.ToString(rapidCulture);
            // A backslash then CRLF splits the parameter over two lines in the configuration text.
            s += " -mass_centre_y " + cog.y.ToString(rapidCulture) + "\\\r\n";
            s += " -mass_centre_z " + cog.z.ToString(rapidCulture);
            return s;
        }
    }
}
