/*
 * Sets the robot's label and fills the inherited RbtDa parameter fields with fixed values when an
 * instance is created. Every value is either a literal or a copy or difference of literals used
 * elsewhere in the constructor. The last group of wrist settings copies earlier fields, so those
 * fields must be set before the lines that read them.
 */
using System;

namespace SELVATEC
{

    /// <summary>
    /// Summary description for SELVATEC_1520ID_4_150_Robot.
    /// </summary>
    public class SELVATEC1520ID_4_150_Robot : RobotCalc.RobotCalc
    {
        /// <summary>
        /// Takes no arguments and only assigns fields, so every instance holds identical data.
        /// </summary>
        public SELVATEC1520ID_4_150_Robot()
        {

            _rbInfo = "SELVATEC1520ID-4/1.50";

            RbtDa.L_tilthus = 200e-3;
            RbtDa.T5a_stat = 12.1644;
            RbtDa.T6b_stat = 3.41388;
            RbtDa.T6c_stat = 3.924;
            RbtDa.Acc5a = 55;
            RbtDa.Acc6b = 10;
            RbtDa.Acc6c = 10;
            RbtDa.phi5 = 45;
            RbtDa.J0_xy = 0.012;
            RbtDa.J0_z = 0.012;
            RbtDa.phi3 = 15.5;		// T3 val  vridningings vinkel
            RbtDa.T5a_acc = 30.4035297290656;
            RbtDa.T6b_acc = 2.83673769815713;
            RbtDa.T6c_acc = 3.29468700937601;
            RbtDa.L3 = 0.750152492885486;
            RbtDa.T3_arm = 98.4451606494325;
            RbtDa.T3_arm_limit = 9.17562964264695;			//  margin
            RbtDa.T3_max = 149.221174112906;	// Max. allowed arm torque

            RbtDa.L_uarm = 0.59;
            RbtDa.phi2a = 90;
            RbtDa.T2a_damp = 0;
            RbtDa.T2a_arm = 359.364673649433;
            RbtDa.T2a_arm_limit = 67.054629642647;
            RbtDa.T2a_max = 491.171287112906;
            RbtDa.phi2b = 90;
            RbtDa.T2b_damp = 0;
            RbtDa.T2b_arm = 350.9746263;
            RbtDa.T2b_arm_limit = 57.879;
            RbtDa.T2b_max = 472.5401463;
            // Takes the same literal as T2a_max (491.17…), which exceeds T2b_max (472.54…).
            RbtDa.T2_max = 491.171287112906;	// Max. allowed arm torque
            RbtDa.J5_max = 0.58;
            RbtDa.J6_max = 0.24;

            RbtDa.THW_max = 4.0;
            RbtDa.THW_min = 0.5;
            RbtDa.wrist_THW_max_0 = 0.0;
            RbtDa.wrist_THW_max_5 = 0.0;
            RbtDa.wrist_THW_max_20 = 0.0;
            // One degree converted to radians: π/180 ≈ 0.017453.
            RbtDa.wrist_phi_min = ((1.0 * System.Math.PI) / (180.0));
            RbtDa.wrist_Mmax_tilt = 4.8;
            RbtDa.wrist_T6_tilt = 3.41388;
            RbtDa.wrist_T5_tilt = 12.1644;
            // The gap between T3_max and T3_arm, rebuilt from their literals: 149.2212 − 98.4452 ≈
            // 50.776.
            RbtDa.wrist_T3_tilt = (149.221174112906 - 98.4451606494325);
            // The same pattern for T2a: 491.1713 − 359.3647 ≈ 131.807.
            RbtDa.wrist_T2a_tilt = (491.171287112906 - 359.364673649433);
            RbtDa.wrist_T2b_tilt = 376.3116;
            RbtDa.wrist_Mcent_max = 10.94796;
            // Reads RbtDa.T5a_acc and RbtDa.T6b_acc at this point, so both depend on their earlier
            // assignments; moving these lines above them would copy whatever the fields held
            // before.
            RbtDa.wrist_Tacc5_tilt = RbtDa.T5a_acc;
            RbtDa.wrist_Tacc6_tilt = RbtDa.T6b_acc;
            RbtDa.wrist_reach = 1.50;	// Check this for different wrists
            RbtDa.wrist_hast_ax1 = 170.0;
            RbtDa.wrist_hast_procent = 0.75;
            RbtDa.wrist_Jlimit_5 = 0.58;
            RbtDa.wrist_Jlimit_6 = 0.24;
            // Evaluates to 1.75; the next line gives 2.0.
            RbtDa.wrist_acc5_tilt = 0.35 * 5.0;
            RbtDa.wrist_acc6_tilt = 0.4 * 5.0;
            RbtDa.wrist_phi2a = 90;
            RbtDa.wrist_phi2b = 90;
            RbtDa.wrist_L3_2b = 0.723;
            // Uses the same literal as T5a_stat and wrist_T5_tilt.
            RbtDa.T4_stat = 12.1644;
            RbtDa.Lof_oarm = 0.2;
        }

    }
}
