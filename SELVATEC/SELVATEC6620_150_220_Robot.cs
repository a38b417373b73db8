/*
 * Fills the inherited _rbInfo label and RbtDa fields with fixed constants in one parameterless
 * constructor, so the values are in place as soon as an instance exists; no other logic runs here.
 */
using RobotInterface;
using RobotCalc;

namespace SELVATEC
{
    /// <summary>
    /// Fixed parameter set for the SELVATEC6620-150/2.20 model; every value is written into the
    /// inherited RbtDa record, and only the constructor sets them.
    /// </summary>
    public class SELVATEC6620_150_220_Robot : RobotCalc.RobotCalc
    {
        /// <summary>
        /// Every instance gets the identical set, and any RbtDa field not assigned here keeps
        /// whatever the base class gives it.
        /// </summary>
        public SELVATEC6620_150_220_Robot()
        {
            this._rbInfo = "SELVATEC6620-150/2.20";
            // Lengths are entered as a quotient over 1000, so 200.0 / 1000.0 stores 0.2; L3,
            // L_uarm and wrist_L3_2b follow the same pattern.
            this.RbtDa.L_tilthus = 200.0 / 1000.0;
            this.RbtDa.T4_stat = 735.75;
            this.RbtDa.T5a_stat = 735.75;
            this.RbtDa.T6b_stat = 332.85;
            this.RbtDa.T6c_stat = 382.59;
            this.RbtDa.Acc5a = 3.0;
            this.RbtDa.Acc6b = 4.0;
            this.RbtDa.Acc6c = 4.0;
            this.RbtDa.phi5 = 45.0;
            this.RbtDa.J0_xy = 100.0;
            this.RbtDa.J0_z = 100.0;
            this.RbtDa.T5a_acc = 932.75;
            this.RbtDa.T6b_acc = 666.06;
            this.RbtDa.T6c_acc = 711.09;
            this.RbtDa.phi3 = 18.0;
            this.RbtDa.L3 = 905.0 / 1000.0;
            this.RbtDa.T3_arm = 801.77;
            // Each *_arm_limit and *_damp value in this set is zero.
            this.RbtDa.T3_arm_limit = 0.0;
            this.RbtDa.T3_max = 3117.03;
            this.RbtDa.L_uarm = 975.0 / 1000.0;
            this.RbtDa.phi2a = 90.0;
            this.RbtDa.T2a_damp = 0.0;
            this.RbtDa.T2a_arm = 3871.95;
            this.RbtDa.T2a_arm_limit = 0.0;
            this.RbtDa.T2a_max = 8100.16;
            this.RbtDa.phi2b = 0.0;
            this.RbtDa.T2b_damp = 0.0;
            this.RbtDa.T2b_arm = 719.84;
            this.RbtDa.T2b_arm_limit = 0.0;
            this.RbtDa.T2b_max = 2957.01;
            // T2_max repeats T2a_max (8100.16), the larger of the two joint-2 maxima, since
            // T2b_max is 2957.01.
            this.RbtDa.T2_max = 8100.16;
            this.RbtDa.J5_max = 140.0;


            this.RbtDa.J6_max = 120.0;
            this.RbtDa.THW_max = 155;
            this.RbtDa.THW_min = 30;

            // All three wrist_THW_max entries are zero.
            this.RbtDa.wrist_THW_max_0 = 0.0;
            this.RbtDa.wrist_THW_max_5 = 0.0;
            this.RbtDa.wrist_THW_max_20 = 0.0;
            this.RbtDa.wrist_phi_min = 0.01745;
            this.RbtDa.wrist_Mmax_tilt = 270;
            // wrist_T6_tilt equals T6b_stat and wrist_T5_tilt equals T5a_stat.
            this.RbtDa.wrist_T6_tilt = 332.85;
            this.RbtDa.wrist_T5_tilt = 735.75;
            this.RbtDa.wrist_T3_tilt = 2315.25;
            this.RbtDa.wrist_T2a_tilt = 4228.19;
            this.RbtDa.wrist_T2b_tilt = 2237.17;
            this.RbtDa.wrist_Mcent_max = 662.18;
            // These two carry more digits than T5a_acc and T6b_acc, which equal them rounded to
            // two decimals.
            this.RbtDa.wrist_Tacc5_tilt = 932.7538143;
            this.RbtDa.wrist_Tacc6_tilt = 666.0626896;
            this.RbtDa.wrist_reach = 2.2;
            this.RbtDa.wrist_hast_ax1 = 100.0;
            this.RbtDa.wrist_hast_procent = 1.0;
            this.RbtDa.wrist_Jlimit_5 = 215.0;
            this.RbtDa.wrist_Jlimit_6 = 195.0;
            this.RbtDa.wrist_acc5_tilt = 2.42;
            this.RbtDa.wrist_acc6_tilt = 2.0;
            // wrist_phi2a and wrist_phi2b repeat phi2a (90.0) and phi2b (0.0).
            this.RbtDa.wrist_phi2a = 90.0;
            this.RbtDa.wrist_phi2b = 0.0;
            this.RbtDa.wrist_L3_2b = 887.0 / 1000.0;
        }
    }
}
