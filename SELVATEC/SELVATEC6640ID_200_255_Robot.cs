/*
 * Describes one robot model for the RobotCalc calculation by filling the inherited RbtDa parameter
 * set with fixed numbers in the constructor. The only derived values are one field copied from
 * another and one degree-to-radian conversion; every other field is given a literal.
 */
namespace SELVATEC {
    using System;
    using RobotCalc;

    public class SELVATEC6640ID_200_255_Robot : global::RobotCalc.RobotCalc {
        public SELVATEC6640ID_200_255_Robot() {
            // The label's trailing 2.55 matches wrist_reach below, but the two are set separately,
            // so changing one does not change the other.
            this._rbInfo = "SELVATEC6640ID-200/2.55";
            base.RbtDa.L_tilthus = 0.29;
            base.RbtDa.T4_stat = 1261.715112;
            // T5a_stat repeats T4_stat's value, and wrist_T5_tilt repeats it again later. These
            // are separate literals, so if they are meant to agree, each one must be edited by
            // hand.
            base.RbtDa.T5a_stat = 1261.715112;
            base.RbtDa.T6b_stat = 424.10592;
            base.RbtDa.T6c_stat = 486.58581;
            base.RbtDa.Acc5a = 8;
            base.RbtDa.Acc6b = 8;
            base.RbtDa.Acc6c = 11;
            base.RbtDa.phi5 = 45;
            base.RbtDa.J0_xy = 15;
            base.RbtDa.J0_z = 15;
            base.RbtDa.T5a_acc = 1697.84066586074;
            base.RbtDa.T6b_acc = 497.359915973359;
            base.RbtDa.T6c_acc = 649.290152880149;
            base.RbtDa.phi3 = 14.0;
            base.RbtDa.L3 = 1.15694724639026;
            base.RbtDa.T3_arm = 2084.32773856459;
            base.RbtDa.T3_arm_limit = 0;
            base.RbtDa.T3_max = 5536.52578057266;
            base.RbtDa.L_uarm = 1.075;
            base.RbtDa.phi2a = 31.0;
            base.RbtDa.T2a_damp = -2957.76690050266;
            base.RbtDa.T2a_arm = 4969.86425510864;
            base.RbtDa.T2a_arm_limit = 0;
            base.RbtDa.T2a_max = 6525.90040772021;
            base.RbtDa.phi2b = -65.0;
            base.RbtDa.T2b_damp = 7441.70132632236;
            base.RbtDa.T2b_arm = -3123.00722980924;
            base.RbtDa.T2b_arm_limit = 0;
            base.RbtDa.T2b_max = 5923.67508747476;
            // T2_max copies T2a_max, so this line must stay after T2a_max is assigned. If it were
            // moved earlier, it would take whatever value T2a_max held before.
            base.RbtDa.T2_max = base.RbtDa.T2a_max;
            base.RbtDa.J5_max = 250;
            base.RbtDa.J6_max = 185;
            base.RbtDa.THW_max = 210;
            base.RbtDa.THW_min = 30;
            base.RbtDa.wrist_THW_max_0 = 0;
            base.RbtDa.wrist_THW_max_5 = 0;
            base.RbtDa.wrist_THW_max_20 = 0;
            // Only this angle is converted here: 1 × π / 180 ≈ 0.01745. The phi2a, phi3 and wrist
            // phi2 values are plain literals.
            base.RbtDa.wrist_phi_min = 1.0 * Math.PI / 180.0;
            base.RbtDa.wrist_Mmax_tilt = 254;
            // wrist_T6_tilt, wrist_Tacc5_tilt and wrist_Tacc6_tilt repeat T6b_stat, T5a_acc and
            // T6b_acc as literals, not as copies.
            base.RbtDa.wrist_T6_tilt = 424.10592;
            base.RbtDa.wrist_T5_tilt = 1261.715112;
            base.RbtDa.wrist_T3_tilt = 3452.19804200807;
            base.RbtDa.wrist_T2a_tilt = 4513.80305311423;
            base.RbtDa.wrist_T2b_tilt = 1604.98099096164;
            base.RbtDa.wrist_Mcent_max = 1135.5436008;
            base.RbtDa.wrist_Tacc5_tilt = 1697.84066586074;
            base.RbtDa.wrist_Tacc6_tilt = 497.359915973359;
            base.RbtDa.wrist_reach = 2.55;
            base.RbtDa.wrist_hast_ax1 = 100;
            base.RbtDa.wrist_hast_procent = 1;
            base.RbtDa.wrist_Jlimit_5 = 275;
            base.RbtDa.wrist_Jlimit_6 = 250;
            base.RbtDa.wrist_acc5_tilt = 2.41;
            base.RbtDa.wrist_acc6_tilt = 2;
            // wrist_phi2a and wrist_phi2b repeat phi2a and phi2b as literals, so editing one pair
            // leaves the other unchanged.
            base.RbtDa.wrist_phi2a = 31.0;
            base.RbtDa.wrist_phi2b = -65.0;
            base.RbtDa.wrist_L3_2b = 1.15558359111935;
        }
    }
}
