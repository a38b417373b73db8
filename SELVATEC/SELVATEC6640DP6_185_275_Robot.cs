/*
 * Describes one robot model as a subclass of RobotCalc.RobotCalc. The constructor runs the base
 * constructor, sets the _rbInfo label, and then writes a fixed set of model parameters into RbtDa.
 * Once the object is constructed, RbtDa holds these values.
 */
namespace SELVATEC
{
    public class SELVATEC6640DP6_185_275_Robot : RobotCalc.RobotCalc
    {
        /// <summary>
        /// The base constructor runs before this body, so each assignment below replaces whatever
        /// the base may have put in the same field.
        /// </summary>
        public SELVATEC6640DP6_185_275_Robot() : base()
        {
            this._rbInfo = "SELVATEC 6640DP6 -185/2.75";
            RbtDa.L_tilthus = 0.349;
            RbtDa.T5a_stat = 1232.82353893896;
            RbtDa.T6b_stat = 551.920754091824;
            RbtDa.T6c_stat = 630.161912793344;
            RbtDa.Acc5a = 8.0;
            RbtDa.Acc6b = 8.0;
            RbtDa.Acc6c = 11.0;
            RbtDa.phi5 = 45.0;
            RbtDa.J0_xy = 15.0;
            RbtDa.J0_z = 15.0;
            RbtDa.T5a_acc = 1697.56896346457;
            RbtDa.T6b_acc = 651.733011483857;
            RbtDa.T6c_acc = 864.166473756114;
            RbtDa.phi3 = 17.0;
            RbtDa.L3 = 1.15105252463232;
            RbtDa.T3_arm = 1490.08067740312;
            RbtDa.T3_arm_limit = 0.0;
            RbtDa.T3_max = 4897.50033830656;
            RbtDa.L_uarm = 1.28;
            RbtDa.phi2a = 41.0;
            RbtDa.T2a_damp = -4120.3;
            RbtDa.T2a_arm = 5272.77057166938;
            RbtDa.T2a_arm_limit = 0.0;
            RbtDa.T2a_max = 6364.01267390776;
            RbtDa.phi2b = -65.0;
            RbtDa.T2b_damp = 7441.70132632236;
            RbtDa.T2b_arm = -3849.63282120786;
            RbtDa.T2b_arm_limit = 0.0;
            RbtDa.T2b_max = 4817.00698819626;
            // T2_max repeats T2a_max, which is the larger of T2a_max (6364.01) and T2b_max
            // (4817.01).
            RbtDa.T2_max = 6364.01267390776;
            RbtDa.J5_max = 250.0;
            RbtDa.J6_max = 185.0;
            RbtDa.THW_max = 210.0;
            RbtDa.THW_min = 40.0;
            RbtDa.wrist_THW_max_0 = 0.0;
            RbtDa.wrist_THW_max_5 = 0.0;
            RbtDa.wrist_THW_max_20 = 0.0;
            RbtDa.wrist_phi_min = 0.0174532925199433;
            RbtDa.wrist_Mmax_tilt = 245.0;
            // wrist_T6_tilt and wrist_T5_tilt hold the same numbers as T6b_stat and T5a_stat.
            RbtDa.wrist_T6_tilt = 551.920754091824;
            RbtDa.wrist_T5_tilt = 1232.82353893896;
            RbtDa.wrist_T3_tilt = 3407.41966090344;
            RbtDa.wrist_T2a_tilt = 5211.54210223838;
            RbtDa.wrist_T2b_tilt = 1224.93848308177;
            RbtDa.wrist_Mcent_max = 1109.54118504506;
            // wrist_Tacc5_tilt and wrist_Tacc6_tilt hold the same numbers as T5a_acc and T6b_acc.
            RbtDa.wrist_Tacc5_tilt = 1697.56896346457;
            RbtDa.wrist_Tacc6_tilt = 651.733011483857;
            RbtDa.wrist_reach = 2.75;
            RbtDa.wrist_hast_ax1 = 100.0;
            RbtDa.wrist_hast_procent = 1.0;
            RbtDa.wrist_Jlimit_5 = 275.0;
            RbtDa.wrist_Jlimit_6 = 250.0;
            RbtDa.wrist_acc5_tilt = 2.65;
            RbtDa.wrist_acc6_tilt = 2.0;
            // wrist_phi2a and wrist_phi2b equal phi2a (41) and phi2b (-65).
            RbtDa.wrist_phi2a = 41.0;
            RbtDa.wrist_phi2b = -65.0;
            RbtDa.wrist_L3_2b = 1.15558359111935;
            // T4_stat exceeds T5a_stat by exactly 20.601 (1253.42453893896 − 1232.82353893896).
            RbtDa.T4_stat = 1253.42453893896;
            RbtDa.Lof_oarm = 0.2;
            return;
        }

    }
}
