/*
 * Gives one robot model its fixed data set by deriving from RobotCalc.RobotCalc and, in the
 * constructor, writing a label into _rbInfo and literal values into the inherited RbtDa object.
 * Nothing is computed here: each field receives a constant, so related fields stay consistent only
 * because their literals were chosen to match.
 */
using RobotCalc;
using RobotInterface;

namespace SELVATEC
{
    public class SELVATEC1600_6_145_Robot : RobotCalc.RobotCalc
    {
        /// <summary>
        /// Takes no arguments, so every instance gets identical values; the 1.45 in the label
        /// matches the wrist_reach assignment below.
        /// </summary>
        public SELVATEC1600_6_145_Robot()
        {
            _rbInfo = "SELVATEC1600-6/1.45";
            RbtDa.L_tilthus = 0.0649999999999999;
            // T4_stat, T5a_stat and wrist_T5_tilt all hold 8.58375, and wrist_Mcent_max is 0.9
            // times it, giving 7.725375.
            RbtDa.T4_stat = 8.58375;
            RbtDa.T5a_stat = 8.58375;
            RbtDa.T6b_stat = 4.26735;
            RbtDa.T6c_stat = 4.905;
            RbtDa.Acc5a = 40;
            RbtDa.Acc6b = 40;
            RbtDa.Acc6c = 40;
            RbtDa.phi5 = 45;
            RbtDa.J0_xy = 0.012;
            RbtDa.J0_z = 0.012;
            RbtDa.T5a_acc = 12.67462783301;
            RbtDa.T6b_acc = 5.01127212269641;
            RbtDa.T6c_acc = 5.94835876172002;
            RbtDa.phi3 = 18;
            RbtDa.L3 = 0.570633909777092;
            RbtDa.T3_arm = 39.5285858409015;
            RbtDa.T3_arm_limit = 0;
            RbtDa.T3_max = 116.372887570072;
            RbtDa.L_uarm = 0.7;
            RbtDa.phi2a = 90;
            RbtDa.T2a_damp = 0;
            RbtDa.T2a_arm = 350.581662390901;
            RbtDa.T2a_arm_limit = 0;
            RbtDa.T2a_max = 575.066464120072;
            RbtDa.phi2b = 90;
            RbtDa.T2b_damp = 0;
            RbtDa.T2b_arm = 354.22929946665;
            RbtDa.T2b_arm_limit = 0;
            RbtDa.T2b_max = 570.14739946665;
            // Repeats T2a_max, the larger of the two maxima, 575.066 against 570.147.
            RbtDa.T2_max = 575.066464120072;
            RbtDa.J5_max = 0.42;
            RbtDa.J6_max = 0.3;
            RbtDa.THW_max = 7.5;
            RbtDa.THW_min = 0.5;
            RbtDa.wrist_THW_max_0 = 0;
            RbtDa.wrist_THW_max_5 = 0;
            RbtDa.wrist_THW_max_20 = 0;
            RbtDa.wrist_phi_min = 1.74532925199433E-2;
            RbtDa.wrist_Mmax_tilt = 13;
            RbtDa.wrist_T6_tilt = 4.26735;
            RbtDa.wrist_T5_tilt = 8.58375;
            // Equals T3_max minus T3_arm: 116.372887570072 − 39.5285858409015 ≈ 76.8443.
            RbtDa.wrist_T3_tilt = 76.8443017291703;
            // Equals T2a_max minus T2a_arm, 575.066464120072 − 350.581662390901 = 224.48480172917;
            // the next line likewise gives 570.14739946665 − 354.22929946665 = 215.9181.
            RbtDa.wrist_T2a_tilt = 224.48480172917;
            RbtDa.wrist_T2b_tilt = 215.9181;
            RbtDa.wrist_Mcent_max = 7.725375;
            RbtDa.wrist_Tacc5_tilt = 12.67462783301;
            RbtDa.wrist_Tacc6_tilt = 5.01127212269641;
            RbtDa.wrist_reach = 1.45;
            RbtDa.wrist_hast_ax1 = 150;
            RbtDa.wrist_hast_procent = 0.7;
            RbtDa.wrist_Jlimit_5 = 0.55;
            RbtDa.wrist_Jlimit_6 = 0.4;
            RbtDa.wrist_acc5_tilt = 1;
            RbtDa.wrist_acc6_tilt = 2;
            RbtDa.wrist_phi2a = 90;
            RbtDa.wrist_phi2b = 90;
            RbtDa.wrist_L3_2b = 0.6;
            RbtDa.Lof_oarm = 0;
        }
    }
}
