/*
 * Sets up one robot model's fixed data. The constructor writes a label into _rbInfo and a set of
 * numbers into the RbtDa object inherited from RobotCalc.RobotCalc. Nothing else is declared here,
 * and no value depends on input.
 */
namespace SELVATEC
{
    /// <summary>
    /// Fixed figures for the SELVATEC 6700Inv-245/2.90 model, which the inherited RobotCalc logic reads
    /// when checking a load.
    /// </summary>
    public class SELVATEC6700Inv_245_290_Robot : RobotCalc.RobotCalc
    {
        /// <summary>
        /// The base constructor runs before this body, so each assignment here replaces whatever
        /// the base class left in that field.
        /// </summary>
        public SELVATEC6700Inv_245_290_Robot()
        {
            _rbInfo = "SELVATEC 6700Inv-245/2.90";

            RbtDa.L_tilthus = 2.2e-1;
            // This value is also written to wrist_T5_tilt and T4_stat below; the copies are
            // separate literals, so changing one leaves the others as they were.
            RbtDa.T5a_stat = 1.644504e3;
            // Repeated below as wrist_T6_tilt.
            RbtDa.T6b_stat = 7.05114e2;
            RbtDa.T6c_stat = 7.95894e2;

            RbtDa.Acc5a = 6.00000e0;
            RbtDa.Acc6b = 6.00000e0;
            RbtDa.Acc6c = 8.00000e0;
            RbtDa.phi5 = 4.50000e1;
            RbtDa.J0_xy = 2.50000e1;
            RbtDa.J0_z = 2.50000e1;
            // T5a_acc and T6b_acc reappear as wrist_Tacc5_tilt and wrist_Tacc6_tilt.
            RbtDa.T5a_acc = 2.181962e3;
            RbtDa.T6b_acc = 8.08374e2;
            RbtDa.T6c_acc = 1.034213e3;

            RbtDa.phi3 = 1.50000e1;
            RbtDa.L3 = 1.46443e0;
            RbtDa.T3_arm = 1.8601901e3;
            // T3_arm_limit, T2a_arm_limit and T2b_arm_limit are all set to zero.
            RbtDa.T3_arm_limit = 0.0e0;
            RbtDa.T3_max = 6.869965e3;

            RbtDa.L_uarm = 1.145e0;
            RbtDa.phi2a = 6.50000e1;
            RbtDa.T2a_damp = -7.4957e3;
            RbtDa.T2a_arm = 7106.8711e0;
            RbtDa.T2a_arm_limit = 0.0e0;
            RbtDa.T2a_max = 7.624062e3;
            RbtDa.phi2b = -3.60000e1;
            RbtDa.T2b_damp = 6.3362e3;
            RbtDa.T2b_arm = -1.485614e3;
            RbtDa.T2b_arm_limit = 0.0e0;
            RbtDa.T2b_max = 8.020999e3;
            // T2_max takes the larger of the two maxima: T2b_max 8020.999 exceeds T2a_max
            // 7624.062.
            RbtDa.T2_max = 8.020999e3;

            RbtDa.J5_max = 3.25000e2;
            RbtDa.J6_max = 2.25000e2;
            RbtDa.THW_max = 270.0e0;
            RbtDa.THW_min = 40.0e0;
            RbtDa.wrist_THW_max_0 = 0.0e0;
            RbtDa.wrist_THW_max_5 = 0.0e0;
            RbtDa.wrist_THW_max_20 = 0.0e0;

            RbtDa.wrist_phi_min = 0.017453e0;
            RbtDa.wrist_Mmax_tilt = 3.15000e2;
            RbtDa.wrist_T6_tilt = 7.05114e2;
            RbtDa.wrist_T5_tilt = 1.644504e3;
            RbtDa.wrist_T3_tilt = 5.009775e3;
            RbtDa.wrist_T2a_tilt = 8.012891e3;
            RbtDa.wrist_T2b_tilt = 3.170413e3;
            RbtDa.wrist_Mcent_max = 1.397828e3;

            RbtDa.wrist_Tacc5_tilt = 2.181962e3;
            RbtDa.wrist_Tacc6_tilt = 8.08374e2;
            RbtDa.wrist_reach = 2.86e0;
            RbtDa.wrist_hast_ax1 = 1.00000e2;
            RbtDa.wrist_hast_procent = 1.0e0;
            RbtDa.wrist_Jlimit_5 = 3.60000e2;
            RbtDa.wrist_Jlimit_6 = 3.20000e2;
            RbtDa.wrist_acc5_tilt = 1.22e0;
            RbtDa.wrist_acc6_tilt = 2.00000e0;
            // The wrist angles repeat phi2a and phi2b as literals.
            RbtDa.wrist_phi2a = 6.50000e1;
            RbtDa.wrist_phi2b = -3.60000e1;
            RbtDa.wrist_L3_2b = 1.472123;

            // T4_stat matches T5a_stat.
            RbtDa.T4_stat = 1.644504e3;

            RbtDa.Lof_oarm = 0.2;
        }
    }
}
