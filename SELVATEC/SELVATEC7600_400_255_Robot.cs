/*
 * Supplies a single fixed parameter set to the RobotCalc base calculator. The class adds no logic
 * of its own: its constructor overwrites the inherited _rbInfo label and the RbtDa fields with
 * constants, so base code reading them afterwards sees these values.
 */
using global::RobotCalc;

namespace SELVATEC
{
    public class SELVATEC7600_400_255_Robot : RobotCalc.RobotCalc
    {
        /// <summary>
        /// Every value is a literal and nothing is computed or checked here, so a figure that
        /// appears in several fields must be changed in each of them by hand.
        /// </summary>
        public SELVATEC7600_400_255_Robot()
        {
            this._rbInfo = "SELVATEC7600-400/2.55";
            this.RbtDa.L_tilthus = 0.25;
            this.RbtDa.T4_stat = 2990.088;
            this.RbtDa.T5a_stat = 2990.088;
            this.RbtDa.T6b_stat = 1177.2;
            this.RbtDa.T6c_stat = 1353.78;
            this.RbtDa.Acc5a = 6.0;
            this.RbtDa.Acc6b = 6.0;
            this.RbtDa.Acc6c = 8.0;
            this.RbtDa.phi5 = 45.0;
            this.RbtDa.J0_xy = 35.0;
            this.RbtDa.J0_z = 35.0;
            this.RbtDa.T5a_acc = 3717.86;
            this.RbtDa.T6b_acc = 1258.41;
            this.RbtDa.T6c_acc = 1618.15;
            this.RbtDa.phi3 = 13.0;
            this.RbtDa.L3 = 1.066;
            this.RbtDa.T3_arm = 2081.41;
            this.RbtDa.T3_arm_limit = 235.3;
            this.RbtDa.T3_max = 9489.99;
            this.RbtDa.L_uarm = 1.075;
            this.RbtDa.phi2a = 38.0;
            this.RbtDa.T2a_damp = -6346.6;
            this.RbtDa.T2a_arm = 6678.2;
            this.RbtDa.T2a_arm_limit = 559.9;
            this.RbtDa.T2a_max = 10661.86;
            this.RbtDa.phi2b = -60.0;
            this.RbtDa.T2b_damp = 9916.3;
            this.RbtDa.T2b_arm = -4609.38;
            this.RbtDa.T2b_arm_limit = 0.0;
            this.RbtDa.T2b_max = 8787.6;
            // Same value as T2a_max (10661.86) and larger than T2b_max (8787.6), so it equals the
            // greater of the two.
            this.RbtDa.T2_max = 10661.86;
            this.RbtDa.J5_max = 500.0;
            this.RbtDa.J6_max = 315.0;
            this.RbtDa.THW_max = 455.0;
            this.RbtDa.THW_min = 50.0;
            // All three of these entries are zero for this model.
            this.RbtDa.wrist_THW_max_0 = 0.0;
            this.RbtDa.wrist_THW_max_5 = 0.0;
            this.RbtDa.wrist_THW_max_20 = 0.0;
            this.RbtDa.wrist_phi_min = 0.01745;
            this.RbtDa.wrist_Mmax_tilt = 555.0;
            // Repeats T6b_stat exactly, as the next line repeats T5a_stat and T4_stat.
            this.RbtDa.wrist_T6_tilt = 1177.2;
            this.RbtDa.wrist_T5_tilt = 2990.088;
            this.RbtDa.wrist_T3_tilt = 7408.58;
            this.RbtDa.wrist_T2a_tilt = 10330.26;
            this.RbtDa.wrist_T2b_tilt = 3480.68;
            this.RbtDa.wrist_Mcent_max = 1794.05;
            // These repeat T5a_acc and T6b_acc with more decimal places, 3717.857101 against
            // 3717.86.
            this.RbtDa.wrist_Tacc5_tilt = 3717.857101;
            this.RbtDa.wrist_Tacc6_tilt = 1258.406103;
            this.RbtDa.wrist_reach = 2.55;
            this.RbtDa.wrist_hast_ax1 = 75.0;
            this.RbtDa.wrist_hast_procent = 1.0;
            this.RbtDa.wrist_Jlimit_5 = 550.0;
            this.RbtDa.wrist_Jlimit_6 = 500.0;
            this.RbtDa.wrist_acc5_tilt = 1.7;
            this.RbtDa.wrist_acc6_tilt = 2.0;
            // Same angles as phi2a and phi2b.
            this.RbtDa.wrist_phi2a = 38.0;
            this.RbtDa.wrist_phi2b = -60.0;
            this.RbtDa.wrist_L3_2b = 1.056;
        }
    }
}
