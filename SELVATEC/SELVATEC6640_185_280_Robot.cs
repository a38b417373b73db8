/*
 * Fills the inherited RbtDa parameter set and the _rbInfo label with fixed values for one robot
 * model. The constructor body runs after base(), then only assigns literals; it reads no input and
 * computes nothing except one angle.
 */
using System;
using RobotInterface;
using RobotCalc;

namespace SELVATEC
{
    /// <summary>
    /// Class to hold robot specific parameters
    /// </summary>
    public class SELVATEC6640_185_280_Robot : RobotCalc.RobotCalc
    {
        /// <summary>
        /// Contructor for the SELVATEC6640_185_280_Robot
        /// </summary>
        public SELVATEC6640_185_280_Robot()
            : base()
        {
            _rbInfo = "SELVATEC6640-185/2.80";
            RbtDa.L_tilthus = 0.2;
            // T4_stat and T5a_stat hold the same value, 1205.89425.
            RbtDa.T4_stat = 1205.89425;
            RbtDa.T5a_stat = 1205.89425;
            RbtDa.T6b_stat = 530.9172;
            RbtDa.T6c_stat = 600.51915;
            RbtDa.Acc5a = 8.0;
            RbtDa.Acc6b = 8.0;
            RbtDa.Acc6c = 11.0;
            RbtDa.phi5 = 45.0;
            RbtDa.J0_xy = 15.0;
            RbtDa.J0_z = 15.0;
            RbtDa.T5a_acc = 1705.32900156887;
            RbtDa.T6b_acc = 637.426032368575;
            RbtDa.T6c_acc = 839.449578197382;
            RbtDa.phi3 = 15;
            RbtDa.L3 = 1.39681552212803;
            RbtDa.T3_arm = 1739.60623415181;
            // T3_arm_limit, T2a_arm_limit and T2b_arm_limit are all 0.0 for this model, as are the
            // three wrist_THW_max entries below.
            RbtDa.T3_arm_limit = 0.0;
            RbtDa.T3_max = 5446.75087281138;
            RbtDa.L_uarm = 1.075;
            RbtDa.phi2a = 23.0;
            RbtDa.T2a_damp = -2031.24815183169;
            RbtDa.T2a_arm = 3602.36681972821;
            RbtDa.T2a_arm_limit = 0.0;
            RbtDa.T2a_max = 6222.17916959007;
            RbtDa.phi2b = -65.0;
            RbtDa.T2b_damp = 7441.70132632236;
            RbtDa.T2b_arm = -2730.71817150199;
            RbtDa.T2b_arm_limit = 0.0;
            RbtDa.T2b_max = 6613.46568965387;
            // T2_max equals T2b_max, the larger of T2a_max (6222.18) and T2b_max (6613.47).
            RbtDa.T2_max = 6613.46568965387;
            RbtDa.J5_max = 250.0;
            RbtDa.J6_max = 185.0;
            RbtDa.THW_max = 215.0;
            RbtDa.THW_min = 30.0;
            RbtDa.wrist_THW_max_0 = 0.0;
            RbtDa.wrist_THW_max_5 = 0.0;
            RbtDa.wrist_THW_max_20 = 0.0;
            // Evaluates to one degree in radians: 1/180 × π ≈ 0.017453; the D suffixes make this a
            // double division, so the result is not truncated to zero.
            RbtDa.wrist_phi_min = 1D / 180D * Math.PI;
            RbtDa.wrist_Mmax_tilt = 247.0;
            // wrist_T6_tilt repeats T6b_stat and wrist_T5_tilt repeats T5a_stat; they are separate
            // fields, so editing one leaves its twin unchanged.
            RbtDa.wrist_T6_tilt = 530.9172;
            RbtDa.wrist_T5_tilt = 1205.89425;
            RbtDa.wrist_T3_tilt = 3707.14463865957;
            RbtDa.wrist_T2a_tilt = 4651.06050169354;
            RbtDa.wrist_T2b_tilt = 1902.4825348335;
            RbtDa.wrist_Mcent_max = 1085.304825;
            RbtDa.wrist_Tacc5_tilt = 1705.32900156887;
            RbtDa.wrist_Tacc6_tilt = 637.426032368575;
            RbtDa.wrist_reach = 2.8;
            RbtDa.wrist_hast_ax1 = 100.0;
            RbtDa.wrist_hast_procent = 1;
            RbtDa.wrist_Jlimit_5 = 275.0;
            RbtDa.wrist_Jlimit_6 = 250.0;
            RbtDa.wrist_acc5_tilt = 2.92;
            RbtDa.wrist_acc6_tilt = 2;
            // These repeat phi2a (23.0) and phi2b (-65.0) as independent copies.
            RbtDa.wrist_phi2a = 23.0;
            RbtDa.wrist_phi2b = -65.0;
            RbtDa.wrist_L3_2b = 1.40463226564229;
        }
    }
}
