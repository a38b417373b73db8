/*
 * Sets up one fixed robot model: the only constructor runs the base RobotCalc constructor, then
 * writes a label into _rbInfo and constants into fields of the inherited RbtDa object, grouped by
 * arm section. Several constants repeat one another across groups, so an edit to one may need
 * matching edits elsewhere.
 */
namespace SELVATEC
{
    public class SELVATEC1410_5_145_Robot : RobotCalcPST.RobotCalc
    {
        public SELVATEC1410_5_145_Robot()
            : base()
        {
            // The base constructor finishes before this body starts, so each value set here
            // replaces whatever it left in these fields.
            _rbInfo = "SELVATEC 1410-5/1.45";
            // Upper arm
            RbtDa.L_tilthus = 0.0;
            RbtDa.T5a_stat = 5.7805425;
            // T6b_stat and T6c_stat share one value, and wrist_T6_tilt repeats it, so change all
            // three together to keep them equal.
            RbtDa.T6b_stat = 4.16925;
            RbtDa.T6c_stat = 4.16925;
            RbtDa.Acc5a = 110;
            RbtDa.Acc6b = 144;
            RbtDa.Acc6c = 144;
            RbtDa.phi5 = 45.0;
            RbtDa.J0_xy = 0.012;
            RbtDa.J0_z = 0.012;
            // T6b_acc equals T6c_acc, and wrist_Tacc5_tilt and wrist_Tacc6_tilt repeat T5a_acc and
            // T6b_acc.
            RbtDa.T5a_acc = 13.046203175687;
            RbtDa.T6b_acc = 9.87810494746201;
            RbtDa.T6c_acc = 9.87810494746201;
            // Fore arm
            RbtDa.phi3 = 50.0;
            RbtDa.L3 = 0.554732412148586;
            RbtDa.T3_arm = 44.8476380622202;
            RbtDa.T3_arm_limit = 0.0;
            RbtDa.T3_max = 114.907167837581;
            // Base arm
            RbtDa.L_uarm = 0.600;
            RbtDa.phi2a = 62.0;
            RbtDa.T2a_damp = -243.087622045001; // dynamic for gravity moment
            RbtDa.T2a_arm = 220.176845160719;
            RbtDa.T2a_arm_limit = 0.0;
            RbtDa.T2a_max = 96.6209023417738;
            RbtDa.phi2b = -70.0;
            RbtDa.T2b_damp = 265.430934764337; // dynamic for gravity moment
            RbtDa.T2b_arm = -230.944330770374;
            RbtDa.T2b_arm_limit = 0.0;
            RbtDa.T2b_max = -92.7271036227921;
            // Equals T2a_max, the larger magnitude of T2a_max and T2b_max (96.62 against 92.73).
            RbtDa.T2_max = 96.6209023417738;
            // Wrist
            RbtDa.J5_max = 0.106;
            RbtDa.J6_max = 0.065;
            RbtDa.THW_max = 5.0;
            RbtDa.THW_min = 0.6;
            RbtDa.wrist_THW_max_0 = 0.0;
            RbtDa.wrist_THW_max_5 = 0.0;
            RbtDa.wrist_THW_max_20 = 0.0;
            // Equals π/180.
            RbtDa.wrist_phi_min = 0.0174532925199433;
            RbtDa.wrist_Mmax_tilt = 5.0;
            RbtDa.wrist_T6_tilt = 4.16925;
            RbtDa.wrist_T5_tilt = 5.260293675;
            RbtDa.wrist_T3_tilt = 70.0595297753611;
            RbtDa.wrist_T2a_tilt = 119.5316792260560;
            RbtDa.wrist_T2b_tilt = -127.2137076167550;
            RbtDa.wrist_Mcent_max = 3.945220256250000;
            RbtDa.wrist_Tacc5_tilt = 13.046203175687;
            RbtDa.wrist_Tacc6_tilt = 9.87810494746201;
            RbtDa.wrist_reach = 1.44;
            RbtDa.wrist_hast_ax1 = 120.0;
            RbtDa.wrist_hast_procent = 1.0;
            RbtDa.wrist_Jlimit_5 = 0.1113;
            RbtDa.wrist_Jlimit_6 = 0.106;
            RbtDa.wrist_acc5_tilt = 50.0;
            RbtDa.wrist_acc6_tilt = 2.0;
            // These repeat phi2a and phi2b from the base arm group.
            RbtDa.wrist_phi2a = 62.0;
            RbtDa.wrist_phi2b = -70.0;
            RbtDa.wrist_L3_2b = 0.72;
            // Repeats T5a_stat.
            RbtDa.T4_stat = 5.7805425;
            RbtDa.Lof_oarm = 0.12;
        }
    }
}
