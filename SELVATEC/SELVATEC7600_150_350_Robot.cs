/*
 * Sets up one robot model for the RobotCalc base class. Its constructor sets a label and fills the
 * inherited RbtDa fields with fixed constants. The class adds no members beyond this constructor.
 */
using RobotInterface;
using RobotCalc;

namespace SELVATEC
{
    public class SELVATEC7600_150_350_Robot : RobotCalc.RobotCalc
    {
        /// <summary>
        /// Every value is a literal, so each new instance starts from the same constant set.
        /// </summary>
        public SELVATEC7600_150_350_Robot()
        {
            // The label repeats the figures in the class name, and its 3.5 matches the wrist_reach
            // value set below.
            _rbInfo = "SELVATEC7600-150/3.5";
            RbtDa.L_tilthus = 0.25;
            RbtDa.T4_stat = 1700.073;
            RbtDa.T5a_stat = 1700.073;
            RbtDa.T6b_stat = 743.6;
            RbtDa.T6c_stat = 800.5;
            RbtDa.Acc5a = 6.0;
            RbtDa.Acc6b = 6.0;
            RbtDa.Acc6c = 8.0;
            RbtDa.phi5 = 45.0;
            RbtDa.J0_xy = 35.0;
            RbtDa.J0_z = 35.0;
            RbtDa.T5a_acc = 3214.11;
            RbtDa.T6b_acc = 1080.54;
            RbtDa.T6c_acc = 1378.72;
            RbtDa.phi3 = 10.0;
            RbtDa.L3 = 2.01;
            RbtDa.T3_arm = 4363.2;
            RbtDa.T3_arm_limit = 227.3;
            RbtDa.T3_max = 8445.94;
            RbtDa.L_uarm = 1.075;
            RbtDa.phi2a = 12.0;
            RbtDa.T2a_damp = -1958.7;
            RbtDa.T2a_arm = 5943.6;
            RbtDa.T2a_arm_limit = 336.9;
            RbtDa.T2a_max = 8506.16;
            RbtDa.phi2b = -60.0;
            RbtDa.T2b_damp = 9916.3;
            RbtDa.T2b_arm = -2647.81;
            RbtDa.T2b_arm_limit = 0.0;
            RbtDa.T2b_max = 10029.05;
            // T2_max takes the same value as T2b_max, the larger of the two arm maxima here
            // (10029.05 against 8506.16 for T2a_max).
            RbtDa.T2_max = 10029.05;
            RbtDa.J5_max = 500.0;
            RbtDa.J6_max = 315.0;
            RbtDa.THW_max = 160.0;
            RbtDa.THW_min = 30.0;
            RbtDa.wrist_THW_max_0 = 0.0;
            RbtDa.wrist_THW_max_5 = 0.0;
            RbtDa.wrist_THW_max_20 = 0.0;
            RbtDa.wrist_phi_min = 0.01745;
            RbtDa.wrist_Mmax_tilt = 185.0;
            // Several wrist fields repeat earlier values. wrist_T6_tilt equals T6b_stat, and
            // wrist_phi2a and wrist_phi2b equal phi2a and phi2b. Each is a separate assignment, so
            // editing one of a pair leaves the other unchanged.
            RbtDa.wrist_T6_tilt = 743.6;
            RbtDa.wrist_T5_tilt = 1904.08176;
            RbtDa.wrist_T3_tilt = 4082.74;
            RbtDa.wrist_T2a_tilt = 4521.26;
            RbtDa.wrist_T2b_tilt = 2760.56;
            RbtDa.wrist_Mcent_max = 1142.45;
            // These match T5a_acc and T6b_acc but carry more decimal places, so the two fields in
            // each pair are not exactly equal.
            RbtDa.wrist_Tacc5_tilt = 3214.106547;
            RbtDa.wrist_Tacc6_tilt = 1080.541588;
            RbtDa.wrist_reach = 3.5;
            RbtDa.wrist_hast_ax1 = 100.0;
            RbtDa.wrist_hast_procent = 1.0;
            RbtDa.wrist_Jlimit_5 = 550.0;
            RbtDa.wrist_Jlimit_6 = 500.0;
            RbtDa.wrist_acc5_tilt = 3.3;
            RbtDa.wrist_acc6_tilt = 2.0;
            RbtDa.wrist_phi2a = 12.0;
            RbtDa.wrist_phi2b = -60.0;
            RbtDa.wrist_L3_2b = 2.012;
        }
    }
}
