/*
 * Sets up one robot model for RobotCalc.RobotCalc. The constructor sets the inherited _rbInfo
 * label and fills the inherited RbtDa parameter set with fixed constants, so every instance
 * carries identical values.
 */
using global::RobotCalc;

namespace SELVATEC;

public class SELVATEC6640ID_170_275_Robot : RobotCalc.RobotCalc
{
    public SELVATEC6640ID_170_275_Robot()
    {
        _rbInfo = "SELVATEC6640ID-170/2.75";
        RbtDa.L_tilthus = 0.29;
        // T4_stat and T5a_stat share one value, which is reused for wrist_T5_tilt.
        RbtDa.T4_stat = 1189.7568;
        RbtDa.T5a_stat = 1189.7568;
        RbtDa.T6b_stat = 405.1592784;
        RbtDa.T6c_stat = 465.70032;
        RbtDa.Acc5a = 8.0;
        RbtDa.Acc6b = 8.0;
        RbtDa.Acc6c = 11.0;
        RbtDa.phi5 = 45.0;
        RbtDa.J0_xy = 15.0;
        RbtDa.J0_z = 15.0;
        // T5a_acc and T6b_acc are copied verbatim into wrist_Tacc5_tilt and wrist_Tacc6_tilt, so
        // changing one without the other makes them diverge.
        RbtDa.T5a_acc = 1696.72702124281;
        RbtDa.T6b_acc = 491.778016437768;
        RbtDa.T6c_acc = 649.234220672745;
        RbtDa.phi3 = 14.0;
        RbtDa.L3 = 1.15694724639026;
        RbtDa.T3_arm = 2084.32773856459;
        RbtDa.T3_arm_limit = 0.0;
        RbtDa.T3_max = 5090.02893649874;
        RbtDa.L_uarm = 1.28;
        RbtDa.phi2a = 41.0;
        RbtDa.T2a_damp = -4120.26988110694;
        RbtDa.T2a_arm = 6531.16535529854;
        RbtDa.T2a_arm_limit = 0.0;
        RbtDa.T2a_max = 6734.67699456223;
        RbtDa.phi2b = -65.0;
        RbtDa.T2b_damp = 7441.70132632236;
        RbtDa.T2b_arm = -4165.09169726803;
        RbtDa.T2b_arm_limit = 0.0;
        RbtDa.T2b_max = 4459.31833443337;
        // T2_max equals the larger of T2a_max (6734.68) and T2b_max (4459.32), so it must be
        // updated if either changes.
        RbtDa.T2_max = 6734.67699456223;
        RbtDa.J5_max = 250.0;
        RbtDa.J6_max = 185.0;
        RbtDa.THW_max = 180.0;
        RbtDa.THW_min = 30.0;
        RbtDa.wrist_THW_max_0 = 0.0;
        RbtDa.wrist_THW_max_5 = 0.0;
        RbtDa.wrist_THW_max_20 = 0.0;
        RbtDa.wrist_phi_min = 0.0174532925199433;
        RbtDa.wrist_Mmax_tilt = 209.0;
        // wrist_T6_tilt repeats T6b_stat.
        RbtDa.wrist_T6_tilt = 405.1592784;
        RbtDa.wrist_T5_tilt = 1189.7568;
        RbtDa.wrist_T3_tilt = 3005.70119793415;
        RbtDa.wrist_T2a_tilt = 4323.78152037063;
        RbtDa.wrist_T2b_tilt = 1182.70870537904;
        RbtDa.wrist_Mcent_max = 1070.78112;
        RbtDa.wrist_Tacc5_tilt = 1696.72702124281;
        RbtDa.wrist_Tacc6_tilt = 491.778016437768;
        RbtDa.wrist_reach = 2.75;
        RbtDa.wrist_hast_ax1 = 100.0;
        RbtDa.wrist_hast_procent = 1.0;
        RbtDa.wrist_Jlimit_5 = 275.0;
        RbtDa.wrist_Jlimit_6 = 250.0;
        RbtDa.wrist_acc5_tilt = 2.9;
        RbtDa.wrist_acc6_tilt = 2.0;
        // wrist_phi2a and wrist_phi2b mirror phi2a and phi2b (41 and -65) and should be kept in
        // step with them.
        RbtDa.wrist_phi2a = 41.0;
        RbtDa.wrist_phi2b = -65.0;
        RbtDa.wrist_L3_2b = 1.15558359111935;
    }
}
