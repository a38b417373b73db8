/*
 * Sets up one robot variant by writing its name and a fixed set of design numbers into the RbtDa
 * data held by the RobotCalc base class. The base class then works with these values. Only the
 * constructor does any work, and nothing here is computed.
 */
using RobotInterface;

namespace SELVATEC
{
    /// <summary>
    /// Fixed design data for the SELVATEC6650ID-170/2.75 variant; the shared RobotCalc engine reads
    /// RbtDa to check loads against these limits.
    /// </summary>
    public class SELVATEC6650ID_170_275_Robot : RobotCalc.RobotCalc
    {

        /// <summary>
        /// Every value is a literal. Where two fields share a number, each one is written by its
        /// own line.
        /// </summary>
        public SELVATEC6650ID_170_275_Robot()
        {
            // This is the variant's name string; its 2.75 reappears below as wrist_reach.
            _rbInfo = "SELVATEC6650ID-170/2.75";
        
            RbtDa.L_tilthus = 0.29;
            // T5a_stat and wrist_T5_tilt below repeat this value.
            RbtDa.T4_stat = 1189.7568;
            RbtDa.T5a_stat = 1189.7568;
            RbtDa.T6b_stat = 405.16;
            RbtDa.T6c_stat = 465.7;
            RbtDa.Acc5a = 8;
            RbtDa.Acc6b = 8;
            RbtDa.Acc6c = 11;
            RbtDa.phi5 = 45;
            RbtDa.J0_xy = 15.0;
            RbtDa.J0_z = 15.0;
            // wrist_Tacc5_tilt and wrist_Tacc6_tilt near the end give T5a_acc and T6b_acc with
            // more decimals.
            RbtDa.T5a_acc = 1696.73;
            RbtDa.T6b_acc = 491.78;
            RbtDa.T6c_acc = 649.23;
            RbtDa.phi3 = 15.0;
            RbtDa.L3 = 1.155;
            RbtDa.T3_arm = 2150.65;
            // All three _arm_limit fields are set to 0 here.
            RbtDa.T3_arm_limit = 0;
            RbtDa.T3_max = 5153.06;
            RbtDa.L_uarm = 1.28;
            RbtDa.phi2a = 35.0;
            RbtDa.T2a_damp = -4155.90;
            RbtDa.T2a_arm = 6067.14;
            RbtDa.T2a_arm_limit = 0;
            RbtDa.T2a_max = 6066.01;
            RbtDa.phi2b = - 65.0;
            RbtDa.T2b_damp = 7937.990;
            RbtDa.T2b_arm= - 4200.03 ;
            RbtDa.T2b_arm_limit = 0;
            RbtDa.T2b_max = 4919.89;
            // T2_max equals T2a_max (6066.01), the larger of T2a_max and T2b_max (4919.89).
            RbtDa.T2_max = 6066.01;
            RbtDa.J5_max = 250;
            RbtDa.J6_max = 185.0;
            RbtDa.THW_max = 185.0;
            RbtDa.THW_min= 0.1;           
            // All three wrist_THW_max entries are zero.
            RbtDa.wrist_THW_max_0  = 0.0;
            RbtDa.wrist_THW_max_5  = 0.0;
            RbtDa.wrist_THW_max_20  = 0.0;
            RbtDa.wrist_phi_min = 0.01745;
            RbtDa.wrist_Mmax_tilt = 220.0;
            RbtDa.wrist_T6_tilt = 405.16;
            RbtDa.wrist_T5_tilt = 1189.7568;
            RbtDa.wrist_T3_tilt = 3002.41;
            RbtDa.wrist_T2a_tilt = 4154.78;
            RbtDa.wrist_T2b_tilt = 1181.93;
            RbtDa.wrist_Mcent_max = 1070.78;
            RbtDa.wrist_Tacc5_tilt = 1696.727021;
            RbtDa.wrist_Tacc6_tilt = 491.7780164;
            RbtDa.wrist_reach = 2.75;
            RbtDa.wrist_hast_ax1 = 100.0;
            RbtDa.wrist_hast_procent =  1.0 ;
            RbtDa.wrist_Jlimit_5 = 275.0;
            RbtDa.wrist_Jlimit_6 = 250.0;
            RbtDa.wrist_acc5_tilt = 2.9;
            RbtDa.wrist_acc6_tilt = 2.0;
            // These three repeat phi2a, phi2b and L3 under wrist_ names.
            RbtDa.wrist_phi2a = 35.0;
            RbtDa.wrist_phi2b = -65.0;
            RbtDa.wrist_L3_2b = 1.155;
         }
    }
}
