/*
 * Configures one robot variant by calling the RobotCalc base constructor and then writing fixed
 * values into the inherited RbtDa parameter block. No methods are declared here, so any
 * calculation on these values is inherited.
 */
using System;
using RobotCalc;
using RobotInterface;
using Math = System.Math;

namespace SELVATEC
{
    public class SELVATEC6650S_LeanID_100_350_Robot : RobotCalc.RobotCalc
    {
        /// <summary>
        /// base() runs before the body, so every value assigned below overwrites whatever the base
        /// constructor left in these RbtDa fields.
        /// </summary>
        public SELVATEC6650S_LeanID_100_350_Robot()
            : base()
        {
            _rbInfo = "SELVATEC 6650S-100/3.5 LeanID";

            // Only the three lengths that use conv (L_tilthus, L_uarm, Lof_oarm) scale with it;
            // L3, wrist_reach and wrist_L3_2b are literals and do not.
            double conv = 1;

            // The 1000.0 literal keeps this division in double; integer 349 / 1000 would give 0
            // instead of 0.349.
            RbtDa.L_tilthus = 349 / 1000.0 * conv;
            RbtDa.T5a_stat = 895.980856835397;
            RbtDa.T6b_stat = 434.670302717276;
            RbtDa.T6c_stat = 472.724776924178;
            RbtDa.Acc5a = 8.00;
            RbtDa.Acc6b = 8.00;
            RbtDa.Acc6c = 11.00;
            RbtDa.phi5 = 45.00;
            RbtDa.J0_xy = 15.00;
            RbtDa.J0_z = 15.00;
            RbtDa.T5a_acc = 1706.90199481886;
            RbtDa.T6b_acc = 651.733011483857;
            RbtDa.T6c_acc = 864.166473756114;
            RbtDa.phi3 = 12.00;
            RbtDa.L3 = 1.59928239233214;
            RbtDa.T3_arm = 2280.06009772714;
            RbtDa.T3_arm_limit = 0.0;
            RbtDa.T3_max = 4715.53458704462;
            RbtDa.L_uarm = 1280 / 1000.0 * conv;
            RbtDa.phi2a = 16.00;
            RbtDa.T2a_damp = -2186.7;
            RbtDa.T2a_arm = 4016.94792854856;
            RbtDa.T2a_arm_limit = 0.0;
            RbtDa.T2a_max = 4744.71045831641;
            RbtDa.phi2b = -40.00;
            RbtDa.T2b_damp = 5260;
            RbtDa.T2b_arm = -1849.58689344332;
            RbtDa.T2b_arm_limit = 0.0;
            RbtDa.T2b_max = 4757.12826569044;
            // T2_max repeats T2b_max, the larger of T2a_max (4744.71) and T2b_max (4757.13).
            RbtDa.T2_max = 4757.12826569044;
            RbtDa.J5_max = 250.00;
            RbtDa.J6_max = 185.00;
            RbtDa.THW_max = 105.00;
            RbtDa.THW_min = 20.00;
            RbtDa.wrist_THW_max_0 = 0.00;
            RbtDa.wrist_THW_max_5 = 0.00;
            RbtDa.wrist_THW_max_20 = 0.00;
            // Evaluates to one degree in radians (about 0.01745), whereas phi5, phi3, phi2a and
            // phi2b are assigned as plain numbers without this conversion.
            RbtDa.wrist_phi_min = 1.0 / 180 * Math.PI;
            RbtDa.wrist_Mmax_tilt = 125.0;
            // Several wrist values copy literals set above (T6b_stat, T5a_acc, T6b_acc, phi2a,
            // phi2b), so editing one copy leaves the other unchanged.
            RbtDa.wrist_T6_tilt = 434.670302717276;
            RbtDa.wrist_T5_tilt = 663.025834058194;
            RbtDa.wrist_T3_tilt = 2435.47448931748;
            RbtDa.wrist_T2a_tilt = 2914.46252976785;
            RbtDa.wrist_T2b_tilt = 1346.71515913376;
            RbtDa.wrist_Mcent_max = 663.025834058194;
            RbtDa.wrist_Tacc5_tilt = 1706.90199481886;
            RbtDa.wrist_Tacc6_tilt = 651.733011483857;
            RbtDa.wrist_reach = 3.50;
            RbtDa.wrist_hast_ax1 = 110.00;
            RbtDa.wrist_hast_procent = 0.85;
            RbtDa.wrist_Jlimit_5 = 275.0;
            RbtDa.wrist_Jlimit_6 = 250.0;
            RbtDa.wrist_acc5_tilt = 2.42;
            RbtDa.wrist_acc6_tilt = 2.00;
            RbtDa.wrist_phi2a = 16.0;
            RbtDa.wrist_phi2b = -40.0;
            RbtDa.wrist_L3_2b = 1.47914545552672;
            RbtDa.T4_stat = 921.651035657593;
            RbtDa.Lof_oarm = 200 / 1000.0 * conv;
        }
    }
}
