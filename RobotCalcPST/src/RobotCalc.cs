/*
 * Adapts the robot-load calculation engine in CalcRbt to the RobotInterface.Robot base class.
 * AddLoadData parses an XML load case into the numbered slots of RbtLd. Calculate then runs
 * CalcRbt over RbtDa and RbtLd in either a normal mode or a wrist-down mode, and the Get*
 * overrides read the results back. The bWristCalculation flag set by Calculate decides whether
 * GetValuesX, GetValuesY and GetRatings return the sweep arrays kept in this class or the chart
 * and rating values kept in CalcRbt, so those getters reflect a load only after Calculate has run.
 * CreateDatFile writes RbtDa's limits as a load-diagram parameter file in a DAT folder beside the
 * application.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using LoadCalc;
using ABB.Robotics.MotionParams.DatFile;

namespace RobotCalcPST
{
    /// <summary>
    /// Holds the robot data, the load slots and the engine as fields, so state from AddLoadData and
    /// Calculate persists between calls to the overrides below.
    /// </summary>
    public class RobotCalc : RobotInterface.Robot
    {
        /// <summary>
        /// Robot limits and geometry read by both branches of Calculate and copied attribute by
        /// attribute into the file built by CreateDatFile.
        /// </summary>
        public RobotData RbtDa = new RobotData();
        /// <summary>
        /// Load slots filled by AddLoadData. That method only writes the slots it reaches and does
        /// not reset any others.
        /// </summary>
        public RobotLoad RbtLd = new RobotLoad();
        /// <summary>
        /// Calculation engine that also owns the error, warning and event logs, the chart arrays
        /// and the rating values that the getters read.
        /// </summary>
        CalculateRobot CalcRbt = new CalculateRobot();
        /// <summary>
        /// Used in the wrist-down sweep to turn the phi2a and phi2b angles from degrees into
        /// radians for Math.Sin.
        /// </summary>
        public double pi = System.Math.PI;

        /// <summary>
        /// Horizontal and vertical CoG distances of the total handling weight, scaled by 1000. They
        /// are set only when Calculate sees a positive total mass and otherwise keep the previous
        /// run's values.
        /// </summary>
        private double x_Cog;
        private double y_Cog;
        /// <summary>
        /// Inertias about joints 5 and 6 from the last Calculate with positive mass. They are
        /// compared with the limits and returned by GetJ5 and GetJ6.
        /// </summary>
        private double J5_inertia;
        private double J6_inertia;
        /// <summary>
        /// The 41 samples of the wrist-down sweep. Index 40 holds the full offset z and index 0
        /// holds zero offset, because the loop counts x down from 1000 while sample counts down
        /// from 40.
        /// </summary>
        private double[] Zvalues = new double[41];
        private double[] Lvalues = new double[41];
        /// <summary>
        /// Ten wrist-down ratings. GetRatings returns these instead of CalcRbt.RatingValues when
        /// bWristCalculation is set.
        /// </summary>
        private double[] RatingsWrist = new Double[10];

        /// <summary>
        /// Mode of the last Calculate. The getters branch on it, so it must match the run whose
        /// results are being read.
        /// </summary>
        private bool bWristCalculation = false;
        /// <summary>
        /// Collects a single follow-up note when any maximum limit is exceeded. It is added to the
        /// error log once, however many limits failed.
        /// </summary>
        private string msgFAR = "";

        /// <summary>
        /// Reads a load-case XML string whose root is loadcase with one load child per load. Each
        /// load is sorted by its type attribute into the next free slot of its category in RbtLd.
        /// </summary>
        protected override void AddLoadData(String rbLoadCase)
        {
            // Separate 1-based counters give each category its own slot numbering. For example, a
            // PAYLOAD, then a FRAME, then a TOOL land in payload slot 1, frame slot 1 and payload
            // slot 2.
            XmlDocument loadDoc = new XmlDocument();
            int AddNrPayTool = 1;
            int AddNrFrame = 1;
            int AddNrLarm = 1;
            int AddNrUarm = 1;
            int AddNrTube = 1;

            // Malformed XML makes LoadXml throw. If the root is not named loadcase,
            // SelectSingleNode returns null and the following SelectNodes call throws.
            loadDoc.LoadXml(rbLoadCase);
            XmlNode levelList = loadDoc.SelectSingleNode("loadcase");
            XmlNodeList loadList = levelList.SelectNodes("load");
            for (int loadNrn = 0; loadNrn < loadList.Count; loadNrn++)
            {
                // A load element without a type attribute makes the indexer return null, so
                // reading Value throws.
                String typeAtt = loadList[loadNrn].Attributes["type"].Value;

                // The mass, CoG and inertia copied below are read from loadData after ld has been
                // added to it together with the pose from GetAddPose, not from ld directly.
                LoadCalc.LoadData loadData = new LoadCalc.LoadData();
                LoadCalc.LoadData ld = new LoadCalc.LoadData(loadList[loadNrn], true);
                LoadCalc.Pose pose = LoadCalc.Pose.GetAddPose(typeAtt, loadList);
                loadData.Add(ld, pose);

                // The comparison is exact and case-sensitive, so a lowercase "payload" falls
                // through to the unknown-type warning. PAYLOAD and TOOL share one pool of ten
                // slots.
                if (typeAtt == "PAYLOAD" || typeAtt == "TOOL")
                {
                    // The limit is tested before any write. The eleventh payload or tool shows the
                    // message and returns from the whole method, so no later load of any type in
                    // the document is read.
                    if (AddNrPayTool > 10)
                    {
                        MessageBox.Show("Number of Pay + Tool loads are limited to 10 in the calculations", "RobotLoad", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else if (AddNrPayTool == 1)
                    {
                        // Only payload and tool slots receive inertia (ix, iy, iz) as well as mass
                        // and CoG.
                        RbtLd.mass1 = loadData.mass;
                        RbtLd.cgx1 = loadData.cog.x;
                        RbtLd.cgy1 = loadData.cog.y;
                        RbtLd.cgz1 = loadData.cog.z;
                        RbtLd.jx1 = loadData.ix;
                        RbtLd.jy1 = loadData.iy;
                        RbtLd.jz1 = loadData.iz;
                    }
                    else if (AddNrPayTool == 2)
                    {
                        RbtLd.mass2 = loadData.mass;
                        RbtLd.cgx2 = loadData.cog.x;
                        RbtLd.cgy2 = loadData.cog.y;
                        RbtLd.cgz2 = loadData.cog.z;
                        RbtLd.jx2 = loadData.ix;
                        RbtLd.jy2 = loadData.iy;
                        RbtLd.jz2 = loadData.iz;
                    }
                    else if (AddNrPayTool == 3)
                    {
                        RbtLd.mass3 = loadData.mass;
                        RbtLd.cgx3 = loadData.cog.x;
                        RbtLd.cgy3 = loadData.cog.y;
                        RbtLd.cgz3 = loadData.cog.z;
                        RbtLd.jx3 = loadData.ix;
                        RbtLd.jy3 = loadData.iy;
                        RbtLd.jz3 = loadData.iz;
                    }
                    else if (AddNrPayTool == 4)
                    {
                        RbtLd.mass4 = loadData.mass;
                        RbtLd.cgx4 = loadData.cog.x;
                        RbtLd.cgy4 = loadData.cog.y;
                        RbtLd.cgz4 = loadData.cog.z;
                        RbtLd.jx4 = loadData.ix;
                        RbtLd.jy4 = loadData.iy;
                        RbtLd.jz4 = loadData.iz;
                    }
                    else if (AddNrPayTool == 5)
                    {
                        RbtLd.mass5 = loadData.mass;
                        RbtLd.cgx5 = loadData.cog.x;
                        RbtLd.cgy5 = loadData.cog.y;
                        RbtLd.cgz5 = loadData.cog.z;
                        RbtLd.jx5 = loadData.ix;
                        RbtLd.jy5 = loadData.iy;
                        RbtLd.jz5 = loadData.iz;
                    }
                    else if (AddNrPayTool == 6)
                    {
                        RbtLd.mass6 = loadData.mass;
                        RbtLd.cgx6 = loadData.cog.x;
                        RbtLd.cgy6 = loadData.cog.y;
                        RbtLd.cgz6 = loadData.cog.z;
                        RbtLd.jx6 = loadData.ix;
                        RbtLd.jy6 = loadData.iy;
                        RbtLd.jz6 = loadData.iz;
                    }
                    else if (AddNrPayTool == 7)
                    {
                        RbtLd.mass7 = loadData.mass;
                        RbtLd.cgx7 = loadData.cog.x;
                        RbtLd.cgy7 = loadData.cog.y;
                        RbtLd.cgz7 = loadData.cog.z;
                        RbtLd.jx7 = loadData.ix;
                        RbtLd.jy7 = loadData.iy;
                        RbtLd.jz7 = loadData.iz;
                    }
                    else if (AddNrPayTool == 8)
                    {
                        RbtLd.mass8 = loadData.mass;
                        RbtLd.cgx8 = loadData.cog.x;
                        RbtLd.cgy8 = loadData.cog.y;
                        RbtLd.cgz8 = loadData.cog.z;
                        RbtLd.jx8 = loadData.ix;
                        RbtLd.jy8 = loadData.iy;
                        RbtLd.jz8 = loadData.iz;
                    }
                    else if (AddNrPayTool == 9)
                    {
                        RbtLd.mass9 = loadData.mass;
                        RbtLd.cgx9 = loadData.cog.x;
                        RbtLd.cgy9 = loadData.cog.y;
                        RbtLd.cgz9 = loadData.cog.z;
                        RbtLd.jx9 = loadData.ix;
                        RbtLd.jy9 = loadData.iy;
                        RbtLd.jz9 = loadData.iz;
                    }
                    else if (AddNrPayTool == 10)
                    {
                        RbtLd.mass10 = loadData.mass;
                        RbtLd.cgx10 = loadData.cog.x;
                        RbtLd.cgy10 = loadData.cog.y;
                        RbtLd.cgz10 = loadData.cog.z;
                        RbtLd.jx10 = loadData.ix;
                        RbtLd.jy10 = loadData.iy;
                        RbtLd.jz10 = loadData.iz;
                    }
                    // The counter advances after the write, so the next load of this kind goes to
                    // the following slot.
                    AddNrPayTool++;
                }
                else if (typeAtt == "FRAME")
                {
                    // Frame loads go to the xmass2 slots, which Calculate reads through
                    // Xmass2_mass and the Xmass2_CoG calls. Only mass and CoG are stored and no
                    // inertia.
                    if (AddNrFrame > 3)
                    {
                        // As with payloads, the fourth frame load ends the method and skips every
                        // load after it.
                        MessageBox.Show("Number of Frame loads are limited to 3 in the calculations", "RobotLoad", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else if (AddNrFrame == 1)
                    {
                        // First frame load. The field suffix 1, 2 or 3 matches the counter value.
                        RbtLd.xmass2_1 = loadData.mass;
                        RbtLd.xmass2_cgx1 = loadData.cog.x;
                        RbtLd.xmass2_cgy1 = loadData.cog.y;
                        RbtLd.xmass2_cgz1 = loadData.cog.z;
                    }
                    else if (AddNrFrame == 2)
                    {
                        RbtLd.xmass2_2 = loadData.mass;
                        RbtLd.xmass2_cgx2 = loadData.cog.x;
                        RbtLd.xmass2_cgy2 = loadData.cog.y;
                        RbtLd.xmass2_cgz2 = loadData.cog.z;
                    }
                    else if (AddNrFrame == 3)
                    {
                        RbtLd.xmass2_3 = loadData.mass;
                        RbtLd.xmass2_cgx3 = loadData.cog.x;
                        RbtLd.xmass2_cgy3 = loadData.cog.y;
                        RbtLd.xmass2_cgz3 = loadData.cog.z;
                    }
                    AddNrFrame++;
                }
                else if (typeAtt == "LARM")
                {
                    // Lower-arm loads go to the xmass3 slots, read by Xmass3_mass in Calculate,
                    // with the same limit of three and the same early return.
                    if (AddNrLarm > 3)
                    {
                        MessageBox.Show("Number of loads on Lower Arm are limited to 3 in the calculations", "RobotLoad", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else if (AddNrLarm == 1)
                    {
                        // First lower-arm load, stored as mass and CoG only.
                        RbtLd.xmass3_1 = loadData.mass;
                        RbtLd.xmass3_cgx1 = loadData.cog.x;
                        RbtLd.xmass3_cgy1 = loadData.cog.y;
                        RbtLd.xmass3_cgz1 = loadData.cog.z;
                    }
                    else if (AddNrLarm == 2)
                    {
                        RbtLd.xmass3_2 = loadData.mass;
                        RbtLd.xmass3_cgx2 = loadData.cog.x;
                        RbtLd.xmass3_cgy2 = loadData.cog.y;
                        RbtLd.xmass3_cgz2 = loadData.cog.z;
                    }
                    else if (AddNrLarm == 3)
                    {
                        RbtLd.xmass3_3 = loadData.mass;
                        RbtLd.xmass3_cgx3 = loadData.cog.x;
                        RbtLd.xmass3_cgy3 = loadData.cog.y;
                        RbtLd.xmass3_cgz3 = loadData.cog.z;
                    }
                    AddNrLarm++;
                }
                else if (typeAtt == "UARM")
                {
                    // Upper-arm loads go to the xmass4 slots, read by Xmass4_mass in Calculate,
                    // with a limit of three and an early return.
                    if (AddNrUarm > 3)
                    {
                        MessageBox.Show("Number of loads on Upper Arm are limited to 3 in the calculations", "RobotLoad", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else if (AddNrUarm == 1)
                    {
                        // First upper-arm load, stored as mass and CoG only.
                        RbtLd.xmass4_1 = loadData.mass;
                        RbtLd.xmass4_cgx1 = loadData.cog.x;
                        RbtLd.xmass4_cgy1 = loadData.cog.y;
                        RbtLd.xmass4_cgz1 = loadData.cog.z;
                    }
                    else if (AddNrUarm == 2)
                    {
                        RbtLd.xmass4_2 = loadData.mass;
                        RbtLd.xmass4_cgx2 = loadData.cog.x;
                        RbtLd.xmass4_cgy2 = loadData.cog.y;
                        RbtLd.xmass4_cgz2 = loadData.cog.z;
                    }
                    else if (AddNrUarm == 3)
                    {
                        RbtLd.xmass4_3 = loadData.mass;
                        RbtLd.xmass4_cgx3 = loadData.cog.x;
                        RbtLd.xmass4_cgy3 = loadData.cog.y;
                        RbtLd.xmass4_cgz3 = loadData.cog.z;
                    }
                    AddNrUarm++;
                }
                else if (typeAtt == "TUBE")
                {
                    // Tube loads go to the xmass5 slots, read by Xmass5_mass in Calculate, with a
                    // limit of three and an early return.
                    if (AddNrTube > 3)
                    {
                        MessageBox.Show("Number of loads on Tube shaft are limited to 3 in the calculations", "RobotLoad", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else if (AddNrTube == 1)
                    {
                        // First tube load, stored as mass and CoG only.
                        RbtLd.xmass5_1 = loadData.mass;
                        RbtLd.xmass5_cgx1 = loadData.cog.x;
                        RbtLd.xmass5_cgy1 = loadData.cog.y;
                        RbtLd.xmass5_cgz1 = loadData.cog.z;
                    }
                    else if (AddNrTube == 2)
                    {
                        RbtLd.xmass5_2 = loadData.mass;
                        RbtLd.xmass5_cgx2 = loadData.cog.x;
                        RbtLd.xmass5_cgy2 = loadData.cog.y;
                        RbtLd.xmass5_cgz2 = loadData.cog.z;
                    }
                    else if (AddNrTube == 3)
                    {
                        RbtLd.xmass5_3 = loadData.mass;
                        RbtLd.xmass5_cgx3 = loadData.cog.x;
                        RbtLd.xmass5_cgy3 = loadData.cog.y;
                        RbtLd.xmass5_cgz3 = loadData.cog.z;
                    }
                    AddNrTube++;
                }
                else
                {
                    // An unknown type only shows a warning. Unlike an exceeded limit, it does not
                    // stop the loop, so later loads are still read.
                    MessageBox.Show("Load is of unknown type: " + typeAtt, "RobotLoad", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

        }
        /// <summary>
        /// Runs every check and result computation for the current loads. phi is used only in the
        /// wrist-down branch and recalc_switch only in the normal branch. When the total mass is
        /// not positive, only an error is logged, and all stored results keep the previous run's
        /// values.
        /// </summary>
        protected override void Calculate(int phi, bool bWristDown, bool recalc_switch)
        {
            // Stored before any work so that the getters follow the mode of this call, even when
            // the mass check below fails.
            bWristCalculation = bWristDown;

            // Clear message logs. We only want to show messages for the current operation.
            CalcRbt.errLog.ClearLog();
            CalcRbt.warLog.ClearLog();
            CalcRbt.evLog.ClearLog();

            // Add something in the log to see that it works.
            CalcRbt.evLog.AddEvent("Start calculation.");
            // Reset so that a note from an earlier run is not appended to this run's errors.
            msgFAR = "";

            // These checks for large robots only add warnings and events. The calculation
            // continues either way.
            if (IsLargeRobot())
            {
                if (!RbtLd.HasUpperArmLoad())
                {
                    // The warning log is filled through AddError. IsWarning and GetWarningText
                    // read it with the same IsError and GetErrorText calls used for the error log.
                    CalcRbt.warLog.AddError("Note! No load is assigned to upper arm in the calculation.");
                    CalcRbt.evLog.AddEvent("Note! No load is assigned to upper arm in the calculation.");
                }

                if (!RbtLd.HasInertiaForAssignedTotalHandlingWeight())
                {
                    CalcRbt.warLog.AddError("Note! No inertia is assigned to tool or payload in the calculation.");
                    CalcRbt.evLog.AddEvent("Note! No inertia is assigned to tool or payload in the calculation.");
                }
            }

            // These moment calls run before the mass test, so they run even when the mass is not
            // positive.
            CalcRbt.XMoment_4axis(RbtDa, RbtLd);
            CalcRbt.XMoment_4axis_Twist(RbtDa, RbtLd);
            CalcRbt.XMoment_3axis(RbtDa, RbtLd);
            CalcRbt.XMoment_2axis_2a(RbtDa, RbtLd);
            CalcRbt.XMoment_2axis_2b(RbtDa, RbtLd);

            // Total handling weight of the payload and tool slots. Every further step needs m
            // greater than zero, because the wrist-down formulas divide by m.
            double m = (CalcRbt.THW_Total_mass(RbtLd));

            if (m > 0)
            {
                // CoG and inertias of the combined handling weight. x and y feed x_Cog, z feeds
                // y_Cog, and Jx, Jy and Jz feed the wrist-down sweep.
                double x_CoG = CalcRbt.THW_CoG_x(RbtLd);
                double y_CoG = CalcRbt.THW_CoG_y(RbtLd);
                double z_CoG = CalcRbt.THW_CoG_z(RbtLd);
                double Jx = CalcRbt.THW_Jx(RbtLd);
                double Jy = CalcRbt.THW_Jy(RbtLd);
                double Jz = CalcRbt.THW_Jz(RbtLd);



                // For each arm-load group, a positive total triggers the CoG calls with that
                // total. A negative total logs an error and an event and sets the local to zero. A
                // zero total produces no message.
                double m_xm2 = CalcRbt.Xmass2_mass(RbtLd);
                if (m_xm2 > 0)
                {
                    CalcRbt.Xmass2_CoG_x(RbtLd, m_xm2);
                    CalcRbt.Xmass2_CoG_y(RbtLd, m_xm2);
                    CalcRbt.Xmass2_CoG_z(RbtLd, m_xm2);
                }
                else if (m_xm2 < 0)
                {
                    CalcRbt.errLog.AddError("Attention! Load on frame must be positive. Arm Load is ignored in the calculation." + RbtDa.Name);
                    CalcRbt.evLog.AddEvent("Attention! Load on frame must be positive. Arm Load is ignored in the calculation." + RbtDa.Name);
                    m_xm2 = 0;
                }
                double m_xm3 = CalcRbt.Xmass3_mass(RbtLd);
                if (m_xm3 > 0)
                {
                    CalcRbt.Xmass3_CoG_x(RbtLd, m_xm3);
                    CalcRbt.Xmass3_CoG_y(RbtLd, m_xm3);
                    CalcRbt.Xmass3_CoG_z(RbtLd, m_xm3);
                }
                else if (m_xm3 < 0)
                {
                    CalcRbt.errLog.AddError("Attention! Load on Lower Arm must be positive. Arm Load is ignored in the calculation." + RbtDa.Name);
                    CalcRbt.evLog.AddEvent("Attention! Load on Lower Arm must be positive. Arm Load is ignored in the calculation." + RbtDa.Name);
                    m_xm3 = 0;
                }

                double m_xm4 = CalcRbt.Xmass4_mass(RbtLd);
                if (m_xm4 > 0)
                {
                    CalcRbt.Xmass4_CoG_x(RbtLd, m_xm4);
                    CalcRbt.Xmass4_CoG_y(RbtLd, m_xm4);
                    CalcRbt.Xmass4_CoG_z(RbtLd, m_xm4);
                }
                else if (m_xm4 < 0)
                {
                    CalcRbt.errLog.AddError("Attention! Load on Upper Arm Rear Housing must be positive. Arm Load is ignored in the calculation." + RbtDa.Name);
                    CalcRbt.evLog.AddEvent("Attention! Load on Upper Arm Rear Housing must be positive. Arm Load is ignored in the calculation." + RbtDa.Name);
                    m_xm4 = 0;
                }

                double m_xm5 = CalcRbt.Xmass5_mass(RbtLd);
                if (m_xm5 > 0)
                {
                    CalcRbt.Xmass5_CoG_x(RbtLd, m_xm5);
                    CalcRbt.Xmass5_CoG_y(RbtLd, m_xm5);
                    CalcRbt.Xmass5_CoG_z(RbtLd, m_xm5);
                }
                else if (m_xm5 < 0)
                {
                    // The tube message differs in wording from the other three groups, but the
                    // handling is the same.
                    CalcRbt.errLog.AddError("Arm load on tubeshaft is ignored in the calculation. Arm load on tubeshaft is ignored." + RbtDa.Name);
                    CalcRbt.evLog.AddEvent("Arm load on tubeshaft is ignored in the calculation. Arm load on tubeshaft is ignored." + RbtDa.Name);
                    m_xm5 = 0;
                }
                // The joint 5 inertia takes robot data as well as loads, while the joint 6 inertia
                // takes only the loads. Both are stored for GetJ5 and GetJ6.
                J5_inertia = CalcRbt.Jaxel5(RbtDa, RbtLd);
                J6_inertia = CalcRbt.Jaxel6(RbtLd);

                // Normal mode checks against THW_max, J5_max and J6_max, then asks the engine for
                // limits, chart data and ratings.
                if (bWristCalculation == false)
                {

                    // The comparison is strict, so a mass exactly equal to THW_max passes. Each
                    // exceeded maximum also sets msgFAR.
                    if (CalcRbt.THW_Total_mass(RbtLd) > RbtDa.THW_max)
                    {
                        CalcRbt.errLog.AddError("Attention! Total Handling Weight must be less than " + RbtDa.THW_max.ToString() + " kg.");
                        CalcRbt.evLog.AddEvent("Attention! Total Handling Weight must be less than " + RbtDa.THW_max.ToString() + " kg.");
                        msgFAR = "Contact Fabrikam for further analysis";
                    }
                    if (J5_inertia > RbtDa.J5_max)
                    {
                        CalcRbt.errLog.AddError("Attention! Mass Moment of Inertia about joint 5 must be less than " + RbtDa.J5_max.ToString() + " kgm².");
                        CalcRbt.evLog.AddEvent("Attention! Mass Moment of Inertia about joint 5 must be less than " + RbtDa.J5_max.ToString() + " kgm².");
                        msgFAR = "Contact Fabrikam for further analysis";
                    }
                    // Negative inertia is logged as an error but does not set msgFAR. The note is
                    // kept for limits that are exceeded.
                    if (CalcRbt.THW_Jy(RbtLd) < 0 || CalcRbt.THW_Jx(RbtLd) < 0)
                    {
                        CalcRbt.errLog.AddError("Attention! Mass Moment of Inertia about joint 5 must be positive " + RbtDa.Name);
                        CalcRbt.evLog.AddEvent("Attention! Mass Moment of Inertia about joint 5 must be positive " + RbtDa.Name);
                    }
                    if (J6_inertia > RbtDa.J6_max)
                    {
                        CalcRbt.errLog.AddError("Attention! Mass Moment of Inertia about joint 6 must be less than " + RbtDa.J6_max.ToString() + " kgm².");
                        CalcRbt.evLog.AddEvent("Attention! Mass Moment of Inertia about joint 6 must be less than " + RbtDa.J6_max.ToString() + " kgm².");
                        msgFAR = "Contact Fabrikam for further analysis";
                    }
                    if (CalcRbt.THW_Jz(RbtLd) < 0)
                    {
                        CalcRbt.errLog.AddError("Attention! Mass Moment of Inertia about joint 6 must be positive " + RbtDa.Name);
                        CalcRbt.evLog.AddEvent("Attention! Mass Moment of Inertia about joint 6 must be positive " + RbtDa.Name);
                    }
                    // The limits are computed for at least THW_min. For example, with THW_min 5 a
                    // 3 kg load is treated as 5, while an 8 kg load is used as 8.
                    if (CalcRbt.THW_Total_mass(RbtLd) < RbtDa.THW_min)
                    {
                        CalcRbt.Calculate_Limits(RbtDa, RbtLd, RbtDa.THW_min);
                    }
                    else
                    {
                        CalcRbt.Calculate_Limits(RbtDa, RbtLd, CalcRbt.THW_Total_mass(RbtLd));
                    }
                    // Order matters here. Chart data and ratings are computed first, then the NoJ
                    // variants only when recalc_switch is set, and Calculate_ChartValues runs
                    // last, after whichever of these ran.
                    CalcRbt.Calculate_ChartData(RbtDa);
                    CalcRbt.Calculate_RatingValues(RbtDa, RbtLd, false, 0);
                    if (recalc_switch)
                    {
                        CalcRbt.Calculate_ChartDataNoJ(RbtDa);
                        CalcRbt.Calculate_RatingValuesNoJ(RbtDa, RbtLd, false, 0);
                    }

                    CalcRbt.Calculate_ChartValues();
                }
                else
                {
                    // Wrist-down mode first derives the tilt from phi and the robot data. The
                    // larger of Jx and Jy stands for the inertia about joint 5, and GetZmin gives
                    // z, the largest offset the sweep covers.
                    double tilt = CalcRbt.Phi_Tilt(phi, RbtDa);
                    double Fc = CalcRbt.Fcent(m, RbtDa);
                    double J_max = System.Math.Max(Jx, Jy);
                    double z = CalcRbt.GetZmin(m, tilt, RbtDa, Fc, J_max, RbtLd);
                    // The sample index starts at the top slot and moves down once per loop pass,
                    // in step with x.
                    int sample = 40;

                    // The same checks as in normal mode, but against the wrist-down limits
                    // wrist_Mmax_tilt, wrist_Jlimit_5 and wrist_Jlimit_6. THW_min still sets the
                    // lower bound for Calculate_Limits.
                    if (CalcRbt.THW_Total_mass(RbtLd) > RbtDa.wrist_Mmax_tilt)
                    {
                        CalcRbt.errLog.AddError("Attention! Total Handling Weight must be less than " + RbtDa.wrist_Mmax_tilt.ToString() + " kg.");
                        CalcRbt.evLog.AddEvent("Attention! Total Handling Weight must be less than " + RbtDa.wrist_Mmax_tilt.ToString() + " kg.");
                        msgFAR = "Contact Fabrikam for further analysis";
                    }
                    if (J5_inertia > RbtDa.wrist_Jlimit_5)
                    {
                        CalcRbt.errLog.AddError("Attention! Mass Moment of Inertia about joint 5 must be less than " + RbtDa.wrist_Jlimit_5.ToString() + " kgm².");
                        CalcRbt.evLog.AddEvent("Attention! Mass Moment of Inertia about joint 5 must be less than " + RbtDa.wrist_Jlimit_5.ToString() + " kgm².");
                        msgFAR = "Contact Fabrikam for further analysis";
                    }
                    if (CalcRbt.THW_Jy(RbtLd) < 0 || CalcRbt.THW_Jx(RbtLd) < 0)
                    {
                        CalcRbt.errLog.AddError("Attention! Mass Moment of Inertia about joint 5 must be positive " + RbtDa.Name);
                        CalcRbt.evLog.AddEvent("Attention! Mass Moment of Inertia about joint 5 must be positive " + RbtDa.Name);
                    }
                    if (J6_inertia > RbtDa.wrist_Jlimit_6)
                    {
                        CalcRbt.errLog.AddError("Attention! Mass Moment of Inertia about joint 6 must be less than " + RbtDa.wrist_Jlimit_6.ToString() + " kgm².");
                        CalcRbt.evLog.AddEvent("Attention! Mass Moment of Inertia about joint 6 must be less than " + RbtDa.wrist_Jlimit_6.ToString() + " kgm².");
                        msgFAR = "Contact Fabrikam for further analysis";
                    }
                    if (CalcRbt.THW_Jz(RbtLd) < 0)
                    {
                        CalcRbt.errLog.AddError("Attention! Mass Moment of Inertia about joint 6 must be positive " + RbtDa.Name);
                        CalcRbt.evLog.AddEvent("Attention! Mass Moment of Inertia about joint 6 must be positive " + RbtDa.Name);
                    }

                    // As in normal mode, the mass used for the limits is raised to THW_min when
                    // the load is lighter.
                    if (CalcRbt.THW_Total_mass(RbtLd) < RbtDa.THW_min)
                    {
                        CalcRbt.Calculate_Limits(RbtDa, RbtLd, RbtDa.THW_min);
                    }
                    else
                    {
                        CalcRbt.Calculate_Limits(RbtDa, RbtLd, CalcRbt.THW_Total_mass(RbtLd));
                    }

                    // Makes 41 passes with x from 1000 down to 0 in steps of 25. The offset used
                    // in the formulas is z*x/1000, which runs from z down to 0. For example, with
                    // z = 0.2 and x = 500, the offset is 0.1, the sample is 40 - 20 = 20, and
                    // Zvalues[20] = 100.
                    for (int x = 1000; x >= 0; x -= 25)
                    {
                        // Zvalues holds the offset scaled by 1000, which is the same scale that
                        // Lvalues gets below.
                        Zvalues[sample] = z * x;

                        // Candidate from the joint 6 torque in tilt. It uses neither the offset
                        // nor x, so it is the same on every pass.
                        double a6 = RbtDa.wrist_T6_tilt / System.Math.Sin(tilt) / m / 9.81;
                        // Candidate from the joint 5 torque. The lever arm is L_tilthus plus the
                        // current offset, so this value shrinks as the offset grows.
                        double a5 = (RbtDa.wrist_T5_tilt / m / 9.81 - (RbtDa.L_tilthus + (z * x / 1000)) * System.Math.Sin(tilt)) / System.Math.Cos(tilt);
                        // Candidate from the joint 3 torque after subtracting the arm-load moment
                        // from XMoment_3axis and the arm length L3.
                        double a3 = ((RbtDa.wrist_T3_tilt - CalcRbt.XMoment_3axis(RbtDa, RbtLd)) / m / 9.81 - RbtDa.L3 - (RbtDa.L_tilthus + (z * x / 1000)) * System.Math.Sin(tilt)) / System.Math.Cos(tilt);
                        CalcRbt.XMoment_2axis_2a(RbtDa, RbtLd);
                        double a2a;
                        // If m is above the mass that the T2a torque, less the arm load, can hold
                        // at angle phi2a (rounded to two decimals), the candidate is zero, which
                        // makes the final minimum zero. For example, a torque margin of 981 with
                        // L_uarm 1 and phi2a 90 allows 981 / 9.81 = 100, so a mass of 120 gives
                        // zero.
                        if (m > System.Math.Round(((RbtDa.wrist_T2a_tilt - RbtLd.armload_2a) / (9.81 * RbtDa.L_uarm * System.Math.Sin(RbtDa.phi2a * pi / 180))), 2))
                        {
                            a2a = 0;
                        }
                        else
                        {
                            a2a = (RbtDa.wrist_T5_tilt / m / 9.81 - (RbtDa.L_tilthus + (z * x / 1000)) * System.Math.Sin(tilt)) / System.Math.Cos(tilt);
                        }
                        double a2b;
                        // Same test for the T2b torque at angle phi2b, except that the allowed
                        // mass is taken as an absolute value before rounding.
                        if (m > System.Math.Round(System.Math.Abs((RbtDa.wrist_T2b_tilt - RbtLd.armload_2b) / (9.81 * RbtDa.L_uarm * System.Math.Sin(RbtDa.phi2b * pi / 180))), 2))
                        {
                            a2b = 0;
                        }
                        else
                        {
                            a2b = (RbtDa.wrist_T5_tilt / m / 9.81 - (RbtDa.L_tilthus + (z * x / 1000)) * System.Math.Sin(tilt)) / System.Math.Cos(tilt);
                        }
                        // Positive root of a quadratic in the distance, with half-coefficient
                        // 9.81*cos(tilt)/(2*wrist_acc5_tilt). If the expression under the root
                        // turns negative, Math.Sqrt returns NaN, and Math.Min below passes a NaN
                        // through to Lvalues.
                        double acc5_tilt = -9.81 * System.Math.Cos(tilt) / 2 / RbtDa.wrist_acc5_tilt + System.Math.Sqrt((9.81 * System.Math.Cos(tilt) / 2 / RbtDa.wrist_acc5_tilt) * (9.81 * System.Math.Cos(tilt) / 2 / RbtDa.wrist_acc5_tilt) - (RbtDa.L_tilthus + (z * x / 1000)) * (RbtDa.L_tilthus + (z * x / 1000)) - (RbtDa.J0_xy / m) - ((RbtDa.L_tilthus + (z * x / 1000)) * 9.81 * System.Math.Sin(tilt) / RbtDa.wrist_acc5_tilt) + (RbtDa.wrist_Tacc5_tilt / m / RbtDa.wrist_acc5_tilt));
                        double hast_ax1_tilt;
                        double hast_ax2_tilt;
                        CalcRbt.XMoment_2axis_2a(RbtDa, RbtLd);
                        // The joint 5 inertia candidate is zero once J5_inertia reaches the wrist
                        // limit. Otherwise it is the distance whose point mass m, added at the
                        // offset plus L_tilthus to J_max, still fits under wrist_Jlimit_5.
                        if (J5_inertia >= RbtDa.wrist_Jlimit_5)
                        {
                            hast_ax1_tilt = 0;
                        }
                        else
                        {
                            hast_ax1_tilt = System.Math.Sqrt((RbtDa.wrist_Jlimit_5 - J_max) / (m) - (((z * x / 1000) + RbtDa.L_tilthus) * ((z * x / 1000) + RbtDa.L_tilthus)));
                        }
                        // The joint 6 inertia candidate is zero once J6_inertia reaches its limit.
                        // Otherwise it is the radius whose point mass adds exactly the remaining
                        // inertia margin to Jz. It does not depend on the offset.
                        if (J6_inertia >= RbtDa.wrist_Jlimit_6)
                        {
                            hast_ax2_tilt = 0;
                        }
                        else
                        {
                            hast_ax2_tilt = System.Math.Sqrt((RbtDa.wrist_Jlimit_6 - Jz) / (m));
                        }

                        double hast_ax3_tilt;
                        // The mass candidate is either zero or a fixed cap of 5. The cap becomes
                        // 5000 after scaling, and it bounds every sample when no other candidate
                        // is smaller.
                        if (m > RbtDa.wrist_Mmax_tilt)
                        {
                            hast_ax3_tilt = 0;
                        }
                        else
                        {
                            hast_ax3_tilt = 5;
                        }
                        // The allowed value at this offset is the smallest of the nine candidates,
                        // so any single candidate at zero brings this sample to zero.
                        Lvalues[sample] = System.Math.Min(hast_ax3_tilt, System.Math.Min(hast_ax2_tilt, System.Math.Min(hast_ax1_tilt, System.Math.Min(acc5_tilt, System.Math.Min(a2b, System.Math.Min(a2a, System.Math.Min(a3, System.Math.Min(a6, a5))))))));
                        Lvalues[sample] = Lvalues[sample] * 1000;
                        sample--;
                    }
                    // After the loop, the sample at the full offset z is forced to zero so that
                    // the curve closes there. The ratings below see this forced value.
                    Lvalues[40] = 0;

                    // The ratings are computed from the finished Zvalues and Lvalues, so they must
                    // follow the loop and the zeroing of the last sample.
                    RatingsWrist[0] = CalcRbt.Mass_Rating(RbtDa, RbtLd, true, phi);
                    RatingsWrist[1] = CalcRbt.GetZRating(Zvalues, Lvalues, RbtLd);
                    RatingsWrist[2] = CalcRbt.GetLRating(Zvalues, Lvalues, RbtLd);
                    RatingsWrist[3] = CalcRbt.GetJXY_Rating(RbtDa, RbtLd);
                    RatingsWrist[4] = CalcRbt.GetJZ_Rating(RbtDa, RbtLd);
                    RatingsWrist[5] = CalcRbt.GetT6Rating(tilt, m, RbtLd, RbtDa);
                    RatingsWrist[6] = CalcRbt.GetT5Rating(tilt, m, RbtLd, RbtDa);
                    RatingsWrist[7] = CalcRbt.GetT5Rating(tilt, m, RbtLd, RbtDa);
                    RatingsWrist[8] = CalcRbt.GetT3Rating(tilt, m, RbtLd, RbtDa);
                    // The last rating keeps whichever of the T2a and T2b ratings is larger.
                    RatingsWrist[9] = System.Math.Max(CalcRbt.GetT2bRating(tilt, m, RbtLd, RbtDa), CalcRbt.GetT2aRating(tilt, m, RbtLd, RbtDa));
                }

                // Added after both branches, so a run that exceeds several limits still gets the
                // note only once, as the last error entry.
                if (msgFAR.Length > 0)
                {
                    CalcRbt.errLog.AddError(msgFAR);
                }

                // x_Cog is the horizontal distance of the CoG from the z axis. For example, x 0.3
                // and y 0.4 give sqrt(0.09 + 0.16) * 1000 = 500.
                x_Cog = System.Math.Sqrt((x_CoG * x_CoG) + (y_CoG * y_CoG)) * 1000;
                y_Cog = z_CoG * 1000;
            }
            else
            {
                // With zero or negative mass, only this error is logged. The CoG, the inertias,
                // the sweep arrays and the ratings all keep the values from the last successful
                // run.
                CalcRbt.errLog.AddError("Attention! Total Handling Weight must be positive");
                CalcRbt.evLog.AddEvent("Attention! Total Handling Weight must be positive");
            }
        }

        /// <summary>
        /// Returns a new two-element array, so callers cannot change the stored values through it.
        /// </summary>
        public override double[] GetCOG()
        {
            double[] retVal = new double[2];
            retVal[0] = x_Cog;
            retVal[1] = y_Cog;
            return retVal;
        }

        /// <summary>
        /// In wrist-down mode the X axis carries the allowed values from Lvalues, copied from index
        /// 0 at zero offset up to index 40. In normal mode it carries the first seven entries of
        /// the engine's ChartValuesX.
        /// </summary>
        public override double[] GetValuesX()
        {
            double[] retVal;

            // bWristCalculation comes from the last Calculate, so calling this getter before any
            // Calculate gives the normal-mode branch.
            if (bWristCalculation)
            {
                retVal = new double[41];
                for (int i = 0; i < Lvalues.Length; i++)
                {
                    retVal[i] = Lvalues[i];
                }
            }
            else
            {
                retVal = new Double[7];
                retVal[0] = CalcRbt.ChartValuesX[0];
                retVal[1] = CalcRbt.ChartValuesX[1];
                retVal[2] = CalcRbt.ChartValuesX[2];
                retVal[3] = CalcRbt.ChartValuesX[3];
                retVal[4] = CalcRbt.ChartValuesX[4];
                retVal[5] = CalcRbt.ChartValuesX[5];
                retVal[6] = CalcRbt.ChartValuesX[6];
            }
            return retVal;
        }

        /// <summary>
        /// Mirrors GetValuesX. In wrist-down mode the Y axis carries the offsets in Zvalues, index
        /// by index with Lvalues. In normal mode it carries the first seven entries of
        /// ChartValuesY.
        /// </summary>
        public override double[] GetValuesY()
        {
            double[] retVal;

            if (bWristCalculation)
            {
                retVal = new Double[41];
                for (int i = 0; i < Zvalues.Length; i++)
                {
                    retVal[i] = Zvalues[i];
                }
            }
            else
            {
                retVal = new Double[7];
                retVal[0] = CalcRbt.ChartValuesY[0];
                retVal[1] = CalcRbt.ChartValuesY[1];
                retVal[2] = CalcRbt.ChartValuesY[2];
                retVal[3] = CalcRbt.ChartValuesY[3];
                retVal[4] = CalcRbt.ChartValuesY[4];
                retVal[5] = CalcRbt.ChartValuesY[5];
                retVal[6] = CalcRbt.ChartValuesY[6];
            }
            return retVal;
        }

        /// <summary>
        /// Always returns ten ratings. In wrist-down mode they come from RatingsWrist, and in
        /// normal mode from the engine's rating list.
        /// </summary>
        public override double[] GetRatings()
        {
            double[] retVal;

            if (bWristCalculation)
            {
                retVal = new Double[10];
                for (int i = 0; i < RatingsWrist.Length; i++)
                {
                    retVal[i] = RatingsWrist[i];
                }
            }
            else
            {
                // Note that RatingValues has one more entry, hence the index stuff below...
                retVal = new Double[10];
                // retVal[0] gets RatingValues[1] and retVal[9] gets RatingValues[10], so
                // RatingValues[0] is never returned.
                for (int i = 0; i < 10; i++)
                {
                    retVal[i] = (Double)CalcRbt.RatingValues[i + 1];
                }
            }
            return retVal;
        }

        /// <summary>
        /// Value from the last Calculate that had positive mass, and zero before any such run.
        /// </summary>
        public override double GetJ5()
        {
            return J5_inertia;
        }
        public override double GetJ6()
        {
            return J6_inertia;
        }
        /// <summary>
        /// Reflects only the entries made since the last Calculate cleared the error log.
        /// </summary>
        public override bool IsError()
        {
            return CalcRbt.errLog.IsError();
        }
        public override string GetErrorText()
        {
            return CalcRbt.errLog.GetErrorText();
        }
        /// <summary>
        /// Warnings are stored through AddError on warLog, so they are read back with the same
        /// calls as errors.
        /// </summary>
        public override bool IsWarning()
        {
            return CalcRbt.warLog.IsError();
        }
        public override string GetWarningText()
        {
            return CalcRbt.warLog.GetErrorText();
        }
        /// <summary>
        /// Shows the events recorded since the last Calculate cleared the event log.
        /// </summary>
        public override void ShowTrace()
        {
            CalcRbt.evLog.Show();
        }

        #region Dat-file creation
        /// <summary>
        /// Builds a parameter file whose name and segment id come from the robot info string. It
        /// adds a load-diagram instance holding RbtDa's limits and writes it under the
        /// application's DAT folder.
        /// </summary>
        public override void CreateDatFile()
        {
            // The robot info is split on spaces, slashes, backslashes and dashes. For example,
            // "SELVATEC 6700-200/2.60" gives the tokens 6700, 200 and 2.60. Consecutive separators
            // produce empty tokens, which the loops skip.
            var tokens = GetRobotInfo().Replace("SELVATEC", string.Empty).Trim().Split(new[] { ' ', '/', '\\', '-' });
            // The first token always goes into the id and is then blanked, so the final loop does
            // not append it a second time.
            var id = "LOAD_DIAGRAM_" + tokens[0]; tokens[0] = string.Empty;
            int j;
            // A token exactly equal to LeanID is moved next, so it lands right after the first
            // token wherever it appears in the string.
            for (j = 0; j < tokens.Length; ++j)
            {
                if (!string.IsNullOrEmpty(tokens[j]) && tokens[j] == "LeanID")
                {
                    id += "_" + tokens[j]; tokens[j] = string.Empty;
                    break;
                }
            }
            // The first token containing a dot follows next. It is padded with zeros up to four
            // characters unless it starts with '0', so 2.6 becomes 2.60. Dots then become
            // underscores. For the example above, the id so far reads LOAD_DIAGRAM_6700_2_60.
            for (j = 0; j < tokens.Length; ++j)
            {
                if (!string.IsNullOrEmpty(tokens[j]) && tokens[j].Contains("."))
                {
                    var token = tokens[j];
                    // The length check ends the padding at four characters. The '0' check leaves
                    // tokens such as 0.5 unpadded.
                    while (token.Length < 4 && token[0] != '0') { token += "0"; }
                    id += "_" + token.Replace(".", "_"); tokens[j] = string.Empty;
                    break;
                }
            }
            // Every token still left is appended in its original order. In the example, 200 is
            // added, which gives LOAD_DIAGRAM_6700_2_60_200 and the file name
            // LOAD_DIAGRAM_6700_2_60_200.dat.
            for (j = 0; j < tokens.Length; ++j)
            {
                if (!string.IsNullOrEmpty(tokens[j])) { id += "_" + tokens[j]; tokens[j] = string.Empty; }
            }
            var fileName = id + ".dat";

            // The file object gets the bare file name. The folder is added only when writing at
            // the end.
            var datFile = new DatFileType(fileName);

            // A single segment named by the id holds both type nodes. They appear in the order
            // they are added.
            var section = new SegmentNode(id);
            datFile.Doc.Add(section);

            // Add the load diagram to the robot
            var type = new TypeNode("ROBOT_TYPE");
            // The ROBOT_TYPE node changes instance 1 so that its use_load_diagram attribute holds
            // the value load_diagram.
            type.Action = new PropertyList("CHANGE_INSTANCES");
            type.Action.Items.Add("1");
            section.Add(type);

            var attribute = new AttributeNode("use_load_diagram");
            type.Add(attribute);

            var instance = new InstanceNode("1", "load_diagram");
            attribute.Add(instance);

            // Create load diagram instance
            type = new TypeNode("LOAD_DIAGRAM");
            // The LOAD_DIAGRAM node adds one instance with a PARTITION of part SEC and item 1. Its
            // attributes follow in the order written below.
            type.Action = new PropertyList("ADD_INSTANCES");
            type.Action.Items.Add("1");
            type.Partition = new PropertyList("PARTITION");
            type.Partition.Part = "SEC";
            type.Partition.Items.Add("1");
            section.Add(type);

            // The name attribute holds load_diagram, the same value that use_load_diagram refers
            // to above, which links the two nodes.
            attribute = new AttributeNode("name");
            type.Add(attribute);

            instance = new InstanceNode("1", "load_diagram");
            attribute.Add(instance);

            // Forces '.' as the decimal separator so that every ToString(format) below writes
            // numbers such as 2.5, not 2,5, whatever the user's regional settings.
            var format = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.InvariantCulture.Name);
            format.NumberFormat.NumberDecimalSeparator = ".";

            // These three attributes are fixed strings and do not come from RbtDa.
            attribute = new AttributeNode("wrist_down_allowed");
            type.Add(attribute);
            instance = new InstanceNode("1", "TRUE");
            attribute.Add(instance);

            attribute = new AttributeNode("auto_check_tcp_load");
            type.Add(attribute);
            instance = new InstanceNode("1", "FALSE");
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_down_phi");
            type.Add(attribute);
            instance = new InstanceNode("1", "10.0");
            attribute.Add(instance);

            // From here on, each attribute is written for instance 1 from the RbtDa field of the
            // same name, formatted with the dot culture.
            attribute = new AttributeNode("T5a_stat");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T5a_stat.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T6c_stat");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T6c_stat.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("L_tilthus");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.L_tilthus.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T3_max");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T3_max.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T3_arm");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T3_arm.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("L3");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.L3.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("J0_xy");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.J0_xy.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("J0_z");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.J0_z.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T5a_acc");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T5a_acc.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T6c_acc");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T6c_acc.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("Acc5a");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.Acc5a.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("Acc6c");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.Acc6c.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("J5_max");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.J5_max.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("J6_max");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.J6_max.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("phi3");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.phi3.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("THW_max");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.THW_max.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("phi5");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.phi5.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_T5_tilt");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_T5_tilt.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_T6_tilt");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_T6_tilt.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_phi_min");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_phi_min.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_T3_tilt");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_T3_tilt.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_T2a_tilt");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_T2a_tilt.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_T2b_tilt");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_T2b_tilt.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("L_uarm");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.L_uarm.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_phi2a");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_phi2a.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_phi2b");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_phi2b.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_L3_2b");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_L3_2b.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_Mcent_max");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_Mcent_max.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_reach");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_reach.ToString(format));
            attribute.Add(instance);

            // The attribute name differs from its source field here: wrist_speed_ax1 is taken from
            // wrist_hast_ax1.
            attribute = new AttributeNode("wrist_speed_ax1");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_hast_ax1.ToString(format));
            attribute.Add(instance);

            // The attribute name also differs from its source field here: wrist_speed_percent is
            // taken from wrist_hast_procent.
            attribute = new AttributeNode("wrist_speed_percent");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_hast_procent.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_acc5_tilt");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_acc5_tilt.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_Tacc5_tilt");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_Tacc5_tilt.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_Jlimit_5");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_Jlimit_5.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_Jlimit_6");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_Jlimit_6.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_Mmax_tilt");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_Mmax_tilt.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("Lof_oarm");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.Lof_oarm.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T4_stat");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T4_stat.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T6b_stat");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T6b_stat.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("Acc6b");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.Acc6b.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T6b_acc");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T6b_acc.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T3_arm_limit");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T3_arm_limit.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T2a_damp");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T2a_damp.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T2a_arm");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T2a_arm.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T2a_arm_limit");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T2a_arm_limit.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T2a_max");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T2a_max.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T2b_damp");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T2b_damp.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T2b_arm");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T2b_arm.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T2b_arm_limit");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T2b_arm_limit.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T2b_max");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T2b_max.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("T2_max");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.T2_max.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("THW_min");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.THW_min.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("phi2a");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.phi2a.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("phi2b");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.phi2b.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_THW_max_0");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_THW_max_0.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_THW_max_5");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_THW_max_5.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_THW_max_20");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_THW_max_20.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_Tacc6_tilt");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_Tacc6_tilt.ToString(format));
            attribute.Add(instance);

            attribute = new AttributeNode("wrist_acc6_tilt");
            type.Add(attribute);
            instance = new InstanceNode("1", RbtDa.wrist_acc6_tilt.ToString(format));
            attribute.Add(instance);

            //save the createad load diagram...

            string folder = "DAT";
            // The DAT folder sits under the application's startup directory. CreateDirectory does
            // nothing if the folder already exists.
            string path = Path.Combine(Application.StartupPath, folder);
            Directory.CreateDirectory(path);
            fileName = Path.Combine(path, fileName);

            // The full path is used only for writing. The segment id built earlier keeps the bare
            // id without folder or extension.
            datFile.Write(fileName);
        }
        #endregion
    }
}
