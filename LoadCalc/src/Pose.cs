using System;
using System.Xml;

namespace LoadCalc
{
	/// <summary>
	/// The pose is a transformation between two right handed cartesian coordinate systems <br/>
	/// - represents the position and orientation of any frame to a reference frame <br/>
	/// - represents the transformation of coordinates from the frame to the reference frame <br/>
	/// <br/>
	/// Used for the ToolData and Targets.
	/// </summary>
	[Serializable]
	public class Pose: ICloneable, IEquatable<Pose>
	{
		/// <summary>
		/// The pose constructor, initializing the position and orientation to 0.
		/// </summary>
		public Pose()
		{
			// Starts with zero position and a default-constructed quaternion, which XML or parse
			// data may replace.
			pos = new Cartesian();
			orient = new Quaternion();
		}
		
		/// <summary>
		/// The pose constructor. After construction the pose is a copy of the indata pose.
		/// </summary>
		/// <param name="pos">Cartesian position.</param>
		/// <param name="orient">Orientation quaternion.</param>
		public Pose(Cartesian pos, Quaternion orient)
			: this()
		{
			// Clones the inputs so the pose does not share its position or orientation with the
			// caller.
			this.pos = (Cartesian)pos.Clone();
			this.orient = (Quaternion)orient.Clone();
		}

        /// <summary>
        /// Pose constructor.
        /// </summary>
        /// <param name="xmlNode">XmlNode containing the pose.</param>
        /// <param name="toMeter">True if the positions should be converted from mm to m, false otherwise.</param>
        public Pose(XmlNode xmlNode, bool toMeter)
            : this()
        {
            // Every exception is swallowed: a missing TCPy or TCPq2 attribute leaves the position
            // or orientation at its default instead of failing the load.
            try
            {
                // TCPx and TCPq1 only decide whether each group is read; the other attributes of
                // the group are then assumed to exist.
                if (xmlNode.Attributes["TCPx"] != null)
                    pos = new Cartesian(NumberParse.Parse(xmlNode.Attributes["TCPx"].Value),
                                        NumberParse.Parse(xmlNode.Attributes["TCPy"].Value),
                                        NumberParse.Parse(xmlNode.Attributes["TCPz"].Value));
                if (xmlNode.Attributes["TCPq1"] != null)
                    orient = new Quaternion(NumberParse.Parse(xmlNode.Attributes["TCPq1"].Value),
                                            NumberParse.Parse(xmlNode.Attributes["TCPq2"].Value),
                                            NumberParse.Parse(xmlNode.Attributes["TCPq3"].Value),
                                            NumberParse.Parse(xmlNode.Attributes["TCPq4"].Value));
                // The conversion also runs on a default zero position, which stays zero.
                if (toMeter)
                    pos.ToM();
            }
            catch
            {
            }
        }
        
        /// <summary>
		/// Get the only tool pose from xmlNodeListLoads.
		/// If a wrong type was specified the tool frame is initialized as 0's.
		/// </summary>
        /// <param name="xmlNodeListLoads">XmlNodeList containing loads.</param>
        /// <param name="toMeter">True if the positions should be converted from mm to m, false otherwise.</param>
		/// <returns>New pose with tool frame data.</returns>
        public static Pose GetToolPose(XmlNodeList xmlNodeListLoads, bool toMeter)
		{
            // The first node of type TOOL wins; a node without a type attribute throws
            // NullReferenceException.
            foreach (XmlNode node in xmlNodeListLoads)
                if (node.Attributes["type"].InnerText == "TOOL")
                    return new Pose(node, toMeter);
            return new Pose();
		}

		/// <summary>
		/// Get the correct additional tool frame, different for combinedLoad and ToolLoad.
		/// </summary>
		/// <param name="typeOfLoad">Type of load ("PAYLOAD" or "TOOL")</param>
		/// <param name="xmlNodeListLoads">XmlNodeList containing loads.</param>
		/// <returns>The correct pose for the specification and indata.</returns>
        public static Pose GetAddPose(string typeOfLoad, XmlNodeList xmlNodeListLoads)
		{
			// Only a payload given in tool coordinates needs the tool frame as an offset;
			// everything else uses the identity pose.
			if (typeOfLoad != "PAYLOAD" || LoadData.PayloadsInWristCoords)
				return new Pose();
			return GetToolPose(xmlNodeListLoads, true);
		}

		/// <summary>
		/// Implements the multiplication for two poses. The indata pose multiplies this pose. I.e. B.Multiply(A).
		/// </summary>
		/// <param name="other">B</param>
		public Pose Multiply(Pose other)
		{
			Pose composite = new Pose();
			// Composite is this * other: the rotation combines first, then other's position is
			// rotated by this orientation and translated by this position.
			composite.orient = this.orient.Multiply(other.orient);
			composite.pos = this.orient.CartesianRotation(other.pos);
			composite.pos = composite.pos.Add(this.pos);
			return composite;
		}

        public override string ToString()
        {
            string s = "[" + pos.ToString() + "," + orient.ToString() +  "]";
            return s;
        }

        #region Equality

        public bool Equals(Pose other)
        {
            return Equals(this, other);
        }

        public static bool Equals(Pose value1, Pose value2)
        {
            // Uses the Cartesian and Quaternion equality, so both compare within their tolerances.
            if (!value1.pos.Equals(value2.pos) ||
                !value1.orient.Equals(value2.orient))
                return false;
            return true;
        }
        
        public override int GetHashCode()
        {
            // Only the position feeds the hash; Convert.ToInt16 throws OverflowException if it
            // falls outside the Int16 range.
            return Convert.ToInt16(pos.GetHashCode());
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Creates a cloned Pose instance of the current Pose instance.
        /// </summary>
        /// <returns>The cloned Pose object.</returns>
        public object Clone()
        {
            Pose cloned = (Pose)this.MemberwiseClone();

            // Deep copy of the components, since MemberwiseClone would share them.
            cloned.pos = (Cartesian)cloned.pos.Clone();
            cloned.orient = (Quaternion)cloned.orient.Clone();

            return cloned;
        }
        #endregion

        #region Public member variables
        
        /// <summary>
        /// The position represented as a cartesian coordinate.
        /// </summary>
        public Cartesian pos;

        /// <summary>
        /// The orientation represented as an orthognal quaternion.
        /// </summary>
        public Quaternion orient;

		#endregion
	}
}
