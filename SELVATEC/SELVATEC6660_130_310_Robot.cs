/*
 * Describes one robot model as a RobotCalc subclass. Its constructor sets an info string and a
 * fixed set of RbtDa values, once per instance. It adds no methods, so every figure for this model
 * comes from the assignments below.
 */
using RobotInterface;
using RobotCalcPST;

namespace SELVATEC
{
    public class SELVATEC6660_130_310_Robot : RobotCalc
    {
        public SELVATEC6660_130_310_Robot()
        {
            // The digits after the slash match the value later given to wrist_reach (3.1).
            _rbInfo = "SELVATEC6660-130/3.1";
            RbtDa.L_tilthus = 0.2;
            // T4_stat and T5a_stat receive the same value.
            RbtDa.T4_stat = 1037.26035;
            RbtDa.T5a_stat = 1037.26035;
            RbtDa.T6b_stat = 476.91315;
            RbtDa.T6c_stat = 526.35555;
            RbtDa.Acc5a = 8;
            RbtDa.Acc6b = 8;
            RbtDa.Acc6c = 11;
            RbtDa.phi5 = 45;
            RbtDa.J0_xy = 15;
            RbtDa.J0_z = 15;
            // T5a_acc and T6b_acc are repeated exactly as wrist_Tacc5_tilt and wrist_Tacc6_tilt,
            // so changing one should be mirrored in its copy.
            RbtDa.T5a_acc = 1705.25498734093;
            RbtDa.T6b_acc = 637.298482402037;
            RbtDa.T6c_acc = 838.784333720175;
            RbtDa.phi3 = 19;
            // L3 is repeated as wrist_L3_2b, just as phi2a and phi2b reappear as wrist_phi2a and
            // wrist_phi2b.
            RbtDa.L3 = 1.51463729881278;
            RbtDa.T3_arm = 1477.8749689447;
            RbtDa.T3_arm_limit = 0;
            RbtDa.T3_max = 4230.90625847489;
            RbtDa.L_uarm = 1.28;
            RbtDa.phi2a = 64;
            RbtDa.T2a_damp = -3059.27547567257;
            RbtDa.T2a_arm = 5274.60148663677;
            RbtDa.T2a_arm_limit = 0;
            RbtDa.T2a_max = 4133.94211466099;
            RbtDa.phi2b = -42;
            RbtDa.T2b_damp = 2721.21817693963;
            RbtDa.T2b_arm = -3855.54780935831;
            RbtDa.T2b_arm_limit = 0;
            RbtDa.T2b_max = -2562.69329606625;
            // T2_max equals T2a_max, the larger magnitude of T2a_max (4133.94) and T2b_max
            // (-2562.69).
            RbtDa.T2_max = 4133.94211466099;
            RbtDa.J5_max = 250;
            RbtDa.J6_max = 185;
            RbtDa.THW_max = 150;
            // THW_min and THW_max form a range of 30 to 150.
            RbtDa.THW_min = 30;
            RbtDa.wrist_THW_max_0 = 0;
            RbtDa.wrist_THW_max_5 = 0;
            RbtDa.wrist_THW_max_20 = 0;
            // This equals pi/180, one degree in radians.
            RbtDa.wrist_phi_min = 0.0174532925199433;
            RbtDa.wrist_Mmax_tilt = 170;
            // Same value as T6b_stat.
            RbtDa.wrist_T6_tilt = 476.91315;
            RbtDa.wrist_T5_tilt = 1324.58146695;
            RbtDa.wrist_T3_tilt = 2753.03128953019;
            RbtDa.wrist_T2a_tilt = 1918.61610369679;
            RbtDa.wrist_T2b_tilt = -1428.36366364757;
            RbtDa.wrist_Mcent_max = 1192.123320255;
            RbtDa.wrist_Tacc5_tilt = 1705.25498734093;
            RbtDa.wrist_Tacc6_tilt = 637.298482402037;
            RbtDa.wrist_reach = 3.1;
            RbtDa.wrist_hast_ax1 = 110;
            RbtDa.wrist_hast_procent = 1;
            RbtDa.wrist_Jlimit_5 = 275;
            RbtDa.wrist_Jlimit_6 = 250;
            RbtDa.wrist_acc5_tilt = 1.75;
            RbtDa.wrist_acc6_tilt = 2;
            RbtDa.wrist_phi2a = 64;
            RbtDa.wrist_phi2b = -42;
            RbtDa.wrist_L3_2b = 1.51463729881278;
        }
    }
}
