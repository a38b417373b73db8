/*
 * Sets up one robot model on the RobotCalc base class. The constructor assigns the _rbInfo label
 * and fills the inherited RbtDa fields with fixed literals, and the class adds no other members.
 * Several values repeat each other, so editing one of a pair leaves the copies unchanged.
 */
using RobotCalc;
using RobotInterface;

namespace SELVATEC
{
    /// <inheritdoc />
    public class SELVATEC6640_205_275_Robot : RobotCalc.RobotCalc
    {
        /// <summary>
        /// This is the SELVATEC6640_205_275_Robot constructor.
        /// </summary>
        public SELVATEC6640_205_275_Robot()
        {
            _rbInfo = "SELVATEC6640-205/2.75";
            RbtDa.L_tilthus = 0.2;
            // T4_stat and T5a_stat share one value, which is repeated again as wrist_T5_tilt.
            RbtDa.T4_stat = 1263.84192;
            RbtDa.T5a_stat = 1263.84192;
            // T6b_stat is repeated as wrist_T6_tilt.
            RbtDa.T6b_stat = 548.10432;
            RbtDa.T6c_stat = 625.32864;
            RbtDa.Acc5a = 8.0;
            RbtDa.Acc6b = 8.0;
            RbtDa.Acc6c = 11.0;
            RbtDa.phi5 = 45.0;
            RbtDa.J0_xy = 15.0;
            RbtDa.J0_z = 15.0;
            // T5a_acc and T6b_acc are repeated as wrist_Tacc5_tilt and wrist_Tacc6_tilt.
            RbtDa.T5a_acc = 1705.24136797983;
            RbtDa.T6b_acc = 637.638297469641;
            RbtDa.T6c_acc = 839.967209814161;
            RbtDa.phi3 = 17.0;
            RbtDa.L3 = 1.15105252463232;
            RbtDa.T3_arm = 1329.00600911079;
            RbtDa.T3_arm_limit = 0.0;
            RbtDa.T3_max = 5005.8687018928;
            RbtDa.L_uarm = 1.28;
            RbtDa.phi2a = 41.0;
            RbtDa.T2a_damp = -4120.26988110694;
            RbtDa.T2a_arm = 5019.18314074605;
            RbtDa.T2a_arm_limit = 0.0;
            RbtDa.T2a_max = 6569.3724401063;
            RbtDa.phi2b = -65.0;
            RbtDa.T2b_damp = 7441.70132632236;
            RbtDa.T2b_arm = -3883.54805777097;
            RbtDa.T2b_arm_limit = 0.0;
            RbtDa.T2b_max = 4813.53747500625;
            // T2_max equals the larger of T2a_max (6569.37) and T2b_max (4813.54), so it takes the
            // T2a_max value.
            RbtDa.T2_max = 6569.3724401063;
            RbtDa.J5_max = 250.0;
            RbtDa.J6_max = 185.0;
            RbtDa.THW_max = 245.0;
            RbtDa.THW_min = 30.0;
            RbtDa.wrist_THW_max_0 = 0.0;
            RbtDa.wrist_THW_max_5 = 0.0;
            RbtDa.wrist_THW_max_20 = 0.0;
            // 0.017453292519943295 is pi/180, one degree expressed in radians.
            RbtDa.wrist_phi_min = 0.017453292519943295;
            RbtDa.wrist_Mmax_tilt = 276.0;
            RbtDa.wrist_T6_tilt = 548.10432;
            RbtDa.wrist_T5_tilt = 1263.84192;
            RbtDa.wrist_T3_tilt = 3676.86269278201;
            RbtDa.wrist_T2a_tilt = 5670.45918046718;
            RbtDa.wrist_T2b_tilt = 1255.38420645485;
            RbtDa.wrist_Mcent_max = 1137.457728;
            RbtDa.wrist_Tacc5_tilt = 1705.24136797983;
            RbtDa.wrist_Tacc6_tilt = 637.638297469641;
            // Matches the 2.75 in the _rbInfo label.
            RbtDa.wrist_reach = 2.75;
            RbtDa.wrist_hast_ax1 = 100.0;
            RbtDa.wrist_hast_procent = 1.0;
            RbtDa.wrist_Jlimit_5 = 275.0;
            RbtDa.wrist_Jlimit_6 = 250.0;
            RbtDa.wrist_acc5_tilt = 2.65;
            RbtDa.wrist_acc6_tilt = 2.0;
            // The wrist angles repeat phi2a (41) and phi2b (-65) set above.
            RbtDa.wrist_phi2a = 41.0;
            RbtDa.wrist_phi2b = -65.0;
            RbtDa.wrist_L3_2b = 1.15558359111935;
        }
    }
}
