/*
 * Defines one robot variant as a subclass of RobotCalc.RobotCalc. Its parameterless constructor
 * fills the inherited _rbInfo label and the RbtDa parameter set with fixed numbers, so every new
 * instance starts with this variant's constants. No method here reads or combines the values.
 */
using RobotCalc;

namespace SELVATEC
{
    public class SELVATEC7600_LeanID_290_310_Robot : RobotCalc.RobotCalc
    {
        public SELVATEC7600_LeanID_290_310_Robot()
        {
            _rbInfo = "SELVATEC 7600-290/3.1 LeanID";
            RbtDa.L_tilthus = 0.404;
            RbtDa.T5a_stat = 2628.509058;
            RbtDa.T6b_stat = 1090.75428;
            RbtDa.T6c_stat = 1231.404174;
            RbtDa.Acc5a = 8d;
            RbtDa.Acc6b = 8d;
            RbtDa.Acc6c = 11d;
            RbtDa.phi5 = 45d;
            RbtDa.J0_xy = 35d;
            RbtDa.J0_z = 35d;
            RbtDa.T5a_acc = 4297.81878044206d;
            RbtDa.T6b_acc = 1423.09241999625d;
            RbtDa.T6c_acc = 1907.32404067682d;
            RbtDa.phi3 = 9d;
            RbtDa.L3 = 1.56265474469767d;
            RbtDa.T3_arm = 3726.07001560781d;
            RbtDa.T3_arm_limit = 0d;
            RbtDa.T3_max = 10580.5608833549d;
            RbtDa.L_uarm = 1.075d;
            RbtDa.phi2a = 33d;
            RbtDa.T2a_damp = -5492.1d;
            RbtDa.T2a_arm = 8119.12253061226d;
            RbtDa.T2a_arm_limit = 0d;
            RbtDa.T2a_max = 11317.2439214668d;
            RbtDa.phi2b = -60d;
            RbtDa.T2b_damp = 9916.3d;
            RbtDa.T2b_arm = -3479.2131718963d;
            RbtDa.T2b_arm_limit = 0d;
            RbtDa.T2b_max = 10696.5675971824d;
            // T2_max holds the same value as T2a_max, the larger of T2a_max (11317.24) and T2b_max
            // (10696.57); changing either of those does not update it.
            RbtDa.T2_max = 11317.2439214668d;
            RbtDa.J5_max = 500d;
            RbtDa.J6_max = 315d;
            RbtDa.THW_max = 310d;
            RbtDa.THW_min = 50d;
            RbtDa.wrist_THW_max_0 = 0d;
            RbtDa.wrist_THW_max_5 = 0d;
            RbtDa.wrist_THW_max_20 = 0d;
            // This value equals π/180.
            RbtDa.wrist_phi_min = 0.0174532925199433d;
            RbtDa.wrist_Mmax_tilt = 350d;
            // wrist_T6_tilt repeats T6b_stat (1090.75428), so an edit to one must be copied to the
            // other to keep them equal.
            RbtDa.wrist_T6_tilt = 1090.75428d;
            RbtDa.wrist_T5_tilt = 2102.8072464d;
            RbtDa.wrist_T3_tilt = 6297.87675677487d;
            RbtDa.wrist_T2a_tilt = 8481.0520369617d;
            RbtDa.wrist_T2b_tilt = 4259.48076907871d;
            RbtDa.wrist_Mcent_max = 1314.254529d;
            // wrist_Tacc5_tilt and wrist_Tacc6_tilt repeat T5a_acc and T6b_acc exactly, so the
            // paired values must be changed together.
            RbtDa.wrist_Tacc5_tilt = 4297.81878044206d;
            RbtDa.wrist_Tacc6_tilt = 1423.09241999625d;
            RbtDa.wrist_reach = 3.05d;
            RbtDa.wrist_hast_ax1 = 75d;
            RbtDa.wrist_hast_procent = 1d;
            RbtDa.wrist_Jlimit_5 = 550d;
            RbtDa.wrist_Jlimit_6 = 500d;
            RbtDa.wrist_acc5_tilt = 1.7d;
            RbtDa.wrist_acc6_tilt = 2d;
            // wrist_phi2a and wrist_phi2b repeat phi2a (33) and phi2b (-60), so the pairs must be
            // edited together to stay equal.
            RbtDa.wrist_phi2a = 33d;
            RbtDa.wrist_phi2b = -60d;
            RbtDa.wrist_L3_2b = 1.556d;
            RbtDa.T4_stat = 2654.22065830479d;
            RbtDa.Lof_oarm = 0.165d;
        }
    }
}
