/*
 * Sets up one robot model for the RobotCalc base class. The constructor stores a model label in
 * the inherited _rbInfo and writes fixed literals into the inherited RbtDa fields, so later code
 * reading RbtDa on this instance sees these values. Nothing here is computed.
 */
namespace SELVATEC
{
    public class SELVATEC6650S_200_300_Robot : RobotCalc.RobotCalc
    {
        public SELVATEC6650S_200_300_Robot()
        {
            // The 3.0 in this label equals the wrist_reach value set below.
            _rbInfo = "SELVATEC6650S-200/3.0";

            RbtDa.L_tilthus = 0.20000;
            RbtDa.T4_stat = 1263.84192;
            // Same literal as T4_stat; wrist_T5_tilt below repeats it too, and each copy is
            // separate, so changing one leaves the others as they are.
            RbtDa.T5a_stat = 1263.84192;
            RbtDa.T6b_stat = 548.10000;
            RbtDa.T6c_stat = 625.33000;
            RbtDa.Acc5a = 8.00000;
            RbtDa.Acc6b = 8.00000;
            RbtDa.Acc6c = 11.00000;
            RbtDa.phi5 = 45.00000;
            RbtDa.J0_xy = 15.00000;
            RbtDa.J0_z = 15.00000;
            RbtDa.T5a_acc = 1705.24;
            RbtDa.T6b_acc = 637.64;
            RbtDa.T6c_acc = 839.97;
            RbtDa.phi3 = 14.00000;
            RbtDa.L3 = 1.15600000;
            RbtDa.T3_arm = 1370.86000;
            // All three arm_limit fields in this block are zero.
            RbtDa.T3_arm_limit = 0.00000;
            RbtDa.T3_max = 5050.76000;
            RbtDa.L_uarm = 1.28000000;
            RbtDa.phi2a = 35.00000;
            // The T2a and T2b groups mirror each other in sign: phi, damp and arm values flip
            // between them.
            RbtDa.T2a_damp = -4412.90000;
            RbtDa.T2a_arm = 4702.17000;
            RbtDa.T2a_arm_limit = 0.00000;
            RbtDa.T2a_max = 5712.12000;
            RbtDa.phi2b = -40.00000;
            RbtDa.T2b_damp = 5052.00000;
            RbtDa.T2b_arm = -2451.13000;
            RbtDa.T2b_arm_limit = 0.00000;
            RbtDa.T2b_max = 4366.17000;
            // Equals the larger of T2a_max (5712.12) and T2b_max (4366.17), but as a literal it
            // does not follow changes to either.
            RbtDa.T2_max = 5712.12000;
            RbtDa.J5_max = 250.00000;
            RbtDa.J6_max = 185.00000;
            RbtDa.THW_max = 240.00000;
            RbtDa.THW_min = 30.00000;

            RbtDa.wrist_THW_max_0 = 0.00000;
            RbtDa.wrist_THW_max_5 = 0.00000;
            RbtDa.wrist_THW_max_20 = 0.00000;
            RbtDa.wrist_phi_min = 0.01745;
            RbtDa.wrist_Mmax_tilt = 280.00000;
            // Copies T6b_stat, as wrist_T5_tilt copies T5a_stat.
            RbtDa.wrist_T6_tilt = 548.10000;
            RbtDa.wrist_T5_tilt = 1263.84192; 
            RbtDa.wrist_T3_tilt = 3679.90000;
            RbtDa.wrist_T2a_tilt = 5422.850;
            RbtDa.wrist_T2b_tilt = 1765.30000;
            RbtDa.wrist_Mcent_max = 1137.46;
            // These carry more decimals of T5a_acc and T6b_acc, which round to 1705.24 and 637.64.
            RbtDa.wrist_Tacc5_tilt = 1705.241368;
            RbtDa.wrist_Tacc6_tilt = 637.6382975;
            RbtDa.wrist_reach = 3.0000;
            RbtDa.wrist_hast_ax1 = 100.0000;
            RbtDa.wrist_hast_procent = 1.0000;
            RbtDa.wrist_Jlimit_5 = 275.00000;
            RbtDa.wrist_Jlimit_6 = 250.0000;
            RbtDa.wrist_acc5_tilt = 2.6500;
            RbtDa.wrist_acc6_tilt = 2.0000;
            // Repeat phi2a and phi2b.
            RbtDa.wrist_phi2a = 35.0000;
            RbtDa.wrist_phi2b = -40.0000;
            RbtDa.wrist_L3_2b = 1.0890;
        }
    }
}
