using System;
using System.Xml;
using System.Globalization;
using System.Text.RegularExpressions; //Regex

namespace LoadCalc
{
	/// <summary>
	/// The class ToolData holds the data for a robot tool.
	/// The robhold flag is true if the tool is held by the robot.
	/// </summary>
	[Serializable]
	public class ToolData: ICloneable, IEquatable<ToolData>
	{
		/// <summary>
		/// ToolData constructor, initializing the state to the identity tool data.
		/// </summary>
		public ToolData()
		{
            // A writable copy of the current culture with '.' as decimal separator, so robhold and
            // numbers format the same whatever the user's locale.
            rapidCulture = new CultureInfo(CultureInfo.CurrentCulture.Name);
            rapidCulture.NumberFormat.NumberDecimalSeparator = ".";
			tframe = new Pose();
			tload = new LoadData();
		}
		
		/// <summary>
		/// ToolData constructor, taking load and frame from the indata.
		/// </summary>
		/// <param name="tframe">Tool pose.</param>
		/// <param name="tload">Tool load data.</param>
        public ToolData(Pose tframe, LoadData tload)
            : this(string.Empty, tframe, tload)
        {
        }

        /// <summary>
        /// ToolData constructor, taking load and frame from the indata.
        /// </summary>
        /// <param name="name">Name of tool</param>
        /// <param name="tframe">Tool pose.</param>
        /// <param name="tload">Tool load data.</param>
        public ToolData(string name, Pose tframe, LoadData tload)
            : this()
        {
            this.name = name;
            // Frame and load are cloned so later changes to the caller's objects do not reach this
            // tool.
            this.tframe = (Pose)tframe.Clone();
            this.tload = (LoadData)tload.Clone();
        }

        /// <summary>
        /// ToolData constructor
        /// </summary>
        /// <param name="xmlNode">XmlNode containing tool data.</param>
        /// <param name="toMeter">True if the positions should be converted from mm to m, false otherwise.</param>
        public ToolData(XmlNode xmlNode, bool toMeter)
            :
            this(xmlNode.Attributes["name"].Value, new Pose(xmlNode, toMeter), new LoadData(xmlNode, toMeter))
        {
        }


        /// <summary>
        /// Converts a Rapid ToolData string into a ToolData.
        /// </summary>
        /// <param name="value">e.g. PERS tooldata toolname:=[TRUE,[[160,20,281.75],[1,0,0,0]],[5,[0,8,71.25],[1,0,0,0],0,0,0]];</param>
        /// <returns>True if the string could be parsed, false otherwise.</returns>
        public static bool TryParse(string value, out ToolData result)
        {
            // Every parse failure, including the NullReferenceException thrown for empty input,
            // becomes a false result with result set to null.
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
        /// Converts a Rapid ToolData string into a ToolData.
        /// </summary>
        /// <param name="value">e.g. PERS tooldata toolname:=[TRUE,[[160,20,281.75],[1,0,0,0]],[5,[0,8,71.25],[1,0,0,0],0,0,0]];</param>
        /// <returns>returns the toolName and ToolData</returns>
        public static ToolData Parse(string value)
        {
            if (string.IsNullOrEmpty(value))
                throw new NullReferenceException();

            ToolData newTool = new ToolData();
            
            // The leading space is required, so a name at the very start of the string, with no
            // declaration before it, is not picked up.
            Regex r = new Regex(@" (?<value>\w+)\s*:=");
            MatchCollection mc = r.Matches(value);
            if (mc.Count > 0)
                newTool.name = mc[0].Groups["value"].Value.Replace("\"", string.Empty);

            // Drops everything before the first '[', so the numbers in the name and declaration
            // are not counted below.
            while (value.Length > 0 && !value.StartsWith("[", StringComparison.Ordinal))
            {
                value = value.Substring(1);
            }

            // Any "TRUE" in the bracketed part sets robhold; it is not limited to the first field.
            if (Regex.Match(value, "TRUE").Success)
                newTool.robhold = true;
            else
                newTool.robhold = false;

            // Unlike NumberParse, only '.' is accepted as decimal separator, matching the
            // controller's text format.
            Regex r1 = new Regex(@"[-+]?(\d*\.)?\d+([eE][-+]?\d+)?");
            NumberFormatInfo cultureInfo = new NumberFormatInfo();
            cultureInfo.NumberDecimalSeparator = ".";

            MatchCollection mc1 = r1.Matches(value);
            // A tooldata string holds exactly 18 numbers: pos 3, orient 4, mass 1, cog 3, aom 4,
            // inertia 3. The six-value triple asymmetric inertia form gives 21 numbers and is
            // rejected here.
            if (mc1.Count != 18)  //constructors must be called
                throw new FormatException();

            // The order of matches sets the field mapping: indices 0-6 frame, 7 mass, 8-10 cog,
            // 11-14 aom, 15-17 inertia.
            newTool.tframe.pos.x = double.Parse(mc1[0].ToString(), cultureInfo);      //safe, since pattern match is primitive
            newTool.tframe.pos.y = double.Parse(mc1[1].ToString(), cultureInfo);      //safe, since pattern match is primitive
            newTool.tframe.pos.z = double.Parse(mc1[2].ToString(), cultureInfo);      //safe, since pattern match is primitive
            newTool.tframe.orient.u0 = double.Parse(mc1[3].ToString(), cultureInfo);  //safe, since pattern match is primitive
            newTool.tframe.orient.u1 = double.Parse(mc1[4].ToString(), cultureInfo);  //safe, since pattern match is primitive
            newTool.tframe.orient.u2 = double.Parse(mc1[5].ToString(), cultureInfo);  //safe, since pattern match is primitive
            newTool.tframe.orient.u3 = double.Parse(mc1[6].ToString(), cultureInfo);  //safe, since pattern match is primitive
            newTool.tload.mass = double.Parse(mc1[7].ToString(), cultureInfo);        //safe, since pattern match is primitive
            newTool.tload.cog.x = double.Parse(mc1[8].ToString(), cultureInfo);       //safe, since pattern match is primitive
            newTool.tload.cog.y = double.Parse(mc1[9].ToString(), cultureInfo);       //safe, since pattern match is primitive
            newTool.tload.cog.z = double.Parse(mc1[10].ToString(), cultureInfo);      //safe, since pattern match is primitive
            newTool.tload.aom.u0 = double.Parse(mc1[11].ToString(), cultureInfo);     //safe, since pattern match is primitive
            newTool.tload.aom.u1 = double.Parse(mc1[12].ToString(), cultureInfo);     //safe, since pattern match is primitive
            newTool.tload.aom.u2 = double.Parse(mc1[13].ToString(), cultureInfo);     //safe, since pattern match is primitive
            newTool.tload.aom.u3 = double.Parse(mc1[14].ToString(), cultureInfo);     //safe, since pattern match is primitive
            newTool.tload.ix = double.Parse(mc1[15].ToString(), cultureInfo);         //safe, since pattern match is primitive
            newTool.tload.iy = double.Parse(mc1[16].ToString(), cultureInfo);         //safe, since pattern match is primitive
            newTool.tload.iz = double.Parse(mc1[17].ToString(), cultureInfo);         //safe, since pattern match is primitive
            return newTool;
        }

		/// <summary>
		/// Convert the tool data into a string, to be used in Rapid.
        /// This method is the same with multiple overloads, because the Windows Rapid tool handles NULL-parameters in functions,
        /// but the RobotStudio tool doesn't.
		/// </summary>
		/// <returns>A string representing the ToolData in Rapid format.</returns>
        /// <remarks>Example: [FALSE,[[0,0,250],[1,0,0,0]],[0.3,[5.84135e-006,-3.6396e-005,30],[1,0,0,0],0.541,0.541,0.541]]</remarks>
        public override string ToString()
        {
            return ToString(false);
        }

        /// <summary>
        /// Convert the tool data into a string, to be used in Rapid.
        /// </summary>
        /// <param name="withDefinition">Whether the external part of the data definition should be included.
        /// This should be false for method parameter strings</param>
        /// <returns>A string representing the ToolData in Rapid format.</returns>
        /// <remarks>Example: [FALSE,[[0,0,250],[1,0,0,0]],[0.3,[5.84135e-006,-3.6396e-005,30],[1,0,0,0],0.541,0.541,0.541]]</remarks>
        public string ToString(bool withDefinition)
        {
            // The PERS prefix is added only when a name exists, since a definition without a name
            // would not be valid.
            string s = (withDefinition && !string.IsNullOrEmpty(name)) ? ("PERS tooldata " + name + ":=") : string.Empty;
            // bool.ToString gives "True"/"False", so it is upper-cased to the TRUE/FALSE that
            // Parse looks for.
            s += "[" + robhold.ToString(rapidCulture).ToUpperInvariant() + ",";      //if robhold then "TRUE" else "FALSE"
            s += tframe.ToString() + ",";
            s += tload.ToString() + "]";
            return s;
        }

        #region Equality
        public bool Equals(ToolData other)
        {
            return Equals(this, other);
        }

        public static bool Equals(ToolData value1, ToolData value2)
        {
            // The name is not compared, so two tools with different names and the same data are
            // equal.
            if (value1.robhold != value2.robhold ||
                !(value1.tframe.Equals(value2.tframe)) ||
                !(value1.tload.Equals(value2.tload)))
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            // The hash is taken from the load only.
            return tload.GetHashCode();
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Creates a cloned Tool instance of the current ToolData instance.
        /// </summary>
        /// <returns>The cloned ToolData object.</returns>
        public object Clone()
        {
            ToolData cloned = (ToolData)this.MemberwiseClone();
            
            // MemberwiseClone shares the frame and load references, so both are cloned to give an
            // independent copy.
            cloned.tframe = (Pose)cloned.tframe.Clone();
            cloned.tload = (LoadData)cloned.tload.Clone();

            return cloned;
        }
        #endregion
        
        #region Private Member variables

        /// <summary>
        /// The robhold field denotes if the robot is handling the tool. Otherwise the tool is defined as a TCP.
        /// </summary>
        public bool robhold = true;

        /// <summary>
        /// The pose to the wrist. Represent the position and orientation of the tool reference frame 
        /// in the wrist coordinate system (i.e. last joint frame).
        /// If an spot or arc instruction is used, the tframe is also the position 
        /// of the corresponding tool holder and the orientation of the gun or torch.
        /// </summary>
        public Pose tframe;

        /// <summary>
        /// The load data of the tool. Hold a lot of info about it.
        /// </summary>
        public LoadData tload;

        /// <summary>
        /// The tool name, if set and the definition is wanted in the toString call.
        /// </summary>
        public string name;

        /// <summary>
        /// Culture information about how the ccordinates are transformed into a string.
        /// </summary>
        private CultureInfo rapidCulture;

        #endregion
    }
}
