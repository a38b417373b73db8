/*
 * Defines one robot model as a subclass of RobotCalc.RobotCalc whose constructor stores a label
 * and writes fixed numbers onto the inherited RbtDa object. The class adds no members of its own,
 * so every instance starts with the same data.
 */
using RobotCalc;
using RobotInterface;

namespace SELVATEC
{
    public class SELVATEC1600_5_145_Robot : RobotCalc.RobotCalc
    {
        public SELVATEC1600_5_145_Robot()
        {
            // Model label kept in the inherited _rbInfo field.
            _rbInfo = "SELVATEC1600-5/1.45";
            RbtDa.L_tilthus = 0.065;
            RbtDa.T4_stat = 8.58375;
            RbtDa.T5a_stat = 8.58375;
            RbtDa.T6b_stat = 4.27;
            RbtDa.T6c_stat = 4.91;
            RbtDa.Acc5a = 50;
            RbtDa.Acc6b = 40;
            RbtDa.Acc6c = 40;
            RbtDa.phi5 = 45.0;
            RbtDa.J0_xy = 0.0;
            RbtDa.J0_z = 0.0;
            RbtDa.T5a_acc = 14.33;
            RbtDa.T6b_acc = 5.01;
            RbtDa.T6c_acc = 5.95;
            RbtDa.phi3 = 0.0;
            RbtDa.L3 = 0.600;
            RbtDa.T3_arm = 53.67;
            RbtDa.T3_arm_limit = 0;
            RbtDa.T3_max = 116.7;
            RbtDa.L_uarm = 0.7;
            RbtDa.phi2a = 90.00;
            RbtDa.T2a_damp = 0.0;
            RbtDa.T2a_arm = 339.23;
            RbtDa.T2a_arm_limit = 0.0;
            RbtDa.T2a_max = 543.03;
            RbtDa.phi2b = 45.00;
            RbtDa.T2b_damp = 0.0;
            RbtDa.T2b_arm = 254.27;
            RbtDa.T2b_arm_limit = 0.0;
            RbtDa.T2b_max = 416.84;
            // T2_max repeats T2a_max (543.03), the larger of the two T2 maxima set above (T2b_max
            // is 416.84).
            RbtDa.T2_max = 543.03;
            RbtDa.J5_max = 0.400;
            RbtDa.J6_max = 0.200;
            RbtDa.THW_max = 9;
            RbtDa.THW_min = 0.1;
            RbtDa.wrist_THW_max_0 = 0;
            RbtDa.wrist_THW_max_5 = 0;
            RbtDa.wrist_THW_max_20 = 0;
            RbtDa.wrist_phi_min = 0.01745;
            RbtDa.wrist_Mmax_tilt = 8;
            // wrist_T6_tilt and wrist_T5_tilt reuse T6b_stat and T5a_stat, and wrist_Tacc5_tilt
            // and wrist_Tacc6_tilt are unrounded forms of T5a_acc (14.33) and T6b_acc (5.01).
            RbtDa.wrist_T6_tilt = 4.27;
            RbtDa.wrist_T5_tilt = 8.58375;
            RbtDa.wrist_T3_tilt = 63.38;
            RbtDa.wrist_T2a_tilt = 210.45;
            RbtDa.wrist_T2b_tilt = 193.72;
            RbtDa.wrist_Mcent_max = 8.58;
            RbtDa.wrist_Tacc5_tilt = 14.32587783;
            RbtDa.wrist_Tacc6_tilt = 5.011272123;
            RbtDa.wrist_reach = 1.45;
            RbtDa.wrist_hast_ax1 = 150;
            RbtDa.wrist_hast_procent = 0.9;
            // wrist_Jlimit_5 matches J5_max, but wrist_Jlimit_6 (0.3) differs from J6_max (0.2).
            RbtDa.wrist_Jlimit_5 = 0.4;
            RbtDa.wrist_Jlimit_6 = 0.3;
            RbtDa.wrist_acc5_tilt = 5;
            RbtDa.wrist_acc6_tilt = 2;
            // wrist_phi2a, wrist_phi2b and wrist_L3_2b hold the same values as phi2a, phi2b and
            // L3.
            RbtDa.wrist_phi2a = 90;
            RbtDa.wrist_phi2b = 45;
            RbtDa.wrist_L3_2b = 0.6;
            RbtDa.Lof_oarm = 0.0;
        }
    }
}
