/*
 * Computes load ratings for a robot arm from a RobotLoad and a RobotData. The RobotLoad holds ten
 * handling-weight masses, each with a CoG and inertia, plus three extra masses for each of the
 * groups 2 to 5. The THW_ methods combine the ten masses into a total mass, a mass-weighted centre
 * of gravity and inertias taken about the combined CoG. The rating methods divide derived torques,
 * inertias or CoG positions by the robot's maxima, so a rating of 1.0 sits exactly on the limit.
 * The Z and L rating methods interpolate on index-aligned Z and L tables of the shape
 * Create_LZ_values produces: the Z array it returns and the Lvalues_mm it fills as a side effect.
 * Each rating finding is appended to the shared evLog, errLog and warLog.
 */
using System;
using System.Windows.Forms;
using LoadCalc;
using RobotCalcPST;

namespace RobotCalcPZ
{
    public class CalculateRobot
    {
        /// <summary>
        /// Collects an event entry for most calculations and for every rating finding. Nothing in
        /// this class clears it, so entries pile up across calls on the same instance.
        /// </summary>
        public EventLog evLog = new EventLog();
        /// <summary>
        /// Receives the "Attention!" findings: ratings past the error threshold and ratings marked
        /// not applicable.
        /// </summary>
        public ErrorLog errLog = new ErrorLog();
        /// <summary>
        /// Receives the "Note!" findings, which are ratings past the warning threshold but not the
        /// error threshold. It is an ErrorLog, so warnings are added with AddError.
        /// </summary>
        public ErrorLog warLog = new ErrorLog();

        private double pi = System.Math.PI;
        /// <summary>
        /// L axis of the limit table, in mm. Create_LZ_values overwrites all 1001 entries so that
        /// Lvalues_mm[i] pairs with the i-th entry of the Z array it returns, and its length must
        /// match that loop's 1001 points.
        /// </summary>
        public double[] Lvalues_mm = new double[1001];
        

        public CalculateRobot()
        {
        }

        #region Routines to calculate values for reach diagram

        /// <summary>
        /// Method to calculate total mass for upper arm (arm 2)
        /// </summary>
        public double Xmass2_mass(RobotLoad RbtLd)
        {
            // Plain sum of the three extra masses of group 2. Unlike the other group sums, it logs
            // no event.
            return RbtLd.xmass2_1 + RbtLd.xmass2_2 + RbtLd.xmass2_3;
        }

        /// <summary>
        /// Method to calculate total mass for lower arm (arm 3)
        /// </summary>
        public double Xmass3_mass(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates total mass on lower arm");
            // Sum of the three extra masses of group 3. A zero result passed to the Xmass3_CoG
            // methods makes them divide by zero.
            return RbtLd.xmass3_1 + RbtLd.xmass3_2 + RbtLd.xmass3_3;
                    
        }

        /// <summary>
        /// Method to calculate total mass for backside of upper arm (arm 4)
        /// </summary>
        public double Xmass4_mass(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates total mass on upper arm rear housing");
            return RbtLd.xmass4_1 + RbtLd.xmass4_2 + RbtLd.xmass4_3;
        }

        /// <summary>
        /// Method to calculate total mass for tube shaft and wrist (arm 5)
        /// </summary>
        public double Xmass5_mass(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates total mass on tube shaft & wrist");
            return RbtLd.xmass5_1 + RbtLd.xmass5_2 + RbtLd.xmass5_3;
        }

        /// <summary>
        /// Calculates extra bending torque on axis 2 due to external load.
        /// </summary>
        public double XMoment_2axisPz(RobotData RbtDa, RobotLoad RbtLd, double Ax2ang)
        {
            // Gravity torque of the three group-3 masses about axis 2. Each mass is multiplied by
            // its CoG offset, with x offsets scaled by cos and z offsets by sin of the axis-2
            // angle in degrees. Example: one 10 kg mass with cgx 0.5 and cgz 0 at 0 degrees gives
            // -9.81 * 1 * 5 = -49.05.
            double T2_armpz =  -9.81 * System.Math.Cos(Ax2ang * pi / 180) * (RbtLd.xmass3_1 * RbtLd.xmass3_cgx1
                				+ RbtLd.xmass3_2 * RbtLd.xmass3_cgx2 + RbtLd.xmass3_3 * RbtLd.xmass3_cgx3);
            double T2_uBnd_armpz = -9.81 * System.Math.Sin(Ax2ang * pi / 180) * (RbtLd.xmass3_1 * RbtLd.xmass3_cgz1
                				+ RbtLd.xmass3_2 * RbtLd.xmass3_cgz2 + RbtLd.xmass3_3 * RbtLd.xmass3_cgz3);
            double T2_temp_mom = T2_armpz + T2_uBnd_armpz;

            // Groups 4 and 5 are treated as point masses at the end of L_uarm, so their lever arm
            // is L_uarm * sin(angle). The negative sign matches the gravity terms in Axis2Torque,
            // which adds this result to them.
            double T2_Fixed_Ext_Load = -9.81 * RbtDa.L_uarm * System.Math.Sin(Ax2ang *  pi / 180) * (RbtLd.xmass5_1 + RbtLd.xmass5_2 + RbtLd.xmass5_3	+ RbtLd.xmass4_1 + RbtLd.xmass4_2 + RbtLd.xmass4_3);
            double T2_temp = T2_Fixed_Ext_Load + T2_temp_mom;

            return T2_temp;
        }

        /// <summary>
        /// Calculates extra bending torque on axis 3 due to external load.
        /// </summary>
        public double XMoment_3axis(RobotData RbtDa, RobotLoad RbtLd)
        {
            // Gravity moment of the group-5 masses about axis 3 at angle phi3, in degrees:
            // cos(phi3) weights the x offsets and sin(phi3) the z offsets. The group-4 term below
            // is the same formula on the group-4 fields, and unlike XMoment_2axisPz no minus sign
            // is applied.
            double T3 = 9.81 * (System.Math.Cos(RbtDa.phi3 * pi / 180) * ( RbtLd.xmass5_1 * RbtLd.xmass5_cgx1
                + RbtLd.xmass5_2 * RbtLd.xmass5_cgx2 + RbtLd.xmass5_3 * RbtLd.xmass5_cgx3) +
                System.Math.Sin(RbtDa.phi3 * pi / 180) * (RbtLd.xmass5_1 * RbtLd.xmass5_cgz1
                + RbtLd.xmass5_2 * RbtLd.xmass5_cgz2 + RbtLd.xmass5_3 * RbtLd.xmass5_cgz3));

            double T4 = 9.81 * (System.Math.Cos(RbtDa.phi3 * pi / 180) * (RbtLd.xmass4_1 * RbtLd.xmass4_cgx1
                + RbtLd.xmass4_2 * RbtLd.xmass4_cgx2 + RbtLd.xmass4_3 * RbtLd.xmass4_cgx3) +
                System.Math.Sin(RbtDa.phi3 * pi / 180) * (RbtLd.xmass4_1 * RbtLd.xmass4_cgz1
                + RbtLd.xmass4_2 * RbtLd.xmass4_cgz2 + RbtLd.xmass4_3 * RbtLd.xmass4_cgz3));

            return T3 + T4;
        }

        /// <summary>
        /// Method to calculate Total Handling Weight
        /// </summary>
        public double THW_Total_mass(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates Total Handling Weight");
            double tmass = RbtLd.mass1 + RbtLd.mass2 + RbtLd.mass3 + RbtLd.mass4
                                + RbtLd.mass5 + RbtLd.mass6 + RbtLd.mass7 + RbtLd.mass8 + RbtLd.mass9 + RbtLd.mass10;
            // A negative total is clamped to 0. A load whose total is zero or negative therefore
            // returns 0, and every THW CoG method then divides by zero, giving NaN or infinity.
            if (tmass >= 0)
                return tmass;
            else
                return 0;
        }

        /// <summary>
        /// Calculates whole Centre of Gravity in the x-axis
        /// </summary>
        public double THW_CoG_x(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates Centre of Gravity in the x-direction for THW");
            // Mass-weighted mean of the ten x positions. Example: 2 kg at 0.1 and 3 kg at 0.2 give
            // (0.2 + 0.6) / 5 = 0.16. The divisor comes from THW_Total_mass, so each call also
            // logs that method's event.
            return (RbtLd.cgx1 * RbtLd.mass1 + RbtLd.cgx2 * RbtLd.mass2
                + RbtLd.cgx3 * RbtLd.mass3 + RbtLd.cgx4 * RbtLd.mass4
                + RbtLd.cgx5 * RbtLd.mass5 + RbtLd.cgx6 * RbtLd.mass6
                + RbtLd.cgx7 * RbtLd.mass7 + RbtLd.cgx8 * RbtLd.mass8
                + RbtLd.cgx9 * RbtLd.mass9 + RbtLd.cgx10 * RbtLd.mass10)
                /
                THW_Total_mass(RbtLd);
        }

        /// <summary>
        /// Calculates whole Centre of Gravity in the y-axis
        /// </summary>
        public double THW_CoG_y(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates Centre of Gravity in the y-direction for THW");
            // Same weighted mean on the y positions; see THW_CoG_x for the zero-mass case.
            return (RbtLd.cgy1 * RbtLd.mass1 + RbtLd.cgy2 * RbtLd.mass2
                + RbtLd.cgy3 * RbtLd.mass3 + RbtLd.cgy4 * RbtLd.mass4
                + RbtLd.cgy5 * RbtLd.mass5 + RbtLd.cgy6 * RbtLd.mass6
                + RbtLd.cgy7 * RbtLd.mass7 + RbtLd.cgy8 * RbtLd.mass8
                + RbtLd.cgy9 * RbtLd.mass9 + RbtLd.cgy10 * RbtLd.mass10)
                /
                THW_Total_mass(RbtLd);
        }

        /// <summary>
        /// Calculates whole Centre of Gravity in the z-axis
        /// </summary>
        public double THW_CoG_z(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates Centre of Gravity in the z-direction for THW");
            // Same weighted mean on the z positions. Its result, scaled by 1000, is the CoG height
            // used by all the L and Z rating methods.
            return (RbtLd.cgz1 * RbtLd.mass1 + RbtLd.cgz2 * RbtLd.mass2
                + RbtLd.cgz3 * RbtLd.mass3 + RbtLd.cgz4 * RbtLd.mass4
                + RbtLd.cgz5 * RbtLd.mass5 + RbtLd.cgz6 * RbtLd.mass6
                + RbtLd.cgz7 * RbtLd.mass7 + RbtLd.cgz8 * RbtLd.mass8
                + RbtLd.cgz9 * RbtLd.mass9 + RbtLd.cgz10 * RbtLd.mass10)
                /
                THW_Total_mass(RbtLd);
        }

        /// <summary>
        /// Calculates the MMI of total handling weight around the x-axis
        /// </summary>
        public double THW_Jx(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates Mass Moment of Inertia about the x-axis for THW");
            // The combined CoG is recomputed here, and each of these calls logs its own events, so
            // one THW_Jx call adds several evLog entries.
            double THW_cgy = THW_CoG_y(RbtLd);
            double THW_cgz = THW_CoG_z(RbtLd);

            // Parallel axis theorem about an x axis through the combined CoG: each part's own jx
            // plus its mass times its squared distance from that axis in the y–z plane. Example: a
            // 2 kg part 0.1 m from the axis adds 2 * 0.01 = 0.02 on top of the sum of jx values.
            return RbtLd.jx1 + RbtLd.jx2 + RbtLd.jx3 + RbtLd.jx4 + RbtLd.jx5 + RbtLd.jx6	+ RbtLd.jx7 + RbtLd.jx8 + RbtLd.jx9 + RbtLd.jx10 + RbtLd.mass1	* ((RbtLd.cgy1 - THW_cgy) * (RbtLd.cgy1 - THW_cgy) + (RbtLd.cgz1 - THW_cgz) * (RbtLd.cgz1 - THW_cgz)) + RbtLd.mass2	* ((RbtLd.cgy2 - THW_cgy) * (RbtLd.cgy2 - THW_cgy) + (RbtLd.cgz2 - THW_cgz) * (RbtLd.cgz2 - THW_cgz))+ RbtLd.mass3 * ((RbtLd.cgy3 - THW_cgy) * (RbtLd.cgy3 - THW_cgy) + (RbtLd.cgz3 - THW_cgz) * (RbtLd.cgz3 - THW_cgz))+ RbtLd.mass4 * ((RbtLd.cgy4 - THW_cgy) * (RbtLd.cgy4 - THW_cgy) + (RbtLd.cgz4 - THW_cgz) * (RbtLd.cgz4 - THW_cgz))+ RbtLd.mass5 * ((RbtLd.cgy5 - THW_cgy) * (RbtLd.cgy5 - THW_cgy) + (RbtLd.cgz5 - THW_cgz) * (RbtLd.cgz5 - THW_cgz))+ RbtLd.mass6 * ((RbtLd.cgy6 - THW_cgy) * (RbtLd.cgy6 - THW_cgy) + (RbtLd.cgz6 - THW_cgz) * (RbtLd.cgz6 - THW_cgz))+ RbtLd.mass7 * ((RbtLd.cgy7 - THW_cgy) * (RbtLd.cgy7 - THW_cgy) + (RbtLd.cgz7 - THW_cgz) * (RbtLd.cgz7 - THW_cgz))+ RbtLd.mass8 * ((RbtLd.cgy8 - THW_cgy) * (RbtLd.cgy8 - THW_cgy) + (RbtLd.cgz8 - THW_cgz) * (RbtLd.cgz8 - THW_cgz))+ RbtLd.mass9 * ((RbtLd.cgy9 - THW_cgy) * (RbtLd.cgy9 - THW_cgy) + (RbtLd.cgz9 - THW_cgz) * (RbtLd.cgz9 - THW_cgz))+ RbtLd.mass10 * ((RbtLd.cgy10 - THW_cgy) * (RbtLd.cgy10 - THW_cgy) + (RbtLd.cgz10 - THW_cgz) * (RbtLd.cgz10 - THW_cgz));
        }

        /// <summary>
        /// Calculates the MMI of total handling weight around the y-axis
        /// </summary>
        public double THW_Jy(RobotLoad RbtLd)
        {
            evLog.AddEvent("calculates Mass Moment of Inertia about the y-axis for THW");
            // Needs the x and z of the combined CoG, because distance to a y axis is measured in
            // the x–z plane.
            double THW_cgx = THW_CoG_x(RbtLd);
            double THW_cgz = THW_CoG_z(RbtLd);

            // Same parallel axis sum as THW_Jx, using jy terms and x–z distances.
            return RbtLd.jy1 + RbtLd.jy2 + RbtLd.jy3 + RbtLd.jy4 + RbtLd.jy5 + RbtLd.jy6 + RbtLd.jy7 + RbtLd.jy8
                + RbtLd.jy9 + RbtLd.jy10 + RbtLd.mass1	* ((RbtLd.cgx1 - THW_cgx) * (RbtLd.cgx1 - THW_cgx)
                + (RbtLd.cgz1 - THW_cgz) * (RbtLd.cgz1 - THW_cgz)) + RbtLd.mass2	* ((RbtLd.cgx2 - THW_cgx)
                * (RbtLd.cgx2 - THW_cgx) + (RbtLd.cgz2 - THW_cgz) * (RbtLd.cgz2 - THW_cgz))+ RbtLd.mass3	* ((RbtLd.cgx3 - THW_cgx) * (RbtLd.cgx3 - THW_cgx) + (RbtLd.cgz3 - THW_cgz) * (RbtLd.cgz3 - THW_cgz))
                + RbtLd.mass4 * ((RbtLd.cgx4 - THW_cgx) * (RbtLd.cgx4 - THW_cgx) + (RbtLd.cgz4 - THW_cgz)
                * (RbtLd.cgz4 - THW_cgz))+ RbtLd.mass5	* ((RbtLd.cgx5 - THW_cgx) * (RbtLd.cgx5 - THW_cgx) + (RbtLd.cgz5 - THW_cgz) * (RbtLd.cgz5 - THW_cgz))+ RbtLd.mass6	* ((RbtLd.cgx6 - THW_cgx) * (RbtLd.cgx6 - THW_cgx) + (RbtLd.cgz6 - THW_cgz) * (RbtLd.cgz6 - THW_cgz))+ RbtLd.mass7 * ((RbtLd.cgx7 - THW_cgx) * (RbtLd.cgx7 - THW_cgx)
                + (RbtLd.cgz7 - THW_cgz) * (RbtLd.cgz7 - THW_cgz))+ RbtLd.mass8	* ((RbtLd.cgx8 - THW_cgx) * (RbtLd.cgx8 - THW_cgx) + (RbtLd.cgz8 - THW_cgz) * (RbtLd.cgz8 - THW_cgz))+ RbtLd.mass9	* ((RbtLd.cgx9 - THW_cgx) * (RbtLd.cgx9 - THW_cgx) + (RbtLd.cgz9 - THW_cgz) * (RbtLd.cgz9 - THW_cgz))+ RbtLd.mass10	* ((RbtLd.cgx10 - THW_cgx) * (RbtLd.cgx10 - THW_cgx) + (RbtLd.cgz10 - THW_cgz) * (RbtLd.cgz10 - THW_cgz));
        }

        /// <summary>
        /// Calculates the MMI of total handling weight around the z-axis
        /// </summary>
        public double THW_Jz(RobotLoad RbtLd)
        {
            // Logs no event of its own, though the CoG and total mass calls inside it do.
            double THW_cgx = THW_CoG_x(RbtLd);
            double THW_cgy = THW_CoG_y(RbtLd);

            // Parallel axis sum with jz terms and x–y distances, giving the inertia about a z axis
            // through the combined CoG. JZ_Rating, Jaxel6 and GetJZ_Rating shift this result
            // again, to the z axis through the origin.
            return RbtLd.jz1 + RbtLd.jz2 + RbtLd.jz3 + RbtLd.jz4 + RbtLd.jz5 + RbtLd.jz6
                + RbtLd.jz7 + RbtLd.jz8 + RbtLd.jz9 + RbtLd.jz10 + RbtLd.mass1	* ((RbtLd.cgy1 - THW_cgy) * (RbtLd.cgy1 - THW_cgy) + (RbtLd.cgx1 - THW_cgx) * (RbtLd.cgx1 - THW_cgx)) + RbtLd.mass2	* ((RbtLd.cgy2 - THW_cgy) * (RbtLd.cgy2 - THW_cgy) + (RbtLd.cgx2 - THW_cgx) * (RbtLd.cgx2 - THW_cgx))+ RbtLd.mass3	* ((RbtLd.cgy3 - THW_cgy) * (RbtLd.cgy3 - THW_cgy) + (RbtLd.cgx3 - THW_cgx) * (RbtLd.cgx3 - THW_cgx))+ RbtLd.mass4	* ((RbtLd.cgy4 - THW_cgy) * (RbtLd.cgy4 - THW_cgy) + (RbtLd.cgx4 - THW_cgx) * (RbtLd.cgx4 - THW_cgx))+ RbtLd.mass5	* ((RbtLd.cgy5 - THW_cgy) * (RbtLd.cgy5 - THW_cgy) + (RbtLd.cgx5 - THW_cgx) * (RbtLd.cgx5 - THW_cgx))+ RbtLd.mass6	* ((RbtLd.cgy6 - THW_cgy) * (RbtLd.cgy6 - THW_cgy) + (RbtLd.cgx6 - THW_cgx) * (RbtLd.cgx6 - THW_cgx))+ RbtLd.mass7	* ((RbtLd.cgy7 - THW_cgy) * (RbtLd.cgy7 - THW_cgy) + (RbtLd.cgx7 - THW_cgx) * (RbtLd.cgx7 - THW_cgx))+ RbtLd.mass8	* ((RbtLd.cgy8 - THW_cgy) * (RbtLd.cgy8 - THW_cgy) + (RbtLd.cgx8 - THW_cgx) * (RbtLd.cgx8 - THW_cgx))+ RbtLd.mass9	* ((RbtLd.cgy9 - THW_cgy) * (RbtLd.cgy9 - THW_cgy) + (RbtLd.cgx9 - THW_cgx) * (RbtLd.cgx9 - THW_cgx))+ RbtLd.mass10 * ((RbtLd.cgy10 - THW_cgy) * (RbtLd.cgy10 - THW_cgy) + (RbtLd.cgx10 - THW_cgx) * (RbtLd.cgx10 - THW_cgx));
        }

        /// <summary>
        /// Calculates whole Centre of Gravity in the x-axis for upper arm
        /// </summary>
        public double Xmass2_CoG_x(RobotLoad RbtLd, double xmass2)
        {
            // Mass-weighted x position of the three group-2 masses. xmass2 is the caller-supplied
            // divisor, such as the Xmass2_mass total, and 0 yields NaN or infinity.
            return	(RbtLd.xmass2_1 * RbtLd.xmass2_cgx1 + RbtLd.xmass2_2 * RbtLd.xmass2_cgx2
            				+ RbtLd.xmass2_3 * RbtLd.xmass2_cgx3) / xmass2;
        }

        /// <summary>
        /// Calculates whole Centre of Gravity in the y-axis for upper arm
        /// </summary>
        public double Xmass2_CoG_y(RobotLoad RbtLd, double xmass2)
        {
            return	(RbtLd.xmass2_1 * RbtLd.xmass2_cgy1 + RbtLd.xmass2_2 * RbtLd.xmass2_cgy2
            				+ RbtLd.xmass2_3 * RbtLd.xmass2_cgy3) / xmass2;
        }

        /// <summary>
        /// Calculates whole Centre of Gravity in the z-axis for upper arm
        /// </summary>
        public double Xmass2_CoG_z(RobotLoad RbtLd, double xmass2)
        {
            return	(RbtLd.xmass2_1 * RbtLd.xmass2_cgz1 + RbtLd.xmass2_2 * RbtLd.xmass2_cgz2
            				+ RbtLd.xmass2_3 * RbtLd.xmass2_cgz3) / xmass2;
        }

        /// <summary>
        /// Calculates whole Centre of Gravity in the x-axis for lower arm
        /// </summary>
        public double Xmass3_CoG_x(RobotLoad RbtLd, double xmass3)
        {
            // Group-3 weighted x position, used the same way as the group-2 methods. The y and z
            // versions below differ only in the offset fields.
            return	(RbtLd.xmass3_1 * RbtLd.xmass3_cgx1 + RbtLd.xmass3_2 * RbtLd.xmass3_cgx2
            				+ RbtLd.xmass3_3 * RbtLd.xmass3_cgx3) / xmass3;
        }

        /// <summary>
        /// Calculates whole Centre of Gravity in the y-axis for lower arm
        /// </summary>
        public double Xmass3_CoG_y(RobotLoad RbtLd, double xmass3)
        {
            return	(RbtLd.xmass3_1 * RbtLd.xmass3_cgy1 + RbtLd.xmass3_2 * RbtLd.xmass3_cgy2
            				+ RbtLd.xmass3_3 * RbtLd.xmass3_cgy3) / xmass3;
        }

        /// <summary>
        /// Calculates whole Centre of Gravity in the z-axis for lower arm
        /// </summary>
        public double Xmass3_CoG_z(RobotLoad RbtLd, double xmass3)
        {
            return	(RbtLd.xmass3_1 * RbtLd.xmass3_cgz1 + RbtLd.xmass3_2 * RbtLd.xmass3_cgz2
            				+ RbtLd.xmass3_3 * RbtLd.xmass3_cgz3) / xmass3;
        }

        /// <summary>
        /// Calculates whole Centre of Gravity in the x-axis for lower arm covers
        /// </summary>
        public double Xmass4_CoG_x(RobotLoad RbtLd, double xmass4)
        {
            return	(RbtLd.xmass4_1 * RbtLd.xmass4_cgx1 + RbtLd.xmass4_2 * RbtLd.xmass4_cgx2
            			+ RbtLd.xmass4_3 * RbtLd.xmass4_cgx3) / xmass4;
        }

        /// <summary>
        /// Calculates whole Centre of Gravity in the y-axis for lower arm covers
        /// </summary>
        public double Xmass4_CoG_y(RobotLoad RbtLd, double xmass4)
        {
            return	(RbtLd.xmass4_1 * RbtLd.xmass4_cgy1 + RbtLd.xmass4_2 * RbtLd.xmass4_cgy2
            				+ RbtLd.xmass4_3 * RbtLd.xmass4_cgy3) / xmass4;
        }

        /// <summary>
        /// Calculates whole Centre of Gravity in the z-axis for lower arm covers
        /// </summary>
        public double Xmass4_CoG_z(RobotLoad RbtLd, double xmass4)
        {
            return	(RbtLd.xmass4_1 * RbtLd.xmass4_cgz1 + RbtLd.xmass4_2 * RbtLd.xmass4_cgz2
            				+ RbtLd.xmass4_3 * RbtLd.xmass4_cgz3) / xmass4;
        }

        /// <summary>
        /// Calculates whole Centre of Gravity in the x-axis for wrist + wrist covers
        /// </summary>
        public double Xmass5_CoG_x(RobotLoad RbtLd, double xmass5)
        {
            // Group-5 weighted centre, divided by the caller's xmass5. Passing a total other than
            // the sum of these three masses scales the result.
            return	(RbtLd.xmass5_1 * RbtLd.xmass5_cgx1 + RbtLd.xmass5_2 * RbtLd.xmass5_cgx2
            			+ RbtLd.xmass5_3 * RbtLd.xmass5_cgx3) / xmass5;
        }

        /// <summary>
        /// Calculates whole Centre of Gravity in the y-axis for wrist + wrist covers
        /// </summary>
        public double Xmass5_CoG_y(RobotLoad RbtLd, double xmass5)
        {
            return	(RbtLd.xmass5_1 * RbtLd.xmass5_cgy1 + RbtLd.xmass5_2 * RbtLd.xmass5_cgy2
            				+ RbtLd.xmass5_3 * RbtLd.xmass5_cgy3) / xmass5;
        }

        /// <summary>
        /// Calculates whole Centre of Gravity in the z-axis for wrist + wrist covers
        /// </summary>
        public double Xmass5_CoG_z(RobotLoad RbtLd, double xmass5)
        {
            return	(RbtLd.xmass5_1 * RbtLd.xmass5_cgz1 + RbtLd.xmass5_2 * RbtLd.xmass5_cgz2
            				+ RbtLd.xmass5_3 * RbtLd.xmass5_cgz3) / xmass5;
        }

        /// <summary>
        /// Method to get J6 rating
        /// </summary>
        public double JZ_Rating(RobotData RbtDa, RobotLoad RbtLd)
        {
            // The effective inertia is THW_Jz shifted, by the parallel axis theorem, to the z axis
            // through the origin. r is the x–y distance of the combined CoG from that axis.
            double mass = THW_Total_mass(RbtLd);
            double x = THW_CoG_x(RbtLd);
            double y = THW_CoG_y(RbtLd);
            double z = THW_CoG_z(RbtLd);
            double r;
            double Jz = THW_Jz(RbtLd);

            r = System.Math.Sqrt(x*x+y*y);
            // Example: 10 kg with its CoG at x 0.3, y 0.4 gives r = 0.5 and r*r*mass = 2.5. With
            // Jz 0.5 the total is 3.0, and a J6_max of 6 rates it 0.5.
            double J6 = (r*r*mass+Jz);

            return   J6 / RbtDa.J6_max;
        }

        /// <summary>
        /// Method to get Jaxel6
        /// </summary>
        public double Jaxel6(RobotLoad RbtLd)
        {
            // Same effective inertia as JZ_Rating but unscaled, in the inertia units of the load
            // data.
            double x = THW_CoG_x(RbtLd);
            double y = THW_CoG_y(RbtLd);
            double z = THW_CoG_z(RbtLd);
            double r;

            r = System.Math.Sqrt (x*x+y*y);
            return  r*r*THW_Total_mass(RbtLd)+THW_Jz(RbtLd);
        }

        /// <summary>
        /// Method to get Z-rating
        /// </summary>
        public double GetZRating(double[] Zvalues, double[] Lvalues, RobotLoad RbtLd)
        {

            // CoG positions are multiplied by 1000, the same factor Create_LZ_values applies to
            // its Z and L tables, so both sides are compared in the same units.
            double cgPosX = THW_CoG_x(RbtLd) * 1000;
            double cgPosY = THW_CoG_y(RbtLd) * 1000;
            double cgPosZ = THW_CoG_z(RbtLd) * 1000;

    		// L is the radial offset of the CoG in the x–y plane; for example, x 30 and y 40 give
    		// L 50.
    		double cgPosL = System.Math.Sqrt(System.Math.Pow(cgPosX, 2) + System.Math.Pow(cgPosY, 2));

            double zRating2;

            // Only an L within the largest tabulated L is interpolated. Otherwise the rating is
            // set to 10 and flagged not applicable.
            if (NumberParse.DistanceInside(cgPosL, GetMax(Lvalues)))
            {
    			// Find the two closest points
    			double pointZ = FindInterpolatedPointZ(cgPosZ, cgPosL, Zvalues, Lvalues);

                // Ratio of the CoG height to the allowed Z at this L, so 1.0 sits on the limit
                // curve. Example: a CoG Z of 35 against an allowed 70 gives 0.5.
                zRating2 = cgPosZ / pointZ;
    			// The error check runs first and the warning check sits in an else branch. One
    			// rating therefore lands in errLog or warLog, never both, and evLog gets a copy
    			// either way.
    			if (NumberParse.TooHighPercentage(zRating2, CheckType.ErrorCheck))
    			{
                    // The ratio is shown as a whole-number percent, e.g. 1.234 becomes 123.
                    double pros = zRating2 * 100;
    				errLog.AddError("Attention! CoGZ is " + Math.Round(pros, 0) + " % of max");
    				evLog.AddEvent("Attention! CoGZ is " + Math.Round(pros, 0) + " % of max");
    			}
    			else if (NumberParse.TooHighPercentage(zRating2, CheckType.WarningCheck))
    			{
                    double pros = zRating2 * 100;
    				warLog.AddError("Note! CoGZ is " + Math.Round(pros, 0) + " % of max");
    				evLog.AddEvent("Note! CoGZ is " + Math.Round(pros, 0) + " % of max");
    			}
            }
            else
            {
                // 10 is a sentinel far above 1.0. It is returned with an error entry in place of
                // an interpolated ratio.
                zRating2 = 10;
    			errLog.AddError("Attention! CoGZ rating is not applicable due to large L offset");
    			evLog.AddEvent("Attention! CoGZ rating is not applicable due to large L offset");
            }
            return zRating2;
        }

        /// <summary>
        /// Linear interpolation of the allowed Z at cogL. The scan runs from the second-last index
        /// downward and stops at the first i with Lvalues[i] &lt;= cogL, so L must rise with the
        /// index; cogZ is not read. Example: L {0,10,20} and Z {100,80,60} with cogL 15 pick i = 1,
        /// slope -2, result 70.
        /// </summary>
        private double FindInterpolatedPointZ(double cogZ, double cogL,
    						double[] Zvalues, double[] Lvalues)
        {
    		// Returned unchanged when no scanned point lies at or below cogL, for example a
    		// negative cogL or a table with fewer than two entries.
    		double allowedL = 1;
    		for (int i = Lvalues.Length - 2; i >= 0; i--)
    		{
    			if (Lvalues[i] <= cogL)
    			{
    				double x1 = Lvalues[i];
    				double x2 = Lvalues[i+1];
    				double y1 = Zvalues[i];
    				double y2 = Zvalues[i+1];

    				double dy = y2-y1;
    				double dx = x2-x1;

    				double k = dy/dx;
    				allowedL = k * (cogL - x1) + y1;
    				break;
    			}
    		}
    		return allowedL;
        }

        /// <summary>
        /// Inverse interpolation that finds the L at which the curve reaches cogZ; cogL is not
        /// read. The scan starts at the second-last index and walks down to 1, so index 0 is never
        /// taken. It stops at the first i with Zvalues[i] &gt; cogZ, which on a curve falling with
        /// L is the last segment still above cogZ.
        /// </summary>
        private double FindInterpolatedPointL(double cogZ, double cogL,
    						double[] Zvalues, double[] Lvalues)
        {
    		// Returned when no index from 1 upward has a Z above cogZ.
    		double allowedZ = 1;
    		for (int i = Lvalues.Length - 2; i > 0; i--)
    		{
    			if (Zvalues[i] > cogZ)
    			{
    				double x1 = Lvalues[i];
    				double x2 = Lvalues[i+1];
    				double y1 = Zvalues[i];
    				double y2 = Zvalues[i+1];

    				double dy = y2-y1;
    				double dx = x2-x1;

    				double k = dy/dx;
    				// Solves z = k (l - x1) + y1 for l. Example: L {0,10,20,30} and Z
    				// {100,80,60,0} with cogZ 70: i = 2 fails (60), i = 1 passes (80), k = -2,
    				// giving (70 - 80) / -2 + 10 = 15.
    				allowedZ = (cogZ - y1) / k + x1;

    				break;
    			}
    		}
    		return allowedZ;
        }

        /// <summary>
        /// Method to get L-rating
        /// </summary>
        public double GetLRating(double[] Zvalues, double[] Lvalues, RobotLoad RbtLd)
        {
            double cgPosX = THW_CoG_x(RbtLd) * 1000;
            double cgPosY = THW_CoG_y(RbtLd) * 1000;
            double cgPosZ = THW_CoG_z(RbtLd) * 1000;

    		double cgPosL = System.Math.Sqrt(System.Math.Pow(cgPosX, 2) + System.Math.Pow(cgPosY, 2));

    		double lRating;

            // Here the guard uses Z: the CoG height must be within the largest tabulated Z,
            // otherwise the L rating is the sentinel 10.
            if (NumberParse.DistanceInside(cgPosZ, GetMax(Zvalues)))
            {
    			// Find the two closest points
    			double pointL = FindInterpolatedPointL(cgPosZ, cgPosL, Zvalues, Lvalues);

                // Ratio of the CoG offset to the allowed L at this height; for example, L 12
                // against an allowed 15 gives 0.8.
                lRating = cgPosL / pointL;
    			if (NumberParse.TooHighPercentage(lRating, CheckType.ErrorCheck))
    			{
                    double pros = lRating * 100;
    				errLog.AddError("Attention! CoGL is " + Math.Round(pros, 0) + " % of max");
    				evLog.AddEvent("Attention! CoGL is " + Math.Round(pros, 0) + " % of max");
    			}
    			else if (NumberParse.TooHighPercentage(lRating, CheckType.WarningCheck))
    			{
                    double pros = lRating * 100;
    				warLog.AddError("Note! CoGL is " + Math.Round(pros, 0) + " % of max");
    				evLog.AddEvent("Note! CoGL is " + Math.Round(pros, 0) + " % of max");
    			}
            }
            else
            {
                lRating = 10;
    			errLog.AddError("Attention! CoGL rating is not applicable due to large Z offset");
    			evLog.AddEvent("Attention! CoGL rating is not applicable due to large Z offset");
            }

            return lRating;
        }

        /// <summary>
        /// Rates axis 2 by the largest absolute torque Axis2Torque finds over the whole axis-2
        /// range, divided by T2_max. Mass is the handling weight, placed at the end of L_uarm in
        /// that torque. Findings are logged in the same error-then-warning order as the CoG
        /// ratings.
        /// </summary>
        public double GetT2Rating(double Mass, RobotLoad RbtLd, RobotData RbtDa)
        {
            // Calculate torque for axis 2
            double T2Torq = Axis2Torque(RbtDa, Mass, RbtLd);
            double T2Rating = T2Torq / RbtDa.T2_max;


            if (NumberParse.TooHighPercentage(T2Rating, CheckType.ErrorCheck))
            {
                double pros = T2Rating * 100;
                errLog.AddError("Attention! T2 is " + Math.Round(pros, 0) + " % of max");
                evLog.AddEvent("Attention! T2 is " + Math.Round(pros, 0) + " % of max");
            }
            else if (NumberParse.TooHighPercentage(T2Rating, CheckType.WarningCheck))
            {
                double pros = T2Rating * 100;
                warLog.AddError("Note! T2 is " + Math.Round(pros, 0) + " % of max");
                evLog.AddEvent("Note! T2 is " + Math.Round(pros, 0) + " % of max");
            }

            return T2Rating;
        }

        /// <summary>
        /// Axis-3 torque is the fixed arm term T3_arm, plus the extra group-4 and group-5 moments
        /// at phi3, plus the handling weight's gravity at lever L3. The absolute value is taken, so
        /// a negative sum rates the same as a positive one.
        /// </summary>
        public double GetT3Rating(double Mass, RobotLoad RbtLd, RobotData RbtDa)
        {
            // Calculate torque for axis 3
            double T3Torq = System.Math.Abs(RbtDa.T3_arm
                + XMoment_3axis(RbtDa, RbtLd)
                + 9.81 * Mass * RbtDa.L3);
            // The divisor is T3_max + 1; for example, a torque of 50 against a T3_max of 99 rates
            // 0.5.
            double T3Rating = T3Torq / (RbtDa.T3_max + 1);

            if (NumberParse.TooHighPercentage(T3Rating, CheckType.ErrorCheck))
            {
                double pros = T3Rating * 100;
                errLog.AddError("Attention! T3 is " + Math.Round(pros, 0) + " % of max");
                evLog.AddEvent("Attention! T3 is " + Math.Round(pros, 0) + " % of max");
            }
            else if (NumberParse.TooHighPercentage(T3Rating, CheckType.WarningCheck))
            {
                double pros = T3Rating * 100;
                warLog.AddError("Note! T3 is " + Math.Round(pros, 0) + " % of max");
                evLog.AddEvent("Note! T3 is " + Math.Round(pros, 0) + " % of max");
            }

            return T3Rating;
        }

        /// <summary>
        /// Method to get T6(T4) L-rating
        /// </summary>
        public double GetT6_LRating(double[] Zvalues, double[] Lvalues, RobotLoad RbtLd)
        {
            // Same computation as GetLRating, logged under the T6 L name. Which Z and L tables are
            // passed in decides which limit is rated.
            double cgPosX = THW_CoG_x(RbtLd) * 1000;
            double cgPosY = THW_CoG_y(RbtLd) * 1000;
            double cgPosZ = THW_CoG_z(RbtLd) * 1000;

            double cgPosL = System.Math.Sqrt(System.Math.Pow(cgPosX, 2) + System.Math.Pow(cgPosY, 2));

            double rating;

            if (NumberParse.DistanceInside(cgPosZ, GetMax(Zvalues)))
            {
    			// Find the two closest points
                double pointL = FindInterpolatedPointL(cgPosZ, cgPosL, Zvalues, Lvalues);

                rating = cgPosL / pointL;
                if (NumberParse.TooHighPercentage(rating, CheckType.ErrorCheck))
                {
                    double pros = rating * 100;
                    errLog.AddError("Attention! T6 L rating is " + Math.Round(pros, 0) + " % of max");
                    evLog.AddEvent("Attention! T6 L rating is " + Math.Round(pros, 0) + " % of max");
                }
                else if (NumberParse.TooHighPercentage(rating, CheckType.WarningCheck))
                {
                    double pros = rating * 100;
                    warLog.AddError("Note! T6 L rating is " + Math.Round(pros, 0) + " % of max");
                    evLog.AddEvent("Note! T6 L rating is " + Math.Round(pros, 0) + " % of max");
                }
            }
            else
            {
                rating = 10;
                errLog.AddError("Attention! T6 L rating is not applicable due to large Z offset");
                evLog.AddEvent("Attention! T6 L rating is not applicable due to large Z offset");
            }

            return rating;
        }

        /// <summary>
        /// Method to get T6(T4) Z-rating
        /// </summary>
        public double GetT6_ZRating(double[] Zvalues, double[] Lvalues, RobotLoad RbtLd)
        {
            // Same computation as GetZRating, logged under the T6 Z name.
            double cgPosX = THW_CoG_x(RbtLd) * 1000;
            double cgPosY = THW_CoG_y(RbtLd) * 1000;
            double cgPosZ = THW_CoG_z(RbtLd) * 1000;

            double cgPosL = System.Math.Sqrt(System.Math.Pow(cgPosX, 2) + System.Math.Pow(cgPosY, 2));

            double rating;

            if (NumberParse.DistanceInside(cgPosL, GetMax(Lvalues)))
            {
                // Find the two closest points
                double pointZ = FindInterpolatedPointZ(cgPosZ, cgPosL, Zvalues, Lvalues);

                rating = cgPosZ / pointZ;

                if (NumberParse.TooHighPercentage(rating, CheckType.ErrorCheck))
                {
                    double pros = rating * 100;
                    errLog.AddError("Attention! T6 Z rating is " + Math.Round(pros, 0) + " % of max");
                    evLog.AddEvent("Attention! T6 Z rating is " + Math.Round(pros, 0) + " % of max");
                }
                else if (NumberParse.TooHighPercentage(rating, CheckType.WarningCheck))
                {
                    double pros = rating * 100;
                    warLog.AddError("Note! T6 Z rating is " + Math.Round(pros, 0) + " % of max");
                    evLog.AddEvent("Note! T6 Z rating is " + Math.Round(pros, 0) + " % of max");
                }
            }
            else
            {
                rating = 10;
                errLog.AddError("Attention! T6 Z rating is not applicable due to large L offset");
                evLog.AddEvent("Attention! T6 Z rating is not applicable due to large L offset");
            }

            return rating;
        }

        /// <summary>
        /// Method to get J6(J4) rating
        /// </summary>
        public double GetJZ_Rating(RobotData RbtDa, RobotLoad RbtLd)
        {
            // Same result as JZ_Rating: the effective inertia r*r*mass + Jz about the z axis
            // through the origin, divided by J6_max.
            double mass = THW_Total_mass(RbtLd);
            double x = THW_CoG_x(RbtLd);
            double y = THW_CoG_y(RbtLd);
            double z = THW_CoG_z(RbtLd);
            double r;
            double Jz = THW_Jz(RbtLd);

            r = System.Math.Sqrt(x*x+y*y);

            double J6eff = (r*r*mass+Jz);

            // Calculate J6rating
            return J6eff / RbtDa.J6_max;
        }

		/// <summary>
		/// Calculates the mass rating for the whole handling weight
		/// </summary>
		public double Mass_Rating(RobotData RbtDa, RobotLoad RbtLd, bool wristdown, int phi)
		{
			// The rating is the THW total over THW_max. THW_Total_mass never returns a negative
			// value, so the zero branch covers totals that were zero or clamped from negative.
			double thw = THW_Total_mass(RbtLd);
			if (thw > 0)
			{
				return thw / RbtDa.THW_max;
			}
			return 0;
		}

        #endregion

        #region Calulaters

        /// <summary>
        /// Degree-to-radian conversion; the other methods inline the same pi / 180 factor.
        /// </summary>
        private double ToRadians(double grads)
        {
            return grads * System.Math.PI / 180 ; 
        }
        
        private double GetMax(double[] values)
        {
            // The starting value -10000 is what an empty array returns. It is also the result for
            // arrays whose values all lie below it.
            double maxValue = -10000;
            for (int c = 0; c < values.Length; c++)
            {
                if (values[c] > maxValue)
                    maxValue = values[c];
            }
           
           return maxValue;
        }

        /// <summary>
        /// Calculates 2:nd axis torque.
        /// </summary>
        private double Axis2Torque(RobotData RbtDa, double Mass, RobotLoad RbtLd)
        {
            // Convert.ToInt16 rounds the angle limits to whole degrees. The loop then steps one
            // degree at a time from the minimum to the maximum, inclusive.
            int minAngle = System.Convert.ToInt16(RbtDa.Min_angle_ax2);
            int maxAngle = System.Convert.ToInt16(RbtDa.Max_angle_ax2);

            int i;
            int count = 0;
            // The arrays have a fixed size of 360, so the axis-2 range may span at most 360
            // integer angles before the writes at count run past the end. Slots left unused stay
            // 0.
            double[] axis2Torques = new double[360]; 
            double[] angles = new double[360]; 

            for(i=minAngle;i<=maxAngle;i++)
            {
                double r_arm,F_arm,balancerAngle;
                double balancerLength;

                // r_arm is the distance from axis 2 to the balancer attachment, taken from its x
                // and z offsets. It does not depend on the angle.
                r_arm = System.Math.Sqrt( System.Math.Pow(RbtDa.Lx_balance,2) + System.Math.Pow(RbtDa.Lz_balance,2) );
                // Law of cosines for the balancer length between its two attachment points. It
                // uses L_uarm, r_arm and the angle i less the attachment's own angle atan(Lx/Lz).
                // Because Lx^2 + Lz^2 equals r_arm^2, the first three terms amount to L_uarm^2 +
                // r_arm^2.
                balancerLength = System.Math.Sqrt( 	System.Math.Pow(RbtDa.L_uarm,2)+ System.Math.Pow(RbtDa.Lx_balance,2)
                              + System.Math.Pow(RbtDa.Lz_balance,2)
                              -2 * RbtDa.L_uarm * r_arm * System.Math.Cos(i * pi / 180 - System.Math.Atan(RbtDa.Lx_balance /RbtDa.Lz_balance)) );

                // The law of sines gives the balancer's angle at the upper-arm attachment. r1
                // below is then the lever arm of the balancer force about axis 2.
                balancerAngle = System.Math.Asin(r_arm *System.Math.Sin(i * pi / 180 - System.Math.Atan(RbtDa.Lx_balance /RbtDa.Lz_balance)) / balancerLength);
                                               
                double r1 = System.Math.Sin(balancerAngle) * RbtDa.L_uarm;
                
                // Spring force is the preload F0 plus stiffness times the extension beyond L0.
                // Example: F0 1000, k 2000, length 0.55 and L0 0.5 give 1100.
                F_arm =  RbtDa.F0_balance + RbtDa.Kspring_balance * (balancerLength - RbtDa.L0_balance);

                double T2_Force_Balancing_Device = F_arm * r1;
                // Lower-arm lever comes from its CoG offsets rotated by the angle. The gravity
                // torques carry a minus sign, so they oppose the balancer torque.
                double lowerArmLever = RbtDa.Cog_x_lowerarm * System.Math.Cos(i * pi/ 180)
                    + RbtDa.Cog_z_lowerarm * System.Math.Sin(i * pi/ 180);
                double T2_lowerArm = -(lowerArmLever * RbtDa.Mass_lowerarm * 9.81);
                // The upper arm mass and the handling weight both act at lever L_uarm *
                // sin(angle).
                double r2 = RbtDa.L_uarm * System.Math.Sin(i * pi/ 180);

                double T2_upperArm = -(r2 * RbtDa.Mass_upperarm * 9.81);
                double T2_handlingWeight = -(r2 * Mass * 9.81);
                double T2_pz=0;
                
                // Adds the torque of the extra arm masses for this same angle.
                T2_pz = XMoment_2axisPz(RbtDa, RbtLd,i);
    			
                // The absolute value is stored, so torques in either direction compete for the
                // maximum.
                axis2Torques[count] = System.Math.Abs(T2_Force_Balancing_Device + T2_lowerArm + T2_upperArm + T2_handlingWeight + T2_pz); 
                angles[count] = i;	
                count++;
            }

            // Array.Sort with two arrays reorders angles in step with axis2Torques, so each
            // angle stays paired with its torque. Only the torque is returned.
            System.Array.Sort(axis2Torques, angles);						
            // After the ascending sort the largest torque sits in the last slot, 359, and the
            // zero-filled unused slots sort to the front. Example: a range of -60 to 90 fills 151
            // slots, and the largest of them ends up at index 359.
            return axis2Torques[359];
        }

        /// <summary>
        /// Computes five candidate minimum L values from different limits and returns the smallest.
        /// With T6_rating set, the acceleration candidate is replaced by a copy of the bending
        /// candidate, so it drops out of the comparison. A mass of 0 divides by zero in each
        /// candidate.
        /// </summary>
        public double GetLminPZ(double mass, RobotData RbtDa, RobotLoad RbtLd, bool T6_rating)
        {
            double[] lmin = new double[5];	

            // Lmin due to T5 bend
            lmin[0] = RbtDa.T6_bend / 9.81 / mass;
    						
            // Lmin due to Acceleration
            lmin[1] = System.Math.Sqrt(1/mass * (RbtDa.T6_acc / RbtDa.Acc6 - RbtDa.J0_z))
                * RbtDa.k_acc;
    						
            // Lmin due to MMI
            lmin[2] = System.Math.Sqrt((RbtDa.J6_max - RbtDa.J0_z) / mass);
    						
            // Lmin due to ax1 Em Stop
            lmin[3] = RbtDa.T6_bend * RbtDa.Jmax_ax1 / RbtDa.T1_Estop / mass /
                RbtDa.reach - RbtDa.Lvxl6;
    						
            // Lmin due to ax1 stat
            lmin[4] = RbtDa.T6_acc / RbtDa.T1_stat * RbtDa.Jmax_ax1 / mass /
                (RbtDa.reach);
    			
            if (T6_rating) 
                lmin[1] = lmin[0];

            // The sort is ascending, so lmin[0] is the smallest candidate. For example, {0.4, 0.3,
            // 0.5, 0.35, 0.6} returns 0.3.
            System.Array.Sort(lmin);
            return lmin[0];
        }

        /// <summary>
        /// Builds 1001 points of the Z limit curve over L, from 0 to Lmin in equal steps. The Z
        /// values are returned, and the matching L values in mm are written into Lvalues_mm as a
        /// side effect, so both tables come from the same call.
        /// </summary>
        public double[] Create_LZ_values(double mass, RobotData RbtDa, double Lmin)
        {
            // step in mm
            double[] Zval = new double[1001];
            // Scratch array holding the five Z bounds for the current L, reused at each step.
            double[] Lval = new double[5];
                    
            // Calculate Zlimits
            for(int i=0;i<1001;i++)
            {							
                // Example: Lmin 0.2 and i 500 give Lvalue 0.1, stored as 100 in Lvalues_mm.
                double Lvalue = Lmin / 1000 * i;
                // Affects only on low Z values
                Lval[0]=System.Math.Abs(((RbtDa.T6_bend - Lvalue * mass * 9.81)
                                          / (Lvalue * mass * RbtDa.maxSpeed_ax6
                                          * pi / 180 * RbtDa.maxSpeed_ax6 * pi / 180))
                                          - RbtDa.Lvxl6);

                    // Affects only on low Z values
                Lval[1]=System.Math.Abs((RbtDa.T6_bend / (Lvalue * mass * RbtDa.maxSpeed_ax6
                                          * pi / 180 * RbtDa.maxSpeed_ax6 * pi / 180))
                                          - RbtDa.Lvxl6);
            
                // Affects only on low Z values
                Lval[2]=System.Math.Abs(RbtDa.T6_bend / ((RbtDa.reach + Lvalue) * mass
                                          * RbtDa.maxSpeed_ax1 * pi / 180
                                          * RbtDa.maxSpeed_ax1 * pi / 180)
                                          - RbtDa.Lvxl6)
                                          * RbtDa.k_centr;
    			
                // Affects only on low Z values
                Lval[3]=System.Math.Abs((RbtDa.T6_bend /(Lvalue * mass
                                          * RbtDa.Acc6) - RbtDa.Lvxl6));
            
                        // Affects on all values
                Lval[4]=System.Math.Abs((RbtDa.T6_bend * RbtDa.Jmax_ax1
                                          / ((RbtDa.reach + Lvalue) 
                                          * RbtDa.T1_Estop * mass))
                                          - RbtDa.Lvxl6);
            
                    // Save least positive value
                System.Array.Sort(Lval);
                // After the sort, Lval[0] is the lowest of the five bounds and becomes this
                // point's allowed Z, scaled by 1000. At i = 0 the bounds that divide by Lvalue
                // alone become infinite for nonzero numerators, so they sort last.
                Zval[i] = Lval[0] * 1000;
                Lvalues_mm[i] = Lvalue * 1000;
            }

            // Closes the curve at Z 0 at the largest L, overriding the computed last point.
            Zval[1000] = 0;
            return Zval;
        }

        #endregion
    }
}
