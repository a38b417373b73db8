/*
 * Turns an XML load case into the numbered load slots of a RobotLoad and then runs CalculateRobot
 * on those slots and the limits in RobotData. The results are a total-handling-weight centre of
 * gravity, the joint 6 inertia, two sets of Z/L curves and ten ratings, plus error, warning and
 * event logs. AddLoadData must fill RbtLd before Calculate reads it, and the Get and Is methods
 * only return what the last Calculate stored in fields. CreateDatFile builds a load-diagram name
 * from the robot info string and shows it in a message box.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using LoadCalc;
using RobotCalcPST;

namespace RobotCalcPZ {
	public class RobotCalc : RobotInterface.Robot {

		public RobotData RbtDa = new RobotData();
		/// <summary>
		/// Filled slot by slot by AddLoadData and read by every CalculateRobot call in Calculate.
		/// </summary>
		public RobotLoad RbtLd = new RobotLoad();
		/// <summary>
		/// Owns the three logs that Calculate clears and fills and that IsError, GetErrorText,
		/// IsWarning, GetWarningText and ShowTrace read.
		/// </summary>
		private CalculateRobot CalcRbt = new CalculateRobot();

		/// <summary>
		/// Zero-filled placeholders until the first Calculate with a positive handling weight
		/// replaces them with the arrays that CalculateRobot produces.
		/// </summary>
		double[] Zvalues = new double[41];
		double[] Lvalues = new double[41];

		double[] T6_Zvalues = new double[41];
		double[] T6_Lvalues = new double[41];

		/// <summary>
		/// Slot 3, 6 and 7 are set to 0 by Calculate, and the other slots hold CalculateRobot
		/// ratings.
		/// </summary>
		double[] RatingsWrist = new double[10];

		public override void CreateDatFile() {
			// Extract robot name
			string[] parts = this.GetRobotInfo().Replace("SELVATEC", string.Empty).Trim().Split(' ', '/', '\\', '-');

			// Load diagram prefix
			string name = "LOAD_DIAGRAM_" + parts[0]; // First part is robot family (series)

			// No this part either
			parts[0] = string.Empty;

			// Find LeanID in the parts and add
			for (int i = 0; i < parts.Length; i++) {
				// Only the first exact "LeanID" entry is taken, and it is blanked so the last loop
				// does not append it again, e.g. LOAD_DIAGRAM_X_LeanID.
				if (!string.IsNullOrEmpty(parts[i]) && parts[i] == "LeanID") {
					name = name + "_" + parts[i];

					parts[i] = string.Empty; // Should not be included anymore
					break;
				}
			}

			// Find part with a '.'
			for (int i = 0; i < parts.Length; i++) {
				// Only the first entry that contains a dot is used, and it goes after LeanID
				// whatever its place in the string.
				if (!string.IsNullOrEmpty(parts[i]) && parts[i].Contains(".")) {
					string fix = parts[i]; // Can't change index in for loop

					// Correct problems with the SD values: 4 characters
					while (fix.Length < 4 && fix[0] != '0')
						fix = fix + '0'; // At the end... strange logic maybe

					// "2.5" is padded to "2.50" and becomes _2_50, giving
					// LOAD_DIAGRAM_X_LeanID_2_50. "0.5" starts with '0', so it is not padded and
					// becomes _0_5.
					name = name + "_" + fix.Replace('.', '_');

					parts[i] = string.Empty; // Should not be included anymore
					break;
				}
			}

			// Add the other parts
			for (int i = 0; i < parts.Length; i++) {
				// Remaining entries are added in their original order.
				if (!string.IsNullOrEmpty(parts[i])) {
					name = name + "_" + parts[i];
					parts[i] = string.Empty;
				}
			}

			MessageBox.Show("CreateDatFile not implemented for " + name + "!");
		}

		/// <summary>
		/// The root must be a "loadcase" element whose "load" children each carry a "type"
		/// attribute. Malformed XML makes LoadXml throw, a missing root makes xNod null so
		/// SelectNodes throws, and a missing type attribute throws a NullReferenceException.
		/// </summary>
		protected override void AddLoadData(string rbLoadCase) {
			// Add Load to robot- parse the xml-string
			XmlDocument xmlDoc = new XmlDocument();
			// One counter per slot family, 1-based, so the first load of a kind goes to the fields
			// numbered 1.
			int payIdx = 1;
			int frmIdx = 1;
			int lowIdx = 1;
			int uppIdx = 1;
			int tubIdx = 1;
			xmlDoc.LoadXml(rbLoadCase);
			XmlNode xNod = xmlDoc.SelectSingleNode("loadcase");
			XmlNodeList children = xNod.SelectNodes("load");
			for (int i = 0; i < children.Count; i++) {
				string loadType = children[i].Attributes["type"].Value;
				LoadData ld = new LoadData();
				// ld starts empty and receives this node's data through the pose that
				// Pose.GetAddPose picks for the type from all sibling loads. The mass, cog and
				// inertias stored below are read from ld, not from ld1.
				LoadData ld1 = new LoadData(children[i], true);
				Pose pose = Pose.GetAddPose(loadType, children);
				ld.Add(ld1, pose);
				// PAYLOAD and TOOL share one counter, so three payloads and two tools fill slots 1
				// to 5 in document order.
				if (loadType == "PAYLOAD" || loadType == "TOOL") // PAYLOAD and TOOL
				{
					// Hitting a limit stops the whole method: loads already stored stay in RbtLd,
					// and every later node of any type is skipped.
					if (payIdx > 10) {
						MessageBox.Show("Number of Pay + Tool loads are limited to 10 in the calculations", "RobotLoad", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					if (payIdx == 1) {
						RbtLd.mass1 = ld.mass;

						RbtLd.cgx1 = ld.cog.x;
						RbtLd.cgy1 = ld.cog.y;
						RbtLd.cgz1 = ld.cog.z;

						RbtLd.jx1 = ld.ix;
						RbtLd.jy1 = ld.iy;
						RbtLd.jz1 = ld.iz;
					} else if (payIdx == 2) {
						RbtLd.mass2 = ld.mass;

						RbtLd.cgx2 = ld.cog.x;
						RbtLd.cgy2 = ld.cog.y;
						RbtLd.cgz2 = ld.cog.z;

						RbtLd.jx2 = ld.ix;
						RbtLd.jy2 = ld.iy;
						RbtLd.jz2 = ld.iz;
					} else if (payIdx == 3) {
						RbtLd.mass3 = ld.mass;

						RbtLd.cgx3 = ld.cog.x;
						RbtLd.cgy3 = ld.cog.y;
						RbtLd.cgz3 = ld.cog.z;

						RbtLd.jx3 = ld.ix;
						RbtLd.jy3 = ld.iy;
						RbtLd.jz3 = ld.iz;
					} else if (payIdx == 4) {
						RbtLd.mass4 = ld.mass;

						RbtLd.cgx4 = ld.cog.x;
						RbtLd.cgy4 = ld.cog.y;
						RbtLd.cgz4 = ld.cog.z;

						RbtLd.jx4 = ld.ix;
						RbtLd.jy4 = ld.iy;
						RbtLd.jz4 = ld.iz;
					} else if (payIdx == 5) {
						RbtLd.mass5 = ld.mass;

						RbtLd.cgx5 = ld.cog.x;
						RbtLd.cgy5 = ld.cog.y;
						RbtLd.cgz5 = ld.cog.z;

						RbtLd.jx5 = ld.ix;
						RbtLd.jy5 = ld.iy;
						RbtLd.jz5 = ld.iz;
					} else if (payIdx == 6) {
						RbtLd.mass6 = ld.mass;

						RbtLd.cgx6 = ld.cog.x;
						RbtLd.cgy6 = ld.cog.y;
						RbtLd.cgz6 = ld.cog.z;

						RbtLd.jx6 = ld.ix;
						RbtLd.jy6 = ld.iy;
						RbtLd.jz6 = ld.iz;
					} else if (payIdx == 7) {
						RbtLd.mass7 = ld.mass;

						RbtLd.cgx7 = ld.cog.x;
						RbtLd.cgy7 = ld.cog.y;
						RbtLd.cgz7 = ld.cog.z;

						RbtLd.jx7 = ld.ix;
						RbtLd.jy7 = ld.iy;
						RbtLd.jz7 = ld.iz;
					} else if (payIdx == 8) {
						RbtLd.mass8 = ld.mass;

						RbtLd.cgx8 = ld.cog.x;
						RbtLd.cgy8 = ld.cog.y;
						RbtLd.cgz8 = ld.cog.z;

						RbtLd.jx8 = ld.ix;
						RbtLd.jy8 = ld.iy;
						RbtLd.jz8 = ld.iz;
					} else if (payIdx == 9) {
						RbtLd.mass9 = ld.mass;

						RbtLd.cgx9 = ld.cog.x;
						RbtLd.cgy9 = ld.cog.y;
						RbtLd.cgz9 = ld.cog.z;

						RbtLd.jx9 = ld.ix;
						RbtLd.jy9 = ld.iy;
						RbtLd.jz9 = ld.iz;
					} else if (payIdx == 10) {
						RbtLd.mass10 = ld.mass;

						RbtLd.cgx10 = ld.cog.x;
						RbtLd.cgy10 = ld.cog.y;
						RbtLd.cgz10 = ld.cog.z;

						RbtLd.jx10 = ld.ix;
						RbtLd.jy10 = ld.iy;
						RbtLd.jz10 = ld.iz;
					}
					payIdx++;
				} else if (loadType == "FRAME") // FRAME
				{
					// Arm-type loads keep only mass and cog, with no inertia. FRAME goes to the
					// xmass2 fields, LARM to xmass3, UARM to xmass4 and TUBE to xmass5.
					if (frmIdx > 3) {
						MessageBox.Show("Number of Frame loads are limited to 3 in the calculations", "RobotLoad", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					if (frmIdx == 1) {
						RbtLd.xmass2_1 = ld.mass;
						RbtLd.xmass2_cgx1 = ld.cog.x;
						RbtLd.xmass2_cgy1 = ld.cog.y;
						RbtLd.xmass2_cgz1 = ld.cog.z;
					} else if (frmIdx == 2) {
						RbtLd.xmass2_2 = ld.mass;
						RbtLd.xmass2_cgx2 = ld.cog.x;
						RbtLd.xmass2_cgy2 = ld.cog.y;
						RbtLd.xmass2_cgz2 = ld.cog.z;
					} else if (frmIdx == 3) {
						RbtLd.xmass2_3 = ld.mass;
						RbtLd.xmass2_cgx3 = ld.cog.x;
						RbtLd.xmass2_cgy3 = ld.cog.y;
						RbtLd.xmass2_cgz3 = ld.cog.z;
					}
					frmIdx++;
				} else if (loadType == "LARM") // LARM
				{
					if (lowIdx > 3) {
						MessageBox.Show("Number of loads on Lower Arm are limited to 3 in the calculations", "RobotLoad", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					if (lowIdx == 1) {
						RbtLd.xmass3_1 = ld.mass;
						RbtLd.xmass3_cgx1 = ld.cog.x;
						RbtLd.xmass3_cgy1 = ld.cog.y;
						RbtLd.xmass3_cgz1 = ld.cog.z;
					} else if (lowIdx == 2) {
						RbtLd.xmass3_2 = ld.mass;
						RbtLd.xmass3_cgx2 = ld.cog.x;
						RbtLd.xmass3_cgy2 = ld.cog.y;
						RbtLd.xmass3_cgz2 = ld.cog.z;
					} else if (lowIdx == 3) {
						RbtLd.xmass3_3 = ld.mass;
						RbtLd.xmass3_cgx3 = ld.cog.x;
						RbtLd.xmass3_cgy3 = ld.cog.y;
						RbtLd.xmass3_cgz3 = ld.cog.z;
					}
					lowIdx++;
				} else if (loadType == "UARM") // UARM
				{
					if (uppIdx > 3) {
						MessageBox.Show("Number of loads on Upper Arm are limited to 3 in the calculations", "RobotLoad", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					if (uppIdx == 1) {
						RbtLd.xmass4_1 = ld.mass;
						RbtLd.xmass4_cgx1 = ld.cog.x;
						RbtLd.xmass4_cgy1 = ld.cog.y;
						RbtLd.xmass4_cgz1 = ld.cog.z;
					} else if (uppIdx == 2) {
						RbtLd.xmass4_2 = ld.mass;
						RbtLd.xmass4_cgx2 = ld.cog.x;
						RbtLd.xmass4_cgy2 = ld.cog.y;
						RbtLd.xmass4_cgz2 = ld.cog.z;
					} else if (uppIdx == 3) {
						RbtLd.xmass4_3 = ld.mass;
						RbtLd.xmass4_cgx3 = ld.cog.x;
						RbtLd.xmass4_cgy3 = ld.cog.y;
						RbtLd.xmass4_cgz3 = ld.cog.z;
					}
					uppIdx++;
				} else if (loadType == "TUBE") // TUBE
				{
					if (tubIdx > 3) {
						MessageBox.Show("Number of loads on Tube shaft are limited to 3 in the calculations", "RobotLoad", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					if (tubIdx == 1) {
						RbtLd.xmass5_1 = ld.mass;
						RbtLd.xmass5_cgx1 = ld.cog.x;
						RbtLd.xmass5_cgy1 = ld.cog.y;
						RbtLd.xmass5_cgz1 = ld.cog.z;
					} else if (tubIdx == 2) {
						RbtLd.xmass5_2 = ld.mass;
						RbtLd.xmass5_cgx2 = ld.cog.x;
						RbtLd.xmass5_cgy2 = ld.cog.y;
						RbtLd.xmass5_cgz2 = ld.cog.z;
					} else if (tubIdx == 3) {
						RbtLd.xmass5_3 = ld.mass;
						RbtLd.xmass5_cgx3 = ld.cog.x;
						RbtLd.xmass5_cgy3 = ld.cog.y;
						RbtLd.xmass5_cgz3 = ld.cog.z;
					}
					tubIdx++;
				} else {
					// Unknown types only warn, and the loop goes on with the next node.
					MessageBox.Show("Load is of unknown type: " + loadType, "RobotLoad", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Collects a request for further analysis when a limit is exceeded, so that one message
		/// reaches errLog after the ratings however many limits fail.
		/// </summary>
		string msgFAR;

		/// <summary>
		/// Results kept between calls for GetCOG and GetJ6. If a later Calculate has no positive
		/// handling weight, the values from the last successful run remain.
		/// </summary>
		double x_Cog = 0;
		double y_Cog = 0;
		double J6_inertia = 0;

		protected override void Calculate(int phi, bool bWristDown, bool recalc_switch) {
			// The logs are cleared first, so the error and warning getters report only this run.
			CalcRbt.errLog.ClearLog();
			CalcRbt.warLog.ClearLog();
			CalcRbt.evLog.ClearLog();
			CalcRbt.evLog.AddEvent("Start calculation.");
			msgFAR = "";

			// These notes go to warLog, not errLog, so on their own they make IsWarning true but
			// leave IsError false.
			if (base.IsLargeRobot()) // Only LargeRobots
            {
				if (!RbtLd.HasUpperArmLoad()) {
					CalcRbt.warLog.AddError("Note! No load is assigned to upper arm in the calculation.");
					CalcRbt.evLog.AddEvent("Note! No load is assigned to upper arm in the calculation.");
				}
				if (!RbtLd.HasInertiaForAssignedTotalHandlingWeight()) {
					CalcRbt.warLog.AddError("Note! No inertia is assigned to tool or payload in the calculation.");
					CalcRbt.evLog.AddEvent("Note! No inertia is assigned to tool or payload in the calculation.");
				}
			}
			double thw = CalcRbt.THW_Total_mass(RbtLd);
			// With a total handling weight of zero or less, only an error is logged. The curves,
			// ratings, cog and J6 inertia keep their earlier values.
			if (thw > 0)
			{

				// Mass Moments. 3 arm loads per arm
				double cogTHW_x, cogTHW_y, cogTHW_z;
				double Jx_THW, Jy_THW, Jz_THW;
				cogTHW_x = CalcRbt.THW_CoG_x(RbtLd);
				cogTHW_y = CalcRbt.THW_CoG_y(RbtLd);
				cogTHW_z = CalcRbt.THW_CoG_z(RbtLd);
				Jx_THW = CalcRbt.THW_Jx(RbtLd);
				Jy_THW = CalcRbt.THW_Jy(RbtLd);
				Jz_THW = CalcRbt.THW_Jz(RbtLd);

				// Inertias and masses for loads on arms. Max 3 of each on each arm
				double xmass2 = CalcRbt.Xmass2_mass(RbtLd);
				// Each arm family is checked on its own, so several negative masses give several
				// errors, each suffixed with the robot name.
				if (xmass2 < 0) {
					CalcRbt.errLog.AddError("Attention! Load on frame must be positive. Arm Load is ignored in the calculation." + RbtDa.Name);
					CalcRbt.evLog.AddEvent("Attention! Load on frame must be positive. Arm Load is ignored in the calculation." + RbtDa.Name);
					xmass2 = 0;
				}

				double xmass3 = CalcRbt.Xmass3_mass(RbtLd);
				if (xmass3 < 0) {
					CalcRbt.errLog.AddError("Attention! Load on Lower Arm must be positive. Arm Load is ignored in the calculation." + RbtDa.Name);
					CalcRbt.evLog.AddEvent("Attention! Load on Lower Arm must be positive. Arm Load is ignored in the calculation." + RbtDa.Name);
					xmass3 = 0;
				}

				double xmass4 = CalcRbt.Xmass4_mass(RbtLd);
				if (xmass4 < 0) {
					CalcRbt.errLog.AddError("Attention! Load on Upper Arm Rear Housing must be positive. Arm Load is ignored in the calculation." + RbtDa.Name);
					CalcRbt.evLog.AddEvent("Attention! Load on Upper Arm Rear Housing must be positive. Arm Load is ignored in the calculation." + RbtDa.Name);
					xmass4 = 0;
				}

				double xmass5 = CalcRbt.Xmass5_mass(RbtLd);
				if (xmass5 < 0) {
					CalcRbt.errLog.AddError("Arm load on tubeshaft is ignored in the calculation. Arm load on tubeshaft is ignored." + RbtDa.Name);
					CalcRbt.evLog.AddEvent("Arm load on tubeshaft is ignored in the calculation. Arm load on tubeshaft is ignored." + RbtDa.Name);
					xmass5 = 0;
				}

				// INERTIAS
				double Jmax;
				double Jzz = CalcRbt.Jaxel6(RbtLd);
                // Kept for GetJ6 before the limit checks, so it is stored even when it exceeds
                // J6_max.
                J6_inertia = Jzz;

                // THW max limit
                if (CalcRbt.THW_Total_mass(RbtLd) > RbtDa.THW_max) {
					CalcRbt.errLog.AddError("Attention! Total Handling Weight must be less than " + RbtDa.THW_max + " kg.");
					CalcRbt.evLog.AddEvent("Attention! Total Handling Weight must be less than " + RbtDa.THW_max + " kg.");
					// THW over THW_max and Jzz over J6_max both set the same text, so either or
					// both give one extra errLog line at the end.
					msgFAR = "Contact Contoso for further analysis";
				}

				if (Jzz > RbtDa.J6_max) { // Max Allowable Jz DI value
					CalcRbt.errLog.AddError("Attention! Mass Moment of Inertia about joint 6 must be less than " + RbtDa.J6_max + " kgm².");
					CalcRbt.evLog.AddEvent("Attention! Mass Moment of Inertia about joint 6 must be less than " + RbtDa.J6_max + " kgm².");
					msgFAR = "Contact Contoso for further analysis";
				}
				// This test uses the summed payload/tool Jz from THW_Jz, not the Jaxel6 value
				// checked just above.
				if (CalcRbt.THW_Jz(RbtLd) < 0) {
					CalcRbt.errLog.AddError("Attention! Mass Moment of Inertia about joint 6 must be positive " + RbtDa.Name);
					CalcRbt.evLog.AddEvent("Attention! Mass Moment of Inertia about joint 6 must be positive " + RbtDa.Name);
				}

				Jmax = Math.Max(Jx_THW, Jy_THW);
				double Lmin_mm;

				// Minimum Limit
				Lmin_mm = CalcRbt.GetLminPZ(thw, RbtDa, RbtLd, false);
				Zvalues = CalcRbt.Create_LZ_values(thw, RbtDa, Lmin_mm);
				// Create_LZ_values returns the Z curve while the L curve is read from
				// CalcRbt.Lvalues_mm. Each L array is therefore taken right after its own
				// Create_LZ_values call, before the next call.
				Lvalues = CalcRbt.Lvalues_mm;


				// Minimum Limit for Wrist model
				double Lmin_T6 = CalcRbt.GetLminPZ(thw, RbtDa, RbtLd, true);
				T6_Zvalues = CalcRbt.Create_LZ_values(thw, RbtDa, Lmin_T6);
				T6_Lvalues = CalcRbt.Lvalues_mm;

                // Calculate all ratings
                // -------------------------------------------------------------------
                RatingsWrist[0] = CalcRbt.Mass_Rating(RbtDa, RbtLd, true, 0);
                RatingsWrist[1] = CalcRbt.GetZRating(Zvalues, Lvalues, RbtLd);
                RatingsWrist[2] = CalcRbt.GetLRating(Zvalues, Lvalues, RbtLd);
                RatingsWrist[3] = 0;
                RatingsWrist[4] = CalcRbt.GetJZ_Rating(RbtDa, RbtLd);
                // The wrist slot keeps whichever T6 rating is higher, the L or the Z one.
                RatingsWrist[5] = Math.Max(CalcRbt.GetT6_LRating(T6_Zvalues, T6_Lvalues, RbtLd), CalcRbt.GetT6_ZRating(T6_Zvalues, T6_Lvalues, RbtLd));
                RatingsWrist[6] = 0;
                RatingsWrist[7] = 0;
                RatingsWrist[8] = CalcRbt.GetT3Rating(thw, RbtLd, RbtDa);
                RatingsWrist[9] = CalcRbt.GetT2Rating(thw, RbtLd, RbtDa);
                
                // -------------------------------------------------------------------

				if (msgFAR.Length > 0) {
					CalcRbt.errLog.AddError(msgFAR);
				}
				// x_Cog is the horizontal distance from the Z axis, scaled by 1000. For a cog of
				// (0.3, 0.4, 0.2), x_Cog = sqrt(0.09+0.16)*1000 = 500 and y_Cog = 200.
				x_Cog = Math.Sqrt(cogTHW_x * cogTHW_x + cogTHW_y * cogTHW_y) * 1000;
				y_Cog = cogTHW_z * 1000;


			} else {
				CalcRbt.errLog.AddError("Attention! Total Handling Weight must be positive");
				CalcRbt.evLog.AddEvent("Attention! Total Handling Weight must be positive");
			}

		}

		public override double[] GetCOG() // Center of Gravity of the Payload
        {
			double[] cogs = { x_Cog, y_Cog };
			return cogs;
		}
		/// <summary>
		/// Copies into a fixed 1001-length array, so the entries after the last L value stay 0.0.
		/// </summary>
		public override double[] GetValuesX() // Ratio L-values for load diagram
        {
			double[] valuesX = new double[1001];
			for (int i = 0; i < Lvalues.Length; i++) {
				valuesX[i] = Lvalues[i];
			}
			return valuesX;
		}
		public override double[] GetValuesY() // Ratio Z-values for load diagram
        {
			double[] valuesY = new double[1001];
			for (int i = 0; i < Zvalues.Length; i++) {
				valuesY[i] = Zvalues[i];
			}
			return valuesY;
		}

		/// <summary>
		/// Read all 10 rating values 
		/// </summary>
		public override double[] GetRatings() {
			double[] Ratings = new double[10];
			for (int i = 0; i < RatingsWrist.Length; i++) {
				Ratings[i] = RatingsWrist[i];
			}
			return Ratings;
		}

		public override double GetJ5() // Joint 5
        {
			return 0; // Not implemented
		}
		public override double GetJ6() // Joint 6
        {
			return J6_inertia;
		}

		public override bool IsError() {
			return CalcRbt.errLog.IsError();
		}
		public override string GetErrorText() {
			return CalcRbt.errLog.GetErrorText();
		}
		public override bool IsWarning() {
			// Warnings live in a separate log of the same kind as errors, so its IsError reports
			// whether any warning was added.
			return CalcRbt.warLog.IsError();
		}
		public override string GetWarningText() {
			return CalcRbt.warLog.GetErrorText();
		}
		public override void ShowTrace() {
			CalcRbt.evLog.Show();
		}
		public override bool Palletizer() {
			return true; // Palletizer Load capabilities available
		}
	} // public RobotCalc : RobotInterface.Robot
} // namespace RobotCalcPZ
