/*
 * Describes one robot model by subclassing RobotCalc.RobotCalc. Its constructor holds no logic: it
 * only sets a label in _rbInfo and assigns fixed numbers to fields of RbtDa.
 */
using System;

namespace SELVATEC
{
    public class SELVATEC6650S_90_390_Robot : RobotCalc.RobotCalc
    {
        public SELVATEC6650S_90_390_Robot()
        {
            _rbInfo = "SELVATEC6650S-90/3.9";

            RbtDa.L_tilthus = 0.2;
            RbtDa.T4_stat = 844.239784;
            // The value of T4_stat is repeated here and again in wrist_T5_tilt, so editing one
            // leaves the others as they are.
            RbtDa.T5a_stat = 844.239784;
            RbtDa.T6b_stat = 407.39;
            RbtDa.T6c_stat = 437.61;
            RbtDa.Acc5a = 6;
            RbtDa.Acc6b = 6;
            RbtDa.Acc6c = 8;
            RbtDa.phi5 = 45;
            RbtDa.J0_xy = 15;
            RbtDa.J0_z = 15;
            RbtDa.T5a_acc = 1427.58;
            RbtDa.T6b_acc = 550.53;
            RbtDa.T6c_acc = 694.76;
            RbtDa.phi3 = 12;
            RbtDa.L3 = 2.039;
            RbtDa.T3_arm = 2979.43;
            RbtDa.T3_arm_limit = 0;
            RbtDa.T3_max = 5506.75;
            RbtDa.L_uarm = 1.28;
            RbtDa.phi2a = 20;
            RbtDa.T2a_damp = -2723.31;
            RbtDa.T2a_arm = 5193.69;
            RbtDa.T2a_arm_limit = 0;
            RbtDa.T2a_max = 5598.96;
            RbtDa.phi2b = -40;
            RbtDa.T2b_damp = 5260.03;
            RbtDa.T2b_arm = -1193.02;
            RbtDa.T2b_arm_limit = 0;
            RbtDa.T2b_max = 5635.22;
            // T2_max takes the same figure as T2b_max, which is the larger of T2a_max and T2b_max.
            RbtDa.T2_max = 5635.22;
            RbtDa.J5_max = 250d;
            RbtDa.J6_max = 185d;
            RbtDa.THW_max = 95d;
            RbtDa.THW_min = 50d;
            // These three convert degrees to radians by dividing by 180 and multiplying by pi, so
            // 0 degrees stores 0. The angles phi2a, phi3 and phi5 are assigned without this
            // conversion.
            RbtDa.wrist_THW_max_0 = 0d / 180d * Math.PI;
            RbtDa.wrist_THW_max_5 = 0d / 180d * Math.PI;
            RbtDa.wrist_THW_max_20 = 0d / 180d * Math.PI;
            RbtDa.wrist_phi_min = 00.01745;
            RbtDa.wrist_Mmax_tilt = 112;
            RbtDa.wrist_T6_tilt = 407.39;
            RbtDa.wrist_T5_tilt = 844.239784;
            RbtDa.wrist_T3_tilt = 2527.33;
            RbtDa.wrist_T2a_tilt = 3155.39;
            RbtDa.wrist_T2b_tilt = 1568.2;
            RbtDa.wrist_Mcent_max = 759.82;
            RbtDa.wrist_Tacc5_tilt = 1427.584568;
            RbtDa.wrist_Tacc6_tilt = 550.5321122;
            RbtDa.wrist_reach = 3.93;
            RbtDa.wrist_hast_ax1 = 100d;
            // 100 divided by 100 stores the fraction 1.0, not a percentage.
            RbtDa.wrist_hast_procent = 100.0 / 100.0;
            RbtDa.wrist_Jlimit_5 = 275d;
            RbtDa.wrist_Jlimit_6 = 250d;
            RbtDa.wrist_acc5_tilt = 1.75;
            RbtDa.wrist_acc6_tilt = 2;
            // These repeat phi2a and phi2b, and wrist_L3_2b repeats L3.
            RbtDa.wrist_phi2a = 20d;
            RbtDa.wrist_phi2b = -40d;
            RbtDa.wrist_L3_2b = 2.039;
        }
    }
}
