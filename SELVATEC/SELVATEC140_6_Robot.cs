/*
 * Describes one robot model as data: the constructor tags the instance through _rbInfo and writes
 * constants into the inherited RbtDa block. The class adds no methods of its own, so each new
 * instance starts with these values already in place.
 */
using RobotCalc;
using RobotInterface;

namespace SELVATEC
{
    public class SELVATEC140_6_Robot : RobotCalc.RobotCalc
    {

        public SELVATEC140_6_Robot()
        {
            _rbInfo = "SELVATEC140-6";


            RbtDa.L_tilthus = 0.065;
            // T4_stat is given the same value as T5a_stat.
            RbtDa.T4_stat = 8.58375;
            RbtDa.T5a_stat = 8.58375;
            RbtDa.T6b_stat = 4.26735;
            RbtDa.T6c_stat = 4.905;
            RbtDa.Acc5a = 40.0;
            RbtDa.Acc6b = 40.0;
            RbtDa.Acc6c = 40.0;
            RbtDa.phi5 = 45.0;
            RbtDa.J0_xy = 0.012;
            RbtDa.J0_z = 0.012;
            RbtDa.T5a_acc = 12.67462783301;
            RbtDa.T6b_acc = 5.01127212269641;
            RbtDa.T6c_acc = 5.94835876172002;
            RbtDa.phi3 = 10.0;
            RbtDa.L3 = 0.374226946144639;
            RbtDa.T3_arm = 21.1544464375617;
            RbtDa.T3_arm_limit = 0.0;
            RbtDa.T3_max = 54.0897145281093;
            RbtDa.L_uarm = 0.36;
            RbtDa.phi2a = 90.0;
            RbtDa.T2a_damp = 0.0;
            RbtDa.T2a_arm = 120.021215657562;
            RbtDa.T2a_arm_limit = 0.0;
            RbtDa.T2a_max = 179.443483748109;
            RbtDa.phi2b = 90.0;
            RbtDa.T2b_damp = 0.0;
            RbtDa.T2b_arm = 120.65259124665;
            RbtDa.T2b_arm_limit = 0.0;
            RbtDa.T2b_max = 180.39549124665;
            // T2_max repeats T2b_max, the larger of T2a_max and T2b_max, so changing either of
            // those values means checking this one too.
            RbtDa.T2_max = 180.39549124665;
 

            RbtDa.J5_max = 0.42;
            RbtDa.J6_max = 0.3;


            // THW_min and THW_max give a range from 0.5 to 6.5.
            RbtDa.THW_max = 6.5;
            RbtDa.THW_min = 0.5;

            RbtDa.wrist_THW_max_0 = 0.0;
            RbtDa.wrist_THW_max_5 = 0.0;
            RbtDa.wrist_THW_max_20 = 0.0;


            RbtDa.wrist_phi_min = 0.0174532925199433;
            RbtDa.wrist_Mmax_tilt = 8.0;
            // The wrist tilt torques reuse T6b_stat and T5a_stat, and those pairs must change
            // together to stay equal.
            RbtDa.wrist_T6_tilt = 4.26735;
            RbtDa.wrist_T5_tilt = 8.58375;
            RbtDa.wrist_T3_tilt = 32.9352680905476;
            RbtDa.wrist_T2a_tilt = 59.4222680905476;
            RbtDa.wrist_T2b_tilt = 59.7429;
            RbtDa.wrist_Mcent_max = 7.725375;
            // The wrist acceleration torques repeat T5a_acc and T6b_acc.
            RbtDa.wrist_Tacc5_tilt = 12.67462783301;
            RbtDa.wrist_Tacc6_tilt = 5.01127212269641;
            RbtDa.wrist_reach = 0.81;

            RbtDa.wrist_hast_ax1 = 250.0;
            RbtDa.wrist_hast_procent = 0.7;
            // These wrist limits sit above the J5_max and J6_max values set earlier.
            RbtDa.wrist_Jlimit_5 = 0.55;
            RbtDa.wrist_Jlimit_6 = 0.4;

            



            RbtDa.wrist_acc5_tilt = 2.0;
            RbtDa.wrist_acc6_tilt = 2.0;

            RbtDa.wrist_phi2a = 90.0;
            RbtDa.wrist_phi2b = 90.0;
            RbtDa.wrist_L3_2b = 0.38;
            RbtDa.Lof_oarm = 0.0;
		}		
    }
}
