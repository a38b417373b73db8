/*
 * Loads one fixed parameter set for a single robot model into the inherited RbtDa fields and names
 * the model in _rbInfo, so the RobotCalc base works with these values. Several wrist values copy
 * or are derived from the main arm values, so related pairs must change together.
 */
using RobotCalc;
using RobotInterface;


namespace SELVATEC
{
    /// <summary>
    /// Summary description for SELVATEC1600ID_4_150_Robot.
    /// </summary>
    public class SELVATEC1600ID_4_150_Robot : RobotCalc.RobotCalc
    {
        /// <summary> 
        /// Constructor, initialize robot data for this model
        /// </summary>	
        public SELVATEC1600ID_4_150_Robot()
        {
            _rbInfo = "SELVATEC1600ID-4/1.50";
            RbtDa.L_tilthus = 0.2;
            // T4_stat and T5a_stat share 12.1644, which wrist_T5_tilt repeats; T6b_stat reappears
            // as wrist_T6_tilt.
            RbtDa.T4_stat = 12.1644;
            RbtDa.T5a_stat = 12.1644;
            RbtDa.T6b_stat = 3.41388;
            RbtDa.T6c_stat = 3.924;
            RbtDa.Acc5a = 55.0;
            RbtDa.Acc6b = 10.0;
            RbtDa.Acc6c = 10.0;
            RbtDa.phi5 = 45.0;
            RbtDa.J0_xy = 0.012;
            RbtDa.J0_z = 0.012;
            // wrist_Tacc5_tilt and wrist_Tacc6_tilt copy T5a_acc and T6b_acc, so keep those pairs
            // equal.
            RbtDa.T5a_acc = 30.4035297290656000;
            RbtDa.T6b_acc = 2.8367376981571300;
            RbtDa.T6c_acc = 3.2946870093760100;
            RbtDa.phi3 = 11.0;
            RbtDa.L3 = 0.649230386897925;
            RbtDa.T3_arm = 69.29871087952540;
            RbtDa.T3_arm_limit = 0;
            RbtDa.T3_max = 113.1159708687250;
            RbtDa.L_uarm = 0.7000000000;
            RbtDa.phi2a = 90.0;
            RbtDa.T2a_damp = 0.0;
            RbtDa.T2a_arm = 418.87688367952500;
            RbtDa.T2a_arm_limit = 0;
            RbtDa.T2a_max = 593.1671436687250;
            RbtDa.phi2b = 79.0;
            RbtDa.T2b_damp = 0.0;
            RbtDa.T2b_arm = 410.64974966992300;
            RbtDa.T2b_arm_limit = 0;
            RbtDa.T2b_max = 576.00359317589000;
            // T2_max is the larger of T2a_max (593.167) and T2b_max (576.004), so it equals
            // T2a_max.
            RbtDa.T2_max = 593.16714366872500;
            // wrist_Jlimit_5 and wrist_Jlimit_6 repeat these limits.
            RbtDa.J5_max = 0.58;
            RbtDa.J6_max = 0.24;
            RbtDa.THW_max = 4.2;
            RbtDa.THW_min = 0.5;
            RbtDa.wrist_THW_max_0 = 0;
            RbtDa.wrist_THW_max_5 = 0;
            RbtDa.wrist_THW_max_20 = 0;
            // Equals π/180.
            RbtDa.wrist_phi_min = 0.0174532925199433;
            RbtDa.wrist_Mmax_tilt = 4.8;
            RbtDa.wrist_T6_tilt = 3.41388;
            RbtDa.wrist_T5_tilt = 12.1644;
            // T3_max less T3_arm gives 113.1160 − 69.2987 = 43.8173, and T2a_max less T2a_arm
            // gives 593.1671 − 418.8769 = 174.2903.
            RbtDa.wrist_T3_tilt = 43.81725998919950;
            RbtDa.wrist_T2a_tilt = 174.29025998919900;
            // T2b_max less T2b_arm, as wrist_T2a_tilt and wrist_T3_tilt are their maximum less
            // the arm's own torque.
            RbtDa.wrist_T2b_tilt = 165.353843505967;
            RbtDa.wrist_Mcent_max = 10.94796;
            RbtDa.wrist_Tacc5_tilt = 30.4035297290656000;
            RbtDa.wrist_Tacc6_tilt = 2.8367376981571300;
            RbtDa.wrist_reach = 1.5;
            RbtDa.wrist_hast_ax1 = 180;
            RbtDa.wrist_hast_procent = 0.75;
            RbtDa.wrist_Jlimit_5 = 0.58;
            RbtDa.wrist_Jlimit_6 = 0.24;
            RbtDa.wrist_acc5_tilt = 1.75;
            RbtDa.wrist_acc6_tilt = 2.0;
            // wrist_phi2a and wrist_phi2b repeat phi2a and phi2b.
            RbtDa.wrist_phi2a = 90.0;
            RbtDa.wrist_phi2b = 79.0;
            RbtDa.wrist_L3_2b = 0.64;
            RbtDa.Lof_oarm = 0.11;
        }
    }
}
