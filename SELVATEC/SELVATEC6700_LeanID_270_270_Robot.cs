/*
 * Configures one robot model by filling the parameter set held by the RobotCalc base class with
 * fixed constants. The base constructor runs first, and each assignment here then overwrites
 * whatever value it left in RbtDa.
 */
using RobotInterface;
using RobotCalc;

namespace SELVATEC
{
    public class SELVATEC6700_LeanID_270_270_Robot : RobotCalc.RobotCalc
    {
        /// <summary>
        /// Takes no arguments, so every instance gets identical values, and editing a constant here
        /// changes every calculation made with this model.
        /// </summary>
        public SELVATEC6700_LeanID_270_270_Robot() : base()
        {
            // _rbInfo is only a text label; none of the numeric values below are derived from it.
            this._rbInfo = "SELVATEC 6700 -270/2.70 LeanID";
            RbtDa.L_tilthus = 0.38;
            RbtDa.T5a_stat = 1812.398;
            RbtDa.T6b_stat = 733.985;
            RbtDa.T6c_stat = 843.66;
            RbtDa.Acc5a = 6.0;
            RbtDa.Acc6b = 6.0;
            RbtDa.Acc6c = 8.0;
            RbtDa.phi5 = 45.0;
            RbtDa.J0_xy = 25.0;
            RbtDa.J0_z = 25.0;
            RbtDa.T5a_acc = 2250.741;
            RbtDa.T6b_acc = 803.358;
            RbtDa.T6c_acc = 1033.23;
            RbtDa.phi3 = 13.0;
            RbtDa.L3 = 1.226413;
            RbtDa.T3_arm = 1655.398;
            RbtDa.T3_arm_limit = 0.0;
            RbtDa.T3_max = 6824.044;
            RbtDa.L_uarm = 1.145;
            RbtDa.phi2a = 39.0;
            RbtDa.T2a_damp = -4922.5;
            RbtDa.T2a_arm = 5292.8617;
            RbtDa.T2a_arm_limit = 0.0;
            RbtDa.T2a_max = 7645.884;
            RbtDa.phi2b = -65.0;
            RbtDa.T2b_damp = 7712.3;
            RbtDa.T2b_arm = -3621.7407;
            RbtDa.T2b_arm_limit = 0.0;
            RbtDa.T2b_max = 6407.281;
            // T2_max repeats the larger of the two joint-2 maxima, T2a_max (7645.884) versus
            // T2b_max (6407.281), so it must be revised if those change.
            RbtDa.T2_max = 7645.884;
            RbtDa.J5_max = 325.0;
            RbtDa.J6_max = 225.0;
            RbtDa.THW_max = 340.0;
            RbtDa.THW_min = 40.0;
            RbtDa.wrist_THW_max_0 = 0.0;
            RbtDa.wrist_THW_max_5 = 0.0;
            RbtDa.wrist_THW_max_20 = 0.0;
            RbtDa.wrist_phi_min = 0.017453;
            RbtDa.wrist_Mmax_tilt = 355.0;
            // The wrist tilt torques repeat earlier values: wrist_T6_tilt matches T6b_stat and
            // wrist_T5_tilt matches T5a_stat.
            RbtDa.wrist_T6_tilt = 733.985;
            RbtDa.wrist_T5_tilt = 1812.398;
            RbtDa.wrist_T3_tilt = 5168.646;
            RbtDa.wrist_T2a_tilt = 7275.522;
            RbtDa.wrist_T2b_tilt = 2316.722;
            RbtDa.wrist_Mcent_max = 1631.158;
            // Likewise wrist_Tacc5_tilt matches T5a_acc and wrist_Tacc6_tilt matches T6b_acc.
            RbtDa.wrist_Tacc5_tilt = 2250.741;
            RbtDa.wrist_Tacc6_tilt = 803.358;
            RbtDa.wrist_reach = 2.7;
            RbtDa.wrist_hast_ax1 = 100.0;
            RbtDa.wrist_hast_procent = 1.0;
            RbtDa.wrist_Jlimit_5 = 360.0;
            RbtDa.wrist_Jlimit_6 = 320.0;
            RbtDa.wrist_acc5_tilt = 1.22;
            RbtDa.wrist_acc6_tilt = 2.0;
            // wrist_phi2a and wrist_phi2b copy phi2a (39.0) and phi2b (-65.0).
            RbtDa.wrist_phi2a = 39.0;
            RbtDa.wrist_phi2b = -65.0;
            RbtDa.wrist_L3_2b = 1.225317;
            RbtDa.T4_stat = 1832.018;
            RbtDa.Lof_oarm = 0.2;
        }
    }
}
