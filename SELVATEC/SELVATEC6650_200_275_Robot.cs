/*
 * Configures one robot model for the RobotCalc base class. The constructor stores a display label
 * in _rbInfo and writes a fixed set of literal numbers into the inherited RbtDa object. Nothing
 * here is computed or validated.
 */
using RobotCalc;

namespace SELVATEC
{
    public class SELVATEC6650_200_275_Robot : RobotCalc.RobotCalc
    {
        public SELVATEC6650_200_275_Robot()
        {
            // The 2.75 in this label is the same figure as wrist_reach below, but the two are set
            // separately, so changing one does not update the other.
            _rbInfo = "SELVATEC6650-200/2.75";

            RbtDa.L_tilthus = 0.2;

            // T4_stat and T5a_stat hold one value, which wrist_T5_tilt repeats later; T6b_stat
            // likewise reappears as wrist_T6_tilt.
            RbtDa.T4_stat = 1263.84192;
            RbtDa.T5a_stat = 1263.84192;
            RbtDa.T6b_stat = 548.1;
            RbtDa.T6c_stat = 625.33;
            RbtDa.Acc5a = 8.0;
            RbtDa.Acc6b = 8.0;
            RbtDa.Acc6c = 11.0;
            RbtDa.phi5 = 45.0;

            RbtDa.J0_xy = 15.0;
            RbtDa.J0_z = 15.0;

            // These equal wrist_Tacc5_tilt and wrist_Tacc6_tilt rounded to two decimals, for
            // example 1705.241368 becomes 1705.24.
            RbtDa.T5a_acc = 1705.24;
            RbtDa.T6b_acc = 637.64;
            RbtDa.T6c_acc = 839.97;

            RbtDa.phi3 = 18.0;
            RbtDa.L3 = 1.148;

            RbtDa.T3_arm = 1357.66;
            RbtDa.T3_arm_limit = 0.0;
            RbtDa.T3_max = 5030.84;

            RbtDa.L_uarm = 1.28;
            RbtDa.phi2a = 35.0;

            RbtDa.T2a_damp = -4749.3;
            RbtDa.T2a_arm = 4737.83;
            RbtDa.T2a_arm_limit = 0.0;
            RbtDa.T2a_max = 5404.66;
            RbtDa.phi2b = -65.0;
            RbtDa.T2b_damp = 7774.9;
            RbtDa.T2b_arm = -4165.89;
            RbtDa.T2b_arm_limit = 0.0;
            RbtDa.T2b_max = 4863.46;
            // T2_max is the larger of T2a_max (5404.66) and T2b_max (4863.46), but it is written
            // as a literal, so it does not follow changes to either.
            RbtDa.T2_max = 5404.66;

            RbtDa.J5_max = 250.0;

            RbtDa.J6_max = 185.0;
            RbtDa.THW_max = 240.0;
            RbtDa.THW_min = 30.0;
            RbtDa.wrist_THW_max_0 = 0.0;
            RbtDa.wrist_THW_max_5 = 0.0;
            RbtDa.wrist_THW_max_20 = 0.0;
            RbtDa.wrist_phi_min = 0.01745;
            RbtDa.wrist_Mmax_tilt = 292.0;
            RbtDa.wrist_T6_tilt = 548.1;
            RbtDa.wrist_T5_tilt = 1263.84192;
            RbtDa.wrist_T3_tilt = 3673.18;
            RbtDa.wrist_T2a_tilt = 5416.13;
            RbtDa.wrist_T2b_tilt = 1254.45;
            RbtDa.wrist_Mcent_max = 1137.46;
            RbtDa.wrist_Tacc5_tilt = 1705.241368;
            RbtDa.wrist_Tacc6_tilt = 637.6382975;
            RbtDa.wrist_reach = 2.75;
            RbtDa.wrist_hast_ax1 = 100.0;
            RbtDa.wrist_hast_procent = 1.0;

            RbtDa.wrist_Jlimit_5 = 275.0;
            RbtDa.wrist_Jlimit_6 = 250.0;
            RbtDa.wrist_acc5_tilt = 2.65;
            RbtDa.wrist_acc6_tilt = 2.0;

            // These copy phi2a and phi2b into separate fields, so editing one pair leaves the
            // other unchanged.
            RbtDa.wrist_phi2a = 35.0;
            RbtDa.wrist_phi2b = -65.0;
            RbtDa.wrist_L3_2b = 1.155;
        }
    }
}
