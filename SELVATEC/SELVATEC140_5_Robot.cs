/*
 * Gives the inherited RobotCalc logic one robot model's figures: the constructor stores a model
 * label in _rbInfo and fills the inherited RbtDa object with fixed numeric values.
 */
namespace SELVATEC
{
    public class SELVATEC140_5_Robot : RobotCalc.RobotCalc
    {
        /// <summary>
        ///  Initializer for SELVATEC140-5_Robot
        /// </summary>    
        public SELVATEC140_5_Robot()
        {
            _rbInfo = "SELVATEC140-5";
            // This body runs after the RobotCalc base constructor, so RbtDa must already be
            // non-null here; these values replace any the base set.
            RbtDa.L_tilthus = 0.065;
            RbtDa.T4_stat = 8.48565;
            RbtDa.T5a_stat = 8.48565;
            RbtDa.T6b_stat = 4.17;
            RbtDa.T6c_stat = 4.91;
            RbtDa.Acc5a = 52.0;
            RbtDa.Acc6b = 50.0;
            RbtDa.Acc6c = 32.0;
            RbtDa.phi5 = 45.0;
            RbtDa.J0_xy = 0.0;
            RbtDa.J0_z = 0.0;
            RbtDa.T5a_acc = 14.41;
            RbtDa.T6b_acc = 5.35;
            RbtDa.T6c_acc = 5.45;
            RbtDa.phi3 = 18.0;
            RbtDa.L3 = 0.423;
            RbtDa.T3_arm = 23.69;
            RbtDa.T3_arm_limit = 0.0;
            RbtDa.T3_max = 55.25;
            RbtDa.L_uarm = 0.36;
            RbtDa.phi2a = 90.0;
            RbtDa.T2a_damp = 0.0;
            RbtDa.T2a_arm = 124.82;
            RbtDa.T2a_arm_limit = 0.0;
            RbtDa.T2a_max = 179.33;
            RbtDa.phi2b = 90.0;
            RbtDa.T2b_damp = 0.0;
            RbtDa.T2b_arm = 125.1;
            RbtDa.T2b_arm_limit = 0.0;
            RbtDa.T2b_max = 177.69;
            // T2_max equals the larger of T2a_max (179.33) and T2b_max (177.69), so changing
            // either may call for updating it.
            RbtDa.T2_max = 179.33;
            RbtDa.J5_max = 0.4;
            RbtDa.J6_max = 0.2;
            RbtDa.THW_max = 6.2;
            RbtDa.THW_min = 0.5;
            RbtDa.wrist_THW_max_0 = 0.0;
            RbtDa.wrist_THW_max_5 = 0.0;
            RbtDa.wrist_THW_max_20 = 0.0;
            RbtDa.wrist_phi_min = 0.01745;
            RbtDa.wrist_Mmax_tilt = 7.0;
            // Wrist tilt values repeat the static ones: 4.17 is T6b_stat, and 8.48565 is T5a_stat
            // and T4_stat.
            RbtDa.wrist_T6_tilt = 4.17;
            RbtDa.wrist_T5_tilt = 8.48565;
            RbtDa.wrist_T3_tilt = 31.55;
            RbtDa.wrist_T2a_tilt = 54.51;
            RbtDa.wrist_T2b_tilt = 52.59;
            RbtDa.wrist_Mcent_max = 8.49;
            // These are T5a_acc and T6b_acc at full precision: 14.40580066 rounds to 14.41 and
            // 5.354354947 to 5.35.
            RbtDa.wrist_Tacc5_tilt = 14.40580066;
            RbtDa.wrist_Tacc6_tilt = 5.354354947;
            RbtDa.wrist_reach = 0.8;
            RbtDa.wrist_hast_ax1 = 200.0;
            RbtDa.wrist_hast_procent = 1.0;
            // These copy J5_max (0.4) and J6_max (0.2).
            RbtDa.wrist_Jlimit_5 = 0.4;
            RbtDa.wrist_Jlimit_6 = 0.2;
            RbtDa.wrist_acc5_tilt = 2.0;
            RbtDa.wrist_acc6_tilt = 2.0;
            RbtDa.wrist_phi2a = 90.0;
            RbtDa.wrist_phi2b = 90.0;
            RbtDa.wrist_L3_2b = 0.396;
            RbtDa.Lof_oarm = 0.0;
        }
    }
}
