/*
 * Sets up one robot model for the RobotCalc calculations. The class inherits the RobotCalc base,
 * and its parameterless constructor writes a label into _rbInfo and fixed literal numbers into the
 * inherited RbtDa fields. It reads no input and has no branching. All values are in place once
 * construction returns.
 */
using RobotCalc;

namespace SELVATEC
{
    /// <summary>
    /// Adds no members of its own; only the constructor differs from the base.
    /// </summary>
    public class SELVATEC6620LX_150_190_Robot : RobotCalc.RobotCalc
    {
        public SELVATEC6620LX_150_190_Robot()
        {
            this._rbInfo = "SELVATEC6620LX-150/1.90";

            // Each value is a literal, so editing one changes only instances of this class.
            this.RbtDa.L_tilthus = 0.2d;
            this.RbtDa.T4_stat = 735.75d;
            this.RbtDa.T5a_stat = 735.75d;
            this.RbtDa.T6b_stat = 332.85d;
            this.RbtDa.T6c_stat = 382.59d;
            this.RbtDa.Acc5a = 3d;
            this.RbtDa.Acc6b = 4d;
            this.RbtDa.Acc6c = 4d;
            this.RbtDa.phi5 = 45d;
            this.RbtDa.J0_xy = 100d;
            this.RbtDa.J0_z = 100d;
            this.RbtDa.T5a_acc = 932.75d;
            this.RbtDa.T6b_acc = 666.06d;
            this.RbtDa.T6c_acc = 711.09d;
            this.RbtDa.phi3 = 18d;
            this.RbtDa.L3 = 0.905d;
            this.RbtDa.T3_arm = 801.77d;
            this.RbtDa.T3_arm_limit = 0d;
            this.RbtDa.T3_max = 3117.03d;
            this.RbtDa.L_uarm = 0.975d;
            this.RbtDa.phi2a = 90d;
            this.RbtDa.T2a_damp = 0d;
            this.RbtDa.T2a_arm = 3871.95d;
            this.RbtDa.T2a_arm_limit = 0d;
            this.RbtDa.T2a_max = 8100.16d;
            this.RbtDa.phi2b = 0d;
            this.RbtDa.T2b_damp = 0d;
            this.RbtDa.T2b_arm = 719.84d;
            this.RbtDa.T2b_arm_limit = 0d;
            this.RbtDa.T2b_max = 2957.01d;
            // Repeats T2a_max, the larger of the two T2 maxima above (8100.16 against 2957.01);
            // changing T2a_max does not update it.
            this.RbtDa.T2_max = 8100.16d;
            this.RbtDa.J5_max = 140d;
            this.RbtDa.J6_max = 120d;
            this.RbtDa.THW_max = 155d;
            this.RbtDa.THW_min = 30d;
            // Like the damp and arm_limit entries above, these are set to 0 explicitly.
            this.RbtDa.wrist_THW_max_0 = 0d;
            this.RbtDa.wrist_THW_max_5 = 0d;
            this.RbtDa.wrist_THW_max_20 = 0d;
            this.RbtDa.wrist_phi_min = 0.01745d;
            this.RbtDa.wrist_Mmax_tilt = 270d;
            // wrist_T6_tilt equals T6b_stat and wrist_T5_tilt equals T5a_stat, so each pair must
            // be kept in step by hand.
            this.RbtDa.wrist_T6_tilt = 332.85d;
            this.RbtDa.wrist_T5_tilt = 735.75d;
            this.RbtDa.wrist_T3_tilt = 2315.25d;
            this.RbtDa.wrist_T2a_tilt = 4228.19d;
            this.RbtDa.wrist_T2b_tilt = 2237.17d;
            this.RbtDa.wrist_Mcent_max = 662.18d;
            // T5a_acc and T6b_acc at higher precision: 932.7538143 rounds to 932.75 and
            // 666.0626896 to 666.06.
            this.RbtDa.wrist_Tacc5_tilt = 932.7538143d;
            this.RbtDa.wrist_Tacc6_tilt = 666.0626896d;
            this.RbtDa.wrist_reach = 2.2d;
            this.RbtDa.wrist_hast_ax1 = 100d;
            this.RbtDa.wrist_hast_procent = 1d;
            this.RbtDa.wrist_Jlimit_5 = 215d;
            this.RbtDa.wrist_Jlimit_6 = 195d;
            this.RbtDa.wrist_acc5_tilt = 2.42d;
            this.RbtDa.wrist_acc6_tilt = 2d;
            this.RbtDa.wrist_phi2a = 90d;
            this.RbtDa.wrist_phi2b = 0d;
            this.RbtDa.wrist_L3_2b = 0.887d;
        }
    }
}
