/*
 * Sets up one robot model on top of the RobotCalc base class. The constructor sets a model label
 * and writes fixed constants into the inherited RbtDa data. No logic runs here. The subclass
 * differs from its base only by these values, so anything the base reads from RbtDa sees them once
 * an instance is built.
 */
namespace SELVATEC
{
    public class SELVATEC6660_205_190_Robot : RobotCalcPST.RobotCalc
    {
        /// <summary>
        /// base() runs before these assignments, so any values it gave the same fields are replaced
        /// by the ones below.
        /// </summary>
        public SELVATEC6660_205_190_Robot() : base()
        {
            _rbInfo = "SELVATEC6660-205/1.9";
            RbtDa.L_tilthus = 0.2;
            RbtDa.T4_stat = 1177.2;
            RbtDa.T5a_stat = 1177.2;
            RbtDa.T6b_stat = 541.512;
            RbtDa.T6c_stat = 619.992;
            RbtDa.Acc5a = 8;
            RbtDa.Acc6b = 8;
            RbtDa.Acc6c = 11;
            RbtDa.phi5 = 45;
            RbtDa.J0_xy = 15;
            RbtDa.J0_z = 15;
            RbtDa.T5a_acc = 1528.4061028128;
            RbtDa.T6b_acc = 624.78840729389;
            RbtDa.T6c_acc = 823.08374748141;
            RbtDa.phi3 = 29;
            RbtDa.L3 = 0.916782092144455;
            RbtDa.T3_arm = 701.047291508588;
            RbtDa.T3_arm_limit = 0;
            RbtDa.T3_max = 3791.27134170863;
            RbtDa.L_uarm = 0.7;
            RbtDa.phi2a = 85;
            RbtDa.T2a_damp = 0;
            RbtDa.T2a_arm = 2430.46254480444;
            RbtDa.T2a_arm_limit = 0;
            RbtDa.T2a_max = 3935.45372299957;
            RbtDa.phi2b = -50;
            RbtDa.T2b_damp = 0;
            RbtDa.T2b_arm = -1835.01945303514;
            RbtDa.T2b_arm_limit = 0;
            RbtDa.T2b_max = -2992.3134350327;
            // T2_max equals T2a_max (3935.45), the larger in magnitude of T2a_max and T2b_max
            // (-2992.31). It is a separate literal, so changing either does not update it.
            RbtDa.T2_max = 3935.45372299957;
            RbtDa.J5_max = 250;
            RbtDa.J6_max = 185;
            RbtDa.THW_max = 220;
            RbtDa.THW_min = 30;
            RbtDa.wrist_THW_max_0 = 0;
            RbtDa.wrist_THW_max_5 = 0;
            RbtDa.wrist_THW_max_20 = 0;
            RbtDa.wrist_phi_min = 0.0174532925199433;
            RbtDa.wrist_Mmax_tilt = 220;
            // Several wrist values repeat earlier fields: wrist_T6_tilt equals T6b_stat,
            // wrist_T5_tilt equals T5a_stat, and wrist_Tacc5_tilt and wrist_Tacc6_tilt equal
            // T5a_acc and T6b_acc.
            RbtDa.wrist_T6_tilt = 541.512;
            RbtDa.wrist_T5_tilt = 1177.2;
            RbtDa.wrist_T3_tilt = 3090.22405020004;
            RbtDa.wrist_T2a_tilt = 1504.99117819512;
            RbtDa.wrist_T2b_tilt = -1157.29398199756;
            RbtDa.wrist_Mcent_max = 1059.48;
            RbtDa.wrist_Tacc5_tilt = 1528.4061028128;
            RbtDa.wrist_Tacc6_tilt = 624.78840729389;
            RbtDa.wrist_reach = 1.93;
            RbtDa.wrist_hast_ax1 = 130;
            RbtDa.wrist_hast_procent = 0.9;
            RbtDa.wrist_Jlimit_5 = 275;
            RbtDa.wrist_Jlimit_6 = 250;
            RbtDa.wrist_acc5_tilt = 1.75;
            RbtDa.wrist_acc6_tilt = 2;
            // wrist_phi2a, wrist_phi2b and wrist_L3_2b copy phi2a, phi2b and L3 as literals, so an
            // edit to one set does not carry over to the other.
            RbtDa.wrist_phi2a = 85;
            RbtDa.wrist_phi2b = -50;
            RbtDa.wrist_L3_2b = 0.916782092144455;
        }
    }
}
