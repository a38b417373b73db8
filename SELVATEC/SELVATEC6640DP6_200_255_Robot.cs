/*
 * Describes one robot model for the RobotCalc calculations as a RobotCalc.RobotCalc subclass whose
 * only member, its constructor, stores a display label in _rbInfo and writes fixed parameter
 * values into RbtDa; every value is a literal and nothing is computed here.
 */
using RobotCalc;

namespace SELVATEC
{
    public class SELVATEC6640DP6_200_255_Robot : RobotCalc.RobotCalc
    {
        public SELVATEC6640DP6_200_255_Robot()
        {
            // The 2.55 in the label matches wrist_reach set below, so both should change together.
            _rbInfo = "SELVATEC 6640DP6 -200/2.55";
            RbtDa.L_tilthus = 0.349;
            RbtDa.T5a_stat = 1283.524704;
            RbtDa.T6b_stat = 565.5;
            RbtDa.T6c_stat = 650.0;
            RbtDa.Acc5a = 8.0;
            RbtDa.Acc6b = 8.0;
            RbtDa.Acc6c = 11.0;
            RbtDa.phi5 = 45.0;
            RbtDa.J0_xy = 15.0;
            RbtDa.J0_z = 15.0;
            // T5a_acc and T6b_acc are repeated as wrist_Tacc5_tilt and wrist_Tacc6_tilt, so
            // editing one copy without the other leaves them out of step.
            RbtDa.T5a_acc = 1706.90199481886;
            RbtDa.T6b_acc = 651.733011483857;
            RbtDa.T6c_acc = 864.166473756114;
            RbtDa.phi3 = 16.0;
            RbtDa.L3 = 1.15336895877293;
            RbtDa.T3_arm = 1487.48494575608;
            // The arm limits for T3, T2a and T2b are all set to 0.0.
            RbtDa.T3_arm_limit = 0.0;
            RbtDa.T3_max = 5203.29475559505;
            RbtDa.L_uarm = 1.075;
            RbtDa.phi2a = 24.0;
            RbtDa.T2a_damp = -2146.3;
            RbtDa.T2a_arm = 3410.89540976293;
            RbtDa.T2a_arm_limit = 0.0;
            RbtDa.T2a_max = 6016.71047721984;
            RbtDa.phi2b = -65.0;
            RbtDa.T2b_damp = 7441.70132632236;
            RbtDa.T2b_arm = -2954.48880652926;
            RbtDa.T2b_arm_limit = 0.0;
            RbtDa.T2b_max = 6129.2988880349;
            // T2_max equals T2b_max, the larger of the two maxima here (6129.30 against 6016.71
            // for T2a_max).
            RbtDa.T2_max = 6129.2988880349;
            RbtDa.J5_max = 250.0;
            RbtDa.J6_max = 185.0;
            RbtDa.THW_max = 215.0;
            RbtDa.THW_min = 40.0;
            // All three wrist_THW_max values are set to 0.0.
            RbtDa.wrist_THW_max_0 = 0.0;
            RbtDa.wrist_THW_max_5 = 0.0;
            RbtDa.wrist_THW_max_20 = 0.0;
            RbtDa.wrist_phi_min = 0.0174532925199433;
            RbtDa.wrist_Mmax_tilt = 280.0;
            // wrist_T6_tilt and wrist_T5_tilt repeat T6b_stat and T5a_stat.
            RbtDa.wrist_T6_tilt = 565.5;
            RbtDa.wrist_T5_tilt = 1283.524704;
            RbtDa.wrist_T3_tilt = 3715.80980983898;
            RbtDa.wrist_T2a_tilt = 4752.11506745691;
            RbtDa.wrist_T2b_tilt = 1642.0863682418;
            RbtDa.wrist_Mcent_max = 1155.1722336;
            RbtDa.wrist_Tacc5_tilt = 1706.90199481886;
            RbtDa.wrist_Tacc6_tilt = 651.733011483857;
            RbtDa.wrist_reach = 2.55;
            RbtDa.wrist_hast_ax1 = 100.0;
            RbtDa.wrist_hast_procent = 1.0;
            RbtDa.wrist_Jlimit_5 = 275.0;
            RbtDa.wrist_Jlimit_6 = 250.0;
            RbtDa.wrist_acc5_tilt = 2.42;
            RbtDa.wrist_acc6_tilt = 2.0;
            // These repeat phi2a and phi2b above.
            RbtDa.wrist_phi2a = 24.0;
            RbtDa.wrist_phi2b = -65.0;
            RbtDa.wrist_L3_2b = 1.15558359111935;
            RbtDa.T4_stat = 1304.125704;
            RbtDa.Lof_oarm = 0.2;
        }

    }
}
