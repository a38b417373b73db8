/*
 * Defines a RobotCalc subclass whose only behavior is a constructor that fills the inherited
 * _rbInfo string and RbtDa fields with fixed constants. The base constructor runs before these
 * assignments, so whatever it set for these fields is overwritten and every instance ends up with
 * the same values.
 */
using RobotInterface;
using RobotCalc;

namespace SELVATEC {
    public class SELVATEC2600ID_15_185_Robot : RobotCalc.RobotCalc {
        /// <summary>
        /// Several constants are repeated across fields. T6b_stat, T6c_stat and wrist_T6_tilt share
        /// 11.03625, and T5a_stat, wrist_T5_tilt and wrist_Mcent_max share 34.58025, so editing one
        /// may require editing its copies.
        /// </summary>
        public SELVATEC2600ID_15_185_Robot() {
            _rbInfo = "SELVATEC2600ID-15/1.85";
            RbtDa.L_tilthus = 0.135;
            RbtDa.T5a_stat = 34.58025;
            RbtDa.T6b_stat = 11.03625;
            RbtDa.T6c_stat = 11.03625;
            RbtDa.Acc5a = 8;
            RbtDa.Acc6b = 8;
            RbtDa.Acc6c = 8;
            RbtDa.phi5 = 45;
            RbtDa.J0_xy = 0.2;
            RbtDa.J0_z = 0.2;
            // These acceleration values reappear in wrist_Tacc5_tilt and wrist_Tacc6_tilt below
            // and must be kept in step with them.
            RbtDa.T5a_acc = 32.6789292701261;
            RbtDa.T6b_acc = 10.07880721387;
            RbtDa.T6c_acc = 10.07880721387;
            RbtDa.phi3 = 10.8043945975392;
            RbtDa.L3 = 0.80018497861432;
            RbtDa.T3_arm = 147.296043402696;
            RbtDa.T3_arm_limit = 0;
            RbtDa.T3_max = 325.929027758709;
            RbtDa.L_uarm = 0.9;
            RbtDa.phi2a = 90;
            RbtDa.T2a_damp = 0;
            RbtDa.T2a_arm = 842.696336202697;
            RbtDa.T2a_arm_limit = 0;
            RbtDa.T2a_max = 1250.88332055871;
            RbtDa.phi2b = 90;
            RbtDa.T2b_damp = 0;
            RbtDa.T2b_arm = 844.899327494067;
            RbtDa.T2b_arm_limit = 0;
            RbtDa.T2b_max = 1254.98133059289;
            // T2_max is the larger of T2a_max (1250.88…) and T2b_max (1254.98…), which here is
            // T2b_max. If either of those changes, this value has to be recomputed by hand.
            RbtDa.T2_max = 1254.98133059289;
            RbtDa.J5_max = 2;
            RbtDa.J6_max = 1;
            RbtDa.THW_max = 16.0;
            RbtDa.THW_min = 2.0;
            RbtDa.wrist_THW_max_0 = 0;
            RbtDa.wrist_THW_max_5 = 0;
            RbtDa.wrist_THW_max_20 = 0;
            RbtDa.wrist_phi_min = 0.0174532925199433;
            RbtDa.wrist_Mmax_tilt = 18.0;
            RbtDa.wrist_T6_tilt = 11.03625;
            RbtDa.wrist_T5_tilt = 34.58025;
            RbtDa.wrist_T3_tilt = 178.632984356012;
            RbtDa.wrist_T2a_tilt = 408.186984356012;
            RbtDa.wrist_T2b_tilt = 410.082003098825;
            RbtDa.wrist_Mcent_max = 34.58025;
            RbtDa.wrist_Tacc5_tilt = 32.6789292701261;
            RbtDa.wrist_Tacc6_tilt = 10.07880721387;
            RbtDa.wrist_reach = 1.85;
            RbtDa.wrist_hast_ax1 = 175;
            RbtDa.wrist_hast_procent = 0.7;
            RbtDa.wrist_Jlimit_5 = 2;
            RbtDa.wrist_Jlimit_6 = 1;
            RbtDa.wrist_acc5_tilt = 6;
            RbtDa.wrist_acc6_tilt = 2;
            RbtDa.wrist_phi2a = 90;
            RbtDa.wrist_phi2b = 90;
            // This value, about 0.790, is set separately from L3 (about 0.800) and is not a copy
            // of it.
            RbtDa.wrist_L3_2b = 0.789901421436574;
            RbtDa.T4_stat = 35.56125;
            RbtDa.Lof_oarm = 0.15;
        }
    }
}
